/*
 * Hop produces a repeating parabolic jump. SetLocals derives the current jump height, and the
 * base, feet and hands all scale with it while the torso moves on its own sine. BigHop reuses the
 * same code and only replaces the tuning values in its constructor; that constructor runs after
 * Hop's, so its values win.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class BigHop : Hop
    {
        public BigHop()
        {
            base.Speed = 8f;
            base.JumpHeightAltitude = 0.8f;
            base.TorcoOffsetAmplitude = 0.1f;
            base.TorcoDelayedSpring = 0.85f;
            base.FeetRotationMaxFactor = 0.35f;
            base.HandPositionMaxFactorVertical = 0.75f;
            base.HandPositionMaxFactorHorizontal = 0.25f;
        }
    }

    internal class Hop : DanceMotion
    {
        private float jumpHeight;

        public Hop()
        {
            this.Speed = 10;
            this.JumpHeightAltitude = 0.4f;
            this.TorcoOffsetAmplitude = 0.05f;
            this.TorcoDelayedSpring = 0.85f;
            this.FeetRotationMaxFactor = 0.35f;
            this.HandPositionMaxFactorVertical = 0.50f;
            this.HandPositionMaxFactorHorizontal = 0.15f;
        }

        /// <summary>
        /// Angular rate in rad/s. One jump lasts 2π/Speed, about 0.63 s for Hop and 0.79 s for
        /// BigHop.
        /// </summary>
        protected float Speed { get; set; }

        protected float JumpHeightAltitude { get; set; }

        protected float TorcoOffsetAmplitude { get; set; }
        
        protected float TorcoDelayedSpring { get; set; }

        protected float FeetRotationMaxFactor { get; set; }

        protected float HandPositionMaxFactorVertical { get; set; }

        protected float HandPositionMaxFactorHorizontal { get; set; }

        public override void SetLocals(float totalTime)
        {
            // Maps time onto a ramp from -1 to 1 that repeats every 2π/Speed seconds, for
            // non-negative time. For Hop at t = π/20 ≈ 0.157 s, 0.157·10/π gives 0.5, which
            // becomes -0.5.
            float normalizedTimeCircle = ((totalTime * this.Speed / (float)Math.PI) % 2) - 1;

            // 1 - x² is 0 at both ends of the ramp and 1 in the middle, so each jump lands at
            // zero. The example above gives 0.4·0.75 = 0.3, and the peak is 0.4 (0.8 for BigHop).
            this.jumpHeight = JumpHeightAltitude * (1 - normalizedTimeCircle * normalizedTimeCircle);
        }

        public override Vector2 GetBasePositionOffset(
            float totalTime)
        {
            return new Vector2(0, this.jumpHeight);
        }

        public override Vector2 GetTorsoPositionOffset(
            float totalTime)
        {
            // TorcoDelayedSpring shifts the sine so the torso offset spans -0.15 to 1.85 times
            // TorcoOffsetAmplitude, keeping the torso mostly above rest.
            return new Vector2(0, this.TorcoOffsetAmplitude * ((float)Math.Sin(totalTime * Speed) + this.TorcoDelayedSpring));
        }

        public override float GetLeftFootRotationOffset(
            float totalTime)
        {
            // The feet tilt in opposite directions in proportion to the jump height and return to
            // zero on landing.
            return -this.FeetRotationMaxFactor * this.jumpHeight;
        }

        public override float GetRightFootRotationOffset(
            float totalTime)
        {
            return this.FeetRotationMaxFactor * this.jumpHeight;
        }

        public override Vector2 GetLeftHandPositionOffset(
            float totalTime)
        {
            // The hands rise and spread with the jump. The left moves +X and the right -X, away
            // from their rest points at +0.93 and -0.93.
            return new Vector2(this.HandPositionMaxFactorHorizontal * this.jumpHeight, this.HandPositionMaxFactorVertical * this.jumpHeight);
        }

        public override Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            return new Vector2(-this.HandPositionMaxFactorHorizontal * this.jumpHeight, this.HandPositionMaxFactorVertical * this.jumpHeight);
        }
    }
}
