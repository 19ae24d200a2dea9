/*
 * A plain marching walk and a variant with a torso tilt. MarchStandard caches cos(10·t) in
 * SetLocals so the hands and feet share one step phase. MarchWithBobble inherits all of that and
 * only adds a ±0.03 torso rotation at the same rate.
 */
using System;

namespace Bellalin.Common.Models.DancingAvatars.Dances
{
    internal class MarchWithBobble : MarchStandard
    {
        private const float BobbleAmplitude = 0.03f;

        public override float GetTorsoRotationOffset(
            float totalTime)
        {
            return MarchWithBobble.BobbleAmplitude * (float)Math.Cos(totalTime * 10);
        }
    }

    internal class MarchStandard : DanceMotion
    {
        protected const float Speed = 10f;
        private const float HandAmplitude = 0.04f;
        private const float FootAmplitude = 0.05f;
        private const float TorsoAmplitude = 0.01f;

        private float cosCache;

        public override void SetLocals(
            float totalTime)
        {
            // One step cycle takes 2π/10 ≈ 0.63 s.
            this.cosCache = (float)Math.Cos(totalTime * MarchStandard.Speed);
        }

        public override Utilities.Vector2 GetLeftHandPositionOffset(
            float totalTime)
        {
            return new Utilities.Vector2(0, MarchStandard.HandAmplitude * this.cosCache);
        }

        public override Utilities.Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            // The hands bob ±0.04 in opposite directions.
            return new Utilities.Vector2(0, -MarchStandard.HandAmplitude * this.cosCache);
        }

        public override Utilities.Vector2 GetLeftFootPositionOffset(
            float totalTime)
        {
            // Max(0, …) clips each foot's downward half. The left foot lifts only while cosCache
            // is negative and the right only while it is positive, giving alternating steps that
            // never sink below rest.
            return new Utilities.Vector2(0, Math.Max(0, -MarchStandard.FootAmplitude * this.cosCache));
        }

        public override Utilities.Vector2 GetRightFootPositionOffset(
            float totalTime)
        {
            return new Utilities.Vector2(0, Math.Max(0, MarchStandard.FootAmplitude * this.cosCache));
        }

        public override Utilities.Vector2 GetTorsoPositionOffset(
            float totalTime)
        {
            // At twice the step rate the torso bobs once per foot lift.
            return new Utilities.Vector2(0, MarchStandard.TorsoAmplitude * (float)Math.Cos(totalTime * MarchStandard.Speed * 2));
        }
    }
}
