/*
 * Renders one choice of a menu radio-button group as a right-aligned TextMeshPro label and passes
 * mouse input on to the option's command. Setup builds the stretched RectTransform and the child
 * label, and Setup or SetValue store the value and command. SetMenu supplies the menu that
 * localization needs, so the label stays empty until SetMenu has been called. DoUpdate must run
 * every frame to fade the label color. OnHover and OnClick push this cell's value and command into
 * the command's selected index and the menu's selected option.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    internal class RadioButtonCell : MonoBehaviour
    {
        private readonly Color normalFontColor = Color.black;
        private readonly Color selectedFontColor = Color.white;
        private readonly Vector3 ButtonHeight = new Vector3(0, 32f);
        private TextMeshProUGUI option;
        private Image[] chevrons;
        /// <summary>
        /// Choice this cell stands for; OnClick matches it against the command's Options, and
        /// UpdateValue turns it into a StringId when one exists for it.
        /// </summary>
        private object value;
        private MenuGameStateBase menu;
        private IArgumentCommand command;
        private bool isHovered;
        /// <summary>
        /// Fade progress from 0 to 1 used by DoUpdate; it persists between frames, so a color
        /// transition continues where it left off.
        /// </summary>
        private float timer;
        private bool isActive;

        public bool IsActive
        {
            get
            {
                return isActive;
            }

            set
            {
                isActive = value;
            }
        }

        public bool IsSelected { get; set; }

        public void SetMenu(MenuGameStateBase menu)
        {
            this.menu = menu;
            UpdateValue();
        }

        public void DoUpdate()
        {
            var unselectedColor = MenuControlBase.UNHIGHLIGHTED_FONT_COLOR;
            var selectedColor = MenuControlBase.HIGHLIGHTED_FONT_COLOR;

            // Start and end colors swap: while active or hovered the label moves from
            // unhighlighted toward highlighted as timer rises, otherwise it moves from highlighted
            // toward unhighlighted.
            var startingColor = IsActive || isHovered ? unselectedColor : selectedColor;
            var finalColor = IsActive || isHovered ? selectedColor : unselectedColor;

            float mode = IsSelected ? 1f : -1f;

            // Timer moves 8 units per second, up while selected and down otherwise, clamped to
            // [0,1], so a full fade takes 1/8 s; at 60 fps one frame changes it by about 0.133.
            this.timer = Mathf.Min(1f, Mathf.Max(0f, this.timer + Time.deltaTime * mode * 8f));
            option.color = Color.Lerp(startingColor, finalColor, this.timer);
        }

        public void SetWidth(float width)
        {
            int arrowOffset = 0;

            if (LayoutManager.Instance.IsInPortraitMode())
            {
                arrowOffset = -4;
            }
        }

        public void SetValue(object value, IArgumentCommand command)
        {
            this.command = command;
            this.value = value;

            UpdateValue();
        }

        public void Setup(object value, IArgumentCommand command, RadioButton radioButton)
        {
            this.command = command;
            this.value = value;

            name = "Cell " + value;
            
            // The cell's RectTransform stretches across its whole parent with zero offsets, and
            // the label created below is sized the same way inside the cell.
            var rt = gameObject.AddComponent<RectTransform>();
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.anchorMin = new Vector2(0, 0);
            rt.anchorMax = new Vector2(1, 1);
            
            rt.offsetMin = new Vector2(0, 0);
            rt.offsetMax = new Vector2(0, 0);

            GameObject optionObj = new GameObject();

            var text = optionObj.AddComponent<TextMeshProUGUI>();
            text.name = "Option " + value;
            text.font = Fonts.Instance.MainTMPFont;
            text.fontSize = 36;
            // Passing false keeps the label's local values, so it is laid out relative to the cell
            // instead of keeping its world position.
            text.transform.SetParent(transform, false);
            text.color = MenuControlBase.HIGHLIGHTED_FONT_COLOR;
            text.overflowMode = TextOverflowModes.Overflow;
            text.alignment = TextAlignmentOptions.Right;
            text.transform.localScale = Vector3.one;
            
            var rt2 = optionObj.GetComponent<RectTransform>();
            rt2.pivot = new Vector2(0.5f, 0.5f);
            rt2.anchorMin = new Vector2(0, 0);
            rt2.anchorMax = new Vector2(1, 1);

            rt2.offsetMin = new Vector2(0, 0);
            rt2.offsetMax = new Vector2(0, 0);
            
            option = text;
        }

        public void OnLanguageChanged()
        {
            // Clearing first leaves the label blank rather than stale if UpdateValue returns early
            // because no menu is set.
            option.text = string.Empty;
            UpdateValue();
        }

        public void SetAlpha(float opacity)
        {
            option.alpha = opacity;
        }

        public void OnClick()
        {
            // Only enabled or selected commands get their selected index changed; Execute below
            // runs in every command state.
            if (this.command.GetCommandState() == CommandState.Enabled || this.command.GetCommandState() == CommandState.Selected)
            {
                for (int i = 0; i < this.command.Options.Length; i++)
                {
                    // The first option equal to this cell's value sets the index; if none matches,
                    // SelectedIndex keeps its previous value.
                    if (this.command.Options[i] == this.value)
                    {
                        this.command.SelectedIndex = i;
                        break;
                    }
                }
            }

            this.command.Execute();
        }

        public void OnHover(bool isOver)
        {
            // Hover takes effect only while the mouse is the active input and the command is
            // enabled or selected; otherwise isHovered and the menu selection are left unchanged.
            if (MouseManager.Instance.IsActive)
            {
                if (this.command.GetCommandState() == CommandState.Enabled || this.command.GetCommandState() == CommandState.Selected)
                {
                    isHovered = isOver;

                    // Moves the menu's selection to the option whose InnerCommand is this same
                    // command instance.
                    for (int i = 0; i < this.menu.Options.Length; i++)
                    {
                        if (this.menu.Options[i].InnerCommand == this.command)
                        {
                            this.menu.SelectedOptionsIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        private void UpdateValue()
        {
            if (this.menu == null)
            {
                return;
            }

            var formattedValue = value;
            StringId stringId;

            // A value that has a StringId is passed to Localize as that id, so it is shown
            // translated; any other value is passed as it is.
            if (StringIdHelper.TryGetStringId(formattedValue, out stringId))
            {
                formattedValue = stringId;
            }

            // Disabled commands show plain text; the others are wrapped in left and right arrow
            // sprites taken from the PlatformButtons sprite asset.
            if (this.command.GetCommandState() == CommandState.Disabled)
            {
                option.text = Unity.Assets.Resources.Strings.Localize(command.OptionId, formattedValue, menu.PlatformInputType, menu.PlatformSystemType);
            }
            else
            {
                option.text = "<sprite=\"PlatformButtons\" name=\"arrow_left\"/>" +
                    Unity.Assets.Resources.Strings.Localize(command.OptionId, formattedValue, menu.PlatformInputType, menu.PlatformSystemType) +
                    "<sprite=\"PlatformButtons\" name=\"arrow_right\"/>";
            }
        }
    }
}
