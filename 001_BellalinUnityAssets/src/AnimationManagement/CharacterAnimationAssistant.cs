/*
 * Animates a character built from separate hand, foot and shooting planes, driven by accumulated
 * game time. Each UpdateAnimation call bobs the feet on a half-second cycle, and the hands too
 * while idle. While shooting, it steps through the shooting frames at sixteen per second. The
 * state is passed by reference: the method turns JustShot into Shooting after one update and turns
 * a finished shot back into Idle, and the caller sees both changes.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Players;
using UnityEngine;

namespace Bellalin.Unity.Assets.AnimationManagement
{
    public class CharacterAnimationAssistant
    {
        /// <summary>
        /// Seconds per shooting frame: 1/16 gives sixteen frames per second.
        /// </summary>
        private const float InverseFramesPerSecond = 1.0f / 16.0f;
        private CharacterAnimationState previousAnimationState;
        private float nextAnimationSwitchTime;
        private float elapsedTime;
        private int currentFrame;

        public CharacterAnimationAssistant()
        {
            this.previousAnimationState = CharacterAnimationState.Idle;
            this.nextAnimationSwitchTime = 0.0f;
            this.elapsedTime = 0.0f;
            this.currentFrame = 0;
            this.Scale = 1f;
        }

        public float Scale { get; set; }

        /// <summary>
        /// Resets the frame and hides the given plane; the stored previous state is left unchanged.
        /// </summary>
        public void SetToIdle(GameObject texturePlane, CharacterAnimationView characterAnimationView)
        {
            this.currentFrame = 0;
            texturePlane.SetActive(false);
        }

        public void UpdateAnimation(int gameSpeed, AvatarType avatarType, GameObject shootingAnimationPlane, GameObject rightFootPlane, GameObject leftFootPlane, GameObject rightHandPlane, GameObject leftHandPlane, ref CharacterAnimationState characterAnimationState, CharacterAnimationView characterAnimationView)
        {
            this.elapsedTime += Time.deltaTime * gameSpeed;
            bool changedTexture = false;

            // A new state restarts at frame 0 with its first step one interval away, and swaps
            // which planes are visible.
            if (this.previousAnimationState != characterAnimationState)
            {
                this.currentFrame = 0;
                this.nextAnimationSwitchTime = this.elapsedTime + CharacterAnimationAssistant.InverseFramesPerSecond;
                this.previousAnimationState = characterAnimationState;
                changedTexture = true;
                this.SetTexturesActive(characterAnimationState == CharacterAnimationState.Idle, avatarType, shootingAnimationPlane, rightFootPlane, leftFootPlane, rightHandPlane, leftHandPlane);
            }

            // Elapsed time times 8, modulo 4, gives a position in a half-second cycle. From 0 to 1
            // upRamp rises, from 1 to 2 it falls, from 2 to 3 downRamp rises and from 3 to 4 it
            // falls. For example, elapsed 0.3 gives 2.4 and a downRamp of 0.4.
            float wiggleTime = (this.elapsedTime * 8f) % 4;
            float upRamp = 0f;
            float downRamp = 0f;

            if (wiggleTime < 1f)
            {
                upRamp = wiggleTime;
            }
            else if (wiggleTime < 2f)
            {
                upRamp = 1f - (wiggleTime - 1f);
            }
            else if (wiggleTime < 3f)
            {
                downRamp = wiggleTime - 2f;
            }
            else
            {
                downRamp = 1f - (wiggleTime - 3f);
            }

            if (characterAnimationState == CharacterAnimationState.Idle)
            {
                rightHandPlane.transform.localPosition = new Vector3(-0.215f, -0.215f + (upRamp * 0.041f), rightHandPlane.transform.localPosition.z) * this.Scale;
                leftHandPlane.transform.localPosition = new Vector3(0.215f, -0.2010f + (downRamp * 0.041f), leftHandPlane.transform.localPosition.z) * this.Scale;
            }

            // Each foot follows the opposite ramp, so the feet rise in turn; the offsets are
            // multiplied by Scale.
            rightFootPlane.transform.localPosition = new Vector3(-0.096f, -0.264f + (downRamp * 0.026f), rightFootPlane.transform.localPosition.z) * this.Scale;
            leftFootPlane.transform.localPosition = new Vector3(0.096f, -0.264f + (upRamp * 0.026f), leftFootPlane.transform.localPosition.z) * this.Scale;

            if (characterAnimationState != CharacterAnimationState.Idle)
            {
                while (this.elapsedTime >= this.nextAnimationSwitchTime)
                {
                    this.nextAnimationSwitchTime += CharacterAnimationAssistant.InverseFramesPerSecond;
                    this.currentFrame++;
                    changedTexture = true;

                    // A Shooting state ends once the frame count reaches the number of shooting
                    // frames and the state becomes Idle. previousAnimationState is left alone, so
                    // the next call sees the change and resets the frame.
                    if (characterAnimationState != CharacterAnimationState.JustShot && this.currentFrame >= characterAnimationView.ShootingFrames.Length)
                    {
                        characterAnimationState = CharacterAnimationState.Idle;
                        changedTexture = false;
                        this.SetTexturesActive(true, avatarType, shootingAnimationPlane, rightFootPlane, leftFootPlane, rightHandPlane, leftHandPlane);
                        break;
                    }
                }

                if (changedTexture)
                {
                    int textureIndex = this.currentFrame % characterAnimationView.ShootingFrames.Length;
                    shootingAnimationPlane.GetComponent<SpriteRenderer>().sprite = characterAnimationView.ShootingFrames[textureIndex];
                }

                // JustShot restarts the shot at frame 0 for one update and then carries on as
                // Shooting. Setting previousAnimationState as well keeps that switch from
                // restarting the frames a second time.
                if (characterAnimationState == CharacterAnimationState.JustShot)
                {
                    characterAnimationState = CharacterAnimationState.Shooting;
                    this.previousAnimationState = CharacterAnimationState.Shooting;
                }
            }
        }

        /// <summary>
        /// Shows the shooting plane only for non-idle states and the hand planes only for idle; the
        /// foot planes are not touched.
        /// </summary>
        private void SetTexturesActive(bool forIdle, AvatarType avatarType, GameObject shootingAnimationPlane, GameObject rightFootPlane, GameObject leftFootPlane, GameObject rightHandPlane, GameObject leftHandPlane)
        {
            shootingAnimationPlane.SetActive(!forIdle);
            rightHandPlane.SetActive(forIdle);
            leftHandPlane.SetActive(forIdle);
        }
    }
}
