/*
 * Presents the skip token unlocked screen: it plays the unlock sound, fills the ticker with the
 * localized description and runs a scripted coin-and-box animation. Any touch contact, checked
 * every frame in Update, is turned into a SelectOption input on the touch controller so the menu
 * can be dismissed. The animation runs in stages, each a per-frame loop followed by a snap to its
 * exact end value: the lock drops and spins into place, the key shrinks in, the group shakes, the
 * key turns, and the token flies out.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Sounds;
using DG.Tweening;
using System.Collections;
using UnityEngine;
using StringId = Bellalin.Common.Models.Resources.StringId;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Common.Models.Utilities;
using Vector3 = UnityEngine.Vector3;
using TMPro;

namespace Bellalin.Unity.Assets.Games.States
{
    public class SkipTokenUnlockedView : ViewBase<Common.Models.Games.States.SkipTokenUnlockedMenu>
    {
        public SkipTokenUnlockedView() : base()
        {
        }

        public override void SoftDestroy()
        {
            base.SoftDestroy();

            // After base teardown, stops any DOTween tweens still targeting the TickContainer
            // child.
            this.transform.FindChild("TickContainer").DOKill();
        }

        public void Update()
        {
            // Checked every frame, so input is queued on each frame while the touch controller
            // reports contact points.
            bool shouldDismissCommonItem =
                TouchController.Instance.PointsOfLastContact.Count > 0;
            if (shouldDismissCommonItem)
            {
                TouchController.Instance.AddInput(TouchController.Instance, ActionType.SelectOption);
            }
        }

        protected override void OnInitialize()
        {
            Transform coinAndBox = this.transform.FindChild("CoinAndBox");
            // Started first; the coroutine hides the group for its first second, so the text and
            // sound come before the animation.
            StartCoroutine(AnimateInCoinAndBox(coinAndBox));

            TextMeshPro tickerText = this.transform.FindChild("TickerContainer").FindChild("TickerText").GetComponent<TextMeshPro>();
            tickerText.text = BuildTickerText(Strings.Localize(DataContext.Description));

            GameView.SoundPlayer.Play(SoundEffect.SkipTokenUnlocked);
        }

        private string BuildTickerText(string text)
        {
            return text;
        }

        private IEnumerator AnimateInCoinAndBox(Transform coinAndBox)
        {
            coinAndBox.gameObject.SetActive(false);
            yield return new WaitForSeconds(1.0f);
            coinAndBox.gameObject.SetActive(true);

            Transform box = coinAndBox.transform.FindChild("Lock");
            Transform key = coinAndBox.transform.FindChild("Key");
            Transform token = coinAndBox.transform.FindChild("Token");
            token.gameObject.SetActive(false);

            Vector3 boxTargetPosition = box.transform.localPosition;
            // The lock starts 8 units above and rotated an extra 180 degrees, giving deltas of (0,
            // -8, 0) and (0, 0, -180) to its placed pose.
            Vector3 boxStartPosition = boxTargetPosition + new Vector3(0.0f, 8.0f);
            Vector3 boxDeltaPosition = boxTargetPosition - boxStartPosition;
            Vector3 boxTargetRotation = box.transform.localEulerAngles;
            Vector3 boxStartRotation = boxTargetRotation + new Vector3(0.0f, 0.0f, 180.0f);
            Vector3 boxDeltaRotation = boxTargetRotation - boxStartRotation;

            Vector3 keyTargetScale = key.transform.localScale;
            // The key begins 4 units larger in x and y, so a key placed at scale (1, 1, 1) starts
            // at (5, 5, 1).
            Vector3 keyStartScale = keyTargetScale + new Vector3(4.0f, 4.0f, 0.0f);
            Vector3 keyDeltaScale = keyTargetScale - keyStartScale;

            box.transform.localPosition = boxStartRotation;
            key.transform.localScale = keyStartScale;
            // The key and token stay hidden until the lock has landed.
            key.gameObject.SetActive(false);

            float runtime = 2.0f;
            for (float t = 0; t < runtime; t += Time.deltaTime)
            {
                // Easing output scales the full delta, where 0 keeps the start pose and 1 reaches
                // the target; position uses BackOut while rotation uses the cubic curve over the
                // same 2 seconds.
                box.transform.localPosition = boxStartPosition + ElasticEasing.BackOut(0.0f, 1.0f, runtime, t) * boxDeltaPosition;
                box.transform.localEulerAngles = boxStartRotation + CubicEasing.Ease(0.0f, 1.0f, runtime, t) * boxDeltaRotation;
                yield return null;
            }

            // The loop stops with t just under runtime, so the final pose is set exactly.
            box.transform.localPosition = boxTargetPosition;
            box.transform.localEulerAngles = boxTargetRotation;

            key.gameObject.SetActive(true);

            // Rate 2 makes the key shrink take about half a second.
            for (float t = 0; t < 1.0f; t += Time.deltaTime * 2.0f)
            {
                key.transform.localScale = Vector3.Lerp(keyStartScale, keyTargetScale, t);
                yield return null;
            }

            key.transform.localScale = keyTargetScale;

            Vector3 coinAndBoxPosition = coinAndBox.transform.localPosition;
            // For about 0.2 seconds the group jitters up to 0.05 units on x and y each frame, then
            // returns to its saved position.
            for (float t = 0; t < 0.2f; t += Time.deltaTime)
            {
                Vector3 position = coinAndBoxPosition;
                position.x += RandomHelper.RandomBetween(-0.05f, 0.05f);
                position.y += RandomHelper.RandomBetween(-0.05f, 0.05f);
                coinAndBox.transform.localPosition = position;
                yield return null;
            }
            coinAndBox.transform.localPosition = coinAndBoxPosition;

            Vector3 keyStartRotation = key.transform.localEulerAngles;
            Vector3 keyTargetRotation = keyStartRotation + new Vector3(0.0f, 0.0f, -90.0f);
            // Rate 5 turns the key 90 degrees clockwise in about 0.2 seconds.
            for (float t = 0; t < 1.0f; t += Time.deltaTime * 5.0f)
            {
                key.transform.localEulerAngles = Vector3.Lerp(keyStartRotation, keyTargetRotation, t);
                yield return null;
            }
            key.transform.localEulerAngles = keyTargetRotation;

            token.gameObject.SetActive(true);

            Vector3 tokenTargetPosition = token.transform.localPosition;
            // The token rises from the group's local origin to where it was placed, over 2 seconds
            // with BackOut easing.
            Vector3 tokenStartPosition = Vector3.zero;
            Vector3 tokenDeltaPosition = tokenTargetPosition - tokenStartPosition;

            runtime = 2.0f;
            for (float t = 0; t < runtime; t += Time.deltaTime)
            {
                token.transform.localPosition = tokenStartPosition + tokenDeltaPosition * ElasticEasing.BackOut(0.0f, 1.0f, runtime, t);
                yield return null;
            }
            token.transform.localPosition = tokenTargetPosition;
        }

        private IEnumerator AnimateTickerIn(TextMeshPro tickerText)
        {
            tickerText.gameObject.SetActive(false);
            yield return new WaitForSeconds(4.0f);

            Vector3 targetPosition = tickerText.transform.localPosition;
            Vector3 startPosition = targetPosition + new Vector3(0.0f, -2.0f);

            tickerText.gameObject.SetActive(true);
            tickerText.transform.localPosition = startPosition;
            for (float t = 0; t < 1.0f; t += Time.deltaTime * 2.0f)
            {
                Vector3 position = Vector3.Lerp(startPosition, targetPosition, t);
                tickerText.transform.localPosition = position;
                yield return null;
            }
            tickerText.transform.localPosition = targetPosition;
        }
    }
}
