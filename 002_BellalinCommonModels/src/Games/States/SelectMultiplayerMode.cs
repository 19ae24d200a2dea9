/*
 * Multiplayer menu offering quick match, hosting an online match, a local lobby, key sharing when
 * entitled, and back. Online choices first ask the platform whether the active players may go
 * online. Input to those choices is locked while that callback is pending, and the callback
 * proceeds only if the player has not since backed out or chosen a local lobby, as tracked by
 * networkLobbyCreationCancelled. Lobby and quick-match paths push WaitingOnSession with an
 * OnReadyAction that starts the session work, unless the current session is already in a lobby or
 * a game. EnsureModeIsLegal writes the chosen mode, limits and per-match settings into the shared
 * settings before any session is created.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Sessions;
using System.Collections.Generic;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Persistence;

namespace Bellalin.Common.Models.Games.States
{
    public class SelectMultiplayerMode : MenuGameStateBase
    {
        /// <summary>
        /// Lock length after an online check starts, in the units of elapsedTime that OnUpdate
        /// subtracts. A denied check clears it early; an allowed one leaves it to run out.
        /// </summary>
        private const float DefaultInputLockTimeForOnlineCheckAPICallback = 2.0f;

        private readonly ISettings settings;
        private readonly IVersus versus;
        private readonly IPlatformServices platformServices;
        private readonly IPlayerProfileManager profileManager;
        /// <summary>
        /// While above zero, the online-check entry points return without doing anything, which
        /// stops a second check from starting while one is pending.
        /// </summary>
        private float timeUntilInputUnlocked;
        /// <summary>
        /// Set by the back and local-lobby actions so that an online-check callback still pending
        /// will not create a network session. Every callback clears it again after it runs.
        /// </summary>
        private bool networkLobbyCreationCancelled;

	    /// <summary>
	    /// When set, EnsureModeIsLegal picks PuzzleRace and turns on its daily modifier instead of
	    /// using the profile's default mode.
	    /// </summary>
	    private bool modifierOfTheDay;

        /// <summary>
        /// Privacy requested by the online-lobby path. CreateSession maps any non-Public value onto
        /// what the settings allow.
        /// </summary>
        private SessionPrivacy sessionPrivacy;

        public SelectMultiplayerMode(IVersus versus, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices, IPlayerProfileManager profileManager)
            : this(GameStateType.SelectMultiplayerMode, versus, hostController, settings, soundPlayer, platformServices, profileManager)
        {}

        /// <summary>
        /// This protected overload lets a subclass reuse this menu under its own GameStateType.
        /// </summary>
        protected SelectMultiplayerMode(GameStateType gameStateType, IVersus versus, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices, IPlayerProfileManager profileManager)
            : base(gameStateType, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null)
        {
            this.settings = settings;
            this.versus = versus;
            this.platformServices = platformServices;
            this.profileManager = profileManager;
            this.timeUntilInputUnlocked = 0;
            this.SuppressBackOnTouch = true;
            this.networkLobbyCreationCancelled = false;
	        this.modifierOfTheDay = false;
            this.sessionPrivacy = SessionPrivacy.Public;
        }

        public override Music? Music
        {
            get { return Sounds.Music.Title; }
        }

        public override AttractModeType AttractModeType
        {
            get{ return AttractModeType.Title; }
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);
            // Counts the input lock down each frame. It may go negative, which the checks treat
            // the same as zero.
            this.timeUntilInputUnlocked -= elapsedTime;
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The platform can veto a title-menu action. The input is then reported as not
            // handled, and base handling is skipped.
            if (!this.platformServices.OnTitleMenuAction(controller))
            {
                return false;
            }

            return base.OnInput(controller, inputType);
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // Turns the PuzzleRace daily modifier off on every entry, so it stays off unless
            // EnsureModeIsLegal sets it again for a modifier-of-the-day lobby.
            settings.MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting.ConfigurationModifierSettings.IsDailyModifierEnabled = false;
            if (this.versus != null)
            {
                this.versus.XOffset = 0;
                this.versus.ClearMatch();
            }
            Versus.HideAvatars();
            Versus.CanShowFireworks = false;
            // Resets per-visit fields so that a lock, cancel flag or privacy from a previous entry
            // does not carry over.
            this.timeUntilInputUnlocked = 0;
            networkLobbyCreationCancelled = false;
	        modifierOfTheDay = false;
            sessionPrivacy = SessionPrivacy.Public;
        }

        protected override ICommand[] GetOptions()
        {
            // The local option's label depends on LocalMultiplayerAvailable; its action is
            // TryCreateLocalLobby either way.
            var localMultiplayerStringID = settings.GameServiceSettings.LocalMultiplayerAvailable ? StringId.LocalMultiplayerIfConnectedToWiFi : StringId.CreateLocalGame;

            // Every option is always enabled except key sharing. That option is hidden unless the
            // primary profile's entitlement has it unlocked and the game service settings support
            // key sharing. Quick match goes through the online check, while host goes straight to
            // the host menu.
            return new[]
                       {
                           new ControllerCommand(StringId.QuickMatch, c => CheckOnlinePermissionsAndPossiblyExecuteQuickMatch(c), delegate { return CommandState.Enabled; }),
                           new ControllerCommand(StringId.HostOnlineMatch, GoToHostMultiplayer, delegate { return CommandState.Enabled; }),
                           new ControllerCommand(localMultiplayerStringID, c => TryCreateLocalLobby(c), delegate { return CommandState.Enabled; }),
                           new ControllerCommand(StringId.GiveSteamKey, GiveSteamkey, 
                               c => profileManager.PrimaryProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked && settings.GameServiceSettings.SupportsKeySharing ? CommandState.Enabled : CommandState.Hidden),
                           GetBack()
                       };
        }

        protected override ICommand GetBack()
        {
            // Back goes through TryNavigateBack so that a pending online check is cancelled first.
            return new SimpleCommand(StringId.GoBack, this.TryNavigateBack, delegate { return CommandState.Enabled; });
        }

        /// <summary>
        /// This method assumes that you've already checked online permissions, so it's private.
        /// </summary>
        private void GoToHostMultiplayer(IController hostController)
        {
            // Built directly rather than through versus.CreateGameState, passing the same
            // dependencies on.
            this.NavigateTo(new SelectHostMultiplayer(this.versus, hostController, this.settings, this.SoundPlayer, this.platformServices, this.profileManager), GameStateChangeType.Push);
        }

        protected bool AllowPrivateMatch()
        {
            return settings.GameServiceSettings.AllowPrivatePrivacy || settings.GameServiceSettings.AllowFriendOnlyPrivacy;
        }

        /// <summary>
        /// Example: pressing quick match with the lock at 0 sets the lock to 2 and asks the
        /// platform. If allowed and not cancelled, QuickMatch pushes WaitingOnSession. If denied,
        /// the lock returns to 0 so the player can try again at once. A second press within the
        /// lock window is ignored.
        /// </summary>
        protected void CheckOnlinePermissionsAndPossiblyExecuteQuickMatch(IController hostController)
        {
            if (this.timeUntilInputUnlocked > 0)
            {
                return;
            }

            this.timeUntilInputUnlocked = SelectMultiplayerMode.DefaultInputLockTimeForOnlineCheckAPICallback;

            this.platformServices.CheckOnlineAllowed(this.GetActivePlayerIds(),
                                                    delegate(bool allowed)
                                                    {
                                                        if (allowed)
                                                        {
                                                            if (!this.networkLobbyCreationCancelled)
                                                            {
                                                                this.QuickMatch(hostController);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            this.timeUntilInputUnlocked = 0;
                                                        }
                                                        
                                                        // Cleared whatever the outcome, so a cancel only
                                                        // suppresses the one callback that was pending when
                                                        // it happened.
                                                        this.networkLobbyCreationCancelled = false;
                                                    });        
        }

        protected void CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(IController hostController, SessionPrivacy sessionPrivacy)
        {
            if (this.timeUntilInputUnlocked > 0)
            {
                return;
            }

            this.timeUntilInputUnlocked = SelectMultiplayerMode.DefaultInputLockTimeForOnlineCheckAPICallback;

            this.platformServices.CheckOnlineAllowed(this.GetActivePlayerIds(),
                                                    delegate(bool allowed)
                                                    {
                                                        if (allowed)
                                                        {
                                                            if (!this.networkLobbyCreationCancelled)
                                                            {
                                                                // The privacy is stored only once the check passes.
                                                                // CreateSession reads it later, possibly from
                                                                // WaitingOnSession's OnReadyAction.
                                                                this.sessionPrivacy = sessionPrivacy;
                                                                this.CreateLobby(hostController, true);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            this.timeUntilInputUnlocked = 0;
                                                        }

                                                        this.networkLobbyCreationCancelled = false;
                                                    });     
        }
        
        /// <summary>
        /// Sets modifierOfTheDay before the check so that EnsureModeIsLegal, run when the session
        /// is created, selects PuzzleRace with the daily modifier. The flag is set even if the
        /// check is then denied, and stays set until Enter or TryNavigateBack clears it.
        /// </summary>
        protected void CreateModifierOfTheDayLobby(IController hostController)
        {
            if (this.timeUntilInputUnlocked > 0)
            {
                return;
            }

            modifierOfTheDay = true;

            this.CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(hostController, SessionPrivacy.Public);
        }

        protected void TryNavigateBack()
        {
            //If we're in the middle of creating a network lobby, set networkLobbyCreationCancelled
            //to true so the CheckOnlineAllowed callback doesn't go on to create it.
            this.networkLobbyCreationCancelled = true;
            modifierOfTheDay = false;
            sessionPrivacy = SessionPrivacy.Public;
            NavigateBack();
        }

        private void TryCreateLocalLobby(IController hostController)
        {
            // Cancels any online check still pending, so its callback does not replace the local
            // lobby with a network one.
            this.networkLobbyCreationCancelled = true;
            this.CreateLobby(hostController, false);
        }

        /// <summary>
        /// Local lobbies pick the mode and create the local session here, up front; online lobbies
        /// leave session creation to CreateSession. It then branches on the current session.
        /// InLobby pushes Configuring; InGame creates the match and pushes Playing. Anything else,
        /// including no session, pushes WaitingOnSession with CreateSession as its ready action.
        /// </summary>
        private void CreateLobby(IController hostController, bool online)
        {
            if (!online)
            {
                EnsureModeIsLegal(online);
                this.versus.SessionManager.CreateLocalSession(hostController);
            }

            //Found session, check if it is already in lobby or in game (reconnecting situation)
            if (this.versus.SessionManager.CurrentSession != null && SessionState.InLobby == this.versus.SessionManager.CurrentSession.SessionState)
            {
                // For a local lobby CreateSession does nothing, since it only acts when online is
                // true.
                this.CreateSession(hostController, online);
                NavigateTo(this.versus.CreateGameState(GameStateType.Configuring, hostController), GameStateChangeType.Push);
            }
            else if (this.versus.SessionManager.CurrentSession != null && SessionState.InGame == this.versus.SessionManager.CurrentSession.SessionState)
            {
                this.CreateSession(hostController, online);
                this.versus.CreateMatch();
                NavigateTo(this.versus.CreateGameState(GameStateType.Playing, hostController), GameStateChangeType.Push);
            }
            else
            {
                // Relies on CreateGameState returning a WaitingOnSession for this type, because
                // the result of the as-cast is used directly.
                var nextState = this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController) as WaitingOnSession;
                nextState.OnReadyAction = () => CreateSession(hostController, online);

                this.NavigateTo(nextState, GameStateChangeType.Push);
            }
        }

        /// <summary>
        /// Resolves the stored privacy against what the settings allow. A non-Public request
        /// becomes FriendsOnly when friends-only is allowed and preferred, otherwise Private when
        /// private is allowed, otherwise FriendsOnly when only friends-only is allowed. It stays
        /// Public when neither is allowed. Example: a Private request, with private disallowed and
        /// friends-only allowed but not preferred, gives FriendsOnly.
        /// </summary>
        private void CreateSession(IController hostController, bool online)
        {
            if (online)
            {
                EnsureModeIsLegal(online);

                // This local variable shadows the field: the field holds the request, and this
                // holds the result.
                var sessionPrivacy = SessionPrivacy.Public;

                if (this.sessionPrivacy != SessionPrivacy.Public)
                {
                    if (settings.GameServiceSettings.AllowFriendOnlyPrivacy && settings.GameServiceSettings.PreferFriendsOnlyPrivacyOverPrivatePrivacy)
                    {
                        sessionPrivacy = SessionPrivacy.FriendsOnly;
                    }
                    else if (settings.GameServiceSettings.AllowPrivatePrivacy)
                    {
                        sessionPrivacy = SessionPrivacy.Private;
                    }
                    else if (settings.GameServiceSettings.AllowFriendOnlyPrivacy)
                    {
                        sessionPrivacy = SessionPrivacy.FriendsOnly;
                    }
                }
                
                this.versus.SessionManager.CreateNetworkSession(hostController, sessionPrivacy);
            }
        }

        /// <summary>
        /// Mode selection is deferred to OnReadyAction. It therefore runs only after
        /// WaitingOnSession finds no outstanding network work, just before matchmaking starts.
        /// </summary>
        private void QuickMatch(IController hostController)
        {
            var nextState = this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController) as WaitingOnSession;
            nextState.OnReadyAction = () =>
                                          {
                                              EnsureModeIsLegal(true);
                                              this.versus.SessionManager.ConnectToMatchmakingSession(hostController);
                                          };
            this.NavigateTo(nextState, GameStateChangeType.Push);
        }

        /// <summary>
        /// Collects every profile's id, and adds the primary profile's id only if none matched it.
        /// Example: profiles A and B with primary C give A, B, C; with primary A they give A, B.
        /// </summary>
        private List<PlayerId> GetActivePlayerIds()
        {
            var activePlayerIds = new List<PlayerId>();
            var containsPrimaryProfile = false;
            foreach (var profile in profileManager.Profiles)
            {
                activePlayerIds.Add(profile.PlayerId);
                if (profile.PlayerId == this.profileManager.PrimaryProfile.PlayerId)
                {
                    containsPrimaryProfile = true;
                }
            }
            //If the primary profile is not among the profiles, add it to the list.
            if (!containsPrimaryProfile)
            {
                activePlayerIds.Add(profileManager.PrimaryProfile.PlayerId);
            }
            return activePlayerIds;
        }

        /// <summary>
        /// Picks the preferred mode if the online or local mode list contains it, otherwise the
        /// list's first entry, so the list must not be empty. Example: a preferred TugOfWar with a
        /// list of Freeplay and Elimination gives Freeplay.
        /// </summary>
        private void EnsureModeIsLegal(bool online)
        {
            var profile = profileManager.PrimaryProfile;
            var preferredModeType = modifierOfTheDay ? ModeType.PuzzleRace : profile.MultiplayerSettings.DefaultModeType;
            ModeType? fallBackModeType = null;
            var modesToSearch = online ? settings.OnlineMultiPlayerModes : settings.MultiPlayerModes;
            foreach (var modeType in modesToSearch)
            {
                if (modeType == preferredModeType)
                {
                    fallBackModeType = preferredModeType;
                    break;
                }
            }

            if (!fallBackModeType.HasValue)
            {
                fallBackModeType = modesToSearch[0];
            }

            // Pushes the primary profile's stored settings for each of the four modes into the
            // matching limit settings, whichever mode is chosen.
            LimitSettings.UpdateMatchModeLimitSettings(profile.FreeplaySettings, settings.MatchModesAvailable[(int)ModeType.Freeplay].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(profile.EliminationSettings, settings.MatchModesAvailable[(int)ModeType.Elimination].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(profile.PuzzleRaceSettings, settings.MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(profile.TugOfWarSettings, settings.MatchModesAvailable[(int)ModeType.TugOfWar].MatchLimitSetting);
            
            if (modifierOfTheDay)
            {
                // Only turned on here; Enter turns it off again.
                var modifierSettings = settings.MatchModesAvailable[(int)ModeType.PuzzleRace].MatchLimitSetting.ConfigurationModifierSettings;

                modifierSettings.IsDailyModifierEnabled = true;
                modifierSettings.UpdateToDailyModifier();
            }

            // MatchModesAvailable is indexed by the ModeType's integer value, as elsewhere in this
            // class.
            this.settings.MatchModeSettings = this.settings.MatchModesAvailable[(int)fallBackModeType];
            this.settings.MatchPlayerSettings.OnlineSession = online;

            if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
            {
                // Changed only when the expo idle-robot setting is on. In that case, reverting to
                // a robot applies only when a match can hold more than one player.
                this.settings.LocalPlayerSettings.ShouldRevertToRobot = this.settings.MatchPlayerSettings.MaxPlayers > 1;
            }

            // Replaced with a fresh default instance each time a mode is chosen.
            this.settings.PuzzleSettings = new PuzzleSettings();
        }

        private void GiveSteamkey(IController argument)
        {
            // Pushes the key menu for the primary profile, reusing this screen's ForegroundType.
            this.NavigateTo(new GenerateKeyMenu(this.SoundPlayer, profileManager.PrimaryProfile, argument, this.ForegroundType, false), GameStateChangeType.Push);
        }
    }
}
