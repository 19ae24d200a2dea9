/*
 * Swings the whole avatar base side to side by ±1.0 and tilts it by ±0.4 at 3 rad/s; because the
 * tilt uses sine against the swing's cosine, it peaks as the base crosses the centre and vanishes
 * at each end.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class SeaQueenSwim : DanceMotion
    {
        private const float Speed = 3f;
        private const float HorizontalAmplitude = 1.0f;
        private const float RotationalAmplitude = 0.4f;

        public override Vector2 GetBasePositionOffset(float totalTime)
        {
            return new Vector2(HorizontalAmplitude * (float)Math.Cos(totalTime * Speed), 0);
        }

        public override float GetBaseRotationOffset(float totalTime)
        {
            return RotationalAmplitude * (float)Math.Sin(totalTime * Speed);
        }
    }
}
