/*
 * Runs the menu for choosing configuration modifiers before a match or a practice puzzle.
 * GetOptions builds the rows: an optional modifier-of-the-day toggle in infinite-puzzle mode, one
 * ConfigurationModifierCommand for the modifier list, and a start row. The command calls back here
 * for enabled state, availability, description text and toggling. These read or change the
 * ConfigurationModifierSettings held in the match limit settings and save them through the player
 * profile after a change. GetModifierAvailability and GetModifierAvailabilityDescription run
 * matching lock, conflict and limit checks. StartGame then pushes the practice difficulty menu or
 * starts a match.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class SelectModifierFlowMenu : MenuGameStateBase
    {
        private readonly bool isReadOnly;
        private readonly ISettings settings;
        private readonly IPlayerProfile playerProfile;
        private readonly MatchModeLimitSettings limitSettings;
        private readonly IVersus versus;
        private readonly ulong configurationModifierPacketAtCreation;
        private ConfigurationModifierCommand configurationModifierCommand;
        private ArgumentCommand<bool> motdCommand;
        private ArgumentCommand<byte> minCommand;
        private ArgumentCommand<byte> maxCommand;
        /// <summary>
        /// Built once over the current settings and handed to the modifier command. Toggling and
        /// the daily-modifier switch mark it dirty instead of building a new one.
        /// </summary>
        private ConfigurationModifierDescription activeModifierDescription;

        public SelectModifierFlowMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlayerProfile playerProfile) : base(GameStateType.SelectModifierFlow, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.ConfigureModifiersMenuTitle)
        {
            this.settings = settings;
            this.playerProfile = playerProfile;
            // Only the limit settings object is captured. ConfigurationModifierSettings is looked
            // up through it on every access, so all callbacks see the same settings instance.
            limitSettings = this.settings.MatchModeSettings.MatchLimitSetting;
            this.versus = versus;
            // Packed snapshot of the modifier settings as they were when the menu was created.
            configurationModifierPacketAtCreation = ConfigurationModifierSettings.GetPacket();
            activeModifierDescription = new ConfigurationModifierDescription(ConfigurationModifierSettings);
        }

        /// <summary>
        /// The menu is an overlay, with no music of its own, only on the practice puzzle entry that
        /// asks for modifier selection. Otherwise it plays the title music.
        /// </summary>
        public override bool IsOverlay => IsPracticePuzzleModifierSelectionScreen();
        public override Music? Music => IsOverlay ? null : new Music?(Sounds.Music.Title);
        public override bool IsGui => true;
        public override bool UsesStrip => true;

        public ConfigurationModifierSettings ConfigurationModifierSettings => limitSettings.ConfigurationModifierSettings;

        protected override bool OverrideKeyboardEnter => true;

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The index is taken before base.OnInput runs, because base navigation may move the
            // selection. The last-row test for left and the select test use this earlier index.
            // The right branch and the row 0/1 tests read the index after the move.
            int selectedOption = SelectedOptionsIndex;

            var input = base.OnInput(controller, inputType);

            if (inputType.Matches(ActionType.MenuLeft))
            {
                // Without both the minimum and daily-modifier commands, or on the last row, left
                // only plays a sound. Otherwise row 0 steps the minimum count back and row 1 steps
                // the maximum count back.
                if (minCommand == null || motdCommand == null || (selectedOption == Options.Length - 1))
                {
                    SoundPlayer.Play(SoundEffect.MenuUp);
                }
                else if (SelectedOptionsIndex == 0)
                {
                    UpdateMinRadioButtonSelection(false);
                }
                else if (SelectedOptionsIndex == 1)
                {
                    UpdateMaxRadioButtonSelection(false);
                }
            }
            else if (inputType.Matches(ActionType.MenuRight))
            {
                if (minCommand == null || motdCommand == null || (SelectedOptionsIndex == Options.Length - 1))
                {
                    SoundPlayer.Play(SoundEffect.MenuDown);
                }
                else if (SelectedOptionsIndex == 0)
                {
                    UpdateMinRadioButtonSelection(true);
                }
                else if (SelectedOptionsIndex == 1)
                {
                    UpdateMaxRadioButtonSelection(true);
                }
            }
            else if (inputType.Matches(ActionType.SelectOption))
            {
                // Selecting the second-to-last row, when a minimum command exists, checks the
                // minimum and then the maximum again, moving forward. This happens after the base
                // menu has processed the press.
                if (minCommand != null && selectedOption == Options.Length - 2)
                {
                    UpdateMinRadioButtonSelection(true);
                    UpdateMaxRadioButtonSelection(true);
                }
            }

            return input;
        }

        protected override ICommand[] GetOptions()
        {
            var commands = new List<ICommand>();

            // The daily-modifier row is built only in infinite-puzzle mode. motdCommand is
            // assigned nowhere else, and its null state also feeds the single-modifier flag passed
            // below.
            if (settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle)
            {
                motdCommand = new ArgumentCommand<bool>(StringId.ModifierOfTheDay, StringId.Null, UpdateModifierOfTheDay, GetDailyModifierEnabled, ConfigurationModifierSettings.IsDailyModifierEnabled, new[] { false, true });
                commands.Add(motdCommand);
            }

            // NOTE: Adding all of them even if they're disabled because that's how the player profile defines
            // whether or not you have it unlocked. Seemed less dicey to do it in drawing than here.
            var modifiers = new List<ConfigurationModifier>();
            // Shot blockers are added first, and only when the match settings allow choosing them.
            // The rest are added in a fixed order and passed to the command as one array.
            if (settings.MatchModeSettings.AllowShotBlockerModifierSelection)
            {
                modifiers.Add(ConfigurationModifier.ShotBlockers);
                modifiers.Add(ConfigurationModifier.FloatingBlockers);
                modifiers.Add(ConfigurationModifier.Wildcards);
            }
            else
            {
                modifiers.Add(ConfigurationModifier.FloatingBlockers);
                modifiers.Add(ConfigurationModifier.Wildcards);
            }
            
            modifiers.Add(ConfigurationModifier.RepeatedColorLock);
            modifiers.Add(ConfigurationModifier.Sprouts);
            modifiers.Add(ConfigurationModifier.StaggeredBlockLock);
            modifiers.Add(ConfigurationModifier.RowShift);
            modifiers.Add(ConfigurationModifier.DoubleShot);
            modifiers.Add(ConfigurationModifier.ColumnFlip);
            modifiers.Add(ConfigurationModifier.SecondShotPassThrough);
            modifiers.Add(ConfigurationModifier.NoRepeatedColumns3);

            // The boolean argument is true only when the profile allows a single concurrent
            // modifier and no daily-modifier row was built.
            configurationModifierCommand = new ConfigurationModifierCommand(StringId.Null, ToggleModifier, ModifierEnabled, GetModifierAvailability, GetModifierAvailabilityDescription, activeModifierDescription,
                playerProfile.UnlockableSettings.MaxNumberOfConcurrentModifiers == 1 && motdCommand == null, modifiers.ToArray());

            commands.Add(configurationModifierCommand);
            // The final row's label shows whether it leads to practice puzzles or to a match.
            // Either way it runs StartGame.
            commands.Add(new SimpleCommand(IsPracticePuzzleModifierSelectionScreen() ? StringId.PracticePuzzles : StringId.Ready, StartGame));

            return commands.ToArray();
        }

        private void StartGame()
        {

            // Both branches first create a local session for the host controller and reset the
            // fireworks flag and the horizontal offset.
            versus.SessionManager.CreateLocalSession(HostController);
            Versus.CanShowFireworks = true;
            versus.XOffset = 0f;

            if (IsPracticePuzzleModifierSelectionScreen())
            {
                // The practice path pushes the difficulty menu, so this menu stays below it. The
                // match path creates the match, starts the session's game, and replaces this menu
                // with the Playing state.
                NavigateTo(versus.CreateGameState(GameStateType.PracticePuzzleDifficultySelectionMenu, HostController), GameStateChangeType.Push);
            }
            else
            {
                versus.CreateMatch();
                versus.SessionManager.CurrentSession.StartGame();

                IGameState playingState = versus.CreateGameState(GameStateType.Playing, HostController);
                NavigateTo(playingState, GameStateChangeType.Replace);
            }
        }

        private void OnMinModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Passes bounds of 0 to 3 for both the minimum and the maximum, plus the two current
            // selections cast to byte, then saves the match settings to the profile.
            ConfigurationModifierSettings.SetMinMaxRanges(0, 3, 0, 3, (byte)minCommand.SelectedOption, (byte)maxCommand.SelectedOption);
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        private void OnMaxModifiersChanged(ArgumentCommand<byte> sender, byte argument)
        {
            // Same update as the minimum handler: ranges are rebuilt from both selections, so
            // changing either one writes both.
            ConfigurationModifierSettings.SetMinMaxRanges(0, 3, 0, 3, (byte)minCommand.SelectedOption, (byte)maxCommand.SelectedOption);
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        /// <summary>
        /// Gives the explanation text for a modifier entry, or null when none applies. Conflict and
        /// count-limit messages apply only to entries not on Random, and only outside
        /// configurable-arcade and one-modifier modes. A locked modifier falls through to the
        /// unlock message naming the world from WorldIdToUnlockModifier.
        /// </summary>
        private IStringDescription GetModifierAvailabilityDescription(ConfigurationModifier argument)
        {
            ConfigurationModifierAvailability currentStatus = ConfigurationModifierSettings.GetModifierAvailability(argument);

            if (currentStatus != ConfigurationModifierAvailability.Random && !settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode && !settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
            {
                if (ConfigurationModifierSettings.IsImpossibleCombination(argument, out ConfigurationModifier conflict1, out ConfigurationModifier conflict2))
                {
                    // A second conflict of None means only one modifier clashes, so the singular
                    // message is used; otherwise both conflicts are named.
                    if (conflict2 == ConfigurationModifier.None)
                    {
                        return new StringDescription(StringId.ConfigurationModifierIncompatibleSingular, argument, conflict1);
                    }
                    else
                    {
                        return new StringDescription(StringId.ConfigurationModifierIncompatiblePluralTwo, argument, conflict1, conflict2);
                    }

                }

                else if (currentStatus == ConfigurationModifierAvailability.Disabled)
                {
                    // A disabled entry is first tested against the combined limit, then against
                    // the limit for its own kind. For example, with a combined maximum of 3 and 3
                    // entries enabled, any disabled entry reports that the maximum is reached.
                    if (ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                    {
                        return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                    }
                    else if (ConfigurationModifierSettings.IsProp(argument))
                    {
                        if (ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount)
                        {
                            return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                        }
                    }
                    else if (ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount)
                    {
                        return new StringDescription(StringId.ConfigurationModifierMaxReached, argument);
                    }
                }
            }

            // When the menu isn't read-only this test applies to every status, so a locked
            // modifier gets the locked message whenever no earlier message returned.
            if (ConfigurationModifierAvailability.Disabled == currentStatus || !isReadOnly)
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
            // When editing isn't allowed or the daily modifier is on, entries only mirror the
            // stored settings as Enabled, Random or Disabled. In that case lock and limit states
            // are never reported.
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

            // An editable but locked modifier reports Locked before any conflict or limit check.
            if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return ConfigurationModifierAvailability.Locked;
            }

            ConfigurationModifierAvailability currentStatus = ConfigurationModifierSettings.GetModifierAvailability(argument);

            // These conflict and limit tests mirror the description method. A disabled entry that
            // couldn't be enabled reports NotCompatible, and so does any entry forming an
            // impossible combination.
            if (currentStatus != ConfigurationModifierAvailability.Random && !settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode && !settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
            {
                if (ConfigurationModifierSettings.IsImpossibleCombination(argument))
                {
                    return ConfigurationModifierAvailability.NotCompatible;
                }

                if (currentStatus == ConfigurationModifierAvailability.Disabled)
                {
                    if (ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount)
                    {
                        return ConfigurationModifierAvailability.NotCompatible;
                    }
                    else if (ConfigurationModifierSettings.IsProp(argument))
                    {
                        if (ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount)
                        {
                            return ConfigurationModifierAvailability.NotCompatible;
                        }
                    }
                    else if (ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount)
                    {
                        return ConfigurationModifierAvailability.NotCompatible;
                    }
                }
            }

            if (ConfigurationModifierAvailability.Disabled == currentStatus || !isReadOnly)
            {
                if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
                {
                    return ConfigurationModifierAvailability.Locked;
                }
            }

            // What reaches here is the stored status: Enabled, Disabled or Random.
            return currentStatus;
        }
        
        /// <summary>
        /// Turning the daily modifier on replaces the selection through UpdateToDailyModifier.
        /// Turning it off passes the profile's UnlockedModifiers value to DisableLockedModifiers,
        /// so modifiers the player hasn't unlocked are switched off.
        /// </summary>
        private void UpdateModifierOfTheDay(ArgumentCommand<bool> sender, bool isEnabled)
        {
            ConfigurationModifierSettings.IsDailyModifierEnabled = isEnabled;

            if (isEnabled)
            {
                ConfigurationModifierSettings.UpdateToDailyModifier();
            }
            else
            {
                uint unlockedModifiersAndProps = playerProfile.UnlockableSettings.UnlockedModifiers;
                ConfigurationModifierSettings.DisableLockedModifiers(unlockedModifiersAndProps);
            }

            // The shared description is marked for rebuild and the match settings are saved to the
            // profile, whichever way the switch went.
            activeModifierDescription.IsDirty = true;
            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        private bool IsPracticePuzzleModifierSelectionScreen() 
        {
            // True only with a selected world, a level index whose last two digits are 99 (for
            // example 99 or 199, since 199 % 100 is 99), and a world flagged to show modifier
            // selection before starting.
            return settings.PuzzleSettings.SelectedWorld != null
                && settings.PuzzleSettings.SelectedLevelIndex % 100 == 99
                && settings.PuzzleSettings.SelectedWorld.PracticePuzzleInfo.ShowModifierSelectionBeforeStarting;
        }

        /// <summary>
        /// Editing is never allowed when read-only. Outside a match it is always allowed. Inside a
        /// match it is allowed only in configurable arcade mode or on the practice puzzle selection
        /// screen.
        /// </summary>
        private bool CanEditEntries()
        {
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
            if (!CanEditEntries())
            {
                return CommandState.Disabled;
            }

            return CommandState.Enabled;
        }

        private CommandState GetMinMaxModifierEnabled(byte argument)
        {
            // The minimum/maximum rows and the modifier entries share one rule: disabled when
            // editing is blocked or while the daily modifier is active.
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

        /// <summary>
        /// Changes a modifier's status, ignoring locked modifiers. In one-modifier mode or on the
        /// practice screen it flips between Enabled and Disabled. Otherwise it cycles Enabled,
        /// Disabled, Random, then back to Enabled, but Random falls to Disabled when a limit or
        /// conflict forbids enabling. The new status is stored and the match settings are saved to
        /// the profile.
        /// </summary>
        private void ToggleModifier(ConfigurationModifierCommand sender, ConfigurationModifier argument)
        {
            if (!playerProfile.UnlockableSettings.IsModifierUnlocked(argument))
            {
                return;
            }

            activeModifierDescription.IsDirty = true;

            bool shouldDisable;
            if (ConfigurationModifierSettings.IsProp(argument))
            {
                // Enabled entries of the same kind are compared with that kind's limit, lowered by
                // one when the Random count for this call is above zero. For example, prop limit
                // 2, one enabled prop and a Random count of 1 give 1 >= 2 - 1, so shouldDisable is
                // true.
                int randomProp = ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                shouldDisable = ConfigurationModifierSettings.GetNumberWithStatus(true, false, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumPropCount - randomProp;
            }
            else
            {
                int randomModifier = ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                shouldDisable = ConfigurationModifierSettings.GetNumberWithStatus(false, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumModifierCount - randomModifier;
            }

            if (!shouldDisable)
            {
                // The combined limit is checked the same way only when the limit for the
                // modifier's own kind has not already forced shouldDisable.
                int randomModifierOrProp = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, argument) > 0 ? 1 : 0;
                shouldDisable = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None) >= ConfigurationModifierSettings.MaximumTotalPropAndModifierCount - randomModifierOrProp;
            }

            var currentModifierStatus = ConfigurationModifierSettings.GetModifierAvailability(argument);

            ConfigurationModifierAvailability newStatus;
            if (settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary || IsPracticePuzzleModifierSelectionScreen())
            {
                if (currentModifierStatus != ConfigurationModifierAvailability.Enabled)
                {
                    newStatus = ConfigurationModifierAvailability.Enabled;
                    if (settings.MatchModeSettings.OnlyAllowOneModifierAndAllBinary)
                    {
                        // In one-modifier mode, enabling first turns every modifier and prop off,
                        // leaving only this one on. The practice screen leaves the others as they
                        // are.
                        ConfigurationModifierSettings.TurnOffAllModifiersAndProps();
                    }
                }
                else
                {
                    newStatus = ConfigurationModifierAvailability.Disabled;
                }
            }
            else
            {
                switch (currentModifierStatus)
                {
                    case ConfigurationModifierAvailability.Enabled:
                        newStatus = ConfigurationModifierAvailability.Disabled;
                        break;
                    case ConfigurationModifierAvailability.Disabled:
                        newStatus = ConfigurationModifierAvailability.Random;
                        break;
                    case ConfigurationModifierAvailability.Random:
                        // A Random entry becomes Enabled only if neither the limit result nor
                        // IsImpossibleCombination objects.
                        if (shouldDisable || ConfigurationModifierSettings.IsImpossibleCombination(argument, true))
                        {
                            newStatus = ConfigurationModifierAvailability.Disabled;
                        }
                        else
                        {
                            newStatus = ConfigurationModifierAvailability.Enabled;
                        }

                        break;
                    default:
                        // Any status other than these three throws ArgumentOutOfRangeException.
                        throw new ArgumentOutOfRangeException();
                }
            }

            ConfigurationModifierSettings.SetModifier(argument, newStatus);

            playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);
        }

        /// <summary>
        /// Keeps the minimum count inside what the settings can produce. It must be at least the
        /// enabled count and at most enabled plus Random minus one. With no Random entries the
        /// range is exactly the enabled count. Example: 1 enabled and 2 Random give a range of 1 to
        /// 2.
        /// </summary>
        private void UpdateMinRadioButtonSelection(bool moveForward)
        {
            int requiredNumber = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            int randomNumber = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);

            int minPossibleSelection = requiredNumber;
            int maxPossibleSelection = requiredNumber;
            if (randomNumber > 0)
                maxPossibleSelection += randomNumber - 1;

            // while the radio button selection would be ridiculous
            int modifierCount = (byte)minCommand.SelectedOption;
            int forwardAdjustment = moveForward ? 1 : -1;
            // Steps the index in the given direction, wrapping at both ends by adding the option
            // count before the modulo, and executes each step until the value is in range. From a
            // selection of 0 moving forward in the example above, it stops at 1.
            while (modifierCount < minPossibleSelection || modifierCount > maxPossibleSelection)
            {
                minCommand.SelectedIndex = (minCommand.SelectedIndex + forwardAdjustment + minCommand.Options.Length) % minCommand.Options.Length;
                minCommand.Execute();
                modifierCount = (byte)minCommand.SelectedOption;
            }

            // If the minimum index now sits more than one above the maximum index, the maximum is
            // moved to minimum index minus one and executed.
            if (minCommand.SelectedIndex - 1 > maxCommand.SelectedIndex)
            {
                maxCommand.SelectedIndex = minCommand.SelectedIndex - 1;
                maxCommand.Execute();
            }
        }

        /// <summary>
        /// The maximum count must reach the enabled count, plus one if any entry is Random. For
        /// example, 2 enabled and 3 Random need at least 3, so a maximum of 2 is stepped, with
        /// wrapping, until its value is 3 or more.
        /// </summary>
        private void UpdateMaxRadioButtonSelection(bool moveForward)
        {
            int requiredNumber = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Enabled, ConfigurationModifier.None);
            int randomNumber = ConfigurationModifierSettings.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None) > 0 ? 1 : 0;
            int maxPossibleSelection = requiredNumber + randomNumber;

            // while the radio button selection would be ridiculous
            int modifierCount = (byte)maxCommand.SelectedOption;
            int forwardAdjustment = moveForward ? 1 : -1;
            while (modifierCount < maxPossibleSelection)
            {
                maxCommand.SelectedIndex = (maxCommand.SelectedIndex + forwardAdjustment + maxCommand.Options.Length) % maxCommand.Options.Length;
                maxCommand.Execute();
                modifierCount = (byte)maxCommand.SelectedOption;
            }

            // The reverse of the minimum rule: if the maximum index falls more than one below the
            // minimum index, the minimum is set to maximum index plus one and executed.
            if (maxCommand.SelectedIndex < minCommand.SelectedIndex - 1)
            {
                minCommand.SelectedIndex = maxCommand.SelectedIndex + 1;
                minCommand.Execute();
            }
        }
    }
}
