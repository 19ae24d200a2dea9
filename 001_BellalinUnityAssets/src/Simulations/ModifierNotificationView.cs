/*
 * Shows a one-off notification for a configuration modifier. OnInitialize picks the localized text
 * and the matching child graphic from the model's Argument. OnUpdate then runs a timed sequence:
 * slam in, bounce back, slide the label in, wait and fade out, then flags the model finished. Each
 * phase sets runTime and counts lifetime down from it, so progress runs from 0 toward 1 within
 * that phase. Start hides the view so nothing shows before the slam begins.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Unity.Assets.Resources;
using System;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class ModifierNotificationView : SimulationMessageViewBase
    {
        private const float ZIndex = -5f;
        private float lifetime;
        private ConfigurationModifier modifier;

        private float runTime;

        private GameObjectPlus gameObjectPlus;
        private ModifierNotificationState state;

        private GameObject modifierNotificationGameObject;
        private TextMeshPro label;
        private GameObjectPlus labelGameObject;
        private Vector3 modifierNotificationPosition;

        /// <summary>
        /// SlammingIn shrinks the view from startingScale to targetScale, and BouncingBack grows it
        /// back to finalScale, giving a slight overshoot.
        /// </summary>
        private Vector3 startingScale = new Vector3(2f, 2f, 1f);
        private Vector3 targetScale = new Vector3(0.8f, 0.8f, 1f);
        private Vector3 finalScale = new Vector3(1f, 1f, 1f);

        protected override float Height { get { return 0.8f; } }

        protected override float YOffset { get { return 0.5f; } }

        protected override Vector3 Center { get { return label.bounds.center; } }

        protected override void OnInitialize() {
            // Argument must hold a ConfigurationModifier; the cast fails for anything else.
            modifier = (ConfigurationModifier)DataContext.Argument;
            gameObjectPlus = new GameObjectPlus(this.gameObject);
            state = ModifierNotificationState.SlammingIn;
            label = this.transform.FindChild("Label").GetComponent<TextMeshPro>();
            labelGameObject = new GameObjectPlus(label.gameObject);

            string text = null;
            string gameObjectName = null;
            switch (modifier) {
                case ConfigurationModifier.ShotBlockers:
                    text = Strings.Localize(StringId.ConfigurationModifierShotBlockers);
                    gameObjectName = "ShotBlockers";
                    break;
                case ConfigurationModifier.FloatingBlockers:
                    text = Strings.Localize(StringId.ConfigurationModifierTogglingBlockers);
                    gameObjectName = "FloatingBlockers";
                    break;
                case ConfigurationModifier.Wildcards:
                    text = Strings.Localize(StringId.ConfigurationModifierWildcards);
                    gameObjectName = "Wildcards";
                    break;
                case ConfigurationModifier.RepeatedColorLock:
                    text = Strings.Localize(StringId.ConfigurationModifierRepeatedColorLock);
                    gameObjectName = "RepeatedColorLock";
                    break;
                case ConfigurationModifier.Sprouts:
                    text = Strings.Localize(StringId.ConfigurationModifierSprouts);
                    gameObjectName = "Sprouts";
                    break;
                case ConfigurationModifier.StaggeredBlockLock:
                    text = Strings.Localize(StringId.ConfigurationModifierStaggeredBlockLock);
                    gameObjectName = "StaggeredBlockLock";
                    break;
                case ConfigurationModifier.RowShift:
                    text = Strings.Localize(StringId.ConfigurationModifierRowShift);
                    gameObjectName = "RowShift";
                    break;
                case ConfigurationModifier.DoubleShot:
                    text = Strings.Localize(StringId.ConfigurationModifierDoubleShot);
                    gameObjectName = "DoubleShot";
                    break;
                case ConfigurationModifier.ColumnFlip:
                    text = Strings.Localize(StringId.ConfigurationModifierColumnFlip);
                    gameObjectName = "ColumnFlip";
                    break;
                case ConfigurationModifier.SecondShotPassThrough:
                    text = Strings.Localize(StringId.ConfigurationModifierSecondShotPassThrough);
                    gameObjectName = "SecondShotPassThrough";
                    break;
                case ConfigurationModifier.NoRepeatedColumns3:
                    text = Strings.Localize(StringId.ConfigurationModifierNoRepeatedColumns3);
                    gameObjectName = "CountdownBlockers";
                    break;
                // A modifier without a case throws NotImplementedException, so each new modifier
                // needs its text and child name added here.
                default:
                    throw new NotImplementedException("Modifier " + modifier + " not implemented in ModifierNotificationView.OnInitialize()");
            }
            label.text = text;

            // Shows only the child whose name matches and hides every other child, including
            // Label, which BouncingBack turns back on. If no child matches,
            // modifierNotificationGameObject stays null and reading its position below throws.
            for (int i = 0; i < this.transform.childCount; i++) {
                Transform child = this.transform.GetChild(i);
                if (child.name.Equals(gameObjectName)) {
                    child.gameObject.SetActive(true);
                    modifierNotificationGameObject = child.gameObject;
                }
                else {
                    child.gameObject.SetActive(false);
                }
            }

            // This stored position is where AnimateLeft's slide starts.
            modifierNotificationPosition = modifierNotificationGameObject.transform.localPosition;

            base.OnInitialize();
        }

        public void Start() {
            // The first phase, SlammingIn, lasts one second.
            runTime = 1f;
            lifetime = runTime;
            gameObjectPlus.SetOpacity(0f);
        }

        private enum ModifierNotificationState
        {
            SlammingIn,
            BouncingBack,
            AnimateLabel,
            Wait,
            TransitionOut
        }

        protected override void OnUpdate() {
            // This is the fraction of the current phase that has elapsed; with runTime 0.5 and
            // lifetime 0.2 it is 0.6. lifetime is decremented after the switch, so progress can
            // pass 1 on a phase's last frame.
            float progress = (runTime - lifetime) / runTime;
            switch (state) {
                case ModifierNotificationState.SlammingIn:
                    Vector3 scale = Vector3.Lerp(startingScale, targetScale, progress);
                    transform.localScale = scale;
                    gameObjectPlus.SetOpacity(progress);
                    if (lifetime <= 0f) {
                        state = ModifierNotificationState.BouncingBack;
                        runTime = 0.1f;
                        lifetime = runTime;
                    }
                    break;
                case ModifierNotificationState.BouncingBack:
                    scale = Vector3.Lerp(targetScale, finalScale, progress);
                    transform.localScale = scale;

                    if (lifetime <= 0f) {
                        state = ModifierNotificationState.AnimateLabel;
                        label.gameObject.SetActive(true);
                        labelGameObject.SetOpacity(0);
                        runTime = 0.5f;
                        lifetime = runTime;
                    }
                    break;
                case ModifierNotificationState.AnimateLabel:
                    AnimateLeft(progress);
                    break;
                // Holds the final layout for the one second set when AnimateLeft finishes.
                case ModifierNotificationState.Wait:
                    if (lifetime <= 0f) {
                        state = ModifierNotificationState.TransitionOut;
                        runTime = 2f;
                        lifetime = runTime;
                    }
                    break;
                case ModifierNotificationState.TransitionOut:
                    // The cubic fade stays near full opacity early on: at progress 0.5, opacity is
                    // 1 - 0.125 = 0.875.
                    gameObjectPlus.SetOpacity(1 - progress * progress * progress);
                    if (lifetime <= 0f) {
                        // The state stays TransitionOut, so IsFinished is set again on every frame
                        // after the fade ends.
                        DataContext.IsFinished = true;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // This runs after any phase switch, so a new phase loses this frame's delta time at
            // once.
            lifetime -= Time.deltaTime;
        }

        /// <summary>
        /// Slides the graphic toward x -0.7 and the label from x -0.6 to -0.3, both eased by p
        /// squared, while the label fades in by p cubed. At p 0.5, the label sits at x -0.525 with
        /// opacity 0.125.
        /// </summary>
        private void AnimateLeft(float p) {
            // Move left to show it all
            Vector3 newPosition = new Vector3(-0.7f, 0f);
            Vector3 finalPosition = Vector3.Lerp(modifierNotificationPosition, newPosition, p * p);
            modifierNotificationGameObject.transform.localPosition = finalPosition;

            // Move right to be left of it
            finalPosition.z = -0.01f;
            Vector3 currentLabelPosition = new Vector3(-0.6f, 0f);
            Vector3 changeLabelPosition = new Vector3(-0.3f, 0f);
            finalPosition = Vector3.Lerp(currentLabelPosition, changeLabelPosition, p * p);
            finalPosition.z = -0.02f;
            label.transform.localPosition = finalPosition;

            labelGameObject.SetOpacity(p * p * p);

            // AnimateLabel ends here rather than in OnUpdate, moving to Wait for one second.
            if (lifetime <= 0f) {
                state = ModifierNotificationState.Wait;
                runTime = 1f;
                lifetime = runTime;
            }
        }
    }
}
