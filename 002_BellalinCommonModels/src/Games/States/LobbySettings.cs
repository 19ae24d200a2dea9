/*
 * Shows the versus lobby's match settings as a menu of commands built from the current mode's
 * limit settings. GetOptions reads the mode's limit settings to build the commands, and each
 * command's handler writes the chosen value back to them. Every handler then passes the whole
 * match mode settings to the player profile. Commands that change values are hidden when the local
 * player is not the session host or a match already exists.
 */
namespace Bellalin.Common.Models.Games.States
{
	using System.Collections.Generic;
	using Bellalin.Common.Models.Commands;
	using Bellalin.Common.Models.Games.Modes;
	using Bellalin.Common.Models.Input;
	using Bellalin.Common.Models.Players.Profiles;
	using Bellalin.Common.Models.Resources;
	using Bellalin.Common.Models.Settings;
	using Bellalin.Common.Models.Sounds;
	using Bellalin.Common.Models.Utilities;

	public sealed class LobbySettings : VersusMenuGameStateBase
	{
		private readonly bool isReadOnly;
		private readonly ISettings settings;
		private readonly IPlayerProfile playerProfile;
		private readonly IVersus versus;

		public LobbySettings(
			IController hostController,
			ISoundPlayer soundPlayer,
			IVersus versus,
			ISettings settings,
			IPlayerProfile playerProfile)
			: base(GameStateType.LobbySettings, hostController, settings, soundPlayer, versus, StringId.SettingsTitleFormat)
		{
			// Fixed at construction, so a later change of host does not change it for this state.
			this.isReadOnly = versus.SessionManager.CurrentSession.IsLocalPlayerHost ? false : true;

			this.settings = settings;
			this.playerProfile = playerProfile;
			this.versus = versus;

			// Supplies the mode name to the title's format string.
			this.AdditionalTitleInfo = new object[] { settings.MatchModeSettings.ModeName };
		}

		#region Properties

		public float CurrentSetting
		{
			get
			{
				return LimitSettings.SelectedOption;
			}
		}

		public bool IsRubberBandingEnabled
		{
			get
			{
				return LimitSettings.IsRubberBandingEnabled;
			}
		}

		public bool BlockBadMoves
		{
			get
			{
				return LimitSettings.BlockBadMoves;
			}
		}

		public ConfigurationModifierSettings ConfigurationModifierSettings
		{
			get
			{
				return LimitSettings.ConfigurationModifierSettings;
			}
		}
		
		protected override StringId BackStringId
		{
			get
			{
				return StringId.BackKeyPrompt;
			}
		}
		
		/// <summary>
		/// Re-read on every access, so it always follows the current MatchModeSettings instance
		/// rather than a cached copy.
		/// </summary>
		private MatchModeLimitSettings LimitSettings
		{
			get
			{
				return this.settings.MatchModeSettings.MatchLimitSetting;
			}
		}

		#endregion

		protected override ICommand[] GetOptions()
		{
			var commands = new List<ICommand>();

			var showMultiplayerMenu = this.settings.MatchPlayerSettings.ShowMultiplayerMenu;

			// Computed once per GetOptions call and captured by the state lambdas below, so a
			// match starting later is not reflected until the options are rebuilt.
			CommandState enabledCommands = (this.isReadOnly || this.versus.Match != null) ? CommandState.Hidden : CommandState.Enabled;

			StringId optionName = LimitSettings.OptionName;
			// An empty option name means the mode has no limit option, so no limit command is
			// added.
			if (optionName != StringId.Empty)
			{
				var limitOptions = LimitSettings.LimitOptions;
				// Reassigning the local leaves LimitSettings.LimitOptions as it is, so
				// UpdateSetting still searches the full list.
				if (this.settings.MatchPlayerSettings.OnlineSession || this.settings.ExpoSettings.NeverAllowEndlessRounds)
				{
					if (limitOptions[0] == 0)
					{
						limitOptions = limitOptions.Sub(1);
					}
					LimitSettings.EnsureLegalOnlineSettings();
				}

				StringId valueFormat = LimitSettings.ValueFormat;

				var optionCommand = new ArgumentCommand<int>(
					optionName,
					valueFormat,
					UpdateSetting,
					(option) => { return enabledCommands; },
					LimitSettings.SelectedOption,
					limitOptions);
				commands.Add(optionCommand);
			}

			if (showMultiplayerMenu)
			{
				// PuzzleRace adds modifiers, bad-move blocking and final-shot slowdown, and
				// TugOfWar adds modifiers and bad-move blocking. Any other mode gets only the
				// same-boards toggle, and rubber banding follows for every mode.
				switch (this.settings.MatchModeSettings.ModeType)
				{
					case ModeType.PuzzleRace:
						// The modifiers command is always enabled, so even a read-only player can
						// open that menu.
						commands.Add(new SimpleCommand(StringId.ConfigureModifiers, GoToModifiers, () => { return CommandState.Enabled; }) { Icon = IconId.DrillDown });
						commands.Add(new ArgumentCommand<bool>(StringId.BlockBadMoves, StringId.Null, UpdateBlockBadMoves, (isEnabled) => { return enabledCommands; }, LimitSettings.BlockBadMoves, false, true));
						commands.Add(new ArgumentCommand<bool>(StringId.FinalShotSlowDown, StringId.Null, UpdateFinalShotSlowDown, (isEnabled) => { return enabledCommands; }, LimitSettings.SlowDownFinalShot, false, true));
						break;
					case ModeType.TugOfWar:
						commands.Add(new SimpleCommand(StringId.ConfigureModifiers, GoToModifiers, () => { return CommandState.Enabled; }) { Icon = IconId.DrillDown });
						commands.Add(new ArgumentCommand<bool>(StringId.BlockBadMoves, StringId.Null, UpdateBlockBadMoves, (isEnabled) => { return enabledCommands; }, LimitSettings.BlockBadMoves, false, true));
						break;
					default:
						commands.Add(new ArgumentCommand<bool>(StringId.SameBoards, StringId.Null, UpdateSameBoards, (isEnabled) => { return enabledCommands; }, LimitSettings.UseSameBoards, false, true));
						break;
				}
				
				commands.Add(new ArgumentCommand<bool>(StringId.RubberBanding, StringId.Null, UpdateRubberBanding, (isEnabled) => { return enabledCommands; }, LimitSettings.IsRubberBandingEnabled, false, true));
			}

			return commands.ToArray();
		}

		private void GoToModifiers()
		{
			var newState = this.versus.CreateGameState(GameStateType.ConfigureModifiersMenu, null);
			this.NavigateTo(newState, GameStateChangeType.Push);
		}

		/// <summary>
		/// Maps the chosen value back to its index by a linear search. For example, options {0, 3,
		/// 5} with 5 selected give index 2. With duplicate values the first match wins, and a value
		/// that is not found falls back to index 0.
		/// </summary>
		private void UpdateSetting(ArgumentCommand<int> sender, int selectedLimit)
		{
			int selectedIndex = 0;
			for (int i = 0; i < LimitSettings.LimitOptions.Length; i++)
			{
				if (LimitSettings.LimitOptions[i] == selectedLimit)
				{
					selectedIndex = i;
					break;
				}
			}

			LimitSettings.SelectedOptionIndex = selectedIndex;
			UpdatePlayerSettings();
		}

		private void UpdateRubberBanding(ArgumentCommand<bool> sender, bool isEnabled)
		{
			LimitSettings.IsRubberBandingEnabled = isEnabled;
			this.UpdatePlayerSettings();
		}

		private void UpdateSameBoards(ArgumentCommand<bool> sender, bool isEnabled)
		{
			LimitSettings.UseSameBoards = isEnabled;
			this.UpdatePlayerSettings();
		}

		private void UpdateBlockBadMoves(ArgumentCommand<bool> sender, bool isEnabled)
		{
			LimitSettings.BlockBadMoves = isEnabled;
			this.UpdatePlayerSettings();
		}

		private void UpdateFinalShotSlowDown(ArgumentCommand<bool> sender, bool isEnabled)
		{
			LimitSettings.SlowDownFinalShot = isEnabled;
			this.UpdatePlayerSettings();
		}

		/// <summary>
		/// Called after every change, so each toggle passes the whole MatchModeSettings to the
		/// profile again rather than only the changed field.
		/// </summary>
		private void UpdatePlayerSettings()
		{
			this.playerProfile.UpdatePlayerSettings(this.settings.MatchModeSettings);
		}
	}
}
