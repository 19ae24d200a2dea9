/*
 * Linear easing in which EaseOut equals EaseIn, with Instance shared so callers need not create
 * their own.
 */
namespace Bellalin.Common.Models.Tweens.Easings
{
    class LinearEasing : IEasing
    {
        public static readonly LinearEasing Instance = new LinearEasing();

        public float EaseIn(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            var deltaValue = targetValue - startingValue;
            // Start 0, target 10, run time 2 and elapsed 0.5 give 10 * 0.5 / 2 = 2.5.
            return (float)(deltaValue * elapsedTime / targetRunTime + startingValue);
        }

        public float EaseOut(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            return EaseIn(startingValue, targetValue, targetRunTime, elapsedTime);
        }
    }

}
