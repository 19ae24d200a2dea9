/*
 * Slides and fades a UI panel in or out using DOTween sequences on its CanvasGroup alpha and its
 * local x position. Each call first finishes any intro or exit that is still playing, so a new
 * animation starts from the end state of the previous one. Disabling the object does the same and
 * also kills the tweens on the transform.
 */
using DG.Tweening;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    [RequireComponent(typeof(CanvasGroup))]
    public class UIPanelAnimation : MonoBehaviour
    {
        private const Ease FadeInEase = Ease.OutQuart;
        private const float MovementFromX = 340f;
        private const Ease MovementInEase = Ease.OutQuart;
        private const Ease MovementOutEase = Ease.InQuart;
        private const Ease FadeOutEase = Ease.InQuart;

        private CanvasGroup canvasGroup;
        private Sequence introSequence;
        private Sequence exitSequence;

        private void Awake()
        {
            this.transform.localEulerAngles = Vector3.zero;
            this.canvasGroup = this.GetComponent<CanvasGroup>();
        }

        public void AnimateIn(bool reverse = false, float duration = 0.25f)
        {
            CompleteIfNeeded();

            var cachedCanvasGroup = GetComponent<CanvasGroup>();
            cachedCanvasGroup.alpha = 1f;
            this.transform.localEulerAngles = Vector3.zero;

            this.introSequence = DOTween.Sequence();

            // From() makes the fade run from alpha 0 up to the current value of 1.
            this.introSequence.Append(cachedCanvasGroup.DOFade(0f, duration).SetEase(FadeInEase).From());

            var cachedPosition = this.transform.localPosition;
            // The panel jumps to x 340, or to -340 when reversed, and eases back to 0 over the
            // same time as the fade.
            cachedPosition.x = MovementFromX;
            if (reverse)
            {
                cachedPosition.x *= -1;
            }
            this.transform.localPosition = cachedPosition;

            this.introSequence.Insert(0f, this.transform.DOLocalMoveX(0f, duration).SetEase(MovementInEase));
            this.introSequence.OnComplete(() => { canvasGroup.alpha = 1f; });
            // OnKill clears the field once the sequence is killed, so CompleteIfNeeded later sees
            // null.
            this.introSequence.OnKill(() => introSequence = null);
        }

        public void AnimateOut(bool reverse = false, float duration = 0.25f, TweenCallback onCompleteCallback = null)
        {
            CompleteIfNeeded();

            var cachedCanvasGroup = GetComponent<CanvasGroup>();
            cachedCanvasGroup.alpha = 1f;

            this.exitSequence = DOTween.Sequence();

            this.exitSequence.Append(cachedCanvasGroup.DOFade(0f, duration).SetEase(FadeOutEase));
            // SetRelative moves the panel by 340 from wherever it is, to the left by default and
            // to the right when reversed.
            this.exitSequence.Insert(0f, this.transform.DOLocalMoveX(reverse ? MovementFromX : -MovementFromX, duration).SetEase(MovementOutEase).SetRelative(true));

            this.exitSequence.OnKill(() => exitSequence = null);
            if (onCompleteCallback != null)
            {
                // The callback is attached to completion only, so killing the exit early skips it.
                this.exitSequence.OnComplete(onCompleteCallback);
            }
        }

        private void CompleteIfNeeded()
        {
            // Completing jumps a playing sequence to its end values; one that is not playing is
            // only forgotten, not killed.
            if (this.introSequence != null && this.introSequence.IsPlaying())
            {
                this.introSequence.Complete();
            }

            if (this.exitSequence != null && this.exitSequence.IsPlaying())
            {
                this.exitSequence.Complete();
            }

            this.introSequence = null;
            this.exitSequence = null;
        }

        public void OnDisable()
        {
            CompleteIfNeeded();
            this.transform.DOKill();
        }

        /// <summary>
        /// Stops every animation where it stands, without jumping to end values, so a pending exit
        /// callback never runs.
        /// </summary>
        public void KillAnimations()
        {
            if (this.introSequence != null)
            {
                this.introSequence.Kill();
                this.introSequence = null;
            }

            if (this.exitSequence != null)
            {
                this.exitSequence.Kill();
                this.exitSequence = null;
            }

            this.transform.DOKill();
        }
    }
}
