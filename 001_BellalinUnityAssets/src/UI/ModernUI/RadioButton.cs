/*
 * Shows an argument command as a labelled control that cycles through the command's options.
 * OnInitialize must run first: it takes the command from the data context and builds the label,
 * one RadioButtonCell for the current value and a Button whose click calls OnClick. A click
 * advances the command's SelectedIndex and executes the data context. OnUpdate then sees the index
 * change against selectedOption and pushes the new option into the cell, while mirroring selection
 * and opacity every frame.
 */
namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using Common.Models.Commands;
    using Common.Models.Resources;
    using Input;
    using Layout;
    using UnityEngine;
    using UnityEngine.UI;

    internal class RadioButton : MenuControlBase
    {
        private readonly Color selectedFontColor = Color.black;
        private readonly Color normalFontColor = Color.white;
        private LabelMenuOption label;
        private IArgumentCommand command;
        private RadioButtonCell option;
        /// <summary>
        /// Eases between 0 and 1 as selection changes; see OnUpdate.
        /// </summary>
        private float timer;

        public IMenuControl Parent;

        /// <summary>
        /// Last index pushed into the cell; starts at 0 to match the cell being set up with
        /// Options[0].
        /// </summary>
        private int selectedOption;

        public RadioButton()
        {
        }

        public override void OnClick()
        {
            // Clicks are ignored unless touch or mouse use is available.
            if (PlatformServicesView.Instance.GameServiceSettings.TouchOrMouseUsageAvailable)
            {
                this.DataContext.SetController(TouchController.Instance);
                // Adds one and wraps, so with 3 options index 2 becomes (2 + 1 + 3) % 3 = 0.
                this.command.SelectedIndex = (this.command.SelectedIndex + 1 + this.command.Options.Length) % this.command.Options.Length;
                this.DataContext.Execute();
            }
        }

        public override void SoftDestroy()
        {
            base.SoftDestroy();
            Button button = this.gameObject.GetComponent<Button>();

            if (button != null)
            {
                // Removes the listener added in OnInitialize so the control stops reacting to
                // clicks.
                button.onClick.RemoveListener(this.OnClick);
            }
        }

        public override void OnLanguageChanged()
        {
            this.label.Refresh(this.command, this.PlatformInputType, this.PlatformSystemType);

            this.option.OnLanguageChanged();
        }

        protected override void OnUpdate()
        {
            // The cell is only rewritten when the index changed, whether by a click here or by
            // other code changing the command.
            if (this.selectedOption != this.command.SelectedIndex)
            {
                this.selectedOption = this.command.SelectedIndex;
                this.option.SetValue(this.command.Options[this.command.SelectedIndex], this.command);
            }

            this.option.IsSelected = this.IsSelected;
            this.option.IsActive = true;
            this.option.DoUpdate();

            // Ramps timer toward 1 while selected and toward 0 otherwise at 8 per second, so a
            // full swing takes 0.125 s; at 60 fps each frame moves it about 0.133.
            float direction = this.IsSelected ? 1 : -1;
            this.timer = Mathf.Min(1.0f, Mathf.Max(0.0f, this.timer + (Time.deltaTime * direction * 8.0f)));

            this.label.IsSelected = this.IsSelected;
            this.label.Opacity = this.DataContext.Opacity;
            this.CopyFromModel();
        }

        protected override void OnSetPosition()
        {
            int offset = 0;
            // In portrait mode the cell is made 16 narrower than the control.
            if (LayoutManager.Instance.IsInPortraitMode())
            {
                offset = 16;
            }

            this.label.SetDimensions(this.Dimensions.x, this.Dimensions.y);
            this.PositionCells();

            this.option.SetMenu(this.Menu);

            this.option.SetWidth(this.Dimensions.x - offset);
        }

        protected override void OnInitialize()
        {
            // Parent points at this control itself, so MoveLeft and MoveRight call this control's
            // own SelectOption.
            this.Parent = this;
            // If InnerCommand is not an IArgumentCommand, command stays null and the setup calls
            // below throw.
            this.command = this.DataContext.InnerCommand as IArgumentCommand;

            this.label = this.gameObject.AddComponent<LabelMenuOption>();
            this.label.Setup(5, false, this.command, this.PlatformInputType, this.PlatformSystemType);

            GameObject cellObject = new GameObject();
            RadioButtonCell cell = cellObject.AddComponent<RadioButtonCell>();
            cell.transform.SetParent(this.transform, false);
            cell.Setup(this.command.Options[0], this.command, this);
            this.option = cell;
            this.CopyFromModel();
 
            Button button = this.gameObject.AddComponent<Button>();
            // The Button has no visual transition of its own; selection visuals come from the
            // label and the cell.
            button.transition = Selectable.Transition.None;
            button.onClick.AddListener(this.OnClick);
        }

        private void PositionCells()
        {
        }

        private void CopyFromModel()
        {
            this.option.SetAlpha(this.DataContext.Opacity);
        }

        internal void MoveLeft()
        {
            // Selects this control first, then queues a MenuLeft input on the touch controller
            // when touch or mouse use is available; MoveRight does the same with MenuRight.
            this.Parent.SelectOption();

            if (PlatformServicesView.Instance.GameServiceSettings.TouchOrMouseUsageAvailable)
            {
                TouchController.Instance.AddInput(Common.Models.Input.ActionType.MenuLeft);
            }
        }

        internal void MoveRight()
        {
            this.Parent.SelectOption();

            if (PlatformServicesView.Instance.GameServiceSettings.TouchOrMouseUsageAvailable)
            {
                TouchController.Instance.AddInput(Common.Models.Input.ActionType.MenuRight);
            }
        }
    }
}
