/*
 * Runs the menu state where match modifiers and props are configured: a modifier-of-the-day
 * toggle, optional minimum and maximum concurrent-count pickers, and a grid command that lists
 * each modifier. GetOptions builds these commands and wires their callbacks back into this class.
 * Those callbacks read and write the ConfigurationModifierSettings held by the match limit
 * settings, and they save every change through the player profile. OnInput lets the base move the
 * selection first, then sends edge moves into the grid and re-snaps the pickers to counts that the
 * current Enabled and Random entries can reach. CanEditEntries decides whether anything may be
 * edited, and Exit restarts a lone arcade simulation when the settings changed.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Persistence;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Menu state built on VersusMenuGameStateBase; its options are rebuilt by GetOptions and its
    /// input is filtered by OnInput.
    /// </summary>
    public sealed class ConfigureModifiersMenu : VersusMenuGameStateBase
    {
        private readonly IPlayerProfile playerProfile;
        private readonly MatchModeLimitSettings limitSettings;
        private readonly IVersus versus;
        private readonly bool isReadOnly;
        private readonly ISettings settings;
        /// <summary>
        /// Packet of the modifier settings taken in the constructor, before any edit; Exit compares
        /// it with the current packet to detect changes made while the menu was open.
        /// </summary>
        private readonly ulong configurationModifierPacketAtCreation;
        /// <summary>
        /// The four commands below are created by GetOptions. minCommand and maxCommand stay null
        /// when the count pickers are not offered, and OnInput checks for that before touching
        /// them.
        /// </summary>
        private ConfigurationModifierCommand configurationModifierCommand;
        private ArgumentCommand<bool> motdCommand;
        private ArgumentCommand<byte> minCommand;
        private ArgumentCommand<byte> maxCommand;

        /// <summary>
        /// Shared with the grid command; it is marked dirty whenever a toggle or the daily switch
        /// changes the settings.
        /// </summary>
        private ConfigurationModifierDescription activeModifierDescription;

        public ConfigureModifiersMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile playerProfile)
            : base(GameStateType.ConfigureModifiersMenu, hostController, settings, soundPlayer, versus, StringId.ConfigureModifiersMenuTitle)
        {
            // Only a client in a session that is not the host is read-only; with no session at all
            // the menu stays editable.
            isReadOnly = versus.SessionManager.CurrentSession != null && !versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            this.settings = settings;
            this.playerProfile = playerProfile;
            // limitSettings has to be assigned before the snapshot and description below, because
            // the ConfigurationModifierSettings property reads through it.
            limitSettings = this.settings.MatchModeSettings.MatchLimitSetting;
            this.versus = versus;
            configurationModifierPacketAtCreation = ConfigurationModifierSettings.GetPacket();
            activeModifierDescription = new ConfigurationModifierDescription(ConfigurationModifierSettings);
        }

        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            // Read through on each access, so it follows whatever settings object the limit
            // settings currently hold.
            get { return limitSettings.ConfigurationModifierSettings; }
        }

        public override bool BringAvatarToForeground
        {
            // Only the InfinitePuzzle mode brings the avatar to the foreground on this menu.
            get { return settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle; }
        }


        #region state methods
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            // Only the hosting player adjusts the ranges; clients and local play keep the stored
            // ranges.
            if (versus.SessionManager.CurrentSession != null && versus.SessionManager.CurrentSession.IsLocalPlayerHost)
            {
                var player = versus.SessionManager.CurrentSession.Host;
                var hostConfigurationModifierSettings = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                var playerMaxNumberOfModifiers = (byte)player.Profile.UnlockableSettings.MaxNumberOfConcurrentModifiers;
                // A stored total cap of zero, or one above the host's unlocked limit, resets every
                // range to run from zero to that limit. Example: a limit of 2 and a stored cap of
                // 3 give ranges of 0..2.
                if (hostConfigurationModifierSettings.MaximumTotalPropAndModifierCount == 0)
                {
                    hostConfigurationModifierSettings.SetMinMaxRanges(0, playerMaxNumberOfModifiers, 0, playerMaxNumberOfModifiers, 0, playerMaxNumberOfModifiers);
                }
                else if (hostConfigurationModifierSettings.MaximumTotalPropAndModifierCount > player.Profile.UnlockableSettings.MaxNumberOfConcurrentModifiers)
                {
                    hostConfigurationModifierSettings.SetMinMaxRanges(0, playerMaxNumberOfModifiers, 0, playerMaxNumberOfModifiers, 0, playerMaxNumberOfModifiers);
                }
            }
        }

        public override void Exit(IGameState nextState)
        {
            // Only configurable arcade mode reacts at exit to edits made on this menu.
            if (settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode && versus != null)
            {
                // A different packet means the settings changed while the menu was open. The
                // restart happens only when the match holds exactly one simulation; that
                // simulation is restarted and its player's round stats are cleared.
                if (ConfigurationModifierSettings.GetPacket() != configurationModifierPacketAtCreation && versus.Match != null && versus.Match.Simulations != null && versus.Match.Simulations.Count == 1)
                {
                    versus.Match.Simulations[0].Restart(false, false, versus.Match.Players);
                    versus.Match.Simulations[0].Player.Stats.ResetRoundStats();
                }
            }

            // On the practice puzzle screen, leaving this menu asks for the difficulty selection
            // menu to open automatically.
            if (IsPracticePuzzleModifierSelectionScreen())
            {
                versus.AutomaticallyLaunchDifficultySelectionMenu = true;
            }

            // The base exit runs last, after the restart and flag above.
            base.Exit(nextState);
        }
        #endregion

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The index is captured before the base moves the selection, because the edge checks
            // below need to know where the cursor was.
            int initialSelectedOptionIndex = SelectedOptionsIndex;
            bool processedInput = base.OnInput(controller, inputType);
            // While the daily modifier is on, only the base handling applies; no redirecting or
            // re-snapping happens.
            if (!ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                if (inputType.Matches(ActionType.MenuUp))
                {
                    // When the cursor was on the top option, the opposite direction is forwarded
                    // to the grid command, and the up sound is skipped.
                    if ((minCommand != null || motdCommand != null) && initialSelectedOptionIndex == 0)
                    {
                        configurationModifierCommand.OnInput(ActionType.MenuDown);
                        return processedInput;
                    }

                    SoundPlayer.Play(SoundEffect.MenuUp);
                }
                else if (inputType.Matches(ActionType.MenuDown))
                {
                    // Moving down from the option just above the grid (Options.Length - 2)
                    // likewise forwards the opposite direction to the grid and skips the sound.
                    if ((maxCommand != null || motdCommand != null) && initialSelectedOptionIndex == Options.Length - 2)
                    {
                        configurationModifierCommand.OnInput(ActionType.MenuUp);
                        return processedInput;
                    }

                    SoundPlayer.Play(SoundEffect.MenuDown);
                }
                else if (inputType.Matches(ActionType.MenuLeft))
                {
                    // Left on the grid, or with no count pickers, only plays the sound. Otherwise
                    // index 1 is the minimum picker and index 2 the maximum picker, because
                    // GetOptions adds the daily toggle first and the pickers next.
                    if (minCommand == null || motdCommand == null || initialSelectedOptionIndex == Options.Length - 1)
                    {
                        SoundPlayer.Play(SoundEffect.MenuUp);
                        return processedInput;
                    }

                    if (SelectedOptionsIndex == 1)
                    {
                        UpdateMinRadioButtonSelection(false);
                    }
                    else if (SelectedOptionsIndex == 2)
                    {
                        UpdateMaxRadioButtonSelection(false);
                    }
                }
                else if (inputType.Matches(ActionType.MenuRight))
                {
                    // Mirrors the left branch, but this check reads the index after the base has
                    // moved the selection.
                    if (minCommand == null || motdCommand == null || SelectedOptionsIndex == Options.Length - 1)
                    {
                        SoundPlayer.Play(SoundEffect.MenuDown);
                        return processedInput;
                    }

                    if (SelectedOptionsIndex == 1)
                    {
                        UpdateMinRadioButtonSelection(true);
                    }
                    else if (SelectedOptionsIndex == 2)
                    {
                        UpdateMaxRadioButtonSelection(true);
                    }
                }
                else if (inputType.Matches(ActionType.SelectOption))
                {
                    // Selecting in the grid can toggle an entry and so change the Enabled and
                    // Random counts, so both pickers are re-snapped forward after the base has
                    // handled it.
                    if (minCommand != null && initialSelectedOptionIndex == Options.Length - 1)
                    {
                        UpdateMinRadioButtonSelection(true);
                        UpdateMaxRadioButtonSelection(true);
                        return processedInput;
                    }
                }
            }
            return processedInput;
        }

        protected override StringId BackStringId
        {
            get
            {
                // On the practice puzzle screen the prompt reads Continue; in that case Exit sets
                // the flag that launches the difficulty selection menu.
                if (IsPracticePuzzleModifierSelectionScreen())
                {
                    return StringId.Continue;
                }
                else
                {
                    return StringId.BackKeyPrompt;
                }
            }
        }

        /// <summary>
        /// Rebuilds every option command and stores them in the fields that OnInput and the
        /// callbacks read, so it must run before those are used.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            var optionsList = new List<ICommand>();

            // The daily toggle is always the first option. Its callback is UpdateModifierOfTheDay,
            // and GetDailyModifierEnabled decides whether it can be used.
            motdCommand = new ArgumentCommand<bool>(StringId.ModifierOfTheDay, StringId.Null, UpdateModifierOfTheDay,
                GetDailyModifierEnabled, ConfigurationModifierSettings.IsDailyModifierEnabled, new[] { false, true });
            optionsList.Add(motdCommand);

            // The count pickers are offered only when more than one concurrent modifier is
            // unlocked and the mode is not the one-modifier binary mode.
            if (!settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary && playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers > 1)
            {
                // minMaxOptions feeds the minimum picker and holds 0..cap, with index 0 left at
                // zero; minRangeOptions feeds the maximum picker and holds 1..cap. Example: a cap
                // of 3 gives {0,1,2,3} and {1,2,3}, so a given value sits one index higher in the
                // minimum picker.
                var minMaxOptions = new byte[playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers + 1];
                var minRangeOptions = new byte[playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers];

                var minRangeOptionStartValue = (byte)1;
                for (byte i = 0; i < minRangeOptions.Length; i++)
                {
                    minMaxOptions[i + 1] = (byte)(i + minRangeOptionStartValue);
                    minRangeOptions[i] = (byte)(i + minRangeOptionStartValue);
                }

                // Both pickers start at the stored counts and share GetMinMaxModifierEnabled for
                // their enabled state.
                minCommand = new ArgumentCommand<byte>(StringId.MinConcurrentModifiers, StringId.MinConcurrentModifiersLabel, OnMinModifiersChanged, GetMinMaxModifierEnabled, ConfigurationModifierSettings.MinimumTotalPropAndModifierCount, minMaxOptions);
                maxCommand = new ArgumentCommand<byte>(StringId.MaxConcurrentModifiers, StringId.MaxConcurrentModifiersLabel, OnMaxModifiersChanged, GetMinMaxModifierEnabled, ConfigurationModifierSettings.MaximumTotalPropAndModifierCount, minRangeOptions);

                optionsList.Add(minCommand);
                optionsList.Add(maxCommand);
            }

            var modifiersToDisplay = new List<ConfigurationModifier>();

            // ShotBlockers is listed first, and only when the mode allows it; the other entries
            // are always shown in this fixed order.
            if (settings.MatchModeSettings.AllowShotBlockerModifierSelection)
            {
                modifiersToDisplay.Add(ConfigurationModifier.ShotBlockers);
            }

            modifiersToDisplay.Add(ConfigurationModifier.FloatingBlockers);
            modifiersToDisplay.Add(ConfigurationModifier.Wildcards);
            modifiersToDisplay.Add(ConfigurationModifier.RepeatedColorLock);
            modifiersToDisplay.Add(ConfigurationModifier.Sprouts);
            modifiersToDisplay.Add(ConfigurationModifier.StaggeredBlockLock);
            modifiersToDisplay.Add(ConfigurationModifier.RowShift);
            modifiersToDisplay.Add(ConfigurationModifier.DoubleShot);
            modifiersToDisplay.Add(ConfigurationModifier.ColumnFlip);
            modifiersToDisplay.Add(ConfigurationModifier.SecondShotPassThrough);
            modifiersToDisplay.Add(ConfigurationModifier.NoRepeatedColumns3);

            // The grid is added last, which is why OnInput treats Options.Length - 1 as the grid.
            configurationModifierCommand = new ConfigurationModifierCommand(StringId.Null, ToggleModifier, ModifierEnabled, GetModifierAvailability, GetModifierAvailabilityDescription,
                activeModifierDescription, playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers == 1 && motdCommand == null, modifiersToDisplay.ToArray());
            optionsList.Add(configurationModifierCommand);

            return optionsList.ToArray();
        }

        private void OnMinModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Both handlers read the two pickers rather than the argument, so changing either one
            // rewrites the full min/max pair; the first four values passed are always 0, 3, 0, 3.
            // The change is then saved to the player profile.
            ConfigurationModifierSettings.SetMinMaxRanges(0, 3, 0, 3, (byte)minCommand.SelectedOption, (byte)maxCommand.SelectedOption);
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        private void OnMaxModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            ConfigurationModifierSettings.SetMinMaxRanges(0, 3, 0, 3, (byte)minCommand.SelectedOption, (byte)maxCommand.SelectedOption);
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        /// <summary>
        /// Builds the hint text for a grid entry with the same checks as GetModifierAvailability,
        /// and returns null when no hint applies.
        /// </summary>
        private IStringDescription GetModifierAvailabilityDescription(ConfigurationModifier argument)
        {
            var modifierAvailability = ConfigurationModifierSettings.GetModifierAvailability(argument);

            // Conflict and cap hints apply only to entries not set to Random, and only outside
            // configurable arcade mode and the one-modifier binary mode.
            if (modifierAvailability != ConfigurationModifierAvailability.Random &&
                !settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode &&
                !settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
            {
                ConfigurationModifier conflictingModifierOne;
                ConfigurationModifier conflictingModifierTwo;
                if (ConfigurationModifierSettings.IsImpossibleCombination(argument, out conflictingModifierOne, out conflictingModifierTwo))
                {
                    // A None second conflict means there is a single clash, which selects the
                    // singular wording.
                    if (conflictingModifierTwo == ConfigurationModifier.None)
                    {
                        return new StringDescription(StringId.ConfigurationModifierIncompatibleSingular, argument, conflictingModifierOne);
                    }
                    else
                    {
                        return new StringDescription(StringId.ConfigurationModifierIncompatiblePluralTwo, argument, conflictingModifierOne, conflictingModifierTwo);
                    }
                }
                else
                {
                    // A Disabled entry gets the max-reached hint when the Enabled count has hit
                    // the total cap or the cap of its own category. The (true,true), (true,false)
                    // and (false,true) flag pairs go with the total, prop and modifier caps.
                    if (modifierAvailability == ConfigurationModifierAvailability.Disabled)
                    {
                        if (ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                        {
                            return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                        }
                        if (ConfigurationModifierSettings.IsProp(argument))
                        {
                            if (ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount)
                            {
                                return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                            }
                        }
                        else
                        {
                            if (ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount)
                            {
                                return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                            }
                        }
                    }
                }
            }
            // On an editable menu a locked hint can show for any entry, but for a read-only client
            // only on Disabled entries. The world that unlocks the entry is passed into the
            // string.
            if (ConfigurationModifierAvailability.Disabled == modifierAvailability || !isReadOnly)
            {
                if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return new StringDescription(StringId.ConfigurationModifierLocked, argument, UnlockableSettings.WorldIdToUnlockModifier(argument));
                }
            }
            return null;
        }

        private ConfigurationModifierAvailability GetModifierAvailability(ConfigurationModifier argument)
        {
            // When entries can't be edited, or the daily modifier is on, the grid shows only the
            // stored state, reduced to Enabled, Random or Disabled, with no locked or conflict
            // states.
            if (!CanEditEntries() || ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                if (ConfigurationModifierSettings.HasModifierEnabled(argument))
                {
                    return ConfigurationModifierAvailability.Enabled;
                }
                if (ConfigurationModifierAvailability.Random == ConfigurationModifierSettings.GetModifierAvailability(argument))
                {
                    return ConfigurationModifierAvailability.Random;
                }
                return ConfigurationModifierAvailability.Disabled;
            }
            else
            {
                // On an editable menu a locked entry shows as Locked before any other check.
                if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return ConfigurationModifierAvailability.Locked;
                }
                var modifierAvailability = ConfigurationModifierSettings.GetModifierAvailability(argument);

                // Conflict and cap checks follow the same gating as the hint text in
                // GetModifierAvailabilityDescription.
                if (modifierAvailability != ConfigurationModifierAvailability.Random &&
                    !settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode &&
                    !settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                {
                    if (ConfigurationModifierSettings.IsImpossibleCombination(argument))
                    {
                        return ConfigurationModifierAvailability.NotCompatible;
                    }
                    else
                    {
                        if (modifierAvailability == ConfigurationModifierAvailability.Disabled)
                        {
                            // A Disabled entry is shown NotCompatible when enabling it would pass
                            // the total cap or its category cap. Example: with a prop cap of 1 and
                            // one prop Enabled, every other Disabled prop shows NotCompatible.
                            if (ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                            {
                                return ConfigurationModifierAvailability.NotCompatible;
                            }
                            if (ConfigurationModifierSettings.IsProp(argument))
                            {
                                if (ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount)
                                {
                                    return ConfigurationModifierAvailability.NotCompatible;
                                }
                            }
                            else
                            {
                                if (ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount)
                                {
                                    return ConfigurationModifierAvailability.NotCompatible;
                                }
                            }
                        }
                    }
                }
                if (ConfigurationModifierAvailability.Disabled == modifierAvailability || !isReadOnly)
                {
                    if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                    {
                        return ConfigurationModifierAvailability.Locked;
                    }
                }
                // Otherwise the stored availability is shown as it is.
                return modifierAvailability;
            }
        }

        private void UpdateModifierOfTheDay(ArgumentCommand<bool> sender, bool isEnabled)
        {
            // Turning the switch on applies the daily modifier through UpdateToDailyModifier;
            // turning it off disables any entry missing from the profile's unlocked list. In both
            // cases the description is marked dirty and the settings are saved.
            ConfigurationModifierSettings.IsDailyModifierEnabled = isEnabled;
            if (isEnabled)
            {
                ConfigurationModifierSettings.UpdateToDailyModifier();
            }
            else
            {
                ConfigurationModifierSettings.DisableLockedModifiers(playerProfile.UnlockableSettings.UnlockedModifiers);
            }
            activeModifierDescription.IsDirty = true;
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }


        private bool IsPracticePuzzleModifierSelectionScreen()
        {
            // Requires a selected world, checked first so the later reads never touch null. The
            // level index must be 99 modulo 100 (199 qualifies, 198 does not), and the world's
            // practice info must ask for modifier selection.
            return (settings.PuzzleSettings.SelectedWorld != null &&
                settings.PuzzleSettings.SelectedLevelIndex % 100 == 99 &&
                settings.PuzzleSettings.SelectedWorld.PracticePuzzleInfo.ShowModifierSelectionBeforeStarting);
        }

        private bool CanEditEntries()
        {
            // The order matters: read-only overrides everything, and outside a match everything is
            // editable. Inside a match, only configurable arcade mode or the practice puzzle
            // screen allows edits.
            if (isReadOnly)
            {
                return false;
            }

            if (versus.Match == null)
            {
                return true;
            }

            if (settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
            {
                return true;
            }

            if (IsPracticePuzzleModifierSelectionScreen())
            {
                return true;
            }

            return false;
        }

        private CommandState GetDailyModifierEnabled(bool argument)
        {
            var result = CanEditEntries();
            // The daily toggle is also disabled when today's modifier is ShotBlockers and the mode
            // does not allow ShotBlockers to be selected.
            if (result && !settings.MatchModeSettings.AllowShotBlockerModifierSelection && Constants.ModifierOfTheDay() == ConfigurationModifier.ShotBlockers)
            {
                result = false;
            }
            return !result ? CommandState.Disabled : CommandState.Enabled;
        }

        private CommandState GetMinMaxModifierEnabled(byte argument)
        {
            // The pickers and the grid follow the same rule: disabled when entries can't be edited
            // or when the daily modifier fixes them.
            if (!CanEditEntries() || ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private CommandState ModifierEnabled(ConfigurationModifier argument)
        {
            if (!CanEditEntries() || ConfigurationModifierSettings.IsDailyModifierEnabled)
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private void ToggleModifier(ConfigurationModifierCommand sender, ConfigurationModifier argument)
        {
            // A locked entry ignores the toggle completely and leaves the description untouched.
            if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return;
            }
            activeModifierDescription.IsDirty = true;

            // isMaxReached decides whether an entry leaving Random falls back to Disabled instead
            // of Enabled. Each cap is lowered by one when the Random count for the category,
            // counted with this entry passed in, is above zero. Example: a prop cap of 2 with one
            // Random prop counted gives a limit of 1, which a single Enabled prop already reaches.
            var isMaxReached = false;
            if (ConfigurationModifierSettings.IsProp(argument))
            {
                var remainingPropsToGiveToRandom = ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                isMaxReached = ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount - remainingPropsToGiveToRandom;
            }
            else
            {
                var remainingModifiersToGiveToRandom = ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                isMaxReached = ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount - remainingModifiersToGiveToRandom;
            }
            if (!isMaxReached)
            {
                // The total cap is checked only when the category cap has not been reached, with
                // the same one-slot reduction.
                var remainingPropsAndModifiersToGiveToRandom = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                isMaxReached = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount - remainingPropsAndModifiersToGiveToRandom;
            }

            var currentAvailability = ConfigurationModifierSettings.GetModifierAvailability(argument);

            ConfigurationModifierAvailability newAvailability;
            // In the one-modifier binary mode and on the practice puzzle screen, an entry just
            // flips between Enabled and Disabled. The binary mode also clears every entry before
            // enabling one, so at most one stays on.
            if (settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary || IsPracticePuzzleModifierSelectionScreen())
            {
                if (currentAvailability == ConfigurationModifierAvailability.Enabled)
                {
                    newAvailability = ConfigurationModifierAvailability.Disabled;
                }
                else
                {
                    newAvailability = ConfigurationModifierAvailability.Enabled;
                    if (settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                    {
                        ConfigurationModifierSettings.TurnOffAllModifiersAndProps();
                    }
                }
            }
            else
            {
                // Elsewhere an entry cycles from Enabled to Disabled to Random and back to
                // Enabled. From Random it drops to Disabled instead when a cap is reached or the
                // entry clashes with the current combination. Any other stored value throws.
                switch (currentAvailability)
                {
                    case ConfigurationModifierAvailability.Enabled:
                        newAvailability = ConfigurationModifierAvailability.Disabled;
                        break;
                    case ConfigurationModifierAvailability.Disabled:
                        newAvailability = ConfigurationModifierAvailability.Random;
                        break;
                    case ConfigurationModifierAvailability.Random:
                        if (isMaxReached || ConfigurationModifierSettings.IsImpossibleCombination(argument, true))
                        {
                            newAvailability = ConfigurationModifierAvailability.Disabled;
                        }
                        else
                        {
                            newAvailability = ConfigurationModifierAvailability.Enabled;
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The new state is written, and the settings are saved to the profile on every toggle
            // that gets this far.
            ConfigurationModifierSettings.SetModifier(argument, newAvailability);
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        private void UpdateMinRadioButtonSelection(bool moveForward)
        {
            // The reachable minimum runs from the Enabled count up to Enabled plus Random minus
            // one, or is exactly the Enabled count when nothing is Random. Example: 1 Enabled and
            // 2 Random allow a minimum of 1..2.
            var activeEntriesCount = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            var randomCount = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);
            var minMod = activeEntriesCount;
            var maxMod = activeEntriesCount;
            if (randomCount > 0)
            {
                maxMod = activeEntriesCount + randomCount - 1;
            }
            var selectedMin = (byte)minCommand.SelectedOption;
            var increment = moveForward ? 1 : -1;
            // The picker steps in the direction of travel, wrapping at either end, and runs the
            // command at each step until its value falls inside the range. The loop can only end
            // if some option lies in that range.
            while (selectedMin < minMod || selectedMin > maxMod)
            {
                minCommand.SelectedIndex = (minCommand.SelectedIndex + increment + minCommand.Options.Length) % minCommand.Options.Length;
                minCommand.Execute();
                selectedMin = (byte)minCommand.SelectedOption;
            }

            // The minimum picker's options start at 0, so its index is one above the maximum
            // picker's index for the same value; this check keeps the maximum at or above the
            // minimum. Example: minimum index 3 (value 3) with maximum index 1 (value 2) moves the
            // maximum to index 2 (value 3).
            if (minCommand.SelectedIndex - 1 > maxCommand.SelectedIndex)
            {
                maxCommand.SelectedIndex = minCommand.SelectedIndex - 1;
                maxCommand.Execute();
            }
        }

        private void UpdateMaxRadioButtonSelection(bool moveForward)
        {
            var activeEntriesCount = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            var randomCount = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);
            // The maximum must be at least the Enabled count, or one more than that when any entry
            // is Random. Example: 2 Enabled and 1 Random require a maximum of 3.
            var maxMod = activeEntriesCount;
            if (randomCount > 0)
            {
                maxMod = activeEntriesCount + 1;
            }

            var selectedMax = (byte)maxCommand.SelectedOption;
            var increment = moveForward ? 1 : -1;

            // Only this lower bound is enforced; a maximum that is already higher is left alone.
            while (selectedMax < maxMod)
            {
                maxCommand.SelectedIndex = (maxCommand.SelectedIndex + increment + maxCommand.Options.Length) % maxCommand.Options.Length;
                maxCommand.Execute();
                selectedMax = (byte)maxCommand.SelectedOption;
            }

            // A maximum that ends up below the minimum pulls the minimum down to the same value,
            // again using the one-index offset between the two pickers.
            if (maxCommand.SelectedIndex < minCommand.SelectedIndex - 1)
            {
                minCommand.SelectedIndex = maxCommand.SelectedIndex + 1;
                minCommand.Execute();
            }
        }
    }
}
