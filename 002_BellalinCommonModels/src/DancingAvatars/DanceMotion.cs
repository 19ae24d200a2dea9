/*
 * Base class for a procedural dance. Each virtual getter maps the avatar clock totalTime to an
 * offset for one body part, and the defaults here give a neutral pose: zero offsets, a hand scale
 * of 1 and Standard hands. DancingAvatar.Update calls SetLocals once per frame, then calls the
 * getters with the same time. A subclass can therefore compute shared values in SetLocals and read
 * them back in its getters, and it overrides only the parts it moves.
 */
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars
{
    internal class DanceMotion
    {
        /// <summary>
        /// Runs before the getters each frame. Overrides cache per-frame values here, so a getter
        /// that reads such a cache returns stale data if SetLocals was not first called with the
        /// same time.
        /// </summary>
        public virtual void SetLocals(float totalTime)
        {
        }

        public virtual Vector2 GetBasePositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetBaseRotationOffset(
            float totalTime)
        {
            return 0;
        }

        public virtual Vector2 GetTorsoPositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetTorsoRotationOffset(
            float totalTime)
        {
            return 0;
        }

        public virtual Vector2 GetHeadPositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetHeadRotationOffset(
            float totalTime)
        {
            return 0;
        }

        public virtual Vector2 GetLeftFootPositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetLeftFootRotationOffset(
            float totalTime)
        {
            return 0;
        }

        public virtual Vector2 GetRightFootPositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetRightFootRotationOffset(
            float totalTime)
        {
            return 0;
        }

        public virtual Vector2 GetLeftHandPositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetLeftHandRotationOffset(
           float totalTime)
        {
            return 0;
        }

        /// <summary>
        /// This is a multiplier, not an offset, so the neutral value is 1. DancingAvatar copies it
        /// directly into LeftHandScale.
        /// </summary>
        public virtual float GetLeftHandScaleMultiplier(
            float totalTime)
        {
            return 1;
        }

        public virtual Vector2 GetRightHandPositionOffset(
            float totalTime)
        {
            return Vector2.Zero;
        }

        public virtual float GetRightHandRotationOffset(
           float totalTime)
        {
            return 0;
        }

        public virtual float GetRightHandScaleMultiplier(
            float totalTime)
        {
            return 1;
        }

        public virtual HandType GetLeftHandType(
            float totalTime)
        {
            return HandType.Standard;
        }

        public virtual HandType GetRightHandType(
            float totalTime)
        {
            return HandType.Standard;
        }
    }
}
