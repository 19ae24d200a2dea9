/*
 * A repeated arm pump. SetLocals derives one horizontal and one vertical hand offset from the same
 * cosine, the hands mirror each other on X and keep fixed opposite tilts, and the torso bobs at
 * the pump rate while rocking slowly on a separate clock.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class RaiseDaRoof : DanceMotion
    {
        private const float Speed = 16f;
        private const float HandHorizontalAmplitude = 0.07f;
        private const float HandHorizontalOffset = 0.035f;
        private const float HandVerticalAmplitude = 0.3f;
        private const float HandVerticalOffset = 0.35f;
        private const float HandRotation = 1.24f;
        private const float TorsoVerticalAmplitude = 0.05f;
        private const float TorsoRotationAmplitude = 0.05f;

        private float horizontalHandPosition;
        private float verticalHandPosition;

        public override void SetLocals(
           float totalTime)
        {
            // The horizontal term spans -0.035 to 0.105 and the vertical term spans 0.05 to 0.65.
            // Because they share a phase, the hands are highest when they are farthest out. One
            // pump takes 2π/16 ≈ 0.39 s.
            this.horizontalHandPosition = RaiseDaRoof.HandHorizontalAmplitude * (float)Math.Cos(totalTime * RaiseDaRoof.Speed) + RaiseDaRoof.HandHorizontalOffset;
            this.verticalHandPosition = RaiseDaRoof.HandVerticalAmplitude * (float)Math.Cos(totalTime * RaiseDaRoof.Speed) + RaiseDaRoof.HandVerticalOffset;
        }

        public override Vector2 GetLeftHandPositionOffset(
             float totalTime)
        {
            return new Vector2(this.horizontalHandPosition, this.verticalHandPosition);
        }

        public override Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            // Negating X mirrors the left hand, so both hands move outward or inward together from
            // their rests at ±0.93.
            return new Vector2(-this.horizontalHandPosition, this.verticalHandPosition);
        }

        public override float GetLeftHandRotationOffset(
           float totalTime)
        {
            return RaiseDaRoof.HandRotation;
        }

        public override float GetRightHandRotationOffset(
            float totalTime)
        {
            return -RaiseDaRoof.HandRotation;
        }

        public override float GetTorsoRotationOffset(
            float totalTime)
        {
            // This uses π rather than Speed, so the rock takes 2 s per cycle regardless of the
            // pump rate.
            return RaiseDaRoof.TorsoRotationAmplitude * (float)Math.Cos(totalTime * (float)Math.PI);
        }

        public override Vector2 GetTorsoPositionOffset(
            float totalTime)
        {
            // Using sine against the hands' cosine puts the torso bob a quarter cycle out of phase
            // with the pump.
            return new Vector2(0, RaiseDaRoof.TorsoVerticalAmplitude * (float)Math.Sin(totalTime * RaiseDaRoof.Speed));
        }
    }
}
