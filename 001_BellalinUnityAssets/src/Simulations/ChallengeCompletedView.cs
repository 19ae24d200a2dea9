/*
 * Shows a challenge-complete banner as a timed sequence of stages. OnInitialize reads the
 * challenge from the view's argument, fills the three icon layers from sprite atlases, prepares
 * the hidden label, and fires confetti and a sound. Each OnUpdate derives a progress value from
 * the stage's remaining lifetime and animates scale, opacity or position for the current stage.
 * Once lifetime runs out, it moves to the next stage with a new duration. The last stage marks the
 * DataContext finished, and SoftDestroy unloads the icon sprites.
 */
using System;
using Bellalin.Common.Models.Challenges;
using DG.Tweening;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using static Bellalin.Unity.Assets.Games.GameView;
using Bellalin.Unity.Assets.Particles;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using UnityEngine;
using TMPro;

namespace Bellalin.Unity.Assets.Simulations
{
    public class ChallengeCompletedView : SimulationMessageViewBase
    {
        private const float ZIndex = -5f;
        /// <summary>
        /// Seconds left in the current stage, counted down at the end of each OnUpdate; runTime
        /// holds the stage's full length.
        /// </summary>
        private float lifetime;
        private Challenge challenge;
        private float runTime;
        private GameObjectPlus gameObjectPlus;

        private ChallengeCompletedState state;

        private GameObjectPlus backgroundImageGameObjectPlus;
        private GameObjectPlus foregroundAImageGameObjectPlus;
        private GameObjectPlus foregroundBImageGameObjectPlus;
        private GameObjectPlus labelGameObjectPlus;
        private TextMeshPro label;
        private Vector3 challengePosition;
        private Transform challengeIcon;

        /// <summary>
        /// The banner starts at twice its size, slams past its resting size down to 0.8, then
        /// settles at 1; z stays 1 throughout.
        /// </summary>
        private Vector3 startingScale = new Vector3(2f, 2f, 1f);
        private Vector3 targetScale = new Vector3( 0.8f,  0.8f, 1f);
        private Vector3 finalScale = new Vector3(1f, 1f, 1f);

        protected override float Height { get { return 0.8f; } }
        protected override float YOffset { get { return 0.5f; } }
        protected override Vector3 Center { get { return label.bounds.center; } }

        protected override void OnInitialize()
        {
            challenge = (Challenge) DataContext.Argument;
            gameObjectPlus = new GameObjectPlus(gameObject);

            state = ChallengeCompletedState.SlammingIn;
            // The label text is set here while the label stays hidden; it is shown only when the
            // bounce finishes.
            labelGameObjectPlus = new GameObjectPlus(transform.FindChild("Label").gameObject);
            labelGameObjectPlus.GameObject.GetComponent<TextMeshPro>().text =
                StringId.QuestComplete.Localize();
            label = labelGameObjectPlus.GameObject.GetComponent<TextMeshPro>();
            labelGameObjectPlus.GameObject.SetActive(false);
            Transform icon = transform.FindChild("Icon");
            challengeIcon = icon;
            // This resting position is where the icon's slide left begins in AnimateLeft.
            challengePosition = challengeIcon.localPosition;

            backgroundImageGameObjectPlus =
                new GameObjectPlus(icon.transform.FindChild("BackgroundImage").gameObject);
            // Each layer's sprite is picked by the thumbnail index of the matching challenge
            // texture.
            backgroundImageGameObjectPlus.SpriteRenderer.sprite = Atlases
                .Instance.ChallengeBackgroundSprites[challenge.IconBackgroundBigTexture.GetThumbnailIndex()];

            foregroundAImageGameObjectPlus =
                new GameObjectPlus(icon.transform.FindChild("ForegroundAImage").gameObject);
            foregroundAImageGameObjectPlus.SpriteRenderer.sprite = Atlases
                .Instance.ChallengeBaseSprites[challenge.IconForegroundSmallTexture.GetThumbnailIndex()];

            foregroundBImageGameObjectPlus =
                new GameObjectPlus(icon.transform.FindChild("ForegroundBImage").gameObject);
            foregroundBImageGameObjectPlus.SpriteRenderer.sprite = Atlases
                .Instance.ChallengeIconSprites[challenge.IconForegroundTexture.GetThumbnailIndex()];

            base.OnInitialize();

            ConfettiMachine.FireConfettiFromBottomCorners();
            ConfettiMachine.FireConfettiFromTop();
            SoundPlayer.Play(SoundEffect.ChallengeCompleted);
        }

        public override void SoftDestroy()
        {
            UnityEngine.Resources.UnloadAsset(backgroundImageGameObjectPlus.SpriteRenderer.sprite);
            UnityEngine.Resources.UnloadAsset(foregroundAImageGameObjectPlus.SpriteRenderer.sprite);
            if (foregroundBImageGameObjectPlus.GameObject != null)
            {
                UnityEngine.Resources.UnloadAsset(foregroundBImageGameObjectPlus.SpriteRenderer.sprite);
            }
            base.SoftDestroy();
        }

        public void Start()
        {
            // The first stage lasts 0.25 seconds, and the banner begins fully transparent.
            runTime = 0.25f;
            lifetime = runTime;
            gameObjectPlus.SetOpacity(0);
            labelGameObjectPlus.GameObject.SetActive(false);
        }

        protected override void OnUpdate()
        {
            // t is the elapsed fraction of the stage: 0 when lifetime equals runTime, rising to 1
            // and slightly past it on the last frame; Vector3.Lerp clamps it. For example, runTime
            // 0.25 and lifetime 0.1 give t 0.6, and while slamming in the scale is 2 − 1.2 × 0.6 =
            // 1.28.
            float t = (runTime - lifetime)/runTime;
            switch (state)
            {
                case ChallengeCompletedState.SlammingIn:
                    Vector3 scale = Vector3.Lerp(startingScale, targetScale, t);
                    transform.localScale = scale;
                    gameObjectPlus.SetOpacity(t);
                    // A stage changes on the frame where lifetime has already reached zero, and
                    // the decrement below still runs on that frame.
                    if (lifetime <= 0)
                    {
                        state = ChallengeCompletedState.BouncingBack;
                        runTime = 0.1f;
                        lifetime = runTime;
                    }
                    break;

                case ChallengeCompletedState.BouncingBack:
                    Vector3 scale2 = Vector3.Lerp(targetScale, finalScale, t);
                    transform.localScale = scale2;
                    if (lifetime <= 0)
                    {
                        state = ChallengeCompletedState.AnimateLabel;
                        labelGameObjectPlus.GameObject.SetActive(true);
                        labelGameObjectPlus.SetOpacity(0);
                        label.gameObject.SetActive(true);
                        // The label stage reuses the 0.1-second runTime of the bounce.
                        lifetime = runTime;
                    }
                    break;

                case ChallengeCompletedState.AnimateLabel:
                    AnimateLeft(t);
                    break;

                case ChallengeCompletedState.Wait:
                    if (lifetime <= 0)
                    {
                        state = ChallengeCompletedState.TransitionOut;
                        runTime = 0.25f;
                        lifetime = runTime;
                    }
                    break;

                case ChallengeCompletedState.TransitionOut:
                    // Cubing t makes the fade start slowly and speed up; at t 0.5 the opacity is
                    // 0.875.
                    gameObjectPlus.SetOpacity(1 - (t*t*t));
                    Vector3 labelFinalPosition = new Vector3(-0.1f, 0f);
                    if (lifetime <= 0)
                    {
                        // The view stays in this stage afterwards, so IsFinished is set again on
                        // every later frame.
                        DataContext.IsFinished = true;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            lifetime -= Time.deltaTime;
        }

        private void AnimateLeft(float p)
        {
            Vector3 farLeft = new Vector3(-0.7f, 0f);
            // Squaring p eases the slide: halfway through the stage, the icon has covered a
            // quarter of the way to x −0.7.
            Vector3 challengeIconCurrentPosition = Vector3.Lerp(challengePosition, farLeft, p * p);
            challengeIcon.localPosition = challengeIconCurrentPosition;

            challengeIconCurrentPosition.z = -0.01f;

            Vector3 labelInitialPosition = new Vector3(-0.6f, 0f);
            Vector3 labelFinalPosition = new Vector3(0f, 0f);
            Vector3 labelCurrentPosition = Vector3.Lerp(labelInitialPosition, labelFinalPosition, p * p);
            labelCurrentPosition.z = -0.02f;
            labelGameObjectPlus.GameObject.transform.localPosition = labelCurrentPosition;
            // The label fades in with p cubed, so it stays faint until late in the slide; at p 0.5
            // its opacity is 0.125.
            labelGameObjectPlus.SetOpacity(p * p * p);
            if (lifetime <= 0)
            {
                state = ChallengeCompletedState.Wait;
                // The finished banner is held for one second before fading out.
                runTime = 1.0f;
                lifetime = runTime;
            }
        }

        /// <summary>
        /// OnUpdate moves through these stages only in the listed order, from slam-in to fade-out.
        /// </summary>
        private enum ChallengeCompletedState
        {
            SlammingIn,
            BouncingBack,
            AnimateLabel,
            Wait,
            TransitionOut
        }
    }
}
