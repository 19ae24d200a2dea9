// Stand-in for Unity's player loop: the MonoBehaviour messages (Awake, OnEnable, Start, Update, LateUpdate,
// OnDisable, OnDestroy, SendMessage), coroutines and their yield instructions, Time, and the tweens, run one frame
// at a time by the player program through PlayerLoop.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's frame loop, called by the player program.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<KeyValuePair<float, Object>> delayedDoomed = new List<KeyValuePair<float, Object>>();
        private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        private static readonly List<Coroutine> routines = new List<Coroutine>();
        private static bool quitSent;

        /// <summary>
        /// Runs one frame: Start for new behaviours, Update, coroutines, tweens, LateUpdate, end-of-frame
        /// coroutines, then the objects destroyed during the frame; on Application.Quit, OnApplicationQuit.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            for (int i = 0; i < live.Count; i++)
            {
                var b = live[i];
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    var routine = Messages.Call(b, "Start") as IEnumerator;
                    if (routine != null)
                    {
                        StartCoroutine(b, routine, null);
                    }
                }
            }

            Each("Update");
            Resume(false);
            DG.Tweening.DOTween.Update(deltaTime);
            Each("LateUpdate");
            Resume(true);
            doomed.AddRange(delayedDoomed.Where(d => d.Key <= Time.time).Select(d => d.Value));
            delayedDoomed.RemoveAll(d => d.Key <= Time.time);
            DestroyDoomed();
            Input.EndFrame();
            if (Application.quitRequested && !quitSent)
            {
                quitSent = true;
                Each("OnApplicationQuit");
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Makes a prefab of an object: it stays out of the scene (no messages, not found by name) and
        /// Instantiate makes live copies of it.
        /// </summary>
        public static GameObject Prefab(GameObject go)
        {
            bool was = go.activeInHierarchy;
            go.isAsset = true;
            ActivationChanged(go, was);
            return go;
        }

        internal static void Wake(MonoBehaviour b)
        {
            b.awoken = true;
            live.Add(b);
            Messages.Call(b, "Awake");
            if (b.enabled && !b.destroyed)
            {
                Messages.Call(b, "OnEnable");
            }
        }

        internal static void ActivationChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (now == was)
            {
                return;
            }

            foreach (var b in Branch(go.transform, true).SelectMany(t => t.owner.components).OfType<MonoBehaviour>().ToList())
            {
                if (now && !b.awoken)
                {
                    Wake(b);
                }
                else if (b.awoken && b.enabled)
                {
                    Messages.Call(b, now ? "OnEnable" : "OnDisable");
                }

                if (!now)
                {
                    StopCoroutines(b, null);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }

            var co = new Coroutine(owner, methodName);
            co.stack.Push(routine);
            routines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (var co in routines.Where(c => c.owner == owner && (methodName == null || c.methodName == methodName)).ToList())
            {
                Finish(co);
            }
        }

        private static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        private static void Each(string message)
        {
            foreach (var b in live.ToArray())
            {
                if (b.started && Runs(b))
                {
                    Messages.Call(b, message);
                }
            }
        }

        private static IEnumerable<Transform> Branch(Transform t, bool isRoot)
        {
            if (isRoot || t.owner.activeSelf)
            {
                yield return t;
                foreach (var child in t.children.ToList())
                {
                    foreach (var d in Branch(child, false))
                    {
                        yield return d;
                    }
                }
            }
        }

        private static void Resume(bool endOfFrame)
        {
            foreach (var co in routines.ToArray())
            {
                if (!co.done && co.Ready(endOfFrame))
                {
                    Step(co);
                }
            }
        }

        private static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }

                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        Finish(co);
                    }

                    continue;
                }

                var nested = top.Current as IEnumerator;
                if (nested != null)
                {
                    co.stack.Push(nested);
                    continue;
                }

                co.Wait(top.Current);
                return;
            }
        }

        private static void Finish(Coroutine co)
        {
            co.done = true;
            routines.Remove(co);
        }

        private static void DestroyDoomed()
        {
            while (doomed.Count > 0)
            {
                var obj = doomed[0];
                doomed.RemoveAt(0);
                if (obj.destroyed)
                {
                    continue;
                }

                var go = obj as GameObject;
                var component = obj as Component;
                if ((object)go != null)
                {
                    bool was = go.activeInHierarchy;
                    go.activeState = false;
                    ActivationChanged(go, was);
                    go.transform.Attach(null);
                    foreach (var t in go.transform.Subtree().ToList())
                    {
                        foreach (var c in t.owner.components)
                        {
                            Remove(c);
                        }

                        t.owner.destroyed = true;
                        GameObject.all.Remove(t.owner);
                    }
                }
                else if ((object)component != null && !(component is Transform))
                {
                    var b = component as MonoBehaviour;
                    if ((object)b != null && b.awoken && b.enabled && b.gameObject.activeInHierarchy)
                    {
                        Messages.Call(b, "OnDisable");
                    }

                    Remove(component);
                    component.owner.components.Remove(component);
                }
                else
                {
                    obj.destroyed = true;
                }
            }
        }

        private static void Remove(Component c)
        {
            var b = c as MonoBehaviour;
            if ((object)b != null)
            {
                StopCoroutines(b, null);
                if (b.awoken)
                {
                    Messages.Call(b, "OnDestroy");
                }

                live.Remove(b);
            }

            c.destroyed = true;
        }
    }

    /// <summary>
    /// Finds and calls the messages a behaviour declares (public or not), by name, through reflection.
    /// </summary>
    internal static class Messages
    {
        private static readonly Dictionary<Tuple<Type, string>, MethodInfo[]> cache = new Dictionary<Tuple<Type, string>, MethodInfo[]>();

        internal static MethodInfo Find(Type type, string name, object value)
        {
            MethodInfo[] methods;
            var key = Tuple.Create(type, name);
            if (!cache.TryGetValue(key, out methods))
            {
                var found = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    found.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.ContainsGenericParameters));
                }

                cache[key] = methods = found.ToArray();
            }

            return methods.FirstOrDefault(m => value == null ? m.GetParameters().Length == 0 : m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                ?? methods.FirstOrDefault(m => m.GetParameters().Length == (value == null ? 1 : 0) && (value != null || !m.GetParameters()[0].ParameterType.IsValueType));
        }

        internal static object Call(MonoBehaviour b, string name)
        {
            var method = Find(b.GetType(), name, null);
            return method == null || method.GetParameters().Length > 0 ? null : Invoke(b, method, null);
        }

        internal static void Send(IEnumerable<GameObject> targets, string name, object value, SendMessageOptions options)
        {
            int received = 0;
            foreach (var go in targets.Where(g => g.activeInHierarchy).ToList())
            {
                foreach (var b in go.components.OfType<MonoBehaviour>().Where(c => !c.destroyed).ToList())
                {
                    var method = Find(b.GetType(), name, value);
                    if (method != null)
                    {
                        received++;
                        Invoke(b, method, value);
                    }
                }
            }

            if (received == 0 && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + name + " has no receiver!");
            }
        }

        private static object Invoke(MonoBehaviour b, MethodInfo method, object value)
        {
            try
            {
                return method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }
    }

    /// <summary>
    /// The clock of the player loop.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float time { get; internal set; }

        /// <summary>
        /// Unity resets timeSinceLevelLoad whenever a scene finishes loading. This stub never
        /// resets it and always returns Time.time.
        /// </summary>
        public static float timeSinceLevelLoad
        {
            get { return time; }
        }

        /// <summary>
        /// Internal here, while Unity's Time.frameCount is public.
        /// </summary>
        internal static int frameCount { get; set; }
    }

    /// <summary>
    /// Base of the objects a coroutine yields to wait.
    /// </summary>
    public class YieldInstruction
    {
    }

    /// <summary>
    /// A running coroutine: a stack of nested enumerators and what the top one waits for.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        private object waitingFor;
        private float resumeAt;
        private int yieldFrame;

        internal Coroutine(MonoBehaviour owner, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
        }

        internal void Wait(object instruction)
        {
            this.waitingFor = instruction;
            this.yieldFrame = Time.frameCount;
            var seconds = instruction as WaitForSeconds;
            this.resumeAt = seconds == null ? 0f : Time.time + seconds.seconds;
        }

        internal bool Ready(bool endOfFrame)
        {
            if (this.waitingFor is WaitForEndOfFrame)
            {
                return endOfFrame;
            }

            if (endOfFrame || Time.frameCount <= this.yieldFrame)
            {
                return false;
            }

            var other = this.waitingFor as Coroutine;
            var operation = this.waitingFor as AsyncOperation;
            return Time.time >= this.resumeAt && (other == null || other.done) && (operation == null || operation.isDone);
        }
    }

    /// <summary>
    /// Waits the given seconds of game time.
    /// </summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Waits for the end of the current frame.
    /// </summary>
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// A yield that waits while keepWaiting is true.
    /// </summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return this.keepWaiting;
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A background operation a coroutine can wait for.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    /// <summary>
    /// A resource loaded by Resources.LoadAsync.
    /// </summary>
    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}
