/*
 * Base for message views. It keeps the view's vertical position in step with the message's Y,
 * grows a child mask into place once, and hands every other per-frame step to the subclass's
 * OnUpdate. Subclasses must make Center readable before calling the base OnInitialize.
 */
using System.Collections;
using Bellalin.Common.Models.Simulations;
using static Bellalin.Unity.Assets.Games.GameView;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public abstract class SimulationMessageViewBase : ViewBase<ISimulationMessage>
    {
        /// <summary>
        /// NaN never equals any value, so the first unpaused Update always writes the position.
        /// </summary>
        private float y = float.NaN;

        protected abstract float Height { get; }
        protected abstract float YOffset { get; }
        protected abstract Vector3 Center { get; }
        protected abstract void OnUpdate();

        public void Update()
        {
            // While paused, nothing moves and OnUpdate is not called, so subclass timers stop too.
            if (Games.GameView.IsPaused || DataContext == null) { return; }

            if (y != DataContext.Y)
            {
                y = DataContext.Y;
                Vector3 position = transform.localPosition;
                position.y = -(y * Constants.GameToScreenRatio);
                position.y -= YOffset;
                transform.localPosition = position;
            }

            OnUpdate();
        }

        protected override void OnInitialize()
        {
            Transform mask = transform.FindChild("Mask");
            mask.transform.localPosition = new Vector3(0f, Center.y - 0.05f);
            mask.transform.localScale = new Vector3(4f*3f, Height*3.6f);
            StartCoroutine(AnimateInMask(mask));
        }

        private IEnumerator AnimateInMask(Transform mask)
        {
            Vector3 targetScale = mask.localScale;
            Vector3 startScale = new Vector3(targetScale.x, 0f);
            mask.transform.localScale = startScale;
            float t = 0f;
            while (t < 1f)
            {
                mask.transform.localScale = Vector3.Lerp(startScale, targetScale, t);
                yield return null;
                // Adding four times the frame time makes the mask open over about 0.25 seconds.
                // The coroutine is not held back by the pause check in Update.
                t += Time.deltaTime*4f;
            }
            // The loop exits with the last lerp short of t = 1, so the full scale is set
            // explicitly.
            mask.transform.localScale = targetScale;
        }
    }
}
