// Stand-in for TextMeshPro (namespace TMPro): text components keep the text and settings the views give them,
// so the player program can print the screen; sizes are measured from the text at half the font size a character.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// Base of the text components.
    /// </summary>
    public abstract class TMP_Text : MaskableGraphic
    {
        private static readonly Regex Tags = new Regex("<[^>]*>");
        private string textValue = string.Empty;

        public virtual string text
        {
            get { return this.textValue; }
            set { this.textValue = value ?? string.Empty; }
        }

        public float fontSize { get; set; } = 36f;

        public float fontSizeMin { get; set; }

        public float fontSizeMax { get; set; }

        public bool enableAutoSizing { get; set; }

        public bool enableWordWrapping { get; set; }

        public bool richText { get; set; } = true;

        public FontStyles fontStyle { get; set; }

        public int maxVisibleCharacters { get; set; } = 99999;

        public TextAlignmentOptions alignment { get; set; }

        public TextOverflowModes overflowMode { get; set; }

        public TMP_FontAsset font { get; set; }

        public float alpha
        {
            get { return this.color.a; }
            set { var c = this.color; c.a = value; this.color = c; }
        }

        /// <summary>The text as shown: without its rich-text tags.</summary>
        internal string ShownText
        {
            get { return this.richText ? Tags.Replace(this.textValue, string.Empty) : this.textValue; }
        }

        public TMP_TextInfo textInfo
        {
            get { return new TMP_TextInfo { characterCount = this.ShownText.Length }; }
        }

        /// <summary>The box of the shown text around the text's origin.</summary>
        public Bounds bounds
        {
            get { return new Bounds(Vector3.zero, this.GetPreferredValues(this.textValue)); }
        }

        /// <summary>Height of a line, in this component's units.</summary>
        internal abstract float LineHeight { get; }

        /// <summary>Width and height of a text: half a line height a character, a line height a line.</summary>
        public Vector2 GetPreferredValues(string text)
        {
            var lines = (this.richText ? Tags.Replace(text ?? string.Empty, string.Empty) : text ?? string.Empty).Split('\n');
            return new Vector2(lines.Max(l => l.Length) * this.LineHeight * 0.5f, lines.Length * this.LineHeight);
        }

        public virtual void ForceMeshUpdate()
        {
            // The text info and bounds are measured whenever they are read, so they are always current.
        }
    }

    /// <summary>
    /// A text in the world (a font size of 10 is one world unit tall), drawn by its mesh renderer
    /// with the font's material, whose colour property is the face colour.
    /// </summary>
    [RequireComponent(typeof(MeshRenderer))]
    public class TextMeshPro : TMP_Text
    {
        public int sortingLayerID { get; set; }

        private void Awake()
        {
            var meshRenderer = this.GetComponent<MeshRenderer>();
            meshRenderer.sharedMaterial = meshRenderer.sharedMaterial ?? new Material("_FaceColor");
        }

        internal override float LineHeight
        {
            get { return this.fontSize / 10f; }
        }
    }

    /// <summary>
    /// A text on a canvas (font size in canvas units).
    /// </summary>
    public class TextMeshProUGUI : TMP_Text
    {
        internal override float LineHeight
        {
            get { return this.fontSize; }
        }
    }

    /// <summary>
    /// Facts about the shown text.
    /// </summary>
    public class TMP_TextInfo
    {
        public int characterCount;
    }

    /// <summary>
    /// The box a world text wraps in.
    /// </summary>
    public class TextContainer : MonoBehaviour
    {
        public float width { get; set; }
    }

    /// <summary>
    /// Base of the TextMeshPro assets.
    /// </summary>
    public abstract class TMP_Asset : ScriptableObject
    {
    }

    /// <summary>
    /// A font.
    /// </summary>
    public class TMP_FontAsset : TMP_Asset
    {
    }

    /// <summary>
    /// The shared settings: fonts used where a text's own font lacks a character.
    /// </summary>
    public class TMP_Settings : ScriptableObject
    {
        private static TMP_Settings settings;

        public List<TMP_FontAsset> fallbackFontAssets = new List<TMP_FontAsset>();

        public TMP_FontAsset priorityFontAsset;

        public static TMP_Settings instance
        {
            get { return settings ?? (settings = new TMP_Settings()); }
        }
    }

    /// <summary>
    /// Styles of a text.
    /// </summary>
    [Flags]
    public enum FontStyles
    {
        Bold = 1,
    }

    /// <summary>
    /// Alignments of a text.
    /// </summary>
    public enum TextAlignmentOptions
    {
        Left = 513,
        Center = 514,
        Right = 516,
        Bottom = 1026,
    }

    /// <summary>
    /// What a text does past its box.
    /// </summary>
    public enum TextOverflowModes
    {
        Overflow = 0,
    }
}
