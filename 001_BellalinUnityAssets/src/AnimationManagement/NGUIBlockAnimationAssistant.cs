/*
 * Animates a block shown as a UI Image, stepping through an idle sprite set and up to three
 * alternative sets at ten frames per second from accumulated game time. Reset picks a random start
 * frame and set-switch time, applies the first sprite and alpha through one UpdateAnimation call,
 * and sizes the image to 50 by 50. The override setters pin a set or a frame and make the next
 * update apply it at once. Finishing a cycle does not clear the set override here; only Reset or
 * SetAnimationOverride changes it.
 */
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Utilities;
using UnityEngine;
using UnityEngine.UI;
using Vector2 = UnityEngine.Vector2;

namespace Bellalin.Unity.Assets.AnimationManagement
{
    public class NGUIBlockAnimationAssistant
    {
        /// <summary>
        /// Seconds per frame: 0.1 gives ten frames per second.
        /// </summary>
        private const float InverseFramesPerSecond = 0.1f;
        private int currentAnimationSetIndex;
        private float nextAnimationFrameSwitchTime;
        private float elapsedTime;
        private int currentFrame;
        private float nextAnimationSetSwitchTime;
        private int animationOverride;
        private int frameOverride;
        /// <summary>
        /// This and previousTransparency start at -1, so the first update writes both the sprite
        /// and the colour.
        /// </summary>
        private int previousAnimationViewID;
        private float previousTransparency;

        public NGUIBlockAnimationAssistant(BlockState blockState, float transparency, Image spriteRenderer, BlockAnimationView blockAnimationView, bool shouldAnimate)
        {
            this.Reset(blockState, transparency, spriteRenderer, blockAnimationView, shouldAnimate);
        }

        public bool IsEnabled { get; set; }

        public void Reset(BlockState blockState, float transparency, Image spriteRenderer, BlockAnimationView blockAnimationView, bool shouldAnimate)
        {
            this.IsEnabled = shouldAnimate;
            this.currentAnimationSetIndex = 0;
            this.nextAnimationFrameSwitchTime = 0.0f;
            this.elapsedTime = 0.0f;
            this.animationOverride = -1;
            this.frameOverride = -1;
            this.previousAnimationViewID = -1;
            // Starts on a random frame of the current array; Next returns 0 when the array is
            // empty.
            this.currentFrame = RandomHelper.SharedRandom.Next(this.GetTextureArray(blockAnimationView).Length);
            this.nextAnimationSetSwitchTime = RandomHelper.RandomBetween(blockAnimationView.MinSecondsBetweenAnimationStates < 10000.0f ? 0.0f : blockAnimationView.MinSecondsBetweenAnimationStates, blockAnimationView.MaxSecondsBetweenAnimationStates);
            this.previousTransparency = -1.0f;
            this.UpdateAnimation(1, blockState, transparency, spriteRenderer, blockAnimationView);

            RectTransform rectTransform = spriteRenderer.GetComponent<RectTransform>();
            // Applied on every Reset, so an image that is reused is resized again after its sprite
            // is assigned.
            rectTransform.sizeDelta = new Vector2(50f, 50f);
        }

        public void UpdateAnimation(int gameSpeed, BlockState blockState, float transparency, Image spriteRenderer, BlockAnimationView blockAnimationView)
        {
            if (this.IsEnabled)
            {
                // Time advances only when enabled, so a disabled block changes frame only through
                // an override.
                this.elapsedTime += Time.deltaTime * gameSpeed;
            }

            if (blockState != BlockState.Idle)
            {
                if (blockState == BlockState.DestroyedFromLoss)
                {
                    spriteRenderer.sprite = blockAnimationView.FailTexture;
                }
                else
                {
                    spriteRenderer.sprite = blockAnimationView.DeadTexture;
                }
            }
            else
            {
                bool changedTexture = false;

                // Catches up on every missed 0.1 s step. For example, elapsed 0.52 with the next
                // switch at 0.3 steps at 0.3, 0.4 and 0.5 and leaves the next switch at 0.6.
                while (this.elapsedTime >= this.nextAnimationFrameSwitchTime)
                {
                    this.nextAnimationFrameSwitchTime += InverseFramesPerSecond;

                    if (this.frameOverride == -1)
                    {
                        this.currentFrame++;
                        changedTexture = true;
                    }
                    else if (this.frameOverride != this.currentFrame)
                    {
                        this.currentFrame = this.frameOverride;
                        changedTexture = true;
                    }

                    // Reaching the array end wraps the frame and ends the loop, leaving any
                    // leftover backlog to later calls; sets change only here.
                    if (this.currentFrame >= this.GetTextureArray(blockAnimationView).Length)
                    {
                        this.currentFrame = 0;

                        // Picks an alternative from 1 to NumberOfAlternatives once its switch time
                        // is due; otherwise it returns to the idle set.
                        if (blockAnimationView.NumberOfAlternatives != 0 && this.elapsedTime >= this.nextAnimationSetSwitchTime)
                        {
                            this.currentAnimationSetIndex = RandomHelper.SharedRandom.Next(blockAnimationView.NumberOfAlternatives) + 1;
                            this.nextAnimationSetSwitchTime += RandomHelper.RandomBetween(blockAnimationView.MinSecondsBetweenAnimationStates, blockAnimationView.MaxSecondsBetweenAnimationStates);
                        }
                        else
                        {
                            this.currentAnimationSetIndex = 0;
                        }

                        break;
                    }
                }

                // A different view forces the sprite to be applied again even when no frame
                // advanced.
                if (this.previousAnimationViewID != blockAnimationView.GetID())
                {
                    this.previousAnimationViewID = blockAnimationView.GetID();
                    changedTexture = true;
                }

                if (changedTexture)
                {
                    Sprite[] textures = this.GetTextureArray(blockAnimationView);

                    if (textures.Length > 0)
                    {
                        // The modulo keeps the index valid after the array changes: frame 6 of a
                        // 4-sprite array shows sprite 2.
                        int textureIndex = this.currentFrame % textures.Length;
                        spriteRenderer.sprite = textures[textureIndex];
                    }
                }
            }

            // Rewrites only the alpha, and only when it differs from the last value applied.
            if (transparency != this.previousTransparency)
            {
                spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, transparency);
                this.previousTransparency = transparency;
            }
        }

        public void SetAnimationOverride(int value)
        {
            if (this.animationOverride != value)
            {
                this.animationOverride = value;
                this.nextAnimationFrameSwitchTime = this.elapsedTime;
            }
        }

        /// <summary>
        /// Setting the switch time to now makes the next update jump to the frame, even while the
        /// block is disabled.
        /// </summary>
        public void SetFrameOverride(int value)
        {
            if (this.frameOverride != value)
            {
                this.frameOverride = value;
                this.nextAnimationFrameSwitchTime = this.elapsedTime;
            }
        }

        private Sprite[] GetTextureArray(BlockAnimationView blockAnimationView)
        {
            // Idle sprites are used when there is no override and no alternative sprites.
            // Otherwise set numbers 1 to 3 pick an alternative array and any other value falls
            // back to idle.
            if ((this.animationOverride == -1) && blockAnimationView.Alt1Textures.Length == 0 && blockAnimationView.Alt2Textures.Length == 0 && blockAnimationView.Alt3Textures.Length == 0)
            {
                return blockAnimationView.IdleTextures;
            }

            switch (this.animationOverride == -1 ? this.currentAnimationSetIndex : this.animationOverride)
            {
                case 1:
                    return blockAnimationView.Alt1Textures;
                case 2:
                    return blockAnimationView.Alt2Textures;
                case 3:
                    return blockAnimationView.Alt3Textures;
                default:
                    return blockAnimationView.IdleTextures;
            }
        }
    }
}
