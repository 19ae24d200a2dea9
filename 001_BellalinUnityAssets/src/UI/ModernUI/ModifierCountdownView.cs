/*
 * Shows a modifier or challenge name with an animated intro. SetModifier and SetChallenge find the
 * "Name" and "Wildcard" children, fill the label, hide the name container and start the AnimateIn
 * coroutine. The coroutine reads the wildcard, container and animationDescription fields those
 * methods set. It waits until the current animation frame has positive opacity. It then shrinks
 * the wildcard from 4x to 1x, spins it a full turn, and slides it back to its resting position
 * while fading it out and fading the name in.
 */
using System;
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    public class ModifierCountdownView : MonoBehaviour
    {
        /// <summary>
        /// Inspector-assigned icons, one per modifier; ToIcon picks among them by StringId.
        /// </summary>
        public Sprite DoubleShot;
        public Sprite ColumnFlip;
        public Sprite NoRepeatedColumns3;
        public Sprite RepeatedColorLock;
        public Sprite RowShift;
        public Sprite SecondShotPassThrough;
        public Sprite ShotBlockers;
        public Sprite Sprouts;
        public Sprite StaggeredBlockLock;
        public Sprite TogglingBlockers;
        public Sprite Wildcards;

        private Sprite modifierSprite;
        private TextMeshPro label;
        private SpriteRenderer icon;
        private Transform background;
        private GameObjectPlus container;
        private SpriteRenderer wildcard;
        private AnimationDescription animationDescription;

        public void SetModifier(StringId modifierName, AnimationDescription animation)
        {
            animationDescription = animation;
            Transform nameGameObject = transform.FindChild("Name");
            container = new GameObjectPlus(nameGameObject.gameObject);
            label = nameGameObject.FindChild("Label").GetComponent<TextMeshPro>();
            // Builds a TextMeshPro sprite tag from the "ConfigurationModifiers" sprite asset,
            // followed by a space and the localized name. The sprite name is the enum name with
            // "ConfigurationModifier" removed, so ConfigurationModifierRowShift gives sprite
            // "RowShift".
            label.text = "<sprite=\"ConfigurationModifiers\" name=\"" + modifierName.ToString().Replace("ConfigurationModifier", string.Empty) + "\"> " + Strings.Localize(modifierName);
            wildcard = transform.FindChild("Wildcard").GetComponent<SpriteRenderer>();
            // The name stays hidden until AnimateIn reveals it. The wildcard's current
            // localPosition becomes the slide target, so it must be at its resting spot when this
            // runs.
            container.GameObject.SetActive(false);
            wildcard.gameObject.SetActive(true);
            StartCoroutine(AnimateIn());
        }

        public void SetChallenge(StringId challengeName, AnimationDescription animation)
        {
            animationDescription = animation;
            Transform nameGameObject = transform.FindChild("Name");
            container = new GameObjectPlus(nameGameObject.gameObject);
            label = nameGameObject.FindChild("Label").GetComponent<TextMeshPro>();
            // Challenges pass animation.Argument into the localized format and get no sprite tag.
            label.text = Strings.Localize(challengeName, animation.Argument);
            wildcard = transform.FindChild("Wildcard").GetComponent<SpriteRenderer>();
            container.GameObject.SetActive(false);
            wildcard.gameObject.SetActive(true);
            StartCoroutine(AnimateIn());
        }

        private IEnumerator AnimateIn()
        {
            // Captured before the reset below, which moves the wildcard to the parent origin.
            Vector3 targetPosition = wildcard.transform.localPosition;
            Vector3 startPosition = Vector3.zero;
            Vector3 deltaPosition = targetPosition - startPosition;
            Vector3 targetScale = Vector3.one;
            Vector3 startScale = new Vector3(4f, 4f, 1f);
            Vector3 deltaScale = targetScale - startScale;

            wildcard.transform.localPosition = startPosition;
            wildcard.transform.localScale = startScale;
            wildcard.transform.localEulerAngles = Vector3.zero;
            wildcard.color = Color.white;
            wildcard.gameObject.SetActive(false);

            // Keeps the wildcard hidden as long as the frame's opacity is zero or less; if the
            // opacity never becomes positive, nothing further happens.
            while (animationDescription.GetFrame().Opacity <= 0f)
            {
                yield return null;
            }

            wildcard.gameObject.SetActive(true);

            float runtime = 0.5f;
            float t = 0f;
            while (t < runtime)
            {
                // The eased progress from 0 to 1 scales deltaScale (-3, -3, 0), so z stays at 1.
                // At progress 0.5 the x and y scale is 2.5.
                wildcard.transform.localScale = startScale + deltaScale * ElasticEasing.BackOut(0f, 1f, runtime, t);
                yield return null;
                // Time is added after the yield, so the first frame uses t = 0. The loop can stop
                // short of the full runtime, which is why the final value is assigned after it.
                t += Time.deltaTime;
            }

            wildcard.transform.localScale = targetScale;

            Vector3 startRotation = Vector3.zero;
            Vector3 targetRotation = new Vector3(0f, 0f, 360f);
            Vector3 deltaRotation = (targetRotation - startRotation);

            runtime = 0.5f;
            t = 0f;
            while (t < runtime)
            {
                wildcard.transform.localEulerAngles = startRotation + deltaRotation * ElasticEasing.BackOut(0f, 1f, runtime, t);
                yield return null;
                t += Time.deltaTime;
            }

            transform.localEulerAngles = targetRotation;
            // Opacity is set to zero before activation so the name does not show at full strength
            // for a frame.
            container.SetOpacity(0f);
            container.GameObject.SetActive(true);

            runtime = 0.5f;
            t = 0f;
            while (t < runtime)
            {
                wildcard.transform.localPosition = startPosition + deltaPosition * ElasticEasing.BackOut(0f, 1f, runtime, t);
                var c = wildcard.color;
                // The wildcard and the name cross-fade: at t = 0.25 of 0.5, the wildcard alpha and
                // the container opacity are both 0.5.
                c.a = 1f - (t / runtime);
                wildcard.color = c;
                container.SetOpacity(t / runtime);
                yield return null;
                t += Time.deltaTime;
            }

            wildcard.transform.localPosition = targetPosition;
            var c2 = wildcard.color;
            c2.a = 0f;
            wildcard.color = c2;
            wildcard.gameObject.SetActive(false);
            container.SetOpacity(1f);
        }

        /// <summary>
        /// Any StringId outside the eleven listed modifiers throws ArgumentException.
        /// </summary>
        private Sprite ToIcon(StringId modifierName)
        {
            switch (modifierName)
            {
                case StringId.ConfigurationModifierDoubleShot: return DoubleShot;
                case StringId.ConfigurationModifierColumnFlip: return ColumnFlip;
                case StringId.ConfigurationModifierNoRepeatedColumns3: return NoRepeatedColumns3;
                case StringId.ConfigurationModifierRepeatedColorLock: return RepeatedColorLock;
                case StringId.ConfigurationModifierRowShift: return RowShift;
                case StringId.ConfigurationModifierSecondShotPassThrough: return SecondShotPassThrough;
                case StringId.ConfigurationModifierShotBlockers: return ShotBlockers;
                case StringId.ConfigurationModifierSprouts: return Sprouts;
                case StringId.ConfigurationModifierStaggeredBlockLock: return StaggeredBlockLock;
                case StringId.ConfigurationModifierTogglingBlockers: return TogglingBlockers;
                case StringId.ConfigurationModifierWildcards: return Wildcards;
                default: throw new ArgumentException("Cannot convert StringId to modifier icon: " + modifierName);
            }
        }
    }
}
