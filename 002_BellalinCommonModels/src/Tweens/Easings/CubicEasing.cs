/*
 * Cubic easing with t as elapsed over run time, where 0 gives the start and 1 the target. Ease and
 * EaseOut compute the same decelerating curve, while EaseIn starts slowly and speeds up.
 */
namespace Bellalin.Common.Models.Tweens.Easings
{
    public class CubicEasing : IEasing
    {
        public static float Ease(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            float t = (float)(elapsedTime / targetRunTime);
            // Shifting t to t - 1 makes the curve decelerate: halfway, t is -0.5, cubed -0.125, so
            // 0.875 of the change is already covered.
            t--;

            var c = targetValue - startingValue;
            return c*(t*t*t + 1) + startingValue;
        }

        /// <summary>
        /// Halfway, 0.5 cubed gives only 0.125 of the change.
        /// </summary>
        public float EaseIn(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            float t = (float)(elapsedTime / targetRunTime);
            var c = targetValue - startingValue;

            return c*t*t*t + startingValue;
        }

        public float EaseOut(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            float t = (float) (elapsedTime/targetRunTime);
            t--;
            var c = targetValue - startingValue;

            return c*(t*t*t + 1) + startingValue;
        }
    }

}
