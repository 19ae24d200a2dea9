/*
 * Runs the top level of the game's screen flow. It holds the current main, overlay and alert
 * screens, plus a stack of earlier (main, overlay) pairs to return to. Screens request changes
 * through their StateChanged, StatePopped and OverlayClosed events, and every change ends in
 * UpdateStates, which swaps the current screens and moves the event subscriptions. Platform popups
 * become alert screens: they are queued during the first two updates, while another alert is up,
 * or while the game is in the background, and are then shown one at a time. The class also counts
 * idle time to start attract mode, backs out to fixed screens when the profile or session changes,
 * and supplies background, music and avatar choices for drawing.
 */
namespace Bellalin.Common.Models.Games
{
    using System;
    using System.Collections.Generic;

    using Bellalin.Common.Models.Games.States;
    using static Bellalin.Common.Models.Games.States.TrialExpired;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Network.Presence;
    using Bellalin.Common.Models.Notifications;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Sessions;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;
    using Bellalin.Common.Models.Stats;
    using Bellalin.Common.Models.Utilities;

    using Tuple = Common.Models.Utilities.Tuple;

    /// <summary>
    /// These are the game settings, the game logic itself is contained in the state machine
    /// </summary>
    public sealed class Game
    {
        private readonly IInputManager input;
        private readonly IVersus versus;

        private readonly ISessionManager sessionManager;
        private readonly ISettings settings;
        /// <summary>
        /// Snapshots of (main, overlay) pairs to return to, with the overlay slot null when none
        /// was open. A snapshot is pushed on each Push change, and before an alert is shown when no
        /// alert is already up. OnStatePopped and PopOverlays pop them off to restore an earlier
        /// pair.
        /// </summary>
        private readonly Stack<Utilities.Tuple<IGameState, IGameState>> states;
        private readonly PresenceManager presenceManager;

        private IGameState currentMainState;
        private IGameState currentOverlayState;
        /// <summary>
        /// The state that gets Update, input and event subscriptions: the alert if one is up,
        /// otherwise the overlay, otherwise the main state. Only UpdateStates assigns it, so
        /// anything that reads it relies on the constructor having run UpdateStates first.
        /// </summary>
        private IGameState currentActualState;
        /// <summary>
        /// Pop target saved when one alert is dismissed while more are queued, so that after the
        /// last queued alert a plain pop (target None) still goes back to it.
        /// </summary>
        private GameStateType backoutOfAlertState = GameStateType.None;
        /// <summary>
        /// Seconds left before attract mode starts. It is reset to the configured start time on
        /// input and whenever the active state changes.
        /// </summary>
        private float timeUntilAttract;
        /// <summary>
        /// Set by UpdateStates and cleared at the start of each Update. While it is set,
        /// OnInputDetected swallows input, so input that arrives later in a frame where the screen
        /// changed is not handed to the new screen.
        /// </summary>
        private bool gameStateChangedThisFrame;
        private IPlayerProfileManager profileManager;
        private IPlayerProfile activeProfile;
        private AvatarType[] avatars;
        private IPlatformServices platformServices;
        private ISoundPlayer soundPlayer;
        /// <summary>
        /// Popup requests waiting to be shown, first in first out.
        /// </summary>
        private List<GenericPopupEventArgs> queuedAlerts;
        /// <summary>
        /// The popup currently shown as an alert. OnGenericPopupCancelled compares against it to
        /// find which alert to close.
        /// </summary>
        private GenericPopupEventArgs currentAlertArgs;
        /// <summary>
        /// Counts updates only up to 2. Popups that arrive before the second update are queued, and
        /// the first one is shown on that update.
        /// </summary>
        private int numberOfUpdates = 0;
        /// <summary>
        /// Guards against UpdateStates calling itself through Enter or Exit handlers that raise
        /// state events.
        /// </summary>
        private bool updatingState;

        /// <summary>
        /// Subscribes to profile, session and input events, picks a random menu avatar that differs
        /// from the primary profile's character, and builds the stack so that popping out of the
        /// starting screens leads back to root.
        /// </summary>
        public Game(
            IPlayerProfileManager profileManager,
            IGameState root,
            IGameState startingState,
            IGameState startingAlertState,
            IInputManager input,
            IVersus versus,
            ISettings settings,
            ISessionManager sessionManager,
            IScoreboardService scoreboardService,
            PresenceManager presenceManager,
            IPlatformServices platformServices,
            ISoundPlayer soundPlayer)
        {
            this.profileManager = profileManager;
            this.profileManager.ProfilesChanged += OnProfilesChanged;

            this.input = input;

            this.sessionManager = sessionManager;
            this.sessionManager.PendingSessionAvailable += OnPendingSessionAvailable;

            this.versus = versus;
            Versus.DancingAvatars.Clear();

            this.settings = settings;

            // The static Settings, SoundPlayer and ScoreboardService are set from this instance,
            // so each Game constructed replaces the values seen by all code that reads them.
            Settings = settings;

            this.input.InputDetected += OnInputDetected;

            this.states = new Stack<Utilities.Tuple<IGameState, IGameState>>();

            this.presenceManager = presenceManager;

            this.avatars = new[]
                               {
                                   AvatarType.GoblinKing,
                                   AvatarType.LichKing,
                                   AvatarType.JungleKing,
                                   AvatarType.SausageKing,
                                   AvatarType.QueenBee,
                                   AvatarType.QueenOfTheNile,
                                   AvatarType.SeaQueen,
                                   AvatarType.SnowQueen,
                                   AvatarType.DancingQueen,
                                   AvatarType.HomecomingKing,
                                   AvatarType.QueenOfHearts,
                                   AvatarType.TheKing
                               };

            this.CurrentAvatar = this.avatars[RandomHelper.RandomBetweenInt(0, this.avatars.Length)];

            // Rerolls the avatar picked above if it matches the primary profile's character.
            this.SetNonHostAvatarForMenu();

            ScoreboardService = scoreboardService;
            this.activeProfile = this.profileManager.PrimaryProfile;

            this.soundPlayer = soundPlayer;
            SoundPlayer = soundPlayer;

            this.queuedAlerts = new List<GenericPopupEventArgs>();
            this.currentAlertArgs = null;
            this.platformServices = platformServices;

            // Root is pushed as a fallback only when the game starts somewhere else. When the
            // starting state is root, or root is null, nothing is pushed for it.
            if (startingState != root
                && root != null)
            {
                this.states.Push(new Utilities.Tuple<IGameState, IGameState>(root, null));
            }

            // With a starting alert, the screen under it (the starting state, or root when that is
            // null) is pushed. Dismissing the alert then pops back to it, in the same way
            // OnStateChanged pushes before an Alert change.
            if (startingAlertState != null)
            {
                this.states.Push(
                    new Utilities.Tuple<IGameState, IGameState>(
                        startingState != null
                            ? startingState
                            : root, null));
            }

            // The first assignment of the screens. The active one (the alert if given) is
            // subscribed to events and its Enter is called with null as the previous state.
            this.UpdateStates(startingState, null, startingAlertState);
        }

        public static ISoundPlayer SoundPlayer { get; private set; }

        public static IScoreboardService ScoreboardService { get; set; }

        public static ISettings Settings { get; set; }

        public static bool PreloadUnlockPending { get; set; }

        public static UpsellReason LastUpsellReason { get; set; }

        public static bool ShouldSpeedUpMusic { get; set; }

        /// <summary>
        /// The overlay hides the main state; the alert state is not considered here.
        /// </summary>
        public IGameState CurrentState
        {
            get
            {
                return this.currentOverlayState ?? (this.currentMainState);
            }
        }

        public IGameState CurrentMainState
        {
            get
            {
                return (this.currentMainState);
            }
        }

        public IGameState CurrentOverlayState
        {
            get
            {
                return (this.currentOverlayState);
            }
        }

        public IGameState CurrentAlertState { get; private set; }

        public AvatarType CurrentAvatar { get; private set; }

        public int ActiveTransitionCount { get; set; }

        public bool ShowProfileWhenNameIsEmpty
        {
            get
            {
                return this.settings.GameServiceSettings.ShowProfileWhenEmpty && !this.profileManager.PartyMode;
            }
        }

        public BackgroundType ActiveProfilesBackground
        {
            get
            {
                // The profile's CharacterIndex is treated directly as an AvatarType to choose the
                // matching background.
                return this.activeProfile == null ? BackgroundType.Default : ((AvatarType)this.activeProfile.CharacterIndex).GetBackgroundForAvatar();
            }
        }

        public BackgroundType CurrentBackground
        {
            get
            {
                // Precedence: the main state's own background, then the versus background, then
                // the menu avatar's background.
                return this.currentMainState.BackgroundType ?? this.versus.CurrentBackground ?? this.CurrentAvatar.GetBackgroundForAvatar();
            }
        }

        public Music? CurrentMusic
        {
            get
            {
                return this.currentMainState.Music;
            }
        }

        public Music? CurrentAmbience
        {
            get
            {
                return this.CurrentBackground.ToAmbience();
            }
        }

        public bool BringAvatarToForeground
        {
            get
            {
                return this.CurrentState.BringAvatarToForeground;
            }
        }

        /// <summary>
        /// Returns the index of the first simulation whose local controller is the host, or -1 with
        /// no versus or match. With the host in the third simulation the result is 2. If no
        /// simulation has the host, the loop runs out and returns the number of simulations.
        /// </summary>
        public int HostSlot
        {
            get
            {
                if (this.versus == null || this.versus.Match == null)
                {
                    return -1;
                }

                var index = 0;

                foreach (var simulation in this.versus.Match.Simulations)
                {
                    if (simulation.Player.LocalController.IsHost)
                    {
                        break;
                    }

                    ++index;
                }

                return index;
            }
        }

        public ForegroundType CurrentForeground
        {
            get
            {
                // The foreground comes from the visible state (overlay or main); versus supplies
                // it when the state gives none.
                return this.CurrentState.ForegroundType ?? this.versus.CurrentForeground;
            }
        }

        public float ForegroundXOffset
        {
            get
            {
                return this.versus == null
                           ? 0f
                           : this.versus.XOffset;
            }
        }

        public float BackgroundXOffset
        {
            get
            {
                // The background is shifted only in portrait mode, and then only under the menu
                // screens listed below. Every other screen gets 0.
                if (!this.settings.GameServiceSettings.IsInPortraitMode)
                {
                    return 0f;
                }

                switch (this.CurrentMainState.GameStateType)
                {
                    case GameStateType.Challenges:
                    case GameStateType.SelectMode:
                    case GameStateType.SelectMultiplayerMode:
                    case GameStateType.Title:
                    case GameStateType.SelectExtra:
                    case GameStateType.SelectHostMultiplayer:
                        return this.GetBackgroundOffset();
                    default:
                        return 0f;
                }
            }
        }

        public TransitionType CurrentTransition
        {
            get
            {
                return (this.CurrentState.TransitionType);
            }
        }

        public int CurrentBackgroundSpeed
        {
            get
            {
                return (this.versus.CurrentBackgroundSpeed);
            }
        }

        public IPlayerProfileManager ProfileManager
        {
            get
            {
                return profileManager;
            }
        }

        /// <summary>
        /// Hooks up platform popup events and replays popups the platform collected before this
        /// point. The first pending popup goes through OnGenericPopupRequired, which queues it
        /// while fewer than two updates have run, and the rest are appended after it in order.
        /// </summary>
        public void ProcessAlerts()
        {
            if (this.platformServices != null)
            {
                this.platformServices.GenericPopupEvent += this.OnGenericPopupRequired;
                this.platformServices.GenericPopupCancelledEvent += this.OnGenericPopupCancelled;
                this.currentAlertArgs = null;
                if (this.platformServices.PendingPopupEvents.Count > 0)
                {
                    this.OnGenericPopupRequired(this, this.platformServices.PendingPopupEvents[0]);
                    this.currentAlertArgs = this.platformServices.PendingPopupEvents[0];

                    for (int index = 1; index < this.platformServices.PendingPopupEvents.Count; index++)
                    {
                        this.queuedAlerts.Add(this.platformServices.PendingPopupEvents[index]);
                    }

                    // Cleared so the same pending popups are not handed over again.
                    this.platformServices.PendingPopupEvents.Clear();
                }

                if (this.platformServices.PlatformOverlay != null)
                {
                    // Queued alerts are shown when the game returns from the background; see
                    // IsGameInBackgroundChanged.
                    this.platformServices.PlatformOverlay.OnIsGameInBackgroundChanged += this.IsGameInBackgroundChanged;
                }

                this.platformServices.OnProcessAlerts();
            }
        }

        /// <summary>
        /// Advances one frame: input, the active state, session and presence, the attract timer,
        /// and the delayed first alert.
        /// </summary>
        public void Update(float elapsedTime)
        {
            gameStateChangedThisFrame = false;

            this.input.TestForInput(elapsedTime);

            bool shouldUpdateOverlay = false;

            // While an alert is up, only the alert is updated. The main state still gets
            // UpdateWhenBelowOverlay further down.
            if (this.CurrentAlertState != null)
            {
                var modifiableElapsedTime = elapsedTime;

                this.CurrentAlertState.Update(ref modifiableElapsedTime);
                shouldUpdateOverlay = true;
            }
            else
            {
                var modifiableElapsedTime = elapsedTime;
                IGameState old;

                // A state may change the current state inside its Update. The new state is then
                // updated again in the same frame with whatever time remains in
                // modifiableElapsedTime. The loop stops when the state stays the same or no time
                // is left.
                do
                {
                    old = this.CurrentState;

                    this.CurrentState.Update(ref modifiableElapsedTime);

                    this.SetPresenceBasedOnCurrentState();
                }
                while (this.CurrentState != old && modifiableElapsedTime > 0.0f);

                shouldUpdateOverlay = this.CurrentState.IsOverlay;
            }

            // The main state keeps running its below-overlay logic under an alert or an overlay.
            // The elapsed time passed is the full frame time, not what remains after the loop.
            if (shouldUpdateOverlay && this.CurrentMainState != null)
            {
                this.CurrentMainState.UpdateWhenBelowOverlay(elapsedTime);
            }

            this.sessionManager.Update(elapsedTime);
            this.presenceManager.Update(elapsedTime);

            // Only states that declare an attract mode count idle time. When the timer drops below
            // zero it is refilled before attract mode starts, so attract mode is triggered once
            // per timeout.
            if (this.CurrentState.AttractModeType != AttractModeType.None
                && this.settings.GameServiceSettings.AttractScreenAvailable)
            {
                this.timeUntilAttract -= elapsedTime;

                if (this.timeUntilAttract < 0.0)
                {
                    this.ResetTimeUntilAttract();
                    this.StartAttractMode();
                }
            }

            this.SetNonHostAvatarForMenu();

            // Popups are held until the second update. On that update the oldest queued popup is
            // shown, and the rest stay queued until this alert is popped.
            if (this.numberOfUpdates < 2)
            {
                ++this.numberOfUpdates;
                if (this.numberOfUpdates == 2 && this.queuedAlerts.Count > 0)
                {
                    // trigger first alert
                    this.currentAlertArgs = this.queuedAlerts[0];
                    this.queuedAlerts.RemoveAt(0);

                    // The current pair is pushed only when no alert is up, for example when the
                    // game started with an alert. That way the alert stack holds one snapshot
                    // under however many alerts follow.
                    if (this.CurrentAlertState == null)
                    {
                        this.states.Push(
                            new Utilities.Tuple<IGameState, IGameState>(this.currentMainState, this.currentOverlayState));
                    }

                    AlertMenu alertMenu = this.GetAlertMenuFromEventArgs(this.currentAlertArgs);
                    this.UpdateStates(this.currentMainState, this.currentOverlayState, alertMenu);
                }
            }
        }

        /// <summary>
        /// Called after every state update. It publishes presence for each non-guest network
        /// profile from the match settings, the session and the current state. With no session, it
        /// reports Connecting, Public and zero open slots.
        /// </summary>
        private void SetPresenceBasedOnCurrentState()
        {
            if (GameStateBase.ChangingCulture)
            {
                return;
            }

            foreach (IPlayerProfile profile in this.profileManager.Profiles)
            {
                if (profile.PlayerId.PlayerType == PlayerType.Network && profile.GuestId == 0)
                {
                    this.versus.PresenceFactory.SetPresenceForPlayer(
                        profile.PlayerId,
                        this.settings.MatchModeSettings.ModeType,
                        this.settings.MatchModeSettings.PrimaryStat != null
                            ? profile.Stats.Get(this.settings.MatchModeSettings.PrimaryStat.Value)
                            : 0,
                        this.versus.SessionManager.CurrentSession == null
                            ? SessionState.Connecting
                            : this.versus.SessionManager.CurrentSession.SessionState,
                        this.CurrentState.GameStateType,
                        this.settings.PuzzleSettings.SelectedLevelId,
                        PracticePuzzleDifficultySelectionMenu.DifficultyIndex + 1,
                        this.versus.SessionManager.CurrentSession == null
                            ? SessionPrivacy.Public
                            : this.versus.SessionManager.CurrentSession.SessionPrivacy,
                        this.versus.SessionManager.CurrentSession == null
                            ? 0
                            : this.versus.SessionManager.CurrentSession.NumberOfOpenSlots);
                }
            }
        }

        /// <summary>
        /// Turns a state's change request into new main, overlay and alert states, pushing a
        /// snapshot when needed, and applies them with one UpdateStates call. A request for the
        /// state already shown is ignored.
        /// </summary>
        private void OnStateChanged(object sender, GameStateChangedEventArgs e)
        {
            if (this.CurrentState != e.NextState)
            {
                var mainGameState = this.currentMainState;
                var overlayGameState = this.currentOverlayState;
                var alertGameState = this.CurrentAlertState;

                if (GameStateChangeType.Push == e.ChangeType)
                {
                    states.Push(new Utilities.Tuple<IGameState, IGameState>(
                        this.currentMainState,
                        this.currentOverlayState));

                    if (e.NextState.IsOverlay)
                    {
                        // An overlay pushed while the main slot already holds an overlay and no
                        // separate overlay is open takes the main slot, so the overlay slot stays
                        // empty.
                        if (overlayGameState == null && mainGameState.IsOverlay)
                        {
                            overlayGameState = null;
                            mainGameState = e.NextState;
                        }
                        else
                        {
                            overlayGameState = e.NextState;
                        }
                    }
                    else
                    {
                        overlayGameState = null;
                        mainGameState = e.NextState;
                    }
                }
                else if (e.ChangeType == GameStateChangeType.Alert)
                {
                    // Alerts leave main and overlay unchanged. A snapshot is pushed only for the
                    // first alert, so an alert replacing an alert does not stack another one.
                    if (this.CurrentAlertState == null)
                    {
                        this.states.Push(
                            new Utilities.Tuple<IGameState, IGameState>(this.currentMainState, this.currentOverlayState));
                    }

                    alertGameState = e.NextState;
                }
                else
                {
                    // Any other change type is a replace, and it also closes any alert.
                    alertGameState = null;
                    if (GameStateChangeType.ReplaceNonOverlay == e.ChangeType)
                    {
                        // Only the stack is unwound here. overlayGameState still holds the overlay
                        // read before the pop, so an overlay target replaces the overlay slot, and
                        // any other target replaces the main slot and clears the overlay.
                        this.PopOverlays();
                    }

                    if (overlayGameState != null && e.NextState.IsOverlay)
                    {
                        overlayGameState = e.NextState;
                    }
                    else
                    {
                        mainGameState = e.NextState;
                        overlayGameState = null;
                    }
                }

                this.UpdateStates(mainGameState, overlayGameState, alertGameState);
            }
        }

        /// <summary>
        /// Returns to an earlier screen: either the next queued alert, the snapshot just below
        /// (target None), or the nearest snapshot whose visible state has the target type.
        /// </summary>
        private void OnStatePopped(object sender, GameStatePoppedEventArgs e)
        {
            var state = e.TargetState;

            if (this.CurrentAlertState != null)
            {
                this.currentAlertArgs = null;
                if (this.queuedAlerts.Count > 0)
                {
                    // we're popping an alert. remember what state we came from, so that we can return to it afterwards.
                    if (state != GameStateType.None)
                    {
                        // The next alert replaces the current one in place without popping the
                        // stack. The requested target is remembered for when the queue is empty.
                        this.backoutOfAlertState = state;
                    }

                    // trigger next alert
                    this.currentAlertArgs = this.queuedAlerts[0];
                    this.queuedAlerts.RemoveAt(0);

                    AlertMenu alertMenu = this.GetAlertMenuFromEventArgs(this.currentAlertArgs);
                    this.UpdateStates(this.currentMainState, this.currentOverlayState, alertMenu);
                    return;
                }

                // if we were supposed to backout to origin, backout to saved location instead
                if (state == GameStateType.None && this.backoutOfAlertState != GameStateType.None)
                {
                    // A plain pop after the last queued alert goes to the target saved from an
                    // earlier dismissal.
                    state = this.backoutOfAlertState;
                    this.backoutOfAlertState = GameStateType.None;
                }
            }

            if (this.states.Count > 0)
            {
                Utilities.Tuple<IGameState, IGameState> newState = this.states.Pop();

                // Keeps popping until the snapshot's visible state (the overlay if present, else
                // the main state) has the target type, or only one snapshot is left. For a stack
                // Title, SelectMode, SelectMode+Options and a target of Title, Options and then
                // SelectMode get ExitWhenBelowOverlay, and Title is restored. States shared with
                // the snapshot below are not exited.
                while (state != GameStateType.None 
                    && this.states.Count > 0 
                    && (newState.Two != null || newState.One.GameStateType != state)
                    && (newState.Two == null || newState.Two.GameStateType != state))
                {
                    Utilities.Tuple<IGameState, IGameState> peeked = this.states.Peek();

                    if (newState.One != peeked.One)
                    {
                        newState.One.ExitWhenBelowOverlay();
                    }

                    if (newState.Two != null && newState.Two != peeked.Two)
                    {
                        newState.Two.ExitWhenBelowOverlay();
                    }

                    newState = this.states.Pop();
                }

                // Restoring a snapshot always closes any alert. If the stack was empty, nothing
                // changes.
                this.UpdateStates(newState.One, newState.Two, null);
            }
        }

        /// <summary>
        /// Closes every open overlay level at once and restores the nearest snapshot without an
        /// overlay. It does nothing when no overlay is open or the stack is empty.
        /// </summary>
        private void OnCloseOverlay(object sender, EventArgs e)
        {
            var popped = this.PopOverlays();

            if (popped != null)
            {
                this.UpdateStates(popped.One, popped.Two, null);
            }
        }

        /// <summary>
        /// Sends input to exactly one state: the alert if up, otherwise the visible state. The
        /// state's return value marks the input as handled.
        /// </summary>
        private void OnInputDetected(object sender, InputEventArgs e)
        {
            if (gameStateChangedThisFrame)
            {
                e.IsHandled = true;
                return;
            }

            // Any input, even swallowed alert input, restarts the idle countdown.
            this.ResetTimeUntilAttract();

            if (this.CurrentAlertState != null)
            {
                e.IsHandled = this.CurrentAlertState.OnInput(e.Controller, e.InputType);
                return; // while the alert is up, we don't process any of the other input -- that can wait until the user handles the alert.
            }

            e.IsHandled = this.CurrentState.OnInput(e.Controller, e.InputType);
        }

        private void OnPendingSessionAvailable(object sender, SessionAvailableEventArgs e)
        {
            // A newly available session always turns party mode off before backing out.
            this.versus.SetPartyMode(false);
            if (e.UserChanged)
            {
                // When the user changed, the game backs out to Engagement unless it is already
                // there. Marking the state complete before the pop lets the state see it was ended
                // from outside.
                if (this.currentActualState.GameStateType != GameStateType.Engagement)
                {
                    GameStatePoppedEventArgs args = new GameStatePoppedEventArgs(GameStateType.Engagement);

                    this.currentActualState.IsComplete = true;
                    this.OnStatePopped(this, args);
                }
            }
            else if (this.currentActualState.GameStateType != GameStateType.Title
                     && this.currentActualState.GameStateType != GameStateType.Engagement)
            {
                // For the same user, the game backs out to Title, unless it is already at Title or
                // Engagement.
                GameStatePoppedEventArgs args = new GameStatePoppedEventArgs(GameStateType.Title);

                this.currentActualState.IsComplete = true;
                this.OnStatePopped(this, args);
            }
        }

        /// <summary>
        /// Backs out to Engagement when the primary profile changes, but only where users can
        /// switch, the fake expo profile is off, and Engagement is not already showing. Otherwise
        /// it only records the new profile.
        /// </summary>
        private void OnProfilesChanged(object sender, EventArgs e)
        {
            IPlayerProfile newProfile = this.profileManager.PrimaryProfile;
            
            // backout to engagement screen
            if (this.currentActualState.GameStateType != GameStateType.Engagement
                && this.settings.GameServiceSettings.UsersCanSwitch && !settings.ExpoSettings.EnableFakeProfile)
            {
                this.versus.SetPartyMode(false);

                // The first profile seen is adopted without leaving the current screen.
                if (this.activeProfile == null)
                {
                    this.activeProfile = newProfile;
                }
                else if (newProfile == null || newProfile.PlayerId != this.activeProfile.PlayerId)
                {
                    // A different or missing primary profile counts as a user switch. The same
                    // player keeps the old profile object.
                    this.activeProfile = this.profileManager.PrimaryProfile;
                    GameStatePoppedEventArgs args = new GameStatePoppedEventArgs(GameStateType.Engagement);
                    this.OnStatePopped(this, args);
                }

                return;
            }

            this.activeProfile = newProfile;
        }

        /// <summary>
        /// Pops the top snapshot, then keeps popping while the popped snapshot still had an
        /// overlay. It returns the first one without an overlay. With stack (A), (A,O1) and O2
        /// open, it pops (A,O1) and then (A) and returns (A). It returns null if no overlay is open
        /// or the stack is empty.
        /// </summary>
        private Utilities.Tuple<IGameState, IGameState> PopOverlays()
        {
            Utilities.Tuple<IGameState, IGameState> popped = null;
            if (this.states.Count > 0 && this.CurrentOverlayState != null)
            {
                Utilities.Tuple<IGameState, IGameState> p = this.states.Pop();
                popped = p;
                while (p.Two != null)
                {
                    popped = p = this.states.Pop();
                }
            }

            return popped;
        }

        private void ResetTimeUntilAttract()
        {
            this.timeUntilAttract = settings.AttractSettings.StartTime;
        }

        /// <summary>
        /// Starts attract mode from the visible state's AttractModeType and routes the result
        /// through the same handlers that screens use, so the stack and subscriptions update as
        /// usual.
        /// </summary>
        private void StartAttractMode()
        {
            EventArgs args = null;
            GameStateChangeType? change = null;

            if (this.settings.ExpoSettings.StartPuzzleRaceGameModeFromTitleScreenWithAllBots)
            {
                switch (this.CurrentState.AttractModeType)
                {
                    case AttractModeType.None:
                        break;
                    case AttractModeType.Freeplay:
                        // The expo variant picks a fixed entry of MatchModesAvailable, makes local
                        // players revert to robots, and starts a local session and match driven by
                        // NullController, then pushes a Playing state.
                        this.settings.MatchModeSettings = this.settings.MatchModesAvailable[6];
                        this.settings.LocalPlayerSettings.ShouldRevertToRobot = true;
                        this.versus.SessionManager.CreateLocalSession(NullController.Instance);
                        this.versus.CreateMatch();
                        IGameState s = this.versus.CreateGameState(GameStateType.Playing, NullController.Instance);
                        args = new GameStateChangedEventArgs(s, GameStateChangeType.Push);
                        change = GameStateChangeType.Push;
                        break;
                    case AttractModeType.Title:
                        // In the expo variant, a Title attract type backs out to Title. In the
                        // normal variant that case does nothing.
                        args = new GameStatePoppedEventArgs(GameStateType.Title);
                        change = GameStateChangeType.Pop;
                        break;
                }
            }
            else
            {
                switch (this.CurrentState.AttractModeType)
                {
                    case AttractModeType.None:
                        break;
                    case AttractModeType.Freeplay:
                        args = new GameStateChangedEventArgs(
                            new Attracting(this.versus, this.settings),
                            GameStateChangeType.Push);
                        change = GameStateChangeType.Push;
                        break;
                    case AttractModeType.Title:
                        break;
                }
            }

            if (change != null)
            {
                switch (change)
                {
                    case GameStateChangeType.Pop:
                        this.OnStatePopped(this, args as GameStatePoppedEventArgs);
                        break;
                    case GameStateChangeType.Push:
                        this.OnStateChanged(this, args as GameStateChangedEventArgs);
                        break;
                    default:
                        // change is only ever set to Pop or Push above, so this branch is not
                        // reached.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The single place that replaces the current states. It moves the StateChanged,
        /// StatePopped and OverlayClosed subscriptions from the old active state to the new one and
        /// runs Exit and Enter in that order. It is not meant to be re-entered.
        /// </summary>
        private void UpdateStates(
            IGameState mainGameState,
            IGameState overlayGameState,
            IGameState alertGameState)
        {
            System.Diagnostics.Debug.Assert(!this.updatingState, "calling UpdateStates recursively");

            this.updatingState = true;

            this.gameStateChangedThisFrame = true;

            var oldAlert = this.CurrentAlertState;
            var oldOverlay = this.currentOverlayState;
            var oldMain = this.currentMainState;
            var oldState = this.currentActualState;

            this.CurrentAlertState = alertGameState;
            this.currentOverlayState = overlayGameState;
            this.currentMainState = mainGameState;
            // An alert takes priority over the overlay and main state as the active state.
            this.currentActualState = this.CurrentAlertState != null ? this.CurrentAlertState : this.CurrentState;

            // A main state that was sitting under an overlay or alert and is now replaced gets
            // ExitWhenBelowOverlay. Its own Exit runs only if it was the active state.
            if (oldMain != mainGameState && oldMain != null)
            {
                if (oldOverlay != null || oldAlert != null)
                {
                    oldMain.ExitWhenBelowOverlay();
                }
            }

            if (oldState != this.currentActualState)
            {
                if (oldState != null)
                {
                    oldState.StateChanged -= this.OnStateChanged;
                    oldState.StatePopped -= this.OnStatePopped;

                    // OverlayClosed is only subscribed when the active state is not the main
                    // state, so unsubscribing follows the same rule to keep the subscriptions
                    // paired.
                    if (oldState != oldMain)
                    {
                        oldState.OverlayClosed -= this.OnCloseOverlay;
                    }

                    // Exit receives the state being entered, and Enter receives the state being
                    // left. Both are called only when the active state actually changes.
                    oldState.Exit(this.currentActualState);
                }

                if (this.currentActualState != null)
                {
                    this.currentActualState.StateChanged += this.OnStateChanged;
                    this.currentActualState.StatePopped += this.OnStatePopped;

                    if (this.currentActualState != this.currentMainState)
                    {
                        this.currentActualState.OverlayClosed += this.OnCloseOverlay;
                    }

                    this.currentActualState.Enter(oldState);
                    // A new active state restarts the idle countdown.
                    this.ResetTimeUntilAttract();
                }
            }

            this.updatingState = false;
        }

        /// <summary>
        /// Horizontal offset per background for portrait-mode menus. Backgrounds not listed get 0.
        /// </summary>
        private float GetBackgroundOffset()
        {
            float rightScrollingPosition = 0f;

            switch (this.CurrentBackground)
            {
                case BackgroundType.GoblinKing:
                    rightScrollingPosition = -5.5f;
                    break;
                case BackgroundType.LichKing:
                    rightScrollingPosition = 0f;
                    break;
                case BackgroundType.JungleKing:
                    rightScrollingPosition = 0f;
                    break;
                case BackgroundType.SausageKing:
                    rightScrollingPosition = 4.33f;
                    break;
                case BackgroundType.QueenBee:
                    rightScrollingPosition = 5.5f;
                    break;
                case BackgroundType.QueenOfTheNile:
                    rightScrollingPosition = -2.5f;
                    break;
                case BackgroundType.SeaQueen:
                    rightScrollingPosition = -4.5f;
                    break;
                case BackgroundType.SnowQueen:
                    rightScrollingPosition = -1.5f;
                    break;
                case BackgroundType.DancingQueen:
                    rightScrollingPosition = -1.75f;
                    break;
                case BackgroundType.HomecomingKing:
                    rightScrollingPosition = 5.5f;
                    break;
                case BackgroundType.QueenOfHearts:
                    rightScrollingPosition = -1f;
                    break;
                case BackgroundType.TheKing:
                    rightScrollingPosition = 0f;
                    break;
                default:
                    rightScrollingPosition = 0f;
                    break;
            }

            return rightScrollingPosition;
        }

        /// <summary>
        /// Keeps the menu avatar different from the primary profile's character, using index 0 when
        /// there is no profile. The array holds distinct avatars, so a reroll can always find one
        /// that differs.
        /// </summary>
        private void SetNonHostAvatarForMenu()
        {
            var exclude = (AvatarType)(this.profileManager.PrimaryProfile != null
                                           ? this.profileManager.PrimaryProfile.CharacterIndex
                                           : 0);
            while (this.CurrentAvatar == exclude)
            {
                this.CurrentAvatar = this.avatars[RandomHelper.RandomBetweenInt(0, this.avatars.Length)];
            }
        }

        private void OnGenericPopupCancelled(object sender, GenericPopupCancelledEventArgs e)
        {
            // Walks backwards so RemoveAt does not skip the entry after a removed one. Every
            // queued popup for the same user and popup type is dropped.
            for (int i = this.queuedAlerts.Count - 1; i >= 0; --i)
            {
                if (this.queuedAlerts[i].UserId == e.UserId && this.queuedAlerts[i].GenericPopupType == e.GenericPopupType)
                {
                    this.queuedAlerts.RemoveAt(i);
                }
            }

            // If the cancelled popup is the one showing, it is popped with target None.
            // OnStatePopped then shows the next queued alert or restores the snapshot below.
            if (this.CurrentAlertState != null && this.currentAlertArgs != null
                && this.currentAlertArgs.UserId == e.UserId 
                && this.currentAlertArgs.GenericPopupType == e.GenericPopupType)
            {
                OnStatePopped(
                    sender,
                    new GameStatePoppedEventArgs(GameStateType.None));
            }
        }

        private void OnGenericPopupRequired(object sender, GenericPopupEventArgs e)
        {
            // During the first two updates, popups are queued without a duplicate check. Update
            // shows the first one.
            if (this.numberOfUpdates < 2)
            {
                this.queuedAlerts.Add(e);
            }
            else if (this.CurrentAlertState != null
                     || (this.platformServices.PlatformOverlay != null
                         && this.platformServices.PlatformOverlay.IsGameInBackground))
            {
                // When an alert is already up or the game is in the background, a popup with the
                // same title and message as the shown alert or any queued one is dropped. Other
                // popups are queued.
                var existingAlert = this.CurrentAlertState as AlertMenu;
                if (existingAlert != null 
                    && existingAlert.Title == e.Title 
                    && existingAlert.Message.Equals(e.Message))
                {
                    return;
                }

                bool found = false;
                foreach (GenericPopupEventArgs alert in this.queuedAlerts)
                {
                    if (alert.Title == e.Title && alert.Message.Equals(e.Message))
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    this.queuedAlerts.Add(e);
                }
            }
            else
            {
                // Otherwise it is shown at once as an Alert change, which pushes the current pair
                // before the alert appears.
                this.currentAlertArgs = e;
                var args = new GameStateChangedEventArgs(GetAlertMenuFromEventArgs(e), GameStateChangeType.Alert);
                this.OnStateChanged(this, args);
            }
        }

        /// <summary>
        /// When the game comes back to the foreground, the next queued alert is shown if no alert
        /// is up.
        /// </summary>
        private void IsGameInBackgroundChanged(object sender, EventArgs e)
        {
            if (!this.platformServices.PlatformOverlay.IsGameInBackground)
            {
                this.TryShowNextAlert();
            }
        }

        /// <summary>
        /// Shows the oldest queued popup when no alert is up. The current pair is pushed first so
        /// that dismissing the alert pops back to it.
        /// </summary>
        private void TryShowNextAlert()
        {
            if (this.CurrentAlertState == null && this.queuedAlerts.Count > 0)
            {
                // trigger next alert
                this.currentAlertArgs = this.queuedAlerts[0];
                this.queuedAlerts.RemoveAt(0);
                this.states.Push(new Utilities.Tuple<IGameState, IGameState>(this.currentMainState, this.currentOverlayState));

                AlertMenu alertMenu = this.GetAlertMenuFromEventArgs(this.currentAlertArgs);
                this.UpdateStates(this.currentMainState, this.currentOverlayState, alertMenu);
            }
        }

        /// <summary>
        /// Alerts are built with NullController and the platform overlay, showing only the popup's
        /// title and message.
        /// </summary>
        private AlertMenu GetAlertMenuFromEventArgs(GenericPopupEventArgs e)
        {
            return new AlertMenu(
                NullController.Instance,
                this.soundPlayer,
                this.versus,
                this.platformServices.PlatformOverlay,
                this.settings.GameServiceSettings.PlatformServicesType,
                e.Title,
                e.Message);
        }
    }
}
