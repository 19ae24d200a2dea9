// Stand-in for Unity's built-in components and assets: RectTransform, Camera, renderers, canvas parts, audio,
// sprites, textures, materials, text assets, sorting layers and layers, and the attributes the scripts carry.
// Nothing is drawn or heard: the components keep the values the scripts set.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>
    /// The transform of a UI element: a rectangle placed by anchors in its parent's rectangle.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        private Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);
        private Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);
        internal Vector2 pivotValue = new Vector2(0.5f, 0.5f);
        private Vector2 sizeDeltaValue = new Vector2(100f, 100f);

        /// <summary>Axes of SetSizeWithCurrentAnchors.</summary>
        public enum Axis
        {
            Horizontal = 0,
        }

        public Vector2 anchorMin
        {
            set { this.anchorMinValue = value; }
        }

        public Vector2 anchorMax
        {
            set { this.anchorMaxValue = value; }
        }

        public Vector2 pivot
        {
            set { this.pivotValue = value; }
        }

        public Vector2 sizeDelta
        {
            get { return this.sizeDeltaValue; }
            set { this.sizeDeltaValue = value; }
        }

        public Rect rect
        {
            get
            {
                var size = Vector2.Scale(this.ParentSize, this.anchorMaxValue - this.anchorMinValue) + this.sizeDeltaValue;
                return new Rect(Vector2.Scale(size, this.pivotValue) * -1f, size);
            }
        }

        public Vector2 anchoredPosition
        {
            get { return (Vector2)this.localPosition - this.AnchorPoint; }
            set { this.localPosition = new Vector3(this.AnchorPoint.x + value.x, this.AnchorPoint.y + value.y, this.localPosition.z); }
        }

        public Vector2 offsetMin
        {
            set
            {
                var offset = value - (this.anchoredPosition - Vector2.Scale(this.sizeDeltaValue, this.pivotValue));
                this.sizeDeltaValue -= offset;
                this.anchoredPosition += Vector2.Scale(offset, Vector2.one - this.pivotValue);
            }
        }

        public Vector2 offsetMax
        {
            set
            {
                var offset = value - (this.anchoredPosition + Vector2.Scale(this.sizeDeltaValue, Vector2.one - this.pivotValue));
                this.sizeDeltaValue += offset;
                this.anchoredPosition += Vector2.Scale(offset, this.pivotValue);
            }
        }

        private Vector2 ParentSize
        {
            get
            {
                var parentRect = this.parentTransform as RectTransform;
                return (object)parentRect == null ? Vector2.zero : parentRect.rect.size;
            }
        }

        private Vector2 AnchorPoint
        {
            get
            {
                var parentRect = this.parentTransform as RectTransform;
                if ((object)parentRect == null)
                {
                    return Vector2.zero;
                }

                var r = parentRect.rect;
                var anchor = this.anchorMinValue + Vector2.Scale(this.anchorMaxValue - this.anchorMinValue, this.pivotValue);
                return new Vector2(r.xMin, r.yMin) + Vector2.Scale(r.size, anchor);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            this.sizeDeltaValue.x = size - this.ParentSize.x * (this.anchorMaxValue.x - this.anchorMinValue.x);
        }
    }

    /// <summary>
    /// Screen and world points of a camera, for a UI drawn in screen space.
    /// </summary>
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return (object)cam == null ? (Vector2)worldPoint : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }
    }

    /// <summary>
    /// An orthographic camera looking down the z axis; maps screen pixels to world points.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        private float aspectValue;

        /// <summary>Width over height: the screen's, unless set.</summary>
        public float aspect
        {
            get { return this.aspectValue > 0f ? this.aspectValue : (float)Screen.width / Screen.height; }
            set { this.aspectValue = value; }
        }

        public int pixelHeight
        {
            get { return Screen.height; }
        }

        /// <summary>The first enabled camera of the scene.</summary>
        public static Camera main
        {
            get { return GameObject.all.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => (object)c != null && c.enabled); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var p = this.transform.position;
            return new Vector3(
                p.x + (position.x / Screen.width - 0.5f) * 2f * this.orthographicSize * this.aspect,
                p.y + (position.y / Screen.height - 0.5f) * 2f * this.orthographicSize,
                position.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = this.transform.position;
            return new Vector3(
                ((position.x - p.x) / (2f * this.orthographicSize * this.aspect) + 0.5f) * Screen.width,
                ((position.y - p.y) / (2f * this.orthographicSize) + 0.5f) * Screen.height,
                position.z - p.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return this.ScreenToWorldPoint(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z));
        }
    }

    /// <summary>
    /// Base of the components that would draw: material and sorting.
    /// </summary>
    public class Renderer : Component
    {
        [NonSerialized] private Material instanceMaterial;

        public bool receiveShadows { get; set; }

        public ShadowCastingMode shadowCastingMode { get; set; }

        public int sortingLayerID { get; set; }

        public string sortingLayerName
        {
            get { return SortingLayer.IDToName(this.sortingLayerID); }
            set { this.sortingLayerID = SortingLayer.NameToID(value); }
        }

        public int sortingOrder { get; set; }

        public Material sharedMaterial { get; set; }

        /// <summary>This renderer's own copy of its material, made on first use.</summary>
        public Material material
        {
            get
            {
                if ((object)this.instanceMaterial == null)
                {
                    this.instanceMaterial = this.sharedMaterial == null ? new Material() : Object.Instantiate(this.sharedMaterial);
                    this.sharedMaterial = this.instanceMaterial;
                }

                return this.instanceMaterial;
            }
        }

        public virtual Bounds bounds
        {
            get { return new Bounds(this.transform.position, Vector3.zero); }
        }
    }

    /// <summary>
    /// Draws a mesh (the glyphs of a world-space text) with its material.
    /// </summary>
    public class MeshRenderer : Renderer
    {
    }

    /// <summary>
    /// Shows a sprite with a tint.
    /// </summary>
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;

        public bool flipX { get; set; }

        public override Bounds bounds
        {
            get
            {
                if (this.sprite == null)
                {
                    return base.bounds;
                }

                var local = this.sprite.bounds;
                return new Bounds(this.transform.position + Vector3.Scale(this.transform.lossyScale, local.center), Vector3.Scale(this.transform.lossyScale, local.size));
            }
        }
    }

    /// <summary>
    /// The root of a UI.
    /// </summary>
    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }

        /// <summary>True when no canvas is above this one.</summary>
        public bool isRootCanvas
        {
            get { return (object)this.transform.parentTransform == null || this.transform.parentTransform.GetComponentInParent<Canvas>() == null; }
        }
    }

    /// <summary>
    /// The opacity of a UI element and its children.
    /// </summary>
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    /// <summary>
    /// The part of a UI element that would draw it.
    /// </summary>
    public class CanvasRenderer : Component
    {
    }

    /// <summary>
    /// A shape that catches pointer hits.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Plays sounds (nothing is heard): keeps the clip and settings, and whether it plays.
    /// </summary>
    public class AudioSource : Behaviour
    {
        [NonSerialized] private float startedAt;
        [NonSerialized] private bool playing;
        [NonSerialized] private bool paused;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float panStereo { get; set; }

        public float pitch { get; set; } = 1f;

        public float volume { get; set; } = 1f;

        /// <summary>Playing until the clip's length has passed (or for ever when looping).</summary>
        public bool isPlaying
        {
            get { return this.playing && !this.paused && (this.loop || (this.clip != null && Time.time - this.startedAt < this.clip.length / Math.Abs(this.pitch == 0f ? 1f : this.pitch))); }
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            // Nothing is heard: there is no audio device, and a one-shot sound leaves no state behind.
        }

        public void Play()
        {
            this.playing = true;
            this.paused = false;
            this.startedAt = Time.time;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            this.clip = this.clip ?? clip;
            this.Play();
        }

        public void Stop()
        {
            this.playing = false;
        }

        public void Pause()
        {
            this.paused = true;
        }

        public void UnPause()
        {
            this.paused = false;
        }
    }

    /// <summary>
    /// A low-pass filter on an audio source.
    /// </summary>
    public class AudioLowPassFilter : Behaviour
    {
    }

    /// <summary>
    /// Sound samples.
    /// </summary>
    public class AudioClip : Object
    {
        private float[] samples = new float[0];
        private int channels = 1;
        private int frequency = 44100;

        internal AudioClip()
        {
        }

        /// <summary>Seconds of sound.</summary>
        public float length
        {
            get { return (float)this.samples.Length / this.channels / this.frequency; }
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = new float[lengthSamples * channels], channels = channels, frequency = frequency };
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, this.samples, offsetSamples * this.channels, Math.Min(data.Length, this.samples.Length - offsetSamples * this.channels));
            return true;
        }
    }

    /// <summary>
    /// An image.
    /// </summary>
    public class Texture : Object
    {
        public int width { get; protected set; } = 100;

        public int height { get; protected set; } = 100;
    }

    /// <summary>
    /// An image whose pixels the scripts can set.
    /// </summary>
    public class Texture2D : Texture
    {
        private byte[] pixels;
        private GCHandle pinned;

        internal Texture2D()
        {
            this.pixels = new byte[this.width * this.height * 4];
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            this.pixels = new byte[width * height * 4];
        }

        public void LoadRawTextureData(byte[] data)
        {
            Buffer.BlockCopy(data, 0, this.pixels, 0, Math.Min(data.Length, this.pixels.Length));
        }

        public void Apply()
        {
            // Nothing to upload: there is no renderer. The pixels stay in memory.
        }

        /// <summary>Points at the pixels in memory.</summary>
        public IntPtr GetNativeTexturePtr()
        {
            if (!this.pinned.IsAllocated)
            {
                this.pinned = GCHandle.Alloc(this.pixels, GCHandleType.Pinned);
            }

            return this.pinned.AddrOfPinnedObject();
        }
    }

    /// <summary>
    /// Pixel formats.
    /// </summary>
    public enum TextureFormat
    {
        RGBA32 = 4,
        BGRA32 = 14,
    }

    /// <summary>
    /// A part of a texture drawn as a 2D image: 100 pixels a world unit.
    /// </summary>
    public class Sprite : Object
    {
        private Rect rect = new Rect(0f, 0f, 100f, 100f);
        private Vector2 pivot = new Vector2(0.5f, 0.5f);

        internal Sprite()
        {
        }

        public Bounds bounds
        {
            get
            {
                var size = this.rect.size / 100f;
                return new Bounds(Vector2.Scale(new Vector2(0.5f, 0.5f) - this.pivot, size), size);
            }
        }

        /// <summary>The four corners, in world units from the pivot.</summary>
        public Vector2[] vertices
        {
            get
            {
                var b = this.bounds;
                return new Vector2[] { new Vector2(b.min.x, b.min.y), new Vector2(b.min.x, b.max.y), new Vector2(b.max.x, b.max.y), new Vector2(b.max.x, b.min.y) };
            }
        }

        public ushort[] triangles
        {
            get { return new ushort[] { 0, 1, 2, 2, 3, 0 }; }
        }

        public Vector2[] uv
        {
            get { return new[] { new Vector2(0f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f), new Vector2(1f, 0f) }; }
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect, pivot = pivot, name = texture.name };
        }
    }

    /// <summary>
    /// A surface description: here, a colour.
    /// </summary>
    public class Material : Object
    {
        private readonly string colorProperty = "_Color";

        internal Material()
        {
        }

        /// <summary>A material whose shader names its colour otherwise (a text's face colour).</summary>
        internal Material(string colorProperty)
        {
            this.colorProperty = colorProperty;
        }

        public Color color { get; set; } = Color.white;

        public bool HasProperty(string name)
        {
            return name == this.colorProperty;
        }
    }

    /// <summary>
    /// A text or binary file from the resources folder.
    /// </summary>
    public class TextAsset : Object
    {
        private readonly byte[] data;

        internal TextAsset(byte[] data)
        {
            this.data = data;
        }

        public byte[] bytes
        {
            get { return this.data; }
        }

        public string text
        {
            get { return new UTF8Encoding(false).GetString(this.data).TrimStart('\uFEFF'); }
        }
    }

    /// <summary>
    /// An asset holding data.
    /// </summary>
    public class ScriptableObject : Object
    {
    }

    /// <summary>
    /// Named sorting layers; names get ids in the order they are first met ("Default" is 0).
    /// </summary>
    public static class SortingLayer
    {
        private static readonly List<string> names = new List<string> { "Default" };

        public static int NameToID(string name)
        {
            if (!names.Contains(name))
            {
                names.Add(name);
            }

            return names.IndexOf(name);
        }

        internal static string IDToName(int id)
        {
            return id >= 0 && id < names.Count ? names[id] : string.Empty;
        }
    }

    /// <summary>
    /// Named layers: Unity's built-in ones, and the project's numbered from 8 as they are first met.
    /// </summary>
    public struct LayerMask
    {
        private static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", string.Empty, "Water", "UI", string.Empty, string.Empty };

        public static int NameToLayer(string layerName)
        {
            if (!names.Contains(layerName))
            {
                names.Add(layerName);
            }

            return names.IndexOf(layerName);
        }
    }

    /// <summary>
    /// A vertex of a UI mesh.
    /// </summary>
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }

    /// <summary>
    /// Base of the attributes shown in the inspector.
    /// </summary>
    public abstract class PropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// A heading above fields in the inspector.
    /// </summary>
    public class HeaderAttribute : PropertyAttribute
    {
        internal readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    /// <summary>
    /// Where a component shows in the editor's menu.
    /// </summary>
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) : this(menuName, 0)
        {
        }

        public AddComponentMenu(string menuName, int order)
        {
            this.MenuName = menuName;
            this.Order = order;
        }

        internal string MenuName { get; }

        internal int Order { get; }
    }

    /// <summary>
    /// Marks a component that also runs in the editor.
    /// </summary>
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    /// <summary>
    /// A component that AddComponent adds first when it is missing.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            this.m_Type0 = requiredComponent;
        }
    }
}

namespace UnityEngine.Rendering
{
    /// <summary>
    /// Whether a renderer casts shadows.
    /// </summary>
    public enum ShadowCastingMode
    {
        Off = 0,
    }
}
