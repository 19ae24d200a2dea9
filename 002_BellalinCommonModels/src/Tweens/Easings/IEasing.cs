/*
 * Declares easing in and easing out from a starting value toward a target value, given a run time
 * and the elapsed time.
 */
namespace Bellalin.Common.Models.Tweens.Easings
{
    public interface IEasing
    {
        float EaseIn(
            float startingValue,
            float targetValue,
            float targetRunTime,
            float elapsedTime);

        float EaseOut(
            float startingValue,
            float targetValue,
            float targetRunTime,
            float elapsedTime);
    }
}
