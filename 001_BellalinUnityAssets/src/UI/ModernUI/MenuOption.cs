/*
 * A menu item control that, once initialized, wraps the item's command in a clickable Button and a
 * LabelMenuOption that draws its text. Initialization takes the icon and description when the
 * wrapped command is an IDynamicCommand, names the game object after the command id and places it
 * at the command's horizontal offset. Each update re-renders the label when the description is
 * marked dirty, and passes opacity and selection state to the label. A language change triggers
 * the same re-render, and SoftDestroy removes the click listener that initialization added. Title
 * commands get no cursor and, outside portrait mode, a padding of 8.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    /// <summary>
    /// Class for one item in a menu that the user can navigate through.
    /// </summary>
    internal class MenuOption : MenuControlBase
    {
        private float timer = 0;
        private IStringDescription description;
        private CommandState currentState;
        private LabelMenuOption label;

        public static readonly Color SelectedFontColor = Color.black;
        public static readonly Color NormalFontColor = Color.white;

        public override float Padding
        {
            get
            {
                // Title commands use a fixed padding of 8 only in landscape layout; in portrait
                // mode they fall back to the base padding like every other item.
                return DataContext.IsTitleCommand && !LayoutManager.Instance.IsInPortraitMode() ? 8 : base.Padding;
            }
        }

        protected override bool ShouldHaveCursor
        {
            get
            {
                return !DataContext.IsTitleCommand;
            }
        }

        public override void OnLanguageChanged()
        {
            Refresh();
        }

        public override void SoftDestroy()
        {
            base.SoftDestroy();

            // Cleaning up
            var button = gameObject.GetComponent<Button>();
            if (button != null)
            {
                // Detaches the OnClick listener added in OnInitialize; the null check covers an
                // object that never received a Button.
                button.onClick.RemoveListener(OnClick);
            }
        }

        protected override void OnSetPosition()
        {
            var fontSize = DataContext.IsTitleCommand ? Constants.FontSize : Constants.OptionFontSize;

            if (label != null)
            {
                // The label follows this control's dimensions; before OnInitialize has created it,
                // positioning changes nothing here.
                label.SetDimensions(Dimensions.x, Dimensions.y);
            }
        }

        protected override void OnUpdate()
        {
            // Refreshing text if it's dirty
            if (description != null && description.IsDirty)
            {
                // Re-rendering before clearing the flag means one dirty mark produces exactly one
                // refresh, not one per frame.
                Refresh();
                description.IsDirty = false;
            }

            if (label != null)
            {
                label.Opacity = DataContext.Opacity;
                // A selected title command only shows as selected once its opacity reaches 0.8, so
                // at 0.5 while fading in it stays unhighlighted; other commands follow IsSelected
                // directly.
                label.IsSelected = IsSelected && (!DataContext.IsTitleCommand || DataContext.Opacity >= 0.8f);
            }
        }

        protected override void OnInitialize()
        {
            var animatedCommand = DataContext;
            currentState = DataContext.GetCommandState();

            // Extras
            gameObject.AddComponent<CanvasRenderer>();

            var innerCommand = animatedCommand.InnerCommand;

            var dynCommand = innerCommand as IDynamicCommand;

            // Only dynamic commands supply an icon and a description; for any other command
            // description stays null and OnUpdate never re-renders from a dirty flag.
            if(dynCommand != null)
            {
                Icon = dynCommand.Icon;
                description = dynCommand.Description;
            }

            // Set the name of the game object
            name = animatedCommand.Id.ToString();

            // Attach a button
            var button = gameObject.AddComponent<Button>();
            // With no transition the Button itself changes nothing visually; highlighting comes
            // from the label's IsSelected.
            button.transition = Selectable.Transition.None;
            button.onClick.AddListener(OnClick);

            {
                // Adds the label component only once, even if OnInitialize runs again on the same
                // object.
                if (label == null)
                {
                    label = gameObject.AddComponent<LabelMenuOption>();
                    label.Setup(5, DataContext.IsTitleCommand, DataContext.InnerCommand, PlatformInputType, PlatformSystemType);
                }
            }

            // Only the horizontal offset comes from the command; the vertical position is set to 0
            // here.
            var position = new Vector3(DataContext.XOffset, 0);
            transform.localPosition = position;
        }

        private string IconToName(IconId iconId)
        {
            switch (iconId)
            {
                case IconId.Facebook:
                    return "Facebook";
                case IconId.Twitter:
                    return "Twitter";
                case IconId.PaperClip:
                    return "PaperClip";
                default:
                    throw new ArgumentException("IconId");
            }
        }

        private void Refresh()
        {
            if (label != null)
            {
                // Redraws the label from the current inner command and platform types; does
                // nothing before OnInitialize has created the label.
                label.Refresh(DataContext.InnerCommand, PlatformInputType, PlatformSystemType);
            }
        }
    }
}
