/*
 * Shows shock-wave dust on one of two child planes, front or back, chosen by the model's IsFront
 * on each update. The view is soft-destroyed once the model becomes inactive.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Unity.Assets.BoardPieces;
using UnityEngine;

namespace Bellalin.Unity.Assets.Boards
{
    public class ShockWaveDustView : SpatialView<IShockWaveDust>
    {
        private GameObject front;
        private GameObject back;
        /// <summary>
        /// Stays null until the first update, so the planes are always switched on the first frame;
        /// after that they change only when IsFront flips.
        /// </summary>
        private bool? frontPreviouslyActive;

        public void Start()
        {
            front = gameObject.transform.FindChild("ShockWaveDustPlaneFront").gameObject;
            // Both planes take the parent's layer and stay hidden until the first update picks
            // one.
            front.layer = gameObject.layer;
            front.SetActive(false);

            back = gameObject.transform.FindChild("ShockWaveDustPlaneBack").gameObject;
            back.layer = gameObject.layer;
            back.SetActive(false);

            frontPreviouslyActive = null;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            transform.localScale = new Vector3(1f, 1f, 1f);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Returns right after SoftDestroy, so the planes of a released view are never touched.
            if (!DataContext.IsActive)
            {
                SoftDestroy();
                return;
            }

            var active = DataContext.IsFront;
            if (active != frontPreviouslyActive)
            {
                frontPreviouslyActive = DataContext.IsFront;
                if (DataContext.IsFront)
                {
                    front.SetActive(true);
                    back.SetActive(false);
                }
                else
                {
                    front.SetActive(false);
                    back.SetActive(true);
                }
            }
        }
    }
}
