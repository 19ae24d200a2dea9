/*
 * Marching walk in which the right hand is held raised while the arms and feet swing, and the
 * right hand's sprite is a phone chosen by the emotion fixed at construction. SetLocals caches
 * cos(10·t) once per frame. The hand and foot getters scale that one value, so they share a phase,
 * while the torso uses its own cosine at twice the rate.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class MarchStandardWithPhone : DanceMotion
    {
        protected const float Speed = 10f;
        private const float HandAmplitude = 0.04f;
        private const float FootAmplitude = 0.05f;
        private const float TorsoAmplitude = 0.01f;
        
        private float cosCache;
        private EmotionType emotion;

        public MarchStandardWithPhone(EmotionType emotion)
        {
            this.emotion = emotion;
        }

        /// <summary>
        /// Happy and Upset select the two phone sprites; any other emotion falls back to the base
        /// Standard hand.
        /// </summary>
        public override HandType GetRightHandType(float totalTime)
        {
            switch (this.emotion)
            {
                case EmotionType.Happy:
                    return HandType.HappyPhone;
                case EmotionType.Upset:
                    return HandType.UnhappyPhone;
                default:
                    return base.GetRightHandType(totalTime);
            }
        }

        public override void SetLocals(
            float totalTime)
        {
            this.cosCache = (float)Math.Cos(totalTime * MarchStandardWithPhone.Speed);
        }

        public override Vector2 GetLeftHandPositionOffset(
            float totalTime)
        {
            return new Vector2(0, MarchStandardWithPhone.HandAmplitude * this.cosCache);
        }

        public override Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            // The right hand sits 0.5 above its rest point and bobs opposite to the left hand.
            // With cosCache at 1, the left hand is at +0.04 and the right at 0.46.
            return new Vector2(0, 0.50f + -MarchStandardWithPhone.HandAmplitude * this.cosCache);
        }

        public override Vector2 GetLeftFootPositionOffset(
            float totalTime)
        {
            // Max(0, …) keeps each foot at or above rest. The left foot lifts only while cosCache
            // is negative and the right only while it is positive, which gives alternating steps.
            return new Vector2(0, Math.Max(0,-MarchStandardWithPhone.FootAmplitude * this.cosCache));
        }

        public override Vector2 GetRightFootPositionOffset(
            float totalTime)
        {
            return new Vector2(0, Math.Max(0,MarchStandardWithPhone.FootAmplitude * this.cosCache));
        }

        public override Vector2 GetTorsoPositionOffset(
            float totalTime)
        {
            // At twice the step rate the torso dips and rises once per foot lift.
            return new Vector2(0, MarchStandardWithPhone.TorsoAmplitude * (float)Math.Cos(totalTime * MarchStandardWithPhone.Speed * 2));
        }
    }
}
