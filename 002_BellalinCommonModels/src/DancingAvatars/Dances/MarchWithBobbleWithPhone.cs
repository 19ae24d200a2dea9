/*
 * Reuses the phone march from the base class and adds a side-to-side torso tilt of ±0.03 at 10
 * rad/s, the same rate as the march cycle.
 */
using System;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class MarchWithBobbleWithPhone : MarchStandardWithPhone
    {
        private const float BobbleAmplitude = 0.03f;

        public MarchWithBobbleWithPhone(EmotionType emotion) :
            base(emotion)
        {
        }

        public override float GetTorsoRotationOffset(
            float totalTime)
        {
            return MarchWithBobbleWithPhone.BobbleAmplitude * (float)Math.Cos(totalTime * 10);
        }
    }
}
