/*
 * Blends two dance motions so an avatar moves smoothly from one dance to the next. A caller sets
 * PreviousDanceMotion, CurrentDanceMotion and the transition window. Each body-part override then
 * asks both motions for their value at the same totalTime and eases from the previous value to the
 * current one by the time elapsed since TransitionStartTime. Update must be called with the
 * running time so that, once TransitionEndTime is reached, Clear drops the previous motion and
 * zeroes the window. The property setters keep the cached duration in step with the two window
 * fields.
 */
using Bellalin.Common.Models.DancingAvatars.Dances;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars
{
    /// <summary>
    /// Acts as a DanceMotion itself, so it can stand wherever a single motion is used while it
    /// forwards each query to the two motions it holds.
    /// </summary>
    internal class DanceMotionMixer : DanceMotion
    {
        /// <summary>
        /// One easing instance serves every override; each call passes in all its inputs, so
        /// nothing from one blend carries into the next.
        /// </summary>
        private LinearEasing easing = new LinearEasing();

        /// <summary>
        /// Zero point of the elapsed time used by every blend and by GetPercentage; set it through
        /// TransitionStartTime so that duration is refreshed.
        /// </summary>
        float transitionStartTime;
        float transitionEndTime;

        /// <summary>
        /// Cached TransitionEndTime minus TransitionStartTime; for example, start 10 and end 12
        /// give 2. Used as the easing length and as the divisor in GetPercentage.
        /// </summary>
        float duration;

        #region Constructors

        /// <summary>
        /// The initial current motion is the shared instance held by DanceMotionPool, not a new
        /// object; Clear then leaves no previous motion and an empty window.
        /// </summary>
        public DanceMotionMixer(DanceMotionType defaultDanceMotionType)
        {
            this.CurrentDanceMotion = DanceMotionPool.GetDanceMotion(defaultDanceMotionType);

            Clear();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The motion being left; it is non-null only during a transition. The blend overrides read
        /// it without a check, so they expect it to be set.
        /// </summary>
        public DanceMotion PreviousDanceMotion { get; set; }
        public DanceMotion CurrentDanceMotion { get; set; }

        public float TransitionStartTime
        {
            get { return transitionStartTime; }
            // Both setters recompute duration from both fields, so the two can be set in either
            // order. For example, with end still 0, setting start to 10 briefly gives -10; then
            // setting end to 12 gives 2.
            set
            {
                transitionStartTime = value;
                this.duration = this.transitionEndTime - this.transitionStartTime;
            }
        }

        public float TransitionEndTime
        {
            get { return transitionEndTime; }
            set
            {
                transitionEndTime = value;
                this.duration = this.transitionEndTime - this.transitionStartTime;
            }
        }

        #endregion

        /// <summary>
        /// Ends a transition: when a previous motion exists and totalTime has reached
        /// TransitionEndTime, Clear removes it. With no previous motion nothing happens, so it can
        /// be called every frame.
        /// </summary>
        public void Update(float totalTime)
        {
            if (this.PreviousDanceMotion != null)
            {
                if (totalTime >= this.TransitionEndTime)
                {
                    // After this, PreviousDanceMotion is null and duration is 0, so the blend
                    // overrides need a new transition set up before they are called again.
                    Clear();
                }
            }
        }

        /// <summary>
        /// Forwards to both motions, the previous one first; like the blends, it expects
        /// PreviousDanceMotion to be set.
        /// </summary>
        public override void SetLocals(float totalTime)
        {
            this.PreviousDanceMotion.SetLocals(totalTime);
            this.CurrentDanceMotion.SetLocals(totalTime);
        }

        #region Overrides

        /// <summary>
        /// Blends X and Y separately, but both get the same duration and elapsed time totalTime -
        /// transitionStartTime, so the two axes move together. At elapsed 0 the easing starts from
        /// the previous offset, and at elapsed equal to duration it targets the current one.
        /// </summary>
        public override Vector2 GetBasePositionOffset(float totalTime)
        {
            var prevPosition = PreviousDanceMotion.GetBasePositionOffset(totalTime);
            var currentPosition = CurrentDanceMotion.GetBasePositionOffset(totalTime);

            return new Vector2(
                easing.EaseIn(prevPosition.X, currentPosition.X, duration, (totalTime - transitionStartTime)),
                easing.EaseIn(prevPosition.Y, currentPosition.Y, duration, (totalTime - transitionStartTime)));
        }

        /// <summary>
        /// Same pattern as the position blend, applied to a single float; rotations are eased as
        /// plain numbers.
        /// </summary>
        public override float GetBaseRotationOffset(float totalTime)
        {
            float prevRotation = PreviousDanceMotion.GetBaseRotationOffset(totalTime);
            float currentRotation = CurrentDanceMotion.GetBaseRotationOffset(totalTime);

            return
                easing.EaseIn(
                    prevRotation,
                    currentRotation,
                    duration,
                    (totalTime - transitionStartTime));
        }


        public override Vector2 GetLeftFootPositionOffset(float totalTime)
        {
            var prevPosition = PreviousDanceMotion.GetLeftFootPositionOffset(totalTime);
            var currentPosition = CurrentDanceMotion.GetLeftFootPositionOffset(totalTime);

            return new Vector2(
                easing.EaseIn(prevPosition.X, currentPosition.X, duration, (totalTime - transitionStartTime)),
                easing.EaseIn(prevPosition.Y, currentPosition.Y, duration, (totalTime - transitionStartTime)));
        }

        public override float GetLeftFootRotationOffset(float totalTime)
        {
            float prevRotation = PreviousDanceMotion.GetLeftFootRotationOffset(totalTime);
            float currentRotation = CurrentDanceMotion.GetLeftFootRotationOffset(totalTime);

            return
                easing.EaseIn(
                    prevRotation,
                    currentRotation,
                    duration,
                    (totalTime - transitionStartTime));
        }


        public override Vector2 GetLeftHandPositionOffset(float totalTime)
        {
            var prevPosition = PreviousDanceMotion.GetLeftHandPositionOffset(totalTime);
            var currentPosition = CurrentDanceMotion.GetLeftHandPositionOffset(totalTime);

            return new Vector2(
                easing.EaseIn(prevPosition.X, currentPosition.X, duration, (totalTime - transitionStartTime)),
                easing.EaseIn(prevPosition.Y, currentPosition.Y, duration, (totalTime - transitionStartTime)));
        }

        public override float GetLeftHandRotationOffset(float totalTime)
        {
            float prevRotation = PreviousDanceMotion.GetLeftHandRotationOffset(totalTime);
            float currentRotation = CurrentDanceMotion.GetLeftHandRotationOffset(totalTime);

            return
                easing.EaseIn(
                    prevRotation,
                    currentRotation,
                    duration,
                    (totalTime - transitionStartTime));
        }

        /// <summary>
        /// Scale multipliers are blended the same way as rotations, so the hand scale changes
        /// across the window instead of jumping.
        /// </summary>
        public override float GetLeftHandScaleMultiplier(float totalTime)
        {
            float prevScale = PreviousDanceMotion.GetLeftHandScaleMultiplier(totalTime);
            float currentScale = CurrentDanceMotion.GetLeftHandScaleMultiplier(totalTime);

            return
                easing.EaseIn(
                    prevScale,
                    currentScale,
                    duration,
                    (totalTime - transitionStartTime));
        }


        public override Vector2 GetRightFootPositionOffset(float totalTime)
        {
            var prevPosition = PreviousDanceMotion.GetRightFootPositionOffset(totalTime);
            var currentPosition = CurrentDanceMotion.GetRightFootPositionOffset(totalTime);

            return new Vector2(
                easing.EaseIn(prevPosition.X, currentPosition.X, duration, (totalTime - transitionStartTime)),
                easing.EaseIn(prevPosition.Y, currentPosition.Y, duration, (totalTime - transitionStartTime)));
        }

        public override float GetRightFootRotationOffset(float totalTime)
        {
            float prevRotation = PreviousDanceMotion.GetRightFootRotationOffset(totalTime);
            float currentRotation = CurrentDanceMotion.GetRightFootRotationOffset(totalTime);

            return
                easing.EaseIn(
                    prevRotation,
                    currentRotation,
                    duration,
                    (totalTime - transitionStartTime));
        }

        public override Vector2 GetRightHandPositionOffset(float totalTime)
        {
            var prevPosition = PreviousDanceMotion.GetRightHandPositionOffset(totalTime);
            var currentPosition = CurrentDanceMotion.GetRightHandPositionOffset(totalTime);

            return new Vector2(
                easing.EaseIn(prevPosition.X, currentPosition.X, duration, (totalTime - transitionStartTime)),
                easing.EaseIn(prevPosition.Y, currentPosition.Y, duration, (totalTime - transitionStartTime)));
        }

        public override float GetRightHandRotationOffset(float totalTime)
        {
            float prevRotation = PreviousDanceMotion.GetRightHandRotationOffset(totalTime);
            float currentRotation = CurrentDanceMotion.GetRightHandRotationOffset(totalTime);

            return
                easing.EaseIn(
                    prevRotation,
                    currentRotation,
                    duration,
                    (totalTime - transitionStartTime));
        }

        public override float GetRightHandScaleMultiplier(float totalTime)
        {
            float prevScale = PreviousDanceMotion.GetRightHandScaleMultiplier(totalTime);
            float currentScale = CurrentDanceMotion.GetRightHandScaleMultiplier(totalTime);

            return
                easing.EaseIn(
                    prevScale,
                    currentScale,
                    duration,
                    (totalTime - transitionStartTime));
        }


        /// <summary>
        /// The torso offset follows the same per-axis pattern as the hands and feet.
        /// </summary>
        public override Vector2 GetTorsoPositionOffset(float totalTime)
        {
            var prevPosition = PreviousDanceMotion.GetTorsoPositionOffset(totalTime);
            var currentPosition = CurrentDanceMotion.GetTorsoPositionOffset(totalTime);

            return new Vector2(
                easing.EaseIn(prevPosition.X, currentPosition.X, duration, (totalTime - transitionStartTime)),
                easing.EaseIn(prevPosition.Y, currentPosition.Y, duration, (totalTime - transitionStartTime)));
        }

        public override float GetTorsoRotationOffset(float totalTime)
        {
            float prevRotation = PreviousDanceMotion.GetTorsoRotationOffset(totalTime);
            float currentRotation = CurrentDanceMotion.GetTorsoRotationOffset(totalTime);

            return
                easing.EaseIn(
                    prevRotation,
                    currentRotation,
                    duration,
                    (totalTime - transitionStartTime));
        }


        /// <summary>
        /// Hand types are discrete and cannot be eased, so the choice switches at about a third of
        /// the window. With start 10 and end 13, totalTime 10.9 gives 0.9/3 = 0.3, which is below
        /// 0.33, so the previous motion's type is used; totalTime 11 gives about 0.333, so the
        /// current motion's type is used.
        /// </summary>
        public override HandType GetLeftHandType(float totalTime) { return (GetPercentage(totalTime) < .33f) ? PreviousDanceMotion.GetLeftHandType(totalTime) : CurrentDanceMotion.GetLeftHandType(totalTime); }
        public override HandType GetRightHandType(float totalTime) { return (GetPercentage(totalTime) < .33f) ? PreviousDanceMotion.GetRightHandType(totalTime) : CurrentDanceMotion.GetRightHandType(totalTime); }

        #endregion

        #region Helpers
        
        /// <summary>
        /// Fraction of the window elapsed: 0 at the start and 1 at the end. It is not clamped, so
        /// it exceeds 1 after the end and goes negative before the start. With duration 0, the
        /// float division gives infinity or NaN rather than throwing.
        /// </summary>
        private float GetPercentage(float totalTime) { return (totalTime - transitionStartTime) / duration; }

        /// <summary>
        /// Writes the fields directly rather than through the properties, so duration is zeroed
        /// explicitly instead of recomputed.
        /// </summary>
        private void Clear()
        {
            this.PreviousDanceMotion = null;
            this.transitionStartTime = 0;
            this.transitionEndTime = 0;
            this.duration = 0;
        }

        #endregion
    }
}
