// Stand-in for DOTween (namespaces DG.Tweening, DG.Tweening.Core, DG.Tweening.Plugins.Options): tweens move their
// values over their duration as the player loop advances them (PlayerLoop.RunFrame), with ease, loops, relative
// and "from" values, sequences, and their OnComplete/OnKill callbacks; a tween with an id is found by it, and one
// not killed at its end stays paused there until restarted.
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// A tween callback.
    /// </summary>
    public delegate void TweenCallback();

    /// <summary>
    /// Ease curves (DOTween's numbers); Unset is DOTween's default, OutQuad.
    /// </summary>
    public enum Ease
    {
        Unset = 0,
        OutQuad = 6,
        InQuart = 11,
        OutQuart = 12,
        OutElastic = 24,
        OutBack = 27,
    }

    /// <summary>
    /// How much DOTween logs.
    /// </summary>
    public enum LogBehaviour
    {
        ErrorsOnly = 2,
    }

    /// <summary>
    /// How a tween loops.
    /// </summary>
    public enum LoopType
    {
        Yoyo = 1,
    }

    /// <summary>
    /// What DOTween.Init returns.
    /// </summary>
    public interface IDOTweenInit
    {
    }

    /// <summary>
    /// Base of the tweens and sequences.
    /// </summary>
    public abstract class ABSSequentiable
    {
    }

    /// <summary>
    /// A running animation: its time, ease, loops and callbacks.
    /// </summary>
    public abstract class Tween : ABSSequentiable
    {
        internal object target;
        internal float duration;
        internal float position;
        internal int loops = 1;
        internal bool yoyo;
        internal bool relative;
        internal bool started;
        internal bool isActive = true;
        internal bool completed;
        internal Ease ease;
        internal TweenCallback onComplete;
        internal TweenCallback onKill;
        internal object id;
        internal bool autoKill = true;
        internal bool isPlaying = true;

        internal float FullDuration
        {
            get { return this.loops < 0 ? float.PositiveInfinity : this.duration * this.loops; }
        }

        /// <summary>Shows the tween at a time from its start.</summary>
        internal virtual void Goto(float time)
        {
            if (!this.started)
            {
                this.started = true;
                this.Begin();
            }

            this.position = time;
            if (this.duration <= 0f)
            {
                this.Apply(1f);
                return;
            }

            bool atEnd = time >= this.FullDuration;
            int loop = atEnd ? this.loops - 1 : (int)(time / this.duration);
            float f = atEnd ? 1f : (time - loop * this.duration) / this.duration;
            this.Apply(Easing.Evaluate(this.ease, this.yoyo && loop % 2 == 1 ? 1f - f : f));
        }

        internal abstract void Begin();

        internal abstract void Apply(float eased);

        internal void Finish()
        {
            // A tween completes once; while its OnComplete runs it is no longer playing.
            if (this.completed)
            {
                return;
            }

            this.completed = true;
            if (this.onComplete != null)
            {
                this.onComplete();
            }

            if (this.autoKill)
            {
                this.Kill();
            }
            else
            {
                this.isPlaying = false;
            }
        }

        internal void Kill()
        {
            if (!this.isActive)
            {
                return;
            }

            this.isActive = false;
            DOTween.tweens.Remove(this);
            if (this.onKill != null)
            {
                this.onKill();
            }
        }
    }

    /// <summary>
    /// A tween of one value.
    /// </summary>
    public abstract class Tweener : Tween
    {
        internal abstract void MakeFrom();
    }

    /// <summary>
    /// Tweens placed on one timeline.
    /// </summary>
    public sealed class Sequence : Tween
    {
        private readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();
        private readonly HashSet<Tween> completed = new HashSet<Tween>();

        internal Sequence()
        {
            DOTween.tweens.Add(this);
        }

        internal void Add(float at, Tween t)
        {
            DOTween.tweens.Remove(t);
            this.items.Add(new KeyValuePair<float, Tween>(at, t));
            this.duration = Math.Max(this.duration, at + t.FullDuration);
        }

        internal override void Goto(float time)
        {
            this.started = true;
            this.position = time;
            foreach (var item in this.items.ToList())
            {
                var t = item.Value;
                if (time >= item.Key && t.isActive)
                {
                    t.Goto(Math.Min(time - item.Key, t.FullDuration));
                    if (time - item.Key >= t.FullDuration && this.completed.Add(t) && t.onComplete != null)
                    {
                        t.onComplete();
                    }
                }
            }
        }

        internal override void Begin()
        {
            // A sequence has no value of its own: its tweens begin when the timeline reaches them.
        }

        internal override void Apply(float eased)
        {
            this.Goto(eased * this.duration);
        }
    }

    /// <summary>
    /// The tween engine: the tweens alive, advanced each frame by the player loop.
    /// </summary>
    public class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        /// <summary>
        /// This stub ignores all three settings and only returns a token. DOTween's Init applies
        /// them; for example, ErrorsOnly makes it log only errors.
        /// </summary>
        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            return new Initialized();
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Tweens.Float(null, () => startValue, v => setter(v), endValue, duration);
        }

        /// <summary>
        /// withCallbacks is ignored here, so the OnComplete of each tween in a sequence still runs
        /// as the sequence jumps to its end. DOTween fires a sequence's internal callbacks only
        /// when withCallbacks is true.
        /// </summary>
        public static int Complete(object targetOrId, bool withCallbacks = false)
        {
            var found = Of(targetOrId);
            foreach (var t in found)
            {
                t.Complete();
            }

            return found.Count;
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            var found = Of(targetOrId);
            foreach (var t in found)
            {
                t.Kill(complete);
            }

            return found.Count;
        }

        /// <summary>
        /// This stub does not model delays, so includeDelay and changeDelayTo have no effect. In
        /// DOTween they decide whether the start delay is replayed and whether it is changed to a
        /// new value.
        /// </summary>
        public static int Restart(object targetOrId, bool includeDelay = true, float changeDelayTo = -1)
        {
            var found = Of(targetOrId);
            foreach (var t in found)
            {
                t.completed = false;
                t.isPlaying = true;
                t.Goto(0f);
            }

            return found.Count;
        }

        internal static void Update(float deltaTime)
        {
            foreach (var t in tweens.ToArray())
            {
                var target = t.target as UnityEngine.Object;
                if (!t.isActive)
                {
                    continue;
                }

                if ((object)target != null && target == null)
                {
                    t.Kill();
                    continue;
                }

                if (!t.isPlaying)
                {
                    continue;
                }

                float time = t.position + deltaTime;
                t.Goto(time);
                if (time >= t.FullDuration && t.isActive)
                {
                    t.Finish();
                }
            }
        }

        private static List<Tween> Of(object targetOrId)
        {
            return tweens.Where(t => t.isActive && (Equals(t.target, targetOrId) || Equals(t.id, targetOrId))).ToList();
        }

        private sealed class Initialized : IDOTweenInit
        {
        }
    }

    /// <summary>
    /// Tweens of components' values.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            return DOTween.Complete(target, withCallbacks);
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        /// <summary>
        /// snapping is ignored in this stub, unlike DOTween, which rounds the tweened values to
        /// integers when it is true.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector(target, () => target.localPosition, v => target.localPosition = new Vector3(v.x, target.localPosition.y, target.localPosition.z), new Vector3(endValue, 0f, 0f), duration);
        }

        /// <summary>
        /// As in DOLocalMoveX, snapping is ignored here, while DOTween rounds to integers when it
        /// is true.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector(target, () => target.localPosition, v => target.localPosition = new Vector3(target.localPosition.x, v.y, target.localPosition.z), new Vector3(0f, endValue, 0f), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return Tweens.Vector(target, () => target.localScale, v => target.localScale = v, Vector3.one * endValue, duration);
        }
    }

    /// <summary>
    /// Tweens of UI components' values.
    /// </summary>
    public static class ShortcutExtensions46
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Tweens.Float(target, () => target.alpha, v => target.alpha = v, endValue, duration);
        }
    }

    /// <summary>
    /// Controls of a tween.
    /// </summary>
    public static class TweenExtensions
    {
        /// <summary>
        /// In this stub a paused tween that has not completed counts as playing. DOTween's
        /// IsPlaying gives false for a paused tween.
        /// </summary>
        public static bool IsPlaying(this Tween t)
        {
            return t.isActive && !t.completed;
        }

        /// <summary>Jumps to the end, calls OnComplete and kills the tween.</summary>
        public static void Complete(this Tween t)
        {
            if (t.isActive && t.loops >= 0)
            {
                t.Goto(t.FullDuration);
                t.Finish();
            }
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.isPlaying = false;
            return t;
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete)
            {
                t.Complete();
            }

            t.Kill();
        }
    }

    /// <summary>
    /// Settings of a tween, chained after its creation.
    /// </summary>
    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(s.duration, t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Add(atPosition, t);
            return s;
        }

        /// <summary>Plays from the given value to the current one; the value jumps there at once.</summary>
        public static T From<T>(this T t) where T : Tweener
        {
            t.MakeFrom();
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onKill = action;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetId<T>(this T t, object objectId) where T : Tween
        {
            t.id = objectId;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.yoyo = loopType == LoopType.Yoyo;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            return t.SetRelative(true);
        }

        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween
        {
            t.relative = isRelative;
            return t;
        }
    }

    /// <summary>
    /// Makes the value tweens.
    /// </summary>
    internal static class Tweens
    {
        internal static TweenerCore<float, float, FloatOptions> Float(object target, Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float, float, FloatOptions>(target, getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
        }

        internal static TweenerCore<Vector3, Vector3, VectorOptions> Vector(object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3, Vector3, VectorOptions>(target, getter, setter, endValue, duration, Vector3.LerpUnclamped, (a, b) => a + b);
        }
    }

    /// <summary>
    /// DOTween's ease curves, from 0 to 1.
    /// </summary>
    internal static class Easing
    {
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InQuart:
                    return t * t * t * t;
                case Ease.OutQuart:
                    return 1f - (t - 1f) * (t - 1f) * (t - 1f) * (t - 1f);
                case Ease.OutBack:
                    const float s = 1.70158f;
                    t -= 1f;
                    return t * t * ((s + 1f) * t + s) + 1f;
                case Ease.OutElastic:
                    const float period = 0.3f;
                    return t <= 0f ? 0f : t >= 1f ? 1f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - period / 4f) * (2 * Math.PI) / period)) + 1f;
                default:
                    return -t * (t - 2f);
            }
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>
    /// Sets a tweened value.
    /// </summary>
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// A tween of a value of type T2, read and set through a getter and setter.
    /// </summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        private readonly Func<T2> getter;
        private readonly Action<T2> setter;
        private readonly Func<T2, T2, float, T2> lerp;
        private readonly Func<T2, T2, T2> add;
        private T2 startValue;
        private T2 endValue;
        private bool fixedStart;

        internal TweenerCore(object target, Func<T2> getter, Action<T2> setter, T2 endValue, float duration, Func<T2, T2, float, T2> lerp, Func<T2, T2, T2> add)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.add = add;
            DOTween.tweens.Add(this);
        }

        internal override void Begin()
        {
            if (!this.fixedStart)
            {
                this.startValue = this.getter();
                if (this.relative)
                {
                    this.endValue = this.add(this.startValue, this.endValue);
                }
            }
        }

        internal override void Apply(float eased)
        {
            this.setter(this.lerp(this.startValue, this.endValue, eased));
        }

        internal override void MakeFrom()
        {
            var current = this.getter();
            this.startValue = this.relative ? this.add(current, this.endValue) : this.endValue;
            this.endValue = current;
            this.fixedStart = true;
            this.setter(this.startValue);
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Options of a float tween.
    /// </summary>
    public struct FloatOptions
    {
    }

    /// <summary>
    /// Options of a vector tween.
    /// </summary>
    public struct VectorOptions
    {
    }
}
