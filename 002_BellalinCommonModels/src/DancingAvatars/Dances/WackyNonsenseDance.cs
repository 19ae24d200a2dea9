/*
 * A dance motion in which each foot, each hand and the body base moves by sines and cosines of the
 * total time, each with its own amplitude and frequency. The base also sits at a fixed offset of
 * -0.3 on y.
 */
using System;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class WackyNonsenseDance : DanceMotion
    {
        const float Speed = 10;

        /// <summary>
        /// The x and y axes use different frequencies, so the foot traces a Lissajous-style path
        /// rather than a line or a circle.
        /// </summary>
        public override Utilities.Vector2 GetLeftFootPositionOffset(float totalTime)
        {
            return new Utilities.Vector2(0.192f * (float)Math.Cos(7.35f * totalTime), 0.211f * (float)Math.Sin(8.14f * totalTime));
        }

        public override float GetLeftFootRotationOffset(float totalTime)
        {
            // Speed shifts this rotation to swing around 10, between about 1.7 and 18.3, rather
            // than around 0.
            return Speed + 8.265f * (float)Math.Cos(1.32f * totalTime);
        }

        public override Utilities.Vector2 GetRightFootPositionOffset(float totalTime)
        {
            return new Utilities.Vector2(0.314f * (float)Math.Cos(5.12f * totalTime), 0.315f * (float)Math.Sin(6.93f * totalTime));
        }

        public override float GetRightFootRotationOffset(float totalTime)
        {
            // Swings between -3.162 and 3.162, centred on 0, unlike the left foot.
            return 3.162f * (float)Math.Cos(3.01f * totalTime);
        }

        public override Utilities.Vector2 GetLeftHandPositionOffset(float totalTime)
        {
            return new Utilities.Vector2(0.213f * (float)Math.Cos(12.64f * totalTime), 0.077f * (float)Math.Sin(5.33f * totalTime));
        }

        public override float GetLeftHandRotationOffset(float totalTime)
        {
            return 5.743f * (float)Math.Cos(2.43f * totalTime);
        }

        public override Utilities.Vector2 GetRightHandPositionOffset(float totalTime)
        {
            // On x, the right hand swings far wider than the left, up to 0.976 either side.
            return new Utilities.Vector2(0.976f * (float)Math.Cos(4.42f * totalTime), 0.092f * (float)Math.Sin(5.99f * totalTime));
        }

        public override float GetRightHandRotationOffset(float totalTime)
        {
            return 1.643f * (float)Math.Cos(6.56f * totalTime);
        }

        public override float GetBaseRotationOffset(float totalTime)
        {
            return 3.846f * (float)Math.Cos(0.94f * totalTime);
        }

        public override Utilities.Vector2 GetBasePositionOffset(float totalTime)
        {
            // Constant: the base stays at -0.3 on y and does not move over time.
            return new Utilities.Vector2(0.0f, -0.3f);
        }
    }
}
