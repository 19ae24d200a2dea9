/*
 * Builds the lobby menu for a versus session, offering a mode picker, a drill-down into match
 * settings, invites, key gifting, options and quitting. GetOptions reads the online or local mode
 * list from settings and folds Freeplay and Elimination into one Battle entry. It stores the
 * folded array in multiplayerModes and creates settingsDescription, so it must run before
 * UpdateMode, which uses both. UpdateMode maps the picked entry back to a ModeType and calls the
 * static ChangeMode, which rewrites the settings and the host profile's multiplayer defaults and
 * saves them.
 */
namespace Bellalin.Common.Models.Games.States
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Bellalin.Common.Models.Commands;
    using Bellalin.Common.Models.Entitlements;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Lobby;
    using Bellalin.Common.Models.Persistence;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;
    using Bellalin.Common.Models.Sessions;
    using Bellalin.Common.Models.Simulations;

    /// <summary>
    ///     The menu that is created when navigating away from a match. This does not
    ///     change the users session, but is very close to the pending session creation
    ///     options.
    /// </summary>
    public sealed class LobbyMenu : VersusMenuGameStateBase
    {
        /// <summary>
        /// Holds the profile whose default mode and last battle mode ChangeMode updates; its
        /// entitlements decide whether the invite and key options appear.
        /// </summary>
        private readonly IPlayerProfile hostProfile;

        private readonly ISettings settings;

        private readonly IVersus versus;

        /// <summary>
        /// Created in GetOptions; UpdateMode sets IsDirty on it so the settings label re-reads the
        /// current mode type.
        /// </summary>
        private DynamicStringDescription settingsDescription;

        /// <summary>
        /// The folded picker list built by GetOptions; UpdateMode searches it to find the picker's
        /// selected index.
        /// </summary>
        private MultiplayerModeType[] multiplayerModes;

        /// <summary>
        /// May be null, in which case the invite option is not offered.
        /// </summary>
        private IPlatformOverlay platformOverlay;

        /// <summary>
        /// Initializes a new instance of the <see cref="LobbyMenu" /> class.
        /// </summary>
        /// <param name="hostController">The host controller.</param>
        /// <param name="soundPlayer">The sound player.</param>
        /// <param name="versus">The versus object.</param>
        /// <param name="settings">The saved game settings.</param>
        /// <param name="hostProfile">The current user profile</param>
        /// <param name="platformOverlay">Platform-specific UIs</param>
        public LobbyMenu(
            IController hostController, 
            ISoundPlayer soundPlayer, 
            IVersus versus, 
            ISettings settings,
            IPlayerProfile hostProfile, 
            IPlatformOverlay platformOverlay)
            : base(GameStateType.LobbyMenu, hostController, settings, soundPlayer, versus, StringId.MatchSettingsConfiguration)
        {
            this.hostProfile = hostProfile;
            this.settings = settings;
            this.versus = versus;
            this.platformOverlay = platformOverlay;
        }

        /// <summary>
        /// Gets or sets the profile of the opener, which is used with Steam overlay to avoid query them from Steam again.
        /// </summary>
        /// <value>
        /// The opener.
        /// </value>
        public IPlayerProfile Opener { get; set; }

        /// <summary>
        ///     Gets the name identifier for what game mode the session is playing as.
        /// </summary>
        public StringId MatchModeName
        {
            get
            {
                // Read on every call, so it reflects any change ChangeMode has just made to
                // MatchModeSettings.
                return this.settings.MatchModeSettings.ModeName;
            }
        }

        /// <summary>
        ///     Gets the kind of string used to go back from this menu.
        /// </summary>
        protected override StringId BackStringId
        {
            get
            {
                return StringId.StartKeyPrompt;
            }
        }

        /// <summary>
        ///     Changes the active settings to the passed game mode.
        /// </summary>
        /// <param name="modeType">The mode type to switch to.</param>
        /// <param name="settings">The settings to modify.</param>
        /// <param name="playerProfile">The player profile for storing this mode type.</param>
        /// <returns>The index of the given mode type, or -1 if the given type was unable to be found.</returns>
        public static int ChangeMode(ModeType modeType, ISettings settings, IPlayerProfile playerProfile)
        {
            // Find supported game modes
            var gameModes = settings.MatchPlayerSettings.OnlineSession ? 
                settings.OnlineMultiPlayerModes : 
                settings.MultiPlayerModes;

            // Searches the unfolded ModeType list, so the index returned can differ from the
            // picker's folded index: with [Freeplay, Elimination, PuzzleRace], PuzzleRace returns
            // 2 here but sits at picker slot 1.
            for (int i = 0; i < gameModes.Length; i++)
            {
                if (gameModes[i] == modeType)
                {
                    // Temporarily remember some things
                    var newModeType = modeType;
                    // The online flag is read before MatchModeSettings is replaced from
                    // MatchModesAvailable, which is indexed by the mode's enum value.
                    bool onlineMode = settings.MatchPlayerSettings.OnlineSession;

                    // Change resulting game logic
                    settings.MatchModeSettings = settings.MatchModesAvailable[(int)newModeType];
                    // Writing the captured flag back keeps the session's online state the same
                    // after the call as before it.
                    settings.MatchPlayerSettings.OnlineSession = onlineMode;

                    // Always reset the puzzle settings.
                    settings.PuzzleSettings = new PuzzleSettings();

                    // A profile without multiplayer settings gets a fresh object seeded with
                    // Elimination, so BattleModeLastPlayed always has a value when UpdateMode
                    // reads it later.
                    if (playerProfile.MultiplayerSettings == null)
                    {
                        playerProfile.MultiplayerSettings = new MultiplayerSettings
                                                                {
                                                                    BattleModeLastPlayed = ModeType.Elimination
                                                                };
                    }

                    playerProfile.MultiplayerSettings.DefaultModeType = newModeType;

                    // Only the two battle variants update BattleModeLastPlayed, so picking
                    // PuzzleRace or TugOfWar leaves the remembered battle variant in place for the
                    // Battle entry.
                    if (modeType == ModeType.Freeplay || modeType == ModeType.Elimination)
                    {
                        playerProfile.MultiplayerSettings.BattleModeLastPlayed = modeType;
                    }

                    if (onlineMode)
                    {
                        // Online limits are checked after the new mode settings are in place and
                        // before they are saved, so the profile stores the adjusted values.
                        settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
                    }
                    
                    // Save to persistent storage
                    playerProfile.UpdatePlayerSettings(settings.MatchModeSettings);

                    return i;
                }
            }

            // Returned when modeType is not in the active list; in that case neither settings nor
            // profile were touched.
            return -1;
        }

        /// <summary>
        ///     Creates the commands for player input affecting this game state.
        /// </summary>
        /// <returns>Localized descriptions with delegates to their commands.</returns>
        protected override ICommand[] GetOptions()
        {
            var commands = new List<ICommand>();

            // Uses the same online-or-local choice as ChangeMode, so both work from the same list.
            var activeGameModes = this.settings.MatchPlayerSettings.OnlineSession ?
                                  this.settings.OnlineMultiPlayerModes : this.settings.MultiPlayerModes;

            int size = activeGameModes.Length;

            // If both Freeplay and Elimination modes are present, combine them into a single ModeType.Battle option
            bool hasElimination = false;
            bool hasFreeplay = false;
            // The first pass only detects which battle variants exist; the array is sized before
            // any entries are written.
            for (int i = 0; i < activeGameModes.Length; i++)
            {
                switch (activeGameModes[i])
                {
                    case ModeType.Freeplay:
                    {
                        hasFreeplay = true;
                        break;
                    }
                    case ModeType.Elimination:
                    {
                        hasElimination = true;
                        break;
                    }
                }
            }

            // One slot is dropped only when both variants exist, because they share a single
            // Battle entry: [Freeplay, Elimination, PuzzleRace, TugOfWar] gives size 3.
            if (hasFreeplay && hasElimination)
            {
                size--;
            }

            var newActiveGameModes = new MultiplayerModeType[size];
            int newIndex = 0;
            // Stays PuzzleRace when the current mode type is not in the active list.
            MultiplayerModeType defaultSelectedModeType = MultiplayerModeType.PuzzleRace;
            for (int i = 0; i < activeGameModes.Length; i++)
            {
                // With Freeplay present, Elimination entries take no slot; Elimination alone still
                // yields Battle. Any other mode hits the default case and still takes a slot
                // holding the enum's default value.
                if (!hasFreeplay || activeGameModes[i] != ModeType.Elimination)
                {
                    switch (activeGameModes[i])
                    {
                        case ModeType.Freeplay:
                        case ModeType.Elimination:
                        {
                            newActiveGameModes[newIndex] = MultiplayerModeType.Battle;
                            break;
                        }
                        case ModeType.PuzzleRace:
                        {
                            newActiveGameModes[newIndex] = MultiplayerModeType.PuzzleRace;
                            break;
                        }
                        case ModeType.TugOfWar:
                        {
                            newActiveGameModes[newIndex] = MultiplayerModeType.TugOfWar;
                            break;
                        }
                        default:
                        {
                            // nothing to do here
                            break;
                        }
                    }

                    newIndex++;
                }

                // Points the default selection at the slot written most recently. For [Freeplay,
                // Elimination, PuzzleRace] with Elimination current, Elimination writes nothing,
                // so the Battle slot at 0 is selected.
                if (activeGameModes[i] == this.settings.MatchModeSettings.ModeType)
                {
                    defaultSelectedModeType = newActiveGameModes[newIndex - 1];
                }
            }

            this.multiplayerModes = newActiveGameModes;

            // With a single choice there is nothing to pick, so no mode command is added.
            if (this.multiplayerModes.Length > 1)
            {
                commands.Add(
                    new ArgumentCommand<MultiplayerModeType>(
                        StringId.ModeSelectFormat,
                        StringId.ModeSettingsOption,
                        this.UpdateMode,
                        mode => this.GetModeCommandState(), 
                        defaultSelectedModeType, 
                        this.multiplayerModes));
            }

            // The format arguments are recomputed from the live mode type, so the label follows
            // mode changes once marked dirty.
            this.settingsDescription = new DynamicStringDescription(
                () => StringId.SettingsConfigureFormat, 
                previousArgs => new object[] { this.settings.MatchModeSettings.ModeType.ToStringId() }, 
                false);

            // Shares GetModeCommandState with the mode picker, so only a host in the lobby sees
            // the settings drill-down.
            commands.Add(
                new SimpleCommand(
                    this.settingsDescription, 
                    this.GoToMatchSettings, 
                    this.GetModeCommandState)
                {
                    Icon = IconId.DrillDown
                });

            // Invite options should only show up for online sessions when you are the host.
            ISession session = this.versus.SessionManager.CurrentSession;
            // These conditions are checked once while the options are built, unlike the per-query
            // state lambdas used by the other commands.
            if (this.versus.SessionManager.CurrentSession != null
                && !session.IsLocal && session.NumberOfOpenSlots > 0 
                && this.platformOverlay != null 
                && this.settings.GameServiceSettings.AllowPlayerInvites
                && this.hostProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked)
            {
                commands.Add(new ControllerCommand(StringId.InvitePlayers, this.InvitePlayers, c => CommandState.Enabled));
            }

            // Visibility is re-evaluated through the lambda each time it is queried; the option is
            // hidden unless the entitlement is unlocked and key sharing is supported.
            commands.Add(
                new ControllerCommand(
                    StringId.GiveSteamKey, 
                    this.GiveSteamkey,
                    c => this.hostProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked
                         && this.settings.GameServiceSettings.SupportsKeySharing
                             ? CommandState.Enabled
                             : CommandState.Hidden));

            commands.Add(
                new ControllerCommand(
                    StringId.ViewSettings,
                    this.ViewSettings,
                    c => CommandState.Enabled));

            commands.Add(
                new SimpleCommand(
                     StringId.QuitMatch,
                     this.ExitToSelectMode,
                     () => CommandState.Enabled));

            return commands.ToArray();
        }

        /// <summary>
        /// Returns Enabled only while the local player hosts and the session is in the lobby; any
        /// other player sees these options hidden.
        /// </summary>
        private CommandState GetModeCommandState()
        {
            ISession session = this.versus.SessionManager.CurrentSession;
            return (session.IsLocalPlayerHost && session.InLobby) ? CommandState.Enabled : CommandState.Hidden;
        }

        private void GoToMatchSettings()
        {
            var lobbySettings = this.versus.CreateGameState(GameStateType.LobbySettings);
            // Pushed rather than replaced, so leaving the settings screen returns to this menu.
            this.NavigateTo(lobbySettings, GameStateChangeType.Push);
        }

        private void UpdateMode(ArgumentCommand<MultiplayerModeType> argumentCommand, MultiplayerModeType multiplayerModeType)
        {
            ModeType modeType;

            // Battle resolves to the profile's last played battle variant, or Elimination when the
            // profile has no multiplayer settings; values not listed throw.
            switch (multiplayerModeType)
            {
                case MultiplayerModeType.Battle:
                    {
                        modeType = this.hostProfile.MultiplayerSettings == null
                                       ? ModeType.Elimination
                                       : this.hostProfile.MultiplayerSettings.BattleModeLastPlayed;
                        break;
                    }
                case MultiplayerModeType.PuzzleRace:
                    {
                        modeType = ModeType.PuzzleRace;
                        break;
                    }
                case MultiplayerModeType.TugOfWar:
                    {
                        modeType = ModeType.TugOfWar;
                        break;
                    }
                default:
                    {
                        throw new ArgumentException("Unable to convert MultiplayerModeType to ModeType: " + multiplayerModeType);
                    }
            }
            
            // Defaults to slot 0 if the picked value is not found in the folded list.
            int selectedIndex = 0;
            for (int i = 0; i < this.multiplayerModes.Length; i++)
            {
                if (this.multiplayerModes[i] == multiplayerModeType)
                {
                    selectedIndex = i;
                    break;
                }
            }

            // Battle falls back to the other battle mode when the remembered one is not offered.
            if (ChangeMode(modeType, this.settings, this.hostProfile) < 0
                && (multiplayerModeType != MultiplayerModeType.Battle
                    || ChangeMode(modeType == ModeType.Freeplay ? ModeType.Elimination : ModeType.Freeplay, this.settings, this.hostProfile) < 0))
            {
                // If, for example, Freeplay is remembered but only Elimination is offered, the
                // first ChangeMode returns -1 and the second succeeds. This return is reached only
                // when both fail, leaving the picker index and label unchanged.
                return;
            }

            // Only set after a successful mode change, so the picker never shows a mode the
            // settings did not take.
            argumentCommand.SelectedIndex = selectedIndex;
            this.settingsDescription.IsDirty = true;
        }

        private void ExitToSelectMode()
        {
            // When the session asks for a prompt, a confirmation is pushed whose callback clears
            // the match and requests a pop to the multiplayer mode selection; otherwise this
            // happens immediately.
            if (this.versus.SessionManager.CurrentSession.ShouldPromptBeforeLeaving)
            {
                var confirmationMenu = new ConfirmationMenu(
                    this.HostController, 
                    this.SoundPlayer, 
                    this.versus, 
                    this.settings, 
                    StringId.AreYouSureMultiplayer, 
                    versus1 =>
                        {
                            this.versus.ClearMatch();
                            return new GameStateChangeRequest(GameStateType.SelectMultiplayerMode, GameStateChangeType.Pop);
                        });

                this.NavigateTo(confirmationMenu, GameStateChangeType.Push);
            }
            else
            {
                this.versus.ClearMatch();
                this.NavigateBack(GameStateType.SelectMultiplayerMode);
            }
        }

        private void ViewSettings(IController argument)
        {
            // Opener is preferred when set, and the host profile is used otherwise.
            NavigateTo(
                new OptionsMenu(
                    this.Opener ?? this.hostProfile,
                    argument,
                    platformOverlay,
                    settings,
                    SoundPlayer, 
                    OptionsMenu.OptionsMenuState.General,
                    versus,
                    true), GameStateChangeType.Push);
        }

        private void InvitePlayers(IController controller)
        {
            if (this.versus.SessionManager.CurrentSession != null)
            {
                // Find the steam profile that corresponds to our controller
                IPlayerProfile localProfile = null;
                var players = this.versus.SessionManager.CurrentSession.Players;
                for (int i = 0; i < players.Count; i++)
                {
                    // Takes the first human player whose local controller equals the pressing
                    // controller; localProfile stays null when none matches and is still passed to
                    // the overlay.
                    if (players[i].PlayerType.IsHuman() && players[i].LocalController.Equals(controller))
                    {
                        localProfile = players[i].Profile;
                        break;
                    }
                }

                // Even if we didn't find a profile, come up with some mechanism to make it work.
                this.platformOverlay.ShowInviteUX(controller, localProfile, this.versus.SessionManager.CurrentSession);
            }
        }

        private void GiveSteamkey(IController controller)
        {
            // Pushes the key menu with the current foreground from the base class, so closing it
            // returns here.
            this.NavigateTo(new GenerateKeyMenu(this.SoundPlayer, this.hostProfile, controller, this.ForegroundType, true), GameStateChangeType.Push);
        }
    }
}
