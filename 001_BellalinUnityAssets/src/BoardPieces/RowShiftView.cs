/*
 * Shows a row-shift marker as two gears that slide apart and spin, and destroys the object once
 * the marker's opacity reaches zero. UpdateGearPosition keeps the gears hidden until Y plus
 * YOffset is above zero and a half-second delay passes, then eases them out to ±1.6. After that it
 * only spins them, with a speed topped up from ShiftingSpeed that decays over time.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Tweens.Easings;

namespace Bellalin.Unity.Assets.BoardPieces
{
    using UnityEngine;

    public class RowShiftView : SpatialView<RowMarker>
    {
        private float timer;
        private Transform gear1;
        private Transform gear2;
        private float delayTimer;
        private float rotationSpeed;

        public RowShiftView()
        {
        }

        /// <summary>
        /// Fades through GameObjectPlus opacity instead of the base class's scaling by opacity.
        /// </summary>
        protected override void OnSetOpacity(GameObjectPlus gameObjectPlus)
        {
            gameObjectPlus.SetOpacity(this.DataContext.Opacity);
        }
        
        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (DataContext.Opacity <= 0)
            {
                Destroy(this.gameObject);
            }

            this.UpdateGearPosition();
        }

        protected override void OnInitialize()
        {
            this.gear1 = this.transform.FindChild("Gear1");
            this.gear2 = this.transform.FindChild("Gear2");
            this.UpdateGearPosition();
        }

        private void UpdateGearPosition()
        {
            // Once the slide is finished, ShiftingSpeed can raise the current spin speed but never
            // lower it.
            if (this.timer >= 1)
                this.rotationSpeed = Mathf.Max(this.DataContext.ShiftingSpeed, this.rotationSpeed);

            if (this.rotationSpeed > 0)
            {
                Vector3 localRot = this.gear1.transform.localEulerAngles;
                // Spin is 45 degrees per second per unit of speed and decays by 20 per second to
                // zero, so the starting speed of 10 gives 450°/s and comes to rest after 0.5 s;
                // both gears share gear1's angle.
                localRot.z += 45f * Time.deltaTime * this.rotationSpeed;
                this.gear1.transform.localEulerAngles = localRot;
                this.gear2.transform.localEulerAngles = localRot;

                if (this.rotationSpeed > 0)
                {
                    this.rotationSpeed -= 20f*Time.deltaTime;
                    this.rotationSpeed = Mathf.Max(0, rotationSpeed);
                }
            }

            if (this.timer >= 1)
                return;

            float from = 1;
            float distance = 1.6f;

            // While Y plus YOffset is zero or less the gears are hidden and the slide timer is
            // held at zero; once it is above zero, delayTimer counts 0.5 s before the gears appear
            // spinning.
            if (this.DataContext.Y + DataContext.YOffset <= 0 || this.delayTimer < 0.5f)
            {
                if (this.DataContext.Y + DataContext.YOffset > 0 && this.delayTimer < .5f)
                {
                    this.delayTimer += Time.deltaTime;
                    if (this.delayTimer >= .5f)
                    {
                        gear1.gameObject.SetActive(true);
                        gear2.gameObject.SetActive(true);
                        this.rotationSpeed = 10;
                    }
                }
                else
                {
                    gear1.gameObject.SetActive(false);
                    gear2.gameObject.SetActive(false);
                }

                this.timer = 0;
                return;
            }

            if (this.timer + Time.deltaTime >= 1)
            {
                this.timer = 1;
                this.gear1.transform.localPosition = new Vector3(-distance, 0);
                this.gear2.transform.localPosition = new Vector3(distance, 0);
                return;
            }

            // The timer runs at twice real time, so the slide takes about half a second, and the
            // final frame snaps to exactly ±distance.
            this.timer += Time.deltaTime * 2f;
            float position = ElasticEasing.BackOut(from, distance, 1, this.timer);

            this.gear1.transform.localPosition = new Vector3(-position, 0);
            this.gear2.transform.localPosition = new Vector3(position, 0);
        }
    }
}
