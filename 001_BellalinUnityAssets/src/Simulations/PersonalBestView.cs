/*
 * Shows the new-high-score banner for one simulation message. Setup localizes the label and fires
 * confetti and two sounds. After that, a per-frame state machine drops the crown in, slides the
 * crown and label apart, holds for a second and fades out. Each phase counts lifetime down from
 * runTime to get a progress p from 0 to 1, and the phase's last frame picks the next state. The
 * fade-out ends by setting IsFinished, which the owning message view polls to destroy this object.
 */
using System;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using static Bellalin.Unity.Assets.Games.GameView;
using Bellalin.Unity.Assets.Particles;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets.Simulations
{
    public class PersonalBestView : SimulationMessageViewBase
    {
        private const float ZIndex = -5f;

        /// <summary>
        /// Seconds left in the current phase. It is decremented after the switch, so a phase's
        /// first frame runs at p = 0 and its last frame runs at p of 1 or more.
        /// </summary>
        private float lifetime;
        private float runTime;
        private GameObjectPlus gameObjectPlus;
        private PersonalBestState state;
        private GameObject crown;
        private TextMeshPro label;
        private GameObjectPlus labelGameObject;

        private Vector3 startingScale = new Vector3(2f, 2f, 1f);
        private Vector3 targetScale = new Vector3(0.8f, 0.8f, 1f);
        private Vector3 finalScale = new Vector3(1f, 1f, 1f);
        private Vector3 crownStartPosition = new Vector3(-0.3f, 0f);

        protected override float Height
        {
            get { return 0.8f; }
        }

        protected override float YOffset
        {
            get { return 0.5f; }
        }

        /// <summary>
        /// Follows the label's rendered bounds. The base setup reads this to place the mask, which
        /// is why OnInitialize finds label before calling the base.
        /// </summary>
        protected override Vector3 Center
        {
            get { return label.bounds.center; }
        }

        protected override void OnInitialize()
        {
            gameObjectPlus = new GameObjectPlus(gameObject);
            state = PersonalBestState.TransitionIn;
            crown = transform.FindChild("Crown").gameObject;
            label = transform.FindChild("Label").gameObject.GetComponent<TextMeshPro>();
            label.text = Strings.Localize(StringId.NewHighScoreMedal);
            labelGameObject = new GameObjectPlus(label.gameObject);
            ConfettiMachine.FireConfettiFromBottomCorners();
            ConfettiMachine.FireConfettiFromTop();
            SoundPlayer.Play(SoundEffect.ChallengeCompleted);
            SoundPlayer.Play(SoundEffect.HeroStatAwarded);
            base.OnInitialize();
        }

        /// <summary>
        /// Unity runs this before the first Update, after Initialize has built gameObjectPlus. It
        /// opens the 0.25-second transition-in with everything transparent and the label hidden
        /// until the Animate phase.
        /// </summary>
        public void Start()
        {
            runTime = 0.25f;
            lifetime = runTime;

            gameObjectPlus.SetOpacity(0f);
            label.gameObject.SetActive(false);
        }

        protected override void OnUpdate()
        {
            // Progress through the phase: with runTime 0.25 and lifetime 0.125, p = 0.125 / 0.25 =
            // 0.5.
            float p = (runTime - lifetime)/runTime;
            switch (state)
            {
                case PersonalBestState.TransitionIn:
                    // The crown drops from 0.5 above its rest position while turning from 300 to
                    // 375 degrees. Vector3.Lerp clamps p, so the final frame lands exactly on the
                    // rest position.
                    Vector3 startPosition = crownStartPosition + new Vector3(0f, 0.5f);
                    Vector3 position = Vector3.Lerp(startPosition, crownStartPosition, p);
                    position.z = -0.01f;
                    crown.transform.localPosition = position;

                    Vector3 eulerAngles = new Vector3(0f, 0f, 300f + (75f * p));
                    crown.transform.eulerAngles = eulerAngles;

                    gameObjectPlus.SetOpacity(p*p*p);

                    if (lifetime <= 0f)
                    {
                        state = PersonalBestState.Animate;
                        runTime = 0.5f;
                        // Snaps the rotation to its end value, since 300 + 75p overshoots 375 when
                        // the last frame's p passes 1.
                        crown.transform.eulerAngles = new Vector3(0f, 0f, 375f);
                        lifetime = runTime;
                        label.gameObject.SetActive(true);
                        labelGameObject.SetOpacity(0f);
                    }
                    break;
                case PersonalBestState.Animate:
                    AnimateLeft(p);
                    break;
                case PersonalBestState.Wait:
                    if (lifetime <= 0f)
                    {
                        state = PersonalBestState.TransitionOut;
                        runTime = 0.25f;
                        lifetime = runTime;
                    }
                    break;
                case PersonalBestState.TransitionOut:
                    gameObjectPlus.SetOpacity(1f - p * p * p);
                    if (lifetime <= 0f)
                    {
                        DataContext.IsFinished = true;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            lifetime -= Time.deltaTime;
        }

        /// <summary>
        /// Animate phase, lasting 0.5 seconds: crown x goes from -0.3 to -0.5 and label x goes from
        /// -0.3 to -0.1, both eased by p squared, while the label fades in by p cubed. At p = 0.5
        /// both have moved a quarter of the way and the label opacity is 0.125.
        /// </summary>
        private void AnimateLeft(float p)
        {
            Vector3 endingCrownPosition = new Vector3(-0.5f, 0f);
            Vector3 crownPosition = Vector3.Lerp(crownStartPosition, endingCrownPosition, p * p);
            crownPosition.z = -0.01f;
            crown.transform.localPosition = crownPosition;

            Vector3 labelStartingPosition = new Vector3(-0.3f, 0f);
            Vector3 labelFinalPosition = new Vector3(-0.1f, 0f);
            Vector3 labelPosition = Vector3.Lerp(labelStartingPosition, labelFinalPosition, p * p);
            labelPosition.z = -0.02f;
            label.transform.localPosition = labelPosition;

            labelGameObject.SetOpacity(p*p*p);

            if (lifetime <= 0f)
            {
                state = PersonalBestState.Wait;
                runTime = 1f;
                lifetime = runTime;
            }
        }

        private enum PersonalBestState
        {
            TransitionIn,
            Animate,
            Wait,
            TransitionOut,
        }
    }
}
