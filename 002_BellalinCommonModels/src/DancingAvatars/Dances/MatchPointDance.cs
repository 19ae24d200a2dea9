/*
 * Motion that DancingAvatar queues for five seconds when an avatar is defeated. It holds a torso
 * lean of 0.18 with a slow rock, lets the head follow the rock slightly, and tilts and waves the
 * left hand using a hand sprite chosen at construction.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class MatchPointDance : DanceMotion
    {
        protected const float Speed = 6f;
        protected const float HeadRotationRelativeToBody = 0.2f;
        protected const float TorsoRotationOffset = 0.18f;
        protected const float TorsoRotationAmplitude = 0.05f;
        protected const float TorsoRotationSpeed = 18f / 5f;
        protected const float HandRotationOffset = -0.32f;
        protected const float HandRotationAmplitude = 0.1f;

        private float cosCache;
        private HandType handType;

        public MatchPointDance(HandType handType)
        {
            this.handType = handType;
        }

        public override void SetLocals(
            float totalTime)
        {
            // cosCache holds the already-scaled rock, 0.05·cos(3.6·t). The torso therefore ranges
            // from 0.13 to 0.23, and the head moves by only ±0.01 on top of the torso rotation,
            // which DancingAvatar adds to it.
            this.cosCache = MatchPointDance.TorsoRotationAmplitude * (float)Math.Cos(totalTime * MatchPointDance.TorsoRotationSpeed);
        }

        public override float GetLeftHandRotationOffset(
           float totalTime)
        {
            // The left hand turns between -0.42 and -0.22 at 6 rad/s, independently of the torso
            // rock.
            return MatchPointDance.HandRotationOffset + MatchPointDance.HandRotationAmplitude * (float)Math.Cos(totalTime * MatchPointDance.Speed);
        }

        public override float GetTorsoRotationOffset(
            float totalTime)
        {
            return MatchPointDance.TorsoRotationOffset + this.cosCache;
        }

        public override float GetHeadRotationOffset(
            float totalTime)
        {
            return MatchPointDance.HeadRotationRelativeToBody * this.cosCache;
        }

        public override HandType GetLeftHandType(
            float totalTime)
        {
            return this.handType;
        }
    }
}
