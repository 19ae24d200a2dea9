using System;

namespace Bellalin.Common.Models.Tweens
{
    /// <summary>
    /// Makes a tween already reset to run from start to target; linear unless an easing is given.
    /// </summary>
    public static class TweenFactory
    {
        public static Tween Tween(float start, float target, float runTime, Func<float, float, float, float, float> easingFunction = null)
        {
            var tween = new Tween();
            tween.Reset(start, target, runTime, easingFunction ?? Easings.LinearEasing.Instance.EaseIn);
            return tween;
        }
    }
}
