/*
 * Changes a block's sprite frame by frame from accumulated game time at ten frames per second,
 * choosing between an idle sprite set and up to three alternative sets. Reset picks a random
 * starting frame and a first set-switch time, then runs UpdateAnimation once so the sprite and
 * alpha are applied at once. UpdateAnimation is then called every frame. SetAnimationOverride and
 * SetFrameOverride pin a set or a frame and make the next update act on it straight away.
 * GetTextureArray works out which sprite array the current set or override refers to.
 */
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Utilities;
using UnityEngine;

namespace Bellalin.Unity.Assets.AnimationManagement
{
    public class BlockAnimationAssistant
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
        /// <summary>
        /// Both overrides use -1 for none.
        /// </summary>
        private int animationOverride;
        private int frameOverride;
        /// <summary>
        /// Starts at -1 so the first update always assigns a sprite.
        /// </summary>
        private int previousAnimationViewID;
        private float previousTransparency;

        public BlockAnimationAssistant(BlockState blockState, float transparency, SpriteRenderer spriteRenderer, BlockAnimationView blockAnimationView, bool shouldAnimate)
        {
            this.Reset(blockState, transparency, spriteRenderer, blockAnimationView, shouldAnimate);
        }

        public bool IsEnabled { get; set; }

        public bool IsPlaying(BlockAnimationView blockAnimationView)
        {
            return this.currentFrame < this.GetTextureArray(blockAnimationView).Length;
        }

        public void Reset(BlockState blockState, float transparency, SpriteRenderer spriteRenderer, BlockAnimationView blockAnimationView, bool shouldAnimate)
        {
            this.IsEnabled = shouldAnimate;
            this.currentAnimationSetIndex = 0;
            this.nextAnimationFrameSwitchTime = 0.0f;
            this.elapsedTime = 0.0f;
            this.animationOverride = -1;
            this.frameOverride = -1;
            this.previousAnimationViewID = -1;
            // Each block starts on a random frame of its current array, and Next returns 0 for an
            // empty array.
            this.currentFrame = RandomHelper.SharedRandom.Next(this.GetTextureArray(blockAnimationView).Length);
            this.nextAnimationSetSwitchTime = RandomHelper.RandomBetween(blockAnimationView.MinSecondsBetweenAnimationStates < 10000.0f ? 0.0f : blockAnimationView.MinSecondsBetweenAnimationStates, blockAnimationView.MaxSecondsBetweenAnimationStates);
            this.previousTransparency = -1.0f;
            // Elapsed time is near zero and the frame switch time is zero, so this runs the frame
            // loop once. The -1 markers force both the sprite and the colour to be set.
            this.UpdateAnimation(1, blockState, transparency, spriteRenderer, blockAnimationView);
        }

        public void UpdateAnimation(int gameSpeed, BlockState blockState, float transparency, SpriteRenderer spriteRenderer, BlockAnimationView blockAnimationView)
        {
            if (this.IsEnabled)
            {
                // When disabled, time stands still, so frames change only when an override resets
                // the switch time.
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

                // Catches up on every 0.1 s step that has passed, so a slow frame skips ahead. For
                // example, elapsed 0.35 with the next switch at 0.1 advances three frames (at 0.1,
                // 0.2 and 0.3) and leaves the next switch at 0.4.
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

                    // At the end of a cycle the frame wraps to 0 and the loop stops, leaving any
                    // remaining backlog to later calls. The set can change only at this boundary.
                    if (this.currentFrame >= this.GetTextureArray(blockAnimationView).Length)
                    {
                        this.currentFrame = 0;

                        // A random alternative from 1 to NumberOfAlternatives is chosen once its
                        // switch time is due. Otherwise the idle set comes back and any set
                        // override is dropped.
                        if (blockAnimationView.NumberOfAlternatives != 0 && this.elapsedTime >= this.nextAnimationSetSwitchTime)
                        {
                            this.currentAnimationSetIndex = RandomHelper.SharedRandom.Next(blockAnimationView.NumberOfAlternatives) + 1;
                            this.nextAnimationSetSwitchTime += RandomHelper.RandomBetween(blockAnimationView.MinSecondsBetweenAnimationStates, blockAnimationView.MaxSecondsBetweenAnimationStates);
                        }
                        else
                        {
                            this.currentAnimationSetIndex = 0;
                            this.animationOverride = -1;
                        }

                        break;
                    }
                }

                // Passing in a different view forces the sprite to be applied again, even without
                // a frame step.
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
                        // The modulo keeps the index in range when the array changed under a frame
                        // number: frame 5 of a 4-sprite array shows sprite 1.
                        int textureIndex = this.currentFrame % textures.Length;
                        spriteRenderer.sprite = textures[textureIndex];
                    }
                }
            }

            // Only the alpha is replaced, and only when it differs from the last value applied.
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
            // With no alternatives and no override, the idle sprites are used. Otherwise set
            // numbers 1 to 3 map to the alternatives, and any other value falls back to idle.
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
