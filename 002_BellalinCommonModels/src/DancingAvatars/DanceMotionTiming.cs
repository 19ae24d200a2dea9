/*
 * Immutable record of one queued move: which motion to play, how long it holds after its blend,
 * and how long the blend into it takes. DancingAvatar schedules the next switch at duration plus
 * transition.
 */
namespace Bellalin.Common.Models.DancingAvatars
{
    internal struct DanceMotionTiming
    {
        public DanceMotionTiming(DanceMotionType danceMotionType, float danceDuration, float transitionDuration)
            : this()
        {
            this.DanceMotionType = danceMotionType;
            this.DanceDuration = danceDuration;
            this.TransitionDuration = transitionDuration;
        }

        public DanceMotionType DanceMotionType { get; private set; }

        public float DanceDuration { get; private set; }

        public float TransitionDuration { get; private set; }
    }
}
