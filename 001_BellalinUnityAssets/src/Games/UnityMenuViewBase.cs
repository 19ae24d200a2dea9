using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Settings;
using Bellalin.Unity.Assets.Games.States;
using Bellalin.Unity.Assets.UI.ModernUI;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games
{
	/// <summary>
	/// Menu view that clones a "MenuItem" prototype once per option in DataContext.Options and
	/// mirrors DataContext.SelectedOptionsIndex as focus; -1 means nothing is selected.
	/// </summary>
	public class UnityMenuViewBase<T> : ViewBase<T> where T : MenuGameStateBase
	{
		public bool MuteColorWhenNotSelected;
		public Vector3 PressedOptionOffset;
		public Vector3 SelectedOptionOffset;

		private MenuItemView[] options;
		private MenuItemView backView;
		private ModifierButton modifierButton;

		/// <summary>
		/// Starts at -1 so the first Update only applies focus when the data context already has a
		/// selection.
		/// </summary>
		private int selectedOptionIndex = -1;

		/// <summary>
		/// Height of the option list: one step between menu items per option.
		/// </summary>
		public int MenuHeight { get; private set; }

		public virtual void Update()
		{
			if (selectedOptionIndex != DataContext.SelectedOptionsIndex)
			{
				UpdateSelection();
			}

			// Labels follow the values and descriptions of their commands as they change.
			if (this.options != null && this.options.Length == DataContext.Options.Length)
			{
				this.RefreshCommands();
			}

			// Runs only when the back button's active state disagrees with NeverShowBackButton, so
			// SetActive is not called every frame.
			if (this.backView != null && ExpoSettings.Instance.NeverShowBackButton == (this.backView.gameObject.activeSelf))
			{
				this.backView.gameObject.SetActive(!ExpoSettings.Instance.NeverShowBackButton);
			}
		}

		protected override void OnInitialize()
		{
			var menu = gameObject.transform.FindChild("Menu").transform;
			var protoMenuItem = menu.FindChild("MenuItem").gameObject;

			var menuItemView = protoMenuItem.GetComponent<MenuItemView>();

			options = new MenuItemView[DataContext.Options.Length];

			for (var i = 0; i < DataContext.Options.Length; ++i)
			{
				// Clones sit under the same parent as the prototype; with false in SetParent the
				// local position is set below rather than kept from world space.
				var newMenuItem = Instantiate(protoMenuItem, Vector3.zero, Quaternion.identity);
				newMenuItem.transform.SetParent(menu, false);

				// Space items out by preconfigured distance
				var pos = protoMenuItem.transform.localPosition;
				// Each option sits one step lower than the last, e.g. a step of 1.5 puts option 2
				// at 3 units below the prototype.
				pos.y -= i * menuItemView.DistanceBetweenMenuItems;
				newMenuItem.transform.localPosition = pos;

				// Set text
				var textObj = newMenuItem.GetComponent<TMPro.TextMeshPro>();
				textObj.text = GetLabelFor(DataContext.Options[i]);

				// Refresh component
				var menuItemComponent = newMenuItem.GetComponent<MenuItemView>();
				menuItemComponent.PressedOptionOffset = this.PressedOptionOffset;
				menuItemComponent.SelectedOptionOffset = this.SelectedOptionOffset;

				// Store key commands
				menuItemComponent.Initialize(DataContext.Options[i]);
				options[i] = menuItemComponent;

				// A configuration modifier option has no label of its own: its row of modifier
				// cells, with their caption, stands under the menu item.
				if (DataContext.Options[i].InnerCommand is ConfigurationModifierCommand)
				{
					this.modifierButton = new GameObject().AddComponent<ModifierButton>();
					this.modifierButton.transform.SetParent(newMenuItem.transform, false);
					this.modifierButton.Initialize(DataContext.Options[i]);
					this.modifierButton.Setup(DataContext, 0, 0, this.modifierButton.CursorSize.x);
				}
			}

			var showBackButton = DataContext.Back;
			var back = gameObject.transform.FindChild("Back");

			// A back button is wired only when the state has a back command and the prefab has a
			// "Back" child; otherwise backView stays null and Update skips it.
			if (showBackButton != null && back != null)
			{
				var backButton = back.transform.FindChild("BackButton");
				backView = backButton.GetComponent<MenuItemView>();
				backView.PressedOptionOffset = this.PressedOptionOffset;
				backView.Initialize(showBackButton);
			}

			this.MenuHeight = Mathf.RoundToInt(DataContext.Options.Length * menuItemView.DistanceBetweenMenuItems);

			// The prototype is hidden only after all clones are made, because clones copy its
			// active state.
			protoMenuItem.SetActive(false);

			// Update now instead of next update cycle
			this.Update();
		}

		protected void RefreshCommands()
		{
			for (int i = 0; i < DataContext.Options.Length; ++i)
			{
				// Assumes options was filled by OnInitialize and the option count has not changed
				// since.
				this.options[i].gameObject.GetComponent<TMPro.TextMeshPro>().text = GetLabelFor(DataContext.Options[i]);
			}
		}

		protected virtual string GetLabelFor(ICommand command)
		{
			var label = Resources.Strings.Localize(command.Id, command.GetStringArg);
			var argument = (command is AnimatedCommand ? ((AnimatedCommand)command).InnerCommand : command) as IArgumentCommand;
			if (argument == null)
			{
				return label;
			}

			// An option that cycles through values shows the current one after its label, as a
			// radio-button cell does.
			object value = argument.SelectedOption;
			Common.Models.Resources.StringId valueId;
			if (Common.Models.Resources.StringIdHelper.TryGetStringId(value, out valueId))
			{
				value = valueId;
			}

			var valueText = Resources.Strings.Localize(argument.OptionId, value);
			return label + ": " + (valueText.Length > 0 ? valueText : value.ToString());
		}

		private void UpdateSelection()
		{
			// Unselect previous selection
			if (selectedOptionIndex >= 0)
			{
				this.options[selectedOptionIndex].HasFocus = false;
			}

			// If we're no options were selected and we restore selection, we need to restore color
			var refreshColor = MuteColorWhenNotSelected && -1 == selectedOptionIndex;
			selectedOptionIndex = DataContext.SelectedOptionsIndex;

			// If we have no options selected, we need to mute color
			var muteColor = MuteColorWhenNotSelected && -1 == selectedOptionIndex;

			// Select new option
			if (selectedOptionIndex >= 0)
			{
				this.options[selectedOptionIndex].HasFocus = true;
			}

			// The modifier row's caption explains the selected cell while the row has focus.
			if (this.modifierButton != null)
			{
				this.modifierButton.IsSelected = selectedOptionIndex >= 0 && DataContext.Options[selectedOptionIndex] == this.modifierButton.DataContext;
			}

			// Update coloring if selection state changed
			if (muteColor != refreshColor)
			{
				foreach (var option in options)
				{
					option.ShouldMuteColor = muteColor;
				}
			}
		}
	}
}
