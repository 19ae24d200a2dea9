namespace Bellalin.Common.Models.Games.States
{
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Lobby;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sessions;
    using Bellalin.Common.Models.Simulations;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// A menu utilizing the simulation for rendering it's background. Output may be matched to a local stream
    /// for other features. Typically this is for menu options occurring mid-match.
    /// </summary>
    public abstract class VersusMenuGameStateBase : MenuGameStateBase
    {
        /// <summary>
        /// A value indicating whether or not these menus display as an overlay with a dimmed Simulation behind it.
        /// </summary>
        private bool isOverlay = true;

        /// <summary>
        ///     The watcher for monitoring controller disconnects.
        /// </summary>
        private readonly ControllerDisconnectWatcher controllerDisconnectWatcher;

        /// <summary>
        ///     A value indicating whether the session was in game when this menu was created.
        /// </summary>
        private readonly bool startedInGame;

        /// <summary>
        ///     The match settings.
        /// </summary>
        private readonly ISettings settings;

        /// <summary>
        ///     The overall game delegate to keep track of current match simulations.
        /// </summary>
        private readonly IVersus versus;

        /// <summary>
        /// Initializes a new instance of the <see cref="VersusMenuGameStateBase" /> class.
        /// </summary>
        /// <param name="gameStateType">Type of the game state.</param>
        /// <param name="hostController">The host controller.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="soundPlayer">The sound player.</param>
        /// <param name="versus">The versus object.</param>
        /// <param name="title">The title of this menu.</param>
        protected VersusMenuGameStateBase(GameStateType gameStateType, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IVersus versus, StringId title)
            : base(gameStateType, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, title)
        {
            this.settings = settings;

            var session = versus.SessionManager.CurrentSession;
            // Captured once at creation; OnUpdate compares it with the live state to find when a
            // match starts or ends while the menu is open.
            this.startedInGame = session != null && session.SessionState == SessionState.InGame;
            this.versus = versus;
            this.controllerDisconnectWatcher = new ControllerDisconnectWatcher(gameStateType, versus, soundPlayer, settings);
        }

        /// <summary>
        /// Gets the simulation for this menu.
        /// </summary>
        public ISimulation Simulation
        {
            get
            {
                // Assumes a match exists; unlike Enter, this property does not check Match for
                // null.
                return this.versus.Match.GetSimulationFor(HostController);
            }
        }

        /// <summary>
        ///     Gets the override visualization level.
        /// </summary>
        public override ForegroundType? ForegroundType
        {
            get
            {
                return this.versus.CurrentForeground;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the current match is multiplayer.
        /// </summary>
        public bool IsMultiplayer
        {
            get
            {
                return this.versus.Match.IsMultiplayer;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this state uses an engraved strip interface.
        /// </summary>
        public override bool UsesStrip
        {
            get
            {
                return this.isOverlay;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this menu is intended to be displayed as an overlay above
        ///     whatever game state is active.
        /// </summary>
        public override bool IsOverlay
        {
            get
            {
                return this.isOverlay;
            }
        }
        
        /// <summary>
        ///     Gets a value indicating whether this state is part of a story.
        /// </summary>
        public override bool IsStory
        {
            get
            {
                switch (this.settings.MatchModeSettings.ModeType)
                {
                    case ModeType.StandardStoryPuzzle:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.InfinitePuzzleStory:
                    {
                        return true;
                    }
                    default:
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the versus object.
        /// </summary>
        protected IVersus Versus
        {
            get
            {
                return this.versus;
            }
        }

        /// <summary>
        /// Gets the match settings for this menu.
        /// </summary>
        protected MatchModeSettings MatchSettings
        {
            get
            {
                return this.settings.MatchModeSettings;
            }
        }
        
        /// <summary>
        ///     Gets the controller disconnect watcher.
        /// </summary>
        protected ControllerDisconnectWatcher ControllerDisconnectWatcher
        {
            get
            {
                return this.controllerDisconnectWatcher;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the match states should check for AFK.
        /// </summary>
        protected virtual bool CheckForAwayFromKeyboard
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///     Invoked when entering this state from the target state.
        /// </summary>
        /// <param name="previousGameState">The state entered from.</param>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            
            if (this.IsOverlay)
            {
                // Sound is paused only for overlay menus, but Exit always unpauses it.
                this.SoundPlayer.TogglePause(true);
            }

            if (this.versus.Match != null)
            {
                // The match is paused on entering, and OnUpdate calls UpdateWhenPaused so it can
                // still advance while paused.
                this.versus.Match.TogglePaused(true);
            }

            var session = this.versus.SessionManager.CurrentSession;
            if (session != null)
            {
                // Marks the session as being in a menu; Exit clears the flag.
                session.InMenu = true;
            }
        }

        /// <summary>
        ///     Invoked when exiting this state for the target state.
        /// </summary>
        /// <param name="nextGameState">The state exited to.</param>
        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
            
            this.SoundPlayer.TogglePause(false);

            var session = this.versus.SessionManager.CurrentSession;
            if (session != null)
            {
                session.InMenu = false;
            }
        }

        /// <summary>
        ///     Updates the internal state of this game state.
        /// </summary>
        /// <param name="elapsedTime">Time elapsed since the last update.</param>
        public override void OnUpdate(ref float elapsedTime)
        {
            var session = this.versus.SessionManager.CurrentSession;
            // A lost connection takes priority over every other check; the invite-join case is
            // skipped so the join is not interrupted by an alert.
            if (session != null && !session.IsSessionConnected)
            {
                if (session.SessionState != SessionState.ErrorForcedOutOfSessionToJoinInvite)
                {
                    var alertMenu = this.versus.CreateAlertMenuForSessionState(session.SessionState, this.HostController);
                    this.NavigateTo(alertMenu, GameStateChangeType.Alert);
                }
            }
            else if (session != null && !this.startedInGame && session.SessionState == SessionState.InGame)
            {
                this.versus.CreateMatch();
                var nextState = this.versus.CreateGameState(GameStateType.Playing);
                this.NavigateTo(nextState, GameStateChangeType.ReplaceNonOverlay);
            }
            else if (session != null && this.startedInGame && session.InLobby)
            {
                var nextState = this.versus.CreateGameState(GameStateType.Configuring);
                Configuring.ShowChallenges = session.ShowStatsPostGame;
                this.NavigateTo(nextState, GameStateChangeType.ReplaceNonOverlay);
            }
            else if (session != null
                && !this.startedInGame
                && this.CheckForAwayFromKeyboard
                && session.IsLocalPlayerHost
                && this.settings.MatchPlayerSettings.OnlineSession
                && session.SessionPrivacy == SessionPrivacy.Public
                && Configuring.IsLocalMachineAwayFromKeyboard(session, this.settings))
            {
                var afkMenu = this.versus.CreateGameState(GameStateType.AwayFromKeyboardMenu, session.Host.LocalController);
                this.NavigateTo(afkMenu, GameStateChangeType.Alert);
            }
            else
            {
                // The disconnect check runs only when no session transition happened this frame;
                // the menu updates only when no controller dropped out.
                IGameState disconnectState = this.controllerDisconnectWatcher.CheckForDisconnects();
                if (disconnectState != null)
                {
                    this.NavigateTo(disconnectState, GameStateChangeType.Alert);
                }
                else
                {
                    if (this.versus.Match != null)
                    {
                        this.versus.Match.UpdateWhenPaused(elapsedTime);
                    }

                    base.OnUpdate(ref elapsedTime);
                }
            }
        }

        /// <summary>
        /// Specifies if the current menu should show a strip behind it, or simply draw a black background instead.
        /// </summary>
        /// <param name="isOverlay">A value indicating whether or not to display an overlay as oppose to a menu background.</param>
        protected void SetIsOverlay(bool isOverlay)
        {
            // Also changes UsesStrip and whether Enter pauses sound, so it should be called before
            // the state is entered.
            this.isOverlay = isOverlay;
        }
    }
}
