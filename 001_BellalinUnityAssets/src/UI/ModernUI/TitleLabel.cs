namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using Resources;
    using TMPro;
    using UnityEngine;

    public class TitleLabel : TumbleLabel
    {
        private TextMeshProUGUI label;

        protected override float Height
        {
            get
            {
                return 80;
            }
        }

        protected override float Offset
        {
            get
            {
                return -32;
            }
        }

        /// <summary>
        /// Gets the text to display
        /// </summary>
        private string TitleText
        {
            get
            {
                // If AdditionalTitleInfoFormat is set, the raw arguments are first localized
                // through that format, and the result becomes the title's single argument. An
                // Empty Title gives an empty string whatever the arguments are.
                object[] arguments = this.Menu.AdditionalTitleInfo;
                var argumentfmt = this.Menu.AdditionalTitleInfoFormat;
                if (argumentfmt != Common.Models.Resources.StringId.Empty)
                {
                    arguments = new object[] { Strings.Localize(argumentfmt, arguments) };
                }

                if (this.Menu.Title == Common.Models.Resources.StringId.Empty)
                {
                    return string.Empty;
                }
                else if (arguments != null)
                {
                    return Strings.Localize(this.Menu.Title, arguments);
                }
                else
                {
                    return Strings.Localize(this.Menu.Title);
                }
            }
        }

        public override void OnLanguageChanged()
        {
            this.label.text = this.TitleText;
        }

        protected override void OnUpdate()
        {
            if (this.Menu.TitleChanged)
            {
                this.label.text = this.TitleText;
                // Clearing the flag makes the refresh happen once per change rather than every
                // frame.
                this.Menu.TitleChanged = false;
            }
        }

        protected override void OnSetPosition()
        {
            // Setup can run more than once; this check reuses the existing label instead of adding
            // a second component.
            if (this.label == null)
            {
                this.label = this.gameObject.AddComponent<TextMeshProUGUI>();
                this.label.name = "Title";
                this.label.font = Fonts.Instance.PopUpTitleTMPFont;
                this.label.fontSize = 60;
                this.label.alignment = TextAlignmentOptions.Center;
                this.label.color = MenuControlBase.TITLE_FONT_COLOR;
                this.label.enableWordWrapping = false;
                this.label.overflowMode = TextOverflowModes.Overflow;
                this.label.transform.localScale = Vector3.one;

                this.label.enableAutoSizing = true;
                // Auto-sizing shrinks long titles down to a quarter of Constants.FontSize.
                this.label.fontSizeMax = Constants.FontSize;
                this.label.fontSizeMin = Constants.FontSize / 4f;
            }

            this.label.text = this.TitleText;
        }

        protected override void SetupTransform(RectTransform rectTransform, float x, float y, float width, float height)
        {
            // Ignores the passed position and size: the label spans the full parent width and
            // hangs 80 down from the top edge.
            rectTransform.anchorMin = new Vector2(0.0f, 1.0f);
            rectTransform.anchorMax = new Vector2(1.0f, 1.0f);
            rectTransform.pivot = new Vector2(0.5f, 1.0f);
            rectTransform.offsetMin = new Vector2(0, -80);
            rectTransform.offsetMax = new Vector2(0, 0);
        }
    }
}
