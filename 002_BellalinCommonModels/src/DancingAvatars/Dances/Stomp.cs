/*
 * A dance motion that bobs the right foot up and down and rocks the hands in opposite directions,
 * each movement driven by a cosine of the total time.
 */
using System;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class Stomp : DanceMotion
    {
        const float FootStompSpeed = 20;
        const float HandRotationSpeed = 36;
        const float HandAmplitude = 0.04f;
        const float FootHalfAmplitude = 0.035f;
        const float HandRotationAmplitude = 0.04f;

        float handRotation = 0;

        /// <summary>
        /// Caches the hand rotation once per time step, so both hands use the same value: the left
        /// hand gets it and the right hand gets its negative.
        /// </summary>
        public override void SetLocals(float totalTime)
        {
            handRotation = HandRotationAmplitude * (float)Math.Cos(totalTime * HandRotationSpeed);
        }

        public override Utilities.Vector2 GetRightFootPositionOffset(float totalTime)
        {
            // Adding 1 before scaling keeps the offset between 0 and 0.07, so it never goes
            // negative.
            return new Utilities.Vector2(0, FootHalfAmplitude * ((float)Math.Cos(totalTime * FootStompSpeed) + 1));
        }

        public override float GetLeftHandRotationOffset(float totalTime)
        {
            return handRotation;
        }

        public override float GetRightHandRotationOffset(float totalTime)
        {
            return -handRotation;
        }
    }
}
