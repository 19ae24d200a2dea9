// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// a live object tree with components, found by name or type, cloned by Instantiate and driven by PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine keeps. A destroyed object equals null, as in Unity.
    /// </summary>
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        private string objectName;

        public string name
        {
            get { var c = this as Component; return (object)c != null ? c.gameObject.name : this.objectName; }
            set { var c = this as Component; if ((object)c != null) c.gameObject.name = value; else this.objectName = value; }
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed;
            bool yNull = (object)y == null || y.destroyed;
            return xNull || yNull ? xNull == yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return (other == null || other is Object) && this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, null);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Cloner.Clone(original, position, rotation);
        }

        /// <summary>Destroys the object at the end of the frame, as Unity does.</summary>
        public static void Destroy(Object obj)
        {
            if ((object)obj != null)
            {
                PlayerLoop.doomed.Add(obj);
            }
        }

        /// <summary>Destroys the object at the end of the frame in which t seconds have passed.</summary>
        public static void Destroy(Object obj, float t)
        {
            if ((object)obj != null)
            {
                PlayerLoop.delayedDoomed.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
            }
        }

        /// <summary>The live, active components of type T (the player program reads the screen with it).</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.all.Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components).OfType<T>().Where(c => c != null).ToArray();
        }

        internal Object ShallowCopy()
        {
            return (Object)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject
        {
            get { return this.owner; }
        }

        public Transform transform
        {
            get { return this.owner.transform; }
        }

        public T GetComponent<T>()
        {
            return this.owner.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            for (var t = this.transform; (object)t != null; t = t.parentTransform)
            {
                var found = t.owner.activeInHierarchy ? t.owner.GetComponent<T>() : default(T);
                if (found != null)
                {
                    return found;
                }
            }

            return default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return this.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return this.transform.Subtree().Where(t => includeInactive || t.owner.activeInHierarchy)
                .SelectMany(t => t.owner.components).Where(c => !c.destroyed).OfType<T>().ToArray();
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            this.owner.BroadcastMessage(methodName, parameter);
        }

        public void SendMessageUpwards(string methodName)
        {
            var targets = new List<GameObject>();
            for (var t = this.transform; (object)t != null; t = t.parentTransform)
            {
                targets.Add(t.owner);
            }

            Messages.Send(targets, methodName, null, SendMessageOptions.RequireReceiver);
        }
    }

    /// <summary>
    /// A component that can be switched on and off.
    /// </summary>
    public class Behaviour : Component
    {
        private bool enabledState = true;

        public bool enabled
        {
            get
            {
                return this.enabledState;
            }

            set
            {
                if (this.enabledState == value)
                {
                    return;
                }

                this.enabledState = value;
                var behaviour = this as MonoBehaviour;
                if ((object)behaviour != null && behaviour.awoken && this.owner.activeInHierarchy)
                {
                    Messages.Call(behaviour, value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    /// <summary>
    /// A scripted component: receives the engine's messages and runs coroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return PlayerLoop.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var method = Messages.Find(this.GetType(), methodName, null);
            return PlayerLoop.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            PlayerLoop.StopCoroutines(this, methodName);
        }

        public void StopAllCoroutines()
        {
            PlayerLoop.StopCoroutines(this, null);
        }
    }

    /// <summary>
    /// An object of the scene: a transform, components and children.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        internal bool activeState = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            this.components.Add(new Transform { owner = this });
            all.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var type in components)
            {
                this.AddComponent(type);
            }
        }

        public Transform transform
        {
            get { return (Transform)this.components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// The layer here accepts any int, unlike Unity, which rejects values outside 0 to 31 with
        /// an error.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf
        {
            get { return this.activeState; }
        }

        public bool activeInHierarchy
        {
            get
            {
                var parent = this.transform.parentTransform;
                return this.activeState && !this.isAsset && !this.destroyed && ((object)parent == null || parent.owner.activeInHierarchy);
            }
        }

        /// <summary>Finds an active object by name, or by path ("Parent/Child").</summary>
        public static GameObject Find(string name)
        {
            var path = name.TrimStart('/');
            var slash = path.IndexOf('/');
            foreach (var go in all.ToArray())
            {
                if (slash < 0 ? go.name == path : (object)go.transform.parentTransform == null && go.name == path.Substring(0, slash))
                {
                    var found = slash < 0 ? go : go.transform.Find(path.Substring(slash + 1))?.owner;
                    if ((object)found != null && found.activeInHierarchy)
                    {
                        return found;
                    }
                }
            }

            return null;
        }

        public void SetActive(bool value)
        {
            if (this.activeState == value)
            {
                return;
            }

            bool was = this.activeInHierarchy;
            this.activeState = value;
            PlayerLoop.ActivationChanged(this, was);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)this.AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(this.transform is RectTransform))
                {
                    this.transform.ReplaceWith(new RectTransform { owner = this });
                }

                return this.transform;
            }

            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                // Only the first type named by each RequireComponent is added in this stub, unlike
                // Unity, which adds every type the attribute names.
                if (this.components.All(c => !required.m_Type0.IsInstanceOfType(c)))
                {
                    this.AddComponent(required.m_Type0);
                }
            }

            var component = (Component)Activator.CreateInstance(type, true);
            component.owner = this;
            this.components.Add(component);
            var behaviour = component as MonoBehaviour;
            if ((object)behaviour != null && this.activeInHierarchy)
            {
                PlayerLoop.Wake(behaviour);
            }

            return component;
        }

        public T GetComponent<T>()
        {
            foreach (var c in this.components)
            {
                if (c is T && !c.destroyed)
                {
                    return (T)(object)c;
                }
            }

            return default(T);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Messages.Send(new[] { this }, methodName, value, options);
        }

        public void SendMessage(string methodName, object value)
        {
            Messages.Send(new[] { this }, methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName)
        {
            Messages.Send(new[] { this }, methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            Messages.Send(new[] { this }, methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            Messages.Send(this.transform.Subtree().Select(t => t.owner).ToList(), methodName, parameter, options);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            this.BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        }
    }

    /// <summary>
    /// Position, rotation and scale of an object, and its place among parent and children.
    /// </summary>
    public class Transform : Component
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        private Vector3 localPositionValue;
        private Quaternion localRotationValue = Quaternion.identity;
        private Vector3 localScaleValue = Vector3.one;

        public int childCount
        {
            get { return this.children.Count; }
        }

        public Transform parent
        {
            get { return this.parentTransform; }
            set { this.SetParent(value); }
        }

        public Vector3 localPosition
        {
            get { return this.localPositionValue; }
            set { this.localPositionValue = value; }
        }

        public Quaternion localRotation
        {
            get { return this.localRotationValue; }
            set { this.localRotationValue = value; }
        }

        public Vector3 localScale
        {
            get { return this.localScaleValue; }
            set { this.localScaleValue = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return this.localRotationValue.eulerAngles; }
            set { this.localRotationValue = Quaternion.Euler(value); }
        }

        public Vector3 eulerAngles
        {
            get { return this.rotation.eulerAngles; }
            set { this.rotation = Quaternion.Euler(value); }
        }

        internal Quaternion rotation
        {
            get { return (object)this.parentTransform == null ? this.localRotationValue : Quaternion.Multiply(this.parentTransform.rotation, this.localRotationValue); }
            set { this.localRotationValue = (object)this.parentTransform == null ? value : Quaternion.Multiply(Quaternion.Inverse(this.parentTransform.rotation), value); }
        }

        public Vector3 lossyScale
        {
            get { return (object)this.parentTransform == null ? this.localScaleValue : Vector3.Scale(this.parentTransform.lossyScale, this.localScaleValue); }
        }

        public Vector3 position
        {
            get
            {
                var p = this.parentTransform;
                return (object)p == null ? this.localPositionValue : p.position + Quaternion.Rotate(p.rotation, Vector3.Scale(p.lossyScale, this.localPositionValue));
            }

            set
            {
                var p = this.parentTransform;
                this.localPositionValue = (object)p == null ? value : Vector3.Unscale(Quaternion.Rotate(Quaternion.Inverse(p.rotation), value - p.position), p.lossyScale);
            }
        }

        /// <summary>Finds a child by name, or a descendant by path ("Child/Grandchild"), active or not.</summary>
        public Transform Find(string n)
        {
            var current = this;
            foreach (var part in n.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.owner.name == part && !c.destroyed);
                if ((object)current == null)
                {
                    return null;
                }
            }

            return current;
        }

        public Transform FindChild(string n)
        {
            return this.Find(n);
        }

        public Transform GetChild(int index)
        {
            return this.children[index];
        }

        public void SetAsFirstSibling()
        {
            this.MoveAmongSiblings(0);
        }

        public void SetAsLastSibling()
        {
            this.MoveAmongSiblings(-1);
        }

        public void SetParent(Transform parent)
        {
            this.SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            // As in Unity, a transform cannot become its own parent or its child's child.
            for (var t = parent; (object)t != null; t = t.parentTransform)
            {
                if (t == this)
                {
                    Debug.LogError("Cannot set the parent of " + this.name + " to itself or to its child.");
                    return;
                }
            }

            var worldPosition = this.position;
            var worldRotation = this.rotation;
            var worldScale = this.lossyScale;
            bool was = this.owner.activeInHierarchy;
            this.Attach(parent);
            if (worldPositionStays)
            {
                this.position = worldPosition;
                this.rotation = worldRotation;
                this.localScaleValue = (object)parent == null ? worldScale : Vector3.Unscale(worldScale, parent.lossyScale);
            }

            PlayerLoop.ActivationChanged(this.owner, was);
        }

        internal void Attach(Transform parent)
        {
            if ((object)this.parentTransform != null)
            {
                this.parentTransform.children.Remove(this);
            }

            this.parentTransform = parent;
            if ((object)parent != null)
            {
                parent.children.Add(this);
            }
        }

        internal IEnumerable<Transform> Subtree()
        {
            yield return this;
            foreach (var child in this.children.ToList())
            {
                foreach (var t in child.Subtree())
                {
                    yield return t;
                }
            }
        }

        internal void ReplaceWith(Transform other)
        {
            other.localPositionValue = this.localPositionValue;
            other.localRotationValue = this.localRotationValue;
            other.localScaleValue = this.localScaleValue;
            other.parentTransform = this.parentTransform;
            other.children = this.children;
            if ((object)this.parentTransform != null)
            {
                var siblings = this.parentTransform.children;
                siblings[siblings.IndexOf(this)] = other;
            }

            foreach (var child in this.children)
            {
                child.parentTransform = other;
            }

            this.owner.components[0] = other;
        }

        private void MoveAmongSiblings(int index)
        {
            if ((object)this.parentTransform != null)
            {
                var siblings = this.parentTransform.children;
                siblings.Remove(this);
                siblings.Insert(index < 0 ? siblings.Count : index, this);
            }
        }
    }

    /// <summary>
    /// Options of SendMessage and BroadcastMessage.
    /// </summary>
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    /// <summary>
    /// Copies objects for Instantiate: a GameObject with its children and components, the components'
    /// serialized fields copied, and references inside the copied tree pointed at the copies.
    /// </summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var component = original as Component;
            var source = original as GameObject ?? ((object)component != null ? component.owner : null);
            if ((object)source == null)
            {
                // An object that is neither a GameObject nor a Component is copied member by
                // member here, so the copy shares lists and other referenced objects with the
                // original. Unity copies serialized fields instead, so such a copy gets lists of
                // its own.
                var copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
            var root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }

            if (position.HasValue)
            {
                root.transform.position = position.Value;
                root.transform.rotation = rotation.Value;
            }

            PlayerLoop.ActivationChanged(root, false);
            return (object)component != null ? map[component] : root;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<object, Object> map)
        {
            var clone = new GameObject(source.name);
            clone.activeState = source.activeState;
            clone.layer = source.layer;
            map[source] = clone;
            if (source.transform is RectTransform)
            {
                clone.transform.ReplaceWith(new RectTransform { owner = clone });
            }

            map[source.transform] = clone.transform;
            foreach (var c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = clone;
                clone.components.Add(copy);
                map[c] = copy;
            }

            foreach (var child in source.transform.children)
            {
                CloneTree(child.owner, map).transform.Attach(clone.transform);
            }

            return clone;
        }

        private static void CopyFields(object from, Object to, Dictionary<object, Object> map)
        {
            for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // For types outside this assembly, only public fields are copied in this stub,
                    // unlike Unity, which also copies private fields marked SerializeField. A
                    // value of a Serializable class also stays the same instance in the copy here,
                    // where Unity gives the copy its own.
                    if (!field.IsDefined(typeof(NonSerializedAttribute), false) && !field.IsInitOnly && (type.Assembly == typeof(Object).Assembly || (field.IsPublic && IsSerializable(field.FieldType))))
                    {
                        field.SetValue(to, Remap(field.GetValue(from), map));
                    }
                }
            }
        }

        private static bool IsSerializable(Type type)
        {
            if (type.IsArray)
            {
                return IsSerializable(type.GetElementType());
            }

            if (type.IsGenericType)
            {
                return type.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(type.GetGenericArguments()[0]);
            }

            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type));
        }

        private static object Remap(object value, Dictionary<object, Object> map)
        {
            Object mapped;
            if (value is Object && map.TryGetValue(value, out mapped))
            {
                return mapped;
            }

            var unityEvent = value as Events.UnityEvent;
            if (unityEvent != null)
            {
                // The copy's event calls the same methods on the copy's own objects, as the calls the editor sets do.
                var copy = new Events.UnityEvent();
                copy.listeners.AddRange(unityEvent.listeners.Select(l => (Events.UnityAction)Delegate.CreateDelegate(typeof(Events.UnityAction), Remap(l.Target, map), l.Method)));
                return copy;
            }

            var array = value as Array;
            if (array != null)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }

                return copy;
            }

            var list = value as IList;
            if (list != null && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                {
                    copy.Add(Remap(item, map));
                }

                return copy;
            }

            return value;
        }
    }
}
