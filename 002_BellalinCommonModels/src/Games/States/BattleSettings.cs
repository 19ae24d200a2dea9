/*
 * Builds the lobby's battle settings menu: a round-based toggle, a limit option per mode,
 * same-boards and rubber-banding toggles. Each option writes through to the shared settings object
 * and then copies both the Freeplay and Elimination mode settings into the player profile. Both
 * limit commands are always built. Their visibility follows the current mode type at evaluation
 * time, so only the active mode's limit appears. Editing is disabled for a player who is not the
 * session host, and while a match exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// 対戦設定画面
    /// </summary>
    public sealed class BattleSettings : VersusMenuGameStateBase
    {
        private readonly bool isReadOnly = false;
        private readonly ISettings settings;
        private readonly IPlayerProfile playerProfile;
        private readonly IVersus versus;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostController">ゲームを操作するデバイス</param>
        /// <param name="soundPlayer">サウンド再生オブジェクト</param>
        public BattleSettings(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile playerProfile)
            : base(GameStateType.LobbySettings, hostController, settings, soundPlayer, versus, StringId.SettingsTitleFormat)
        {
            // Reads the session on construction, so the versus object must already have a current
            // session.
            this.isReadOnly = !versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            this.settings = settings;
            this.playerProfile = playerProfile;
            this.versus = versus;
            // Supplies the mode name to fill the title format string.
            this.AdditionalTitleInfo = new object[] { settings.MatchModeSettings.ModeName };
        }

        /// <summary>
        /// 選択中の制限値
        /// </summary>
        public float CurrentSetting
        {
            get
            {
                return LimitSettings.SelectedOption;
            }
        }

        /// <summary>
        /// ラバーバンディング可能か
        /// </summary>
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

        /// <inheritdoc />
        protected override StringId BackStringId
        {
            get { return StringId.BackKeyPrompt; }
        }

        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            get
            {
                return LimitSettings.ConfigurationModifierSettings;
            }
        }

        /// <summary>
        /// Resolves through the current mode each time, so switching modes changes which limits all
        /// properties below report.
        /// </summary>
        private MatchModeLimitSettings LimitSettings
        {
            get { return this.settings.MatchModeSettings.MatchLimitSetting; }
        }

        /// <inheritdoc />
        protected override ICommand[] GetOptions()
        {
            var options = new List<ICommand>();

            // Computed once per GetOptions call and captured by every lambda, so a change of host
            // or match state applies only after the options are rebuilt.
            CommandState enabledCommands = this.isReadOnly || this.versus.Match != null ? CommandState.Disabled : CommandState.Enabled;

            MatchModeSettings modeTimed = this.settings.MatchModesAvailable[(int)ModeType.Freeplay];
            MatchModeSettings modeRounded = this.settings.MatchModesAvailable[(int)ModeType.Elimination];

            // The toggle starts on when the current mode is Elimination; changing it switches
            // modes through UpdateBattleMode.
            options.Add(new ArgumentCommand<bool>(StringId.RoundBased, StringId.Null,
                                                  UpdateBattleMode,
                                                  (isEnabled) => enabledCommands,
                                                  this.settings.MatchModeSettings.ModeType == ModeType.Elimination,
                                                  false, true));

            // Both modes get a limit command, combined into one compound entry; the timed one is
            // marked inline.
            ArgumentCommand<int> commandLimitModeTimed = this.CreateLimitOptionsFor(enabledCommands, modeTimed);
            commandLimitModeTimed.IsInline = true;
            ArgumentCommand<int> commandLimitModeRounded = this.CreateLimitOptionsFor(enabledCommands, modeRounded);

            options.Add(new CompoundCommand(StringId.Null, commandLimitModeTimed, commandLimitModeRounded));

            options.Add(new ArgumentCommand<bool>(StringId.SameBoards, StringId.Null, UpdateSameBoards,
                                                  (isEnabled) => enabledCommands,
                                                  this.LimitSettings.UseSameBoards,
                                                  false, true));

            options.Add(new ArgumentCommand<bool>(StringId.RubberBanding, StringId.Null, UpdateRubberBanding,
                                                  (isEnabled) => enabledCommands,
                                                  this.LimitSettings.IsRubberBandingEnabled,
                                                  false, true));

            return options.ToArray();
        }

        private ArgumentCommand<int> CreateLimitOptionsFor(CommandState enabledCommands, MatchModeSettings mode)
        {
            StringId optionName = mode.MatchLimitSetting.OptionName;
            Int32[] limitOptions = mode.MatchLimitSetting.LimitOptions;

            // For online sessions, or when endless rounds are never allowed, an option list
            // starting with 0 is replaced by limitOptions.Sub(1). The mode's own limit settings
            // are also adjusted via EnsureLegalOnlineSettings while the menu is being built.
            if (this.settings.MatchPlayerSettings.OnlineSession || this.settings.ExpoSettings.NeverAllowEndlessRounds)
            {
                if (limitOptions[0] == 0)
                {
                    limitOptions = limitOptions.Sub(1);
                }

                mode.MatchLimitSetting.EnsureLegalOnlineSettings();
            }
            StringId setting = mode.MatchLimitSetting.ValueFormat;

            // The visibility lambda hides this command unless its mode is the current one, so
            // UpdateSetting's LimitSettings refers to the mode whose command was used.
            return new ArgumentCommand<int>(optionName,
                                            setting,
                                            UpdateSetting,
                                            (option) => this.settings.MatchModeSettings.ModeType == mode.ModeType ? enabledCommands : CommandState.Hidden,
                                            mode.MatchLimitSetting.SelectedOption,
                                            limitOptions);
        }

        private void UpdateBattleMode(ArgumentCommand<bool> sender, bool argument)
        {
            // On selects Elimination and off selects Freeplay; LobbyMenu.ChangeMode applies the
            // switch to the settings and profile.
            ModeType modeType = argument ? ModeType.Elimination : ModeType.Freeplay;

            LobbyMenu.ChangeMode(modeType,
                                 this.settings,
                                 this.playerProfile);
        }

        private void UpdateSetting(ArgumentCommand<int> sender, int selectedLimit)
        {
            // Finds the chosen value's index in the setting's own LimitOptions, not the list shown
            // in the menu. For options {0, 3, 5}, choosing 5 stores index 2. A value not found
            // falls back to index 0.
            int modeIndex = 0;

            for (int i = 0; i < this.LimitSettings.LimitOptions.Length; i++)
            {
                if (this.LimitSettings.LimitOptions[i] == selectedLimit)
                {
                    modeIndex = i;
                    break;
                }
            }

            this.LimitSettings.SelectedOptionIndex = modeIndex;
            UpdatePlayerSettings();
        }

        private void UpdateRubberBanding(ArgumentCommand<bool> sender, bool isEnabled)
        {
            MatchModeSettings modeTimed = this.settings.MatchModesAvailable[(int)ModeType.Freeplay];
            MatchModeSettings modeRounded = this.settings.MatchModesAvailable[(int)ModeType.Elimination];

            // Both modes are written so the flag carries over when the round-based toggle switches
            // modes.
            modeTimed.MatchLimitSetting.IsRubberBandingEnabled = isEnabled;
            modeRounded.MatchLimitSetting.IsRubberBandingEnabled = isEnabled;
            UpdatePlayerSettings();
        }

        private void UpdateSameBoards(ArgumentCommand<bool> sender, bool isEnabled)
        {
            MatchModeSettings modeTimed = this.settings.MatchModesAvailable[(int)ModeType.Freeplay];
            MatchModeSettings modeRounded = this.settings.MatchModesAvailable[(int)ModeType.Elimination];

            modeTimed.MatchLimitSetting.UseSameBoards = isEnabled;
            modeRounded.MatchLimitSetting.UseSameBoards = isEnabled;
            UpdatePlayerSettings();
        }

        /// <summary>
        /// Pushes both modes to the profile, because every change above may touch either one.
        /// </summary>
        private void UpdatePlayerSettings()
        {
            MatchModeSettings modeTimed = this.settings.MatchModesAvailable[(int)ModeType.Freeplay];
            MatchModeSettings modeRounded = this.settings.MatchModesAvailable[(int)ModeType.Elimination];

            this.playerProfile.UpdatePlayerSettings(modeTimed);
            this.playerProfile.UpdatePlayerSettings(modeRounded);
        }
    }
}
