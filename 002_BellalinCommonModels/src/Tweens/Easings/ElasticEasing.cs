/*
 * Elastic and back easing curves, all with n as elapsed over run time. Ease and EaseOut compute
 * the same elastic curve: a sine with period 0.30 of the run, damped by 2^(-10n), overshooting the
 * target and settling on it. BackOut overshoots the target and BackIn first dips below the start,
 * both with the constant 1.70158. EaseIn throws NotSupportedException, so callers through IEasing
 * cannot ease in with this class.
 */
using System;

namespace Bellalin.Common.Models.Tweens.Easings
{
    public class ElasticEasing : IEasing
    {
        public static float Ease(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            var duration = (float)targetRunTime;
            var t = (float)elapsedTime;
            var c = targetValue - startingValue;

            var n = t / duration;
            // At n = 0 the sine term is sin(-π/2) = -1, giving exactly the start; at n = 1 the
            // damping 2^-10 leaves the value within about 0.1% of the change from the target.
            return startingValue + (c * (float)(Math.Pow(2, -10 * n) * Math.Sin((n - (0.30f / 4)) * (2 * Math.PI) / 0.30f) + 1));
        }

        public static float BackOut(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            var duration = (float)targetRunTime;
            var t = (float)elapsedTime;
            var c = targetValue - startingValue;

            var e = t / duration;
            var s = 1.70158f;
            // e is reassigned to e - 1 inside the expression; e = 1 gives 1, the target, e = 0
            // gives 0, the start, and values in between rise above 1.
            var n = (e = (e - 1)) * e * ((s + 1) * e + s) + 1;
            return startingValue + n * c;

        }

        public static float BackIn(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            var duration = (float)targetRunTime;
            var t = (float)elapsedTime;
            var c = targetValue - startingValue;

            var e = t / duration;
            var o = 1.70158f;
            // Halfway this gives about -0.088, so the value first moves roughly 9% of the change
            // below the start before heading to the target.
            var n = e * e * ((o + 1) * e - o);
            return startingValue + n * c;
        }

        public float EaseIn(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            throw new NotSupportedException();
        }

        public float EaseOut(float startingValue, float targetValue, float targetRunTime, float elapsedTime)
        {
            var duration = (float)targetRunTime;
            var t = (float)elapsedTime;
            var c = targetValue - startingValue;

            var n = t / duration;
            return startingValue + (c * (float)(Math.Pow(2, -10 * n) * Math.Sin((n - (0.30f / 4)) * (2 * Math.PI) / 0.30f) + 1));
        }


    }

}
