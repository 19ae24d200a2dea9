/*
 * A menu row for a configuration modifier command, made of a bold caption along the bottom and one
 * ModifierCell per option laid out in a horizontal row. OnInitialize must run first: it casts the
 * wrapped command, builds the caption and the cells, marks the selected option's cell active and
 * caches the selected index and its availability status. Each update passes opacity to the caption
 * and all cells, marks only the cell at the command's SelectedIndex active, and rebuilds the
 * caption text only when something it depends on changed. An unselected row shows the active
 * description; a selected row shows text for the selected option's availability. Positioning
 * recentres the cells and hands each one the menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    internal class ModifierButton : MenuControlBase
    {
        /// <summary>
        /// Each cell takes OPTION_SIZE plus OPTION_PADDING, 115 units, of the row, both in width
        /// and in the cell spacing.
        /// </summary>
        public const float OPTION_SIZE = 102f;
        public const float OPTION_PADDING = 13f;
        private TextMeshProUGUI label;
        private ConfigurationModifierCommand command;
        /// <summary>
        /// Cells are created in the order of command.Options, so the command's SelectedIndex
        /// addresses both the option and its cell.
        /// </summary>
        private readonly List<ModifierCell> options = new List<ModifierCell>();
        private float timer = 0f;
        /// <summary>
        /// selectedIndex, currentStatus and wasSelected hold the state the caption was last built
        /// from, and are compared each frame to skip needless text rebuilds.
        /// </summary>
        private int selectedIndex = 0;
        private ConfigurationModifierAvailability currentStatus;
        private bool wasSelected;

        protected override float Height
        {
            get
            {
                return 176f;
            }
        }

        protected override bool ShouldHaveCursor
        {
            get
            {
                return false;
            }
        }

        protected override void OnUpdate()
        {
            CopyFromModel();

            for(var i = 0; i < options.Count; ++i)
            {
                var isActive = (i == command.SelectedIndex);

                // Every cell shares the row's selection state, while only the cell at the
                // command's SelectedIndex is active.
                options[i].IsSelected = IsSelected;
                options[i].IsActive = isActive;
            }

            float direction = IsSelected ? 1 : -1;
            timer = Mathf.Min(1, Mathf.Max(0, timer + Time.deltaTime * direction * 8));

            label.alpha = DataContext.Opacity;

            var status = command.GetStatusHandler(command.SelectedOption);

            // The caption depends on whether the row is selected, which option is chosen, that
            // option's availability and the active description's content, so a change in any of
            // them triggers a rebuild.
            if(selectedIndex != command.SelectedIndex || status != currentStatus || IsSelected != wasSelected || command.ActiveDescription.IsDirty)
            {
                wasSelected = IsSelected;
                selectedIndex = command.SelectedIndex;
                currentStatus = status;
                // The dirty flag and the cached values are reset first so the next frame compares
                // against the state this text is built from.
                command.ActiveDescription.IsDirty = false;
                SetLabelText(label);
            }
        }

        protected override void OnSetPosition()
        {
            PositionCells();

            for(var i = 0; i < options.Count; ++i)
            {
                // Every cell is given the current Menu again each time the row is positioned.
                options[i].SetMenu(Menu);
            }
        }

        protected override void OnInitialize()
        {
            // Precondition: the wrapped command is a ConfigurationModifierCommand, since
            // everything below dereferences command.
            command = DataContext.InnerCommand as ConfigurationModifierCommand;
            name = command.Id.ToString();
            CreateLabelForModifier();

            for(var i = 0; i < command.Options.Length; ++i)
            {
                var option = command.Options[i];
                var go = new GameObject();

                var cell = go.AddComponent<ModifierCell>();
                cell.Setup(option, OPTION_SIZE, command);
                cell.transform.SetParent(transform, false);
                options.Add(cell);
            }

            // SelectedIndex must lie within 0 to Options.Length - 1, or this indexing throws.
            options[command.SelectedIndex].IsActive = true;
            selectedIndex = command.SelectedIndex;

            currentStatus = command.GetStatusHandler(command.SelectedOption);

            // Applies the current opacity to the caption and cells before the first update.
            CopyFromModel();

            // Recursively set the layer of the game object and its children
            GameObjectPlus.SetLayerRecursively(gameObject, gameObject.layer);
        }

        private void CreateLabelForModifier()
        {
            var go = new GameObject();
            go.transform.SetParent(transform, false);

            var label = go.AddComponent<TextMeshProUGUI>();
            label.name = command.Id + "Label";
            label.font = Fonts.Instance.MainTMPFont;
            // Auto-sizing shrinks long captions from 36 down to as small as 8 to fit the strip.
            label.fontSize = 36;
            label.fontSizeMax = 36;
            label.fontSizeMin = 8;
            label.enableAutoSizing = true;
            label.fontStyle = FontStyles.Bold;
            label.transform.SetParent(transform, false);
            label.color = UNHIGHLIGHTED_FONT_COLOR;
            label.alignment = TextAlignmentOptions.Bottom;

            label.transform.localScale = Vector3.one;

            // The caption does not take pointer raycasts, so it does not intercept input aimed at
            // the cells.
            label.raycastTarget = false;
            // SetLabelText receives the new label as an argument, so it works here before the
            // field is assigned.
            SetLabelText(label);
            this.label = label;
            this.label.gameObject.layer = gameObject.layer;

            var rect = go.GetComponent<RectTransform>();
            // Pivot at bottom centre and anchors stretched across the bottom edge; the offsets
            // make a strip 60 units tall below that edge, and the pivot is then placed at the
            // parent's origin.
            rect.pivot = new Vector2(0.5f, 0f);
            rect.anchorMin = new Vector2(0, 0f);
            rect.anchorMax = new Vector2(1f, 0f);
            rect.offsetMin = new Vector2(0, -60);
            rect.offsetMax = new Vector2(0, 0);
            rect.localPosition = Vector3.zero;
        }

        private void SetLabelText(TextMeshProUGUI label)
        {
            string result;
            if(!IsSelected)
            {
                // An unselected row shows the active description, localized with its own
                // arguments.
                var selectedDescription = command.ActiveDescription;
                result = Strings.Localize(selectedDescription.StringId, selectedDescription.Arguments);
            }
            else
            {
                // A selected row maps the chosen option's availability to a string id and fills it
                // with the option's display string.
                var stringId = StatusToStringId(command.GetStatusHandler(command.SelectedOption));
                var options = ConfigurationModifierDescription.GetDisplayString(command.SelectedOption);

                switch(stringId)
                {
                    case StringId.Shop_MenuOption_Purchased:
                    {
                        result = Strings.Localize(StringId.Shop_MenuOption_Purchased, options);
                        break;
                    }
                    case StringId.Shop_MenuOption_CanBuy:
                    {
                        result = Strings.Localize(StringId.Shop_MenuOption_CanBuy, options);
                        break;
                    }
                    case StringId.Shop_MenuOption_NotDesired:
                    {
                        result = Strings.Localize(StringId.Shop_MenuOption_NotDesired, options);
                        break;
                    }
                    case StringId.Shop_MenuOption_NotUnlocked:
                    {
                        // A locked option's text also gets the id of the world that unlocks it.
                        var requiredWorldId = UnlockableSettings.WorldIdToUnlockModifier(command.SelectedOption);
                        result = Strings.Localize(StringId.Shop_MenuOption_NotUnlocked, options, requiredWorldId);
                        break;
                    }
                    case StringId.Tutorial_MenuOption_Enabled:
                    {
                        var description = command.GetCommandDescription();
                        // An off modifier that nothing holds back has no description of its own: its
                        // caption is the enabled text, given the modifier's name.
                        if (description == null)
                        {
                            result = Strings.Localize(StringId.Tutorial_MenuOption_Enabled, options);
                            break;
                        }

                        // Otherwise the command's own description is used, not the generic enabled
                        // text.
                        result = Strings.Localize(description.StringId, description.Arguments);
                        break;
                    }
                    default:
                    {

                        // StatusToStringId only returns the five ids handled above.
                        throw new ArgumentException("Unable to create string for: " + stringId);
                    }
                }
            }

            label.text = result;
        }

        private StringId StatusToStringId(ConfigurationModifierAvailability status)
        {
            // Maps each availability to one caption id; Disabled maps to the enabled tutorial
            // text, which SetLabelText treats specially, and any other value throws.
            switch(status)
            {
                case ConfigurationModifierAvailability.Enabled:
                    return StringId.Shop_MenuOption_Purchased;
                case ConfigurationModifierAvailability.Disabled:
                    return StringId.Tutorial_MenuOption_Enabled;
                case ConfigurationModifierAvailability.Random:
                    return StringId.Shop_MenuOption_CanBuy;
                case ConfigurationModifierAvailability.NotCompatible:
                    return StringId.Shop_MenuOption_NotDesired;
                case ConfigurationModifierAvailability.Locked:
                    return StringId.Shop_MenuOption_NotUnlocked;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private IEnumerator RemoveLabel(TextMeshProUGUI label)
        {
            var alpha = label.alpha;

            for(var t = alpha; t > 0; t -= Time.deltaTime * 10)
            {
                label.alpha = t;
                yield return null;
            }

            Destroy(label.gameObject);
        }

        private void PositionCells()
        {
            var count = command.Options.Length;

            // The first cell starts half the row's span left of centre: with 3 options x runs
            // -115, 0, 115; with 4 it runs -172.5, -57.5, 57.5, 172.5.
            var pos = new Vector3(-(OPTION_SIZE + OPTION_PADDING) * ((count - 1) / 2f), 0);

            for(var i = 0; i < command.Options.Length; ++i)
            {
                var option = options[i];

                option.transform.SetParent(transform, false);

                var rectTransform = option.GetComponent<RectTransform>();
                // Pivot and anchors at top centre make anchoredPosition.x a horizontal offset from
                // the row's centre, with cells hanging down from its top edge.
                rectTransform.pivot = new Vector2(0.5f, 1f);
                rectTransform.anchorMin = new Vector2(0.5f, 1f);
                rectTransform.anchorMax = new Vector2(0.5f, 1f);
                rectTransform.sizeDelta = Vector2.one * (OPTION_SIZE + OPTION_PADDING);

                rectTransform.anchoredPosition = new Vector2(pos.x, 0);

                pos.x += OPTION_SIZE + OPTION_PADDING;
            }
        }

        private void CopyFromModel()
        {
            // Opacity is the only model value copied, applied to the caption and to every cell.
            label.alpha = DataContext.Opacity;

            for(var i = 0; i < options.Count; ++i)
            {
                options[i].SetAlpha(DataContext.Opacity);
            }
        }
    }
}
