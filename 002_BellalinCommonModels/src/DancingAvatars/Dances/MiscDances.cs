/*
 * Two hand-centred motions, each caching its per-frame values in SetLocals. ButterchurnDance
 * slides both hands sideways together while pulsing their size and swaying the torso. Clap swings
 * the hands toward and away from each other and switches hand sprites according to how far they
 * have travelled.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class ButterchurnDance : DanceMotion
    {
        private const float Speed = 6f;
        private const float HandAmplitude = -0.30f;
        private const float HandOffset = 0.625f;
        private const float HandAngle = 0.4f;
        private const float HandScaleAmplitude = 0.075f;
        private const float TorsoAmplitude = 0.05f;

        private float horizontalHandOffset;
        private float handScale;

        public override void SetLocals(
            float totalTime)
        {
            // Both hands receive the same offset, so they move in the same direction. Against
            // DancingAvatar's rest points of ±0.93, the left hand ends at 0.305 ± 0.30 on X and
            // the right at -0.305 ± 0.30.
            this.horizontalHandOffset = ButterchurnDance.HandAmplitude * (float)Math.Cos(ButterchurnDance.Speed * totalTime);
            // Adding 0.25π to t before multiplying by 6 shifts the phase by 1.5π, which puts the
            // pulse a quarter cycle off the sideways swing. The +1 keeps the scale between 1 and
            // 1.15.
            this.handScale = 1 + ButterchurnDance.HandScaleAmplitude * (float)((Math.Cos(ButterchurnDance.Speed * (totalTime + 0.25f * (float)Math.PI)) + 1));
        }

        public override Vector2 GetLeftHandPositionOffset(
            float totalTime)
        {
            return new Vector2(-ButterchurnDance.HandOffset + this.horizontalHandOffset, 0);
        }

        public override Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            return new Vector2(ButterchurnDance.HandOffset + this.horizontalHandOffset, 0);
        }

        public override float GetLeftHandRotationOffset(
            float totalTime)
        {
            return -ButterchurnDance.HandAngle;
        }

        public override float GetRightHandRotationOffset(
            float totalTime)
        {
            return ButterchurnDance.HandAngle;
        }

        public override float GetLeftHandScaleMultiplier(
           float totalTime)
        {
            return this.handScale;
        }

        public override float GetRightHandScaleMultiplier(
            float totalTime)
        {
            return this.handScale;
        }

        public override Vector2 GetTorsoPositionOffset(
               float totalTime)
        {
            // The torso sways ±0.05 with +cos(6t), the opposite sign from the hands' offset.
            return new Vector2(ButterchurnDance.TorsoAmplitude * (float)Math.Cos(ButterchurnDance.Speed * totalTime), 0);
        }
    }

    internal class Clap : DanceMotion
    {
        private const float Speed = 30f;
        private const float Amplitude = 0.42f;
        private const float HandAngle = 0f;

        private float cosCache;

        public override void SetLocals(
            float totalTime)
        {
            // cosCache runs from 0 to 0.84 at 30 rad/s, about 0.21 s per clap. At 0.84 the hands,
            // pulled inward from their rests at ±0.93, end 0.09 either side of the torso centre.
            this.cosCache = Clap.Amplitude * ((float)Math.Cos(totalTime * Clap.Speed) + 1);
        }

        public override Vector2 GetLeftHandPositionOffset(
            float totalTime)
        {
            return new Vector2(-this.cosCache, 0);
        }

        public override Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            return new Vector2(this.cosCache, 0);
        }

        public override float GetLeftHandRotationOffset(
            float totalTime)
        {
            return -0;
        }

        public override float GetRightHandRotationOffset(
            float totalTime)
        {
            return 0;
        }

        public override HandType GetLeftHandType(
            float totalTime)
        {
            // Amplitude is the midpoint of cosCache's range. The inner sprite is used while the
            // hands are in the half of their travel nearer rest, and the outer sprite while they
            // are in the half nearer each other.
            return this.cosCache <= Clap.Amplitude ? HandType.ClapDownInner : HandType.ClapDownOuter;
        }

        public override HandType GetRightHandType(
            float totalTime)
        {
            // The right hand copies the left hand's choice, which reads the same cache, so both
            // always match.
            return this.GetLeftHandType(totalTime);
        }
    }
}
