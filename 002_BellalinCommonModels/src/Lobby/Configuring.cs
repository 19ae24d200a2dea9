/*
 * Runs the lobby game state in which players get ready between matches and look at results. On
 * entry it can score the last match, give out medals, experience and achievements, and build one
 * lobby slot per session player. It also lines up dancing avatars with those players. Each frame
 * it updates the slots, starts play once the session reports InGame, and opens an alert when the
 * session drops or the host goes idle. Input is routed to avatar selection, settings, team moves,
 * readiness, player-type changes and back navigation. navigatedToSettingsInternalOnly ties Exit to
 * the next Enter: when set, the slots and match-action subscription survive a trip to an overlay
 * menu instead of being rebuilt.
 */
namespace Bellalin.Common.Models.Lobby {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Bellalin.Common.Models.Achievements;
    using Bellalin.Common.Models.Bragging;
    using Bellalin.Common.Models.Commands;
    using Bellalin.Common.Models.DancingAvatars;
    using Bellalin.Common.Models.Entitlements;
    using Bellalin.Common.Models.Games;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Games.States;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.Matches;
    using Bellalin.Common.Models.Medals;
    using Bellalin.Common.Models.Notifications;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.PuzzleMode.Cutscenes;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sessions;
    using Bellalin.Common.Models.Simulations;
    using Bellalin.Common.Models.Sounds;
    using Bellalin.Common.Models.Stats;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Utilities;

    /// <summary>
    /// Lifecycle order is Enter, then repeated OnUpdate and OnInput calls, then Exit. The base is
    /// constructed with GameStateType.Configuring, and that value is also passed to the disconnect
    /// watcher and to NotificationStateManager.CanShowState.
    /// </summary>
    public class Configuring : GameStateBase {
        /// <summary>
        /// Delay in seconds passed to single-player navigation calls. In multiplayer, StartGame
        /// adds it as an extra outro wait. The ArcadeLeaderboard push also uses it.
        /// </summary>
        public const float TimeToDelayForSinglePlayer = 0.25f;
        /// <summary>
        /// Maps each player object to the avatar currently shown for it. Entries are added by
        /// CreateAvatar and during Enter's relinking pass, and dropped by RemoveAvatar.
        /// GetAvatarForSlot searches the values by Slot, so two entries sharing a slot would shadow
        /// each other.
        /// </summary>
        private readonly Dictionary<IPlayer, DancingAvatar> activeAvatars = new Dictionary<IPlayer, DancingAvatar>();
        private readonly IVersus versus;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPlatformServices platformServices;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        /// <summary>
        /// Last PlayerState seen for each player position. Enter seeds it and UpdatePlayerState
        /// compares against it, so only real transitions trigger avatar ready or unready
        /// animations. Its length is at least 4, which also covers MaxPlayers larger than 4.
        /// </summary>
        private readonly PlayerState[] previousPlayerState;
        /// <summary>
        /// Polled in OnUpdate. It returns an alert state when a local controller has gone away, or
        /// null when nothing changed.
        /// </summary>
        private readonly ControllerDisconnectWatcher controllerDisconnectWatcher;
        /// <summary>
        /// Index into Simulations of the highlighted slot, or -1 when no slot is highlighted.
        /// Non-host machines keep it at -1 through UpdateHostSelection.
        /// </summary>
        private int selectedIndex;
        /// <summary>
        /// Slot count used for MenuLeft and MenuRight wrap-around. It is refreshed from
        /// MatchPlayerSettings.MaxPlayers only on a fresh Enter, not when returning from an
        /// internal menu.
        /// </summary>
        private int numberOfSlots;
        /// <summary>
        /// Last known host status of this machine. UpdateHostSelection compares the live value
        /// against it and resets the selection when the host moves to or away from this machine.
        /// </summary>
        private bool previousIsHostMachine;
        private bool navigatedToSettings;
        /// <summary>
        /// Set together with navigatedToSettings by IsNavigatingToSettings. It can also be set on
        /// its own, for a disconnect alert or the leaderboard. Exit reads it to keep the lobby
        /// alive, and Enter reads it to skip the rebuild. Enter clears both flags after using them.
        /// </summary>
        private bool navigatedToSettingsInternalOnly;
        /// <summary>
        /// Nullable so the override can report no background. The constructor starts it at Default,
        /// and Enter or avatar changes replace it with the background tied to an avatar.
        /// </summary>
        private BackgroundType? backgroundType;
        private MedalMaker medalMaker;
        /// <summary>
        /// True when the finished story match was won by a human or had exactly one human in the
        /// lineup. It drives the brag button, avatar emotions, the SetReady fast path and the
        /// back-to-map sound.
        /// </summary>
        private bool isSinglePlayerWinner;
        /// <summary>
        /// Seconds spent in this state, added to in OnUpdate. OnUpdate requires it to reach
        /// TimeInLobbyBeforeAwayFromKeyboard before the idle prompt may open.
        /// </summary>
        private float timeInConfiguring;
        /// <summary>
        /// Filled by CalculatePlacements through an out argument. While true it suppresses the
        /// fireworks bonus. Exit resets it.
        /// </summary>
        private bool previousGameHadNoWinner;
        /// <summary>
        /// Set by StartGame so UpdateWhenBelowOverlay stops touching avatars and slots while the
        /// Playing state takes over.
        /// </summary>
        private bool startingGame;
        private IScoreboardService scoreboardService;
        private IPlatformOverlay platformOverlay;
        /// <summary>
        /// Snapshot of the last modifier settings shown, plus the mode name and score below.
        /// UpdateDescription compares them with the live settings and rebuilds its strings only
        /// when something changed.
        /// </summary>
        private ConfigurationModifierSettings previousConfigurationModifierSettings;
        private StringId previousModeName;
        private int previousScoreToWin;
        private float xOffset;
        private EntitlementManager entitlementManager;
        /// <summary>
        /// Countdown in seconds after a fresh Enter. While it is above zero, SetReady input is
        /// ignored, so a press held over from the match cannot ready a player at once.
        /// </summary>
        private float setReadyDelay;
        /// <summary>
        /// Guards the MatchAction subscription so OnMatchAction is attached at most once. Every
        /// path that detaches the handler clears it.
        /// </summary>
        private bool registeredForMatchAction;
        /// <summary>
        /// Set when OnUpdate itself opens a session alert. Exit then treats the alert as a real
        /// exit rather than a controller disconnect, and UpdateWhenBelowOverlay stops updating.
        /// </summary>
        private bool isExitingAlert;
        
        /// <summary>
        /// Stores the services and starts with no selection and zero slots. The slot list is not
        /// built here: Enter creates it the first time Simulations is null.
        /// </summary>
        public Configuring(IVersus versus, INotificationFactory notificationFactory, INotificationManager notificationManager, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices, IScoreboardService scoreboardService, IPlatformOverlay platformOverlay, EntitlementManager entitlementManager) : 
                base(GameStateType.Configuring) {
            this.versus = versus;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            this.selectedIndex = -1;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.numberOfSlots = 0;
            this.medalMaker = new MedalMaker();
            this.backgroundType = Games.BackgroundType.Default;
            this.platformServices = platformServices;
            this.scoreboardService = scoreboardService;
            this.platformOverlay = platformOverlay;
            this.entitlementManager = entitlementManager;
            this.previousConfigurationModifierSettings = new ConfigurationModifierSettings();
            this.controllerDisconnectWatcher = new ControllerDisconnectWatcher(GameStateType.Configuring, versus, this.soundPlayer, settings);
            // Example: with MaxPlayers 2 the array still gets 4 entries; with MaxPlayers 6 it gets
            // 6.
            this.previousPlayerState = new PlayerState[Math.Max(this.settings.MatchPlayerSettings.MaxPlayers, 4)];
        }

        /// <summary>
        /// Static flag set outside this state. When true, Enter processes the finished match
        /// (placements, medals, experience) and opens slots in ShowingStats. Exit clears it, so the
        /// results are processed only once.
        /// </summary>
        public static bool ShowChallenges { get; set; }

        /// <summary>
        /// In portrait mode the offset lives on the shared versus object, so other states see the
        /// same pan. Otherwise it is kept in this instance only.
        /// </summary>
        public float XOffset {
            get {
                if (settings.GameServiceSettings.IsInPortraitMode) {
                    return this.versus.XOffset;
                }
                return this.xOffset;
            }
            set {
                if (this.settings.GameServiceSettings.IsInPortraitMode) {
                    this.versus.XOffset = value;
                    return;
                }
                this.xOffset = value;
            }
        }

        public override ForegroundType? ForegroundType {
            get { return this.versus.CurrentForeground; }
        }

        public override BackgroundType? BackgroundType {
            get { return this.backgroundType; }
        }

        public override bool BringAvatarToForeground {
            get { return true; }
        }

        public override bool IsGui {
            get { return true; }
        }

        /// <summary>
        /// Counts only the puzzle race, tug of war, boss battle and infinite story modes.
        /// TestForPendingAchievements uses it to choose the achievement upsell text.
        /// </summary>
        public override bool IsStory { 
            get { 
                ModeType type = this.settings.MatchModeSettings.ModeType;
                if (type == ModeType.PuzzleRace
                || type == ModeType.TugOfWar
                || type == ModeType.PuzzleBossBattle
                || type == ModeType.InfinitePuzzleStory) {
                    return true;
                }
                return false;
            }
        }

        public bool IsMultiplayerMenu {
            get { return this.settings.MatchPlayerSettings.IsMultiplayer;
            }
        }

        public bool HasGameBeenPlayed { get; private set; }

        /// <summary>
        /// True as soon as any local player with a controller reports touch input, even when other
        /// players use pads. With no session it returns false.
        /// </summary>
        public override bool IsTouch {
            get {
                if (this.Players != null) {
                    foreach (IPlayer player in this.Players) {
                        if (player.LocalController != null && player.PlayerType == PlayerType.Local) {
                            if (player.LocalController.PlatformInputType == PlatformType.Touch) {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
        }

        public List<ILobbySlot> Simulations { get; private set; }

        /// <summary>
        /// Searches the slots for the one whose controller reports IsHost. If no slot matches it
        /// throws ArgumentOutOfRangeException, so callers rely on the host always having a slot.
        /// </summary>
        public SimulationToConfigure HostSimulation {
            get {
                for (int index = 0; index < this.Simulations.Count; ++index) {
                    if (this.Simulations[index].Controller.IsHost) {
                        return (SimulationToConfigure)this.Simulations[index];
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The public setter is private, and it writes both navigation flags together. A true value
        /// therefore makes the next Exit and Enter keep the lobby intact.
        /// </summary>
        public bool IsNavigatingToSettings {
            get { return this.navigatedToSettings; }
            private set {
                this.navigatedToSettings = value;
                this.navigatedToSettingsInternalOnly = value;
            }
        }

        public bool CanGoBack { get; set; }

        public StringId ModeName {
            get { return this.settings.MatchModeSettings.ModeName; }
        }

        public StringId ModeWinLimit { get; private set; }

        public StringId ModifierLabel { get; private set; }

        public ConfigurationModifierDescription ActiveModifiers { get; private set; }

        public int WinsNeededForMatch { get; set; }

        /// <summary>
        /// Picks which platform's button prompts to show. If any link from versus to the host
        /// controller is missing, it falls back to the configured platform. A local host with a
        /// non-touch controller wins. Otherwise the first local, connected, non-touch player is
        /// used. Failing that, the host's controller type is returned, which may be touch. Example:
        /// a remote host plus a local gamepad player yields the gamepad type.
        /// </summary>
        public PlatformType PlatformInputType {
            get {
                if (versus == null || versus.SessionManager == null || versus.SessionManager.CurrentSession == null || versus.SessionManager.CurrentSession.Host == null || versus.SessionManager.CurrentSession.Host.LocalController == null || this.Players == null) {
                    return settings.GameServiceSettings.PlatformType;
                }
                if (versus.SessionManager.CurrentSession.IsLocalPlayerHost && versus.SessionManager.CurrentSession.Host.LocalController.PlatformInputType != PlatformType.Touch) {
                    return versus.SessionManager.CurrentSession.Host.LocalController.PlatformInputType;
                }
                IPlayer localPlayer = null;
                for (int index = 0; index < this.Players.Count; ++index) {
                    IPlayer player = this.Players[index];
                    if (player.PlayerType == PlayerType.Local && !player.LocalController.Equals(NullController.Instance)) {
                        if (player.LocalController.PlatformInputType != PlatformType.Touch) {
                            localPlayer = player;
                            break;
                        }
                    }
                }
                if (localPlayer != null) {
                    return localPlayer.LocalController.PlatformInputType;
                }
                return versus.SessionManager.CurrentSession.Host.LocalController.PlatformInputType;
            }
        }

        public ISoundPlayer SoundPlayer {
            get { return this.soundPlayer; }
        }

        /// <summary>
        /// Clears IsSelected on the old slot before storing the new index. The new slot is
        /// highlighted only in multiplayer, non-story modes. Indexes outside the list, including
        /// -1, are stored without touching any slot.
        /// </summary>
        public int SelectedIndex {
            get { return this.selectedIndex; }
            set {
                if (this.selectedIndex != value) {
                    if (this.selectedIndex >= 0 && this.selectedIndex < this.Simulations.Count) {
                        ILobbySlot slot = this.Simulations[this.selectedIndex];
                        if (slot != null) {
                            slot.IsSelected = false;
                        }
                    }
                    
                    this.selectedIndex = value;
                    
                    if (this.selectedIndex >= 0 && this.selectedIndex < this.Simulations.Count && this.IsMultiplayerMenu && !this.settings.MatchModeSettings.ModeType.IsStoryMode()) {
                        ILobbySlot slot = this.Simulations[this.selectedIndex];
                        if (slot != null) {
                            slot.IsSelected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both the service-level leaderboard switch and the mode's ShowScoreboard must be on.
        /// OnInput then turns the ChangeHandicap action into opening the leaderboard.
        /// </summary>
        public bool ShouldShowLeaderboard {
            get {
                return this.settings.GameServiceSettings.AllowLeaderboardsDynamicallyPlumbed && settings.MatchModeSettings.ShowScoreboard;
            }
        }

        /// <summary>
        /// Single-player layouts always pan, and portrait mode pans even in multiplayer.
        /// </summary>
        public bool ShouldPan {
            get { return !this.IsMultiplayerMenu || settings.GameServiceSettings.IsInPortraitMode; }
        }

        /// <summary>
        /// Puzzle story modes take the music of the host profile's selected world. The trial flag
        /// makes Overworld pick the trial world variant. Marathon, Heartbeat and InfinitePuzzle use
        /// the default track, and every other mode uses the base state's music.
        /// </summary>
        public override Music? Music {
            get {
                switch (this.settings.MatchModeSettings.ModeType) {
                    case ModeType.StandardStoryPuzzle:
                    case ModeType.PracticePuzzle:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.InfinitePuzzleStory:
                        return Overworld.GetWorld(this.HostSimulation.Profile.SelectedWorld, this.HostSimulation.Profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly).Music;
                    case ModeType.Marathon:
                    case ModeType.Heartbeat:
                    case ModeType.InfinitePuzzle:
                        return Sounds.Music.Default;
                    default:
                        return base.Music;
                }
            }
        }

        public IStringDescription SettingsStringDescription { get; private set; }

        /// <summary>
        /// Shown only in multiplayer on one specific platform services type. It pairs with the
        /// OpenProfile branch in OnInput that opens the platform profile overlay.
        /// </summary>
        public bool ShowSelectProfileButton {
            get {
                return this.IsMultiplayerMenu && this.settings.GameServiceSettings.PlatformServicesType == PlatformServicesType.XboxOne;
            }
        }
        
        /// <summary>
        /// Returns StringId.Empty to hide the brag button. It is hidden in multiplayer and in
        /// practice puzzles. In scoreboard modes the first slot's highscore stat must be above
        /// zero. In story modes the match must have had a single-player winner whose current level
        /// status Type is below 1000000. Otherwise the platform's own brag label is returned.
        /// </summary>
        public StringId BragButtonString {
            get {
                bool showBragButton = !this.IsMultiplayerMenu && this.settings.MatchModeSettings.ModeType != ModeType.PracticePuzzle;
                if (showBragButton) {
                    if (this.settings.MatchModeSettings.ShowScoreboard) {
                        // Reads the highscore from the first slot's profile, which is not
                        // necessarily the host slot.
                        showBragButton = this.Simulations.Count > 0 && this.Simulations[0].Profile != null && this.settings.MatchModeSettings.HighscoreStat.HasValue && this.Simulations[0].Profile.Stats.Get(this.settings.MatchModeSettings.HighscoreStat.Value) > 0;
                    } else if (this.isSinglePlayerWinner) {
                        bool currentLevelCompleted = this.HostSimulation.Profile.GetCurrentLevelStatus().Type >= 1000000;
                        showBragButton = !currentLevelCompleted;
                    } else {
                        showBragButton = false;
                    }
                }
                if (!showBragButton) {
                    return StringId.Empty;
                }
                return this.settings.GameServiceSettings.PlatformSpecificBragButtonText;
            }
        }

        /// <summary>
        /// Null whenever there is no session manager or current session. Members that iterate it
        /// without a null check assume a live session.
        /// </summary>
        private List<IPlayer> Players {
            get {
                if (this.versus.SessionManager == null || this.versus.SessionManager.CurrentSession == null) {
                    return null;
                }

                return this.versus.SessionManager.CurrentSession.Players;
            }
        }
        
        /// <summary>
        /// Counts human and robot players and is true only when exactly one is present. Zero
        /// players gives false, so the not-enough-players notification is skipped in that case.
        /// </summary>
        private bool NotEnoughPlayers {
            get {
                int players = 0;
                for (int index = 0; index < this.Players.Count; ++index) {
                    if (this.Players[index].PlayerType.IsHumanOrRobot()) {
                        ++players;
                    }
                }
                return players == 1;
            }
        }

        /// <summary>
        /// Takes the smallest TimeSinceLastInput over local players with controllers. Any one
        /// active local player keeps the machine counted as present. Example: idle times of 12 and
        /// 40 seconds against a threshold of 30 give 12, so the result is false. With no local
        /// controllers the minimum stays float.MaxValue, and the result is true for any finite
        /// threshold.
        /// </summary>
        public static bool IsLocalMachineAwayFromKeyboard(ISession session, ISettings settings) {
            float timeSinceLastInput = float.MaxValue;
            for (int index = 0; index < session.Players.Count; ++index) {
                IPlayer player = session.Players[index];
                if (player.PlayerType == PlayerType.Local && (player.LocalController != null)) {
                    timeSinceLastInput = Math.Min(timeSinceLastInput, player.LocalController.TimeSinceLastInput);
                }
            }
            return timeSinceLastInput >= settings.ConfiguringSettings.TimeTillAwayFromKeyboard;
        }
        
        /// <summary>
        /// Modes without a scoreboard id map to the Heartbeat board. The Infinipuzzle board is
        /// split by modifier, and the first enabled modifier in the order below decides. Example:
        /// with Wildcards and RowShift both on, the result is InfinipuzzleWildcards. With none of
        /// the listed modifiers on, the plain Infinipuzzle board is kept.
        /// </summary>
        public static ScoreboardId CalculateScoreboardId(ISettings settings) {
            if (settings.MatchModeSettings.ScoreboardId == null) {
                return ScoreboardId.Heartbeat;
            }
            ScoreboardId scoreboardId = settings.MatchModeSettings.ScoreboardId.Value;
            // If it's infinipuzzle scoreboard, we need to check if the infinipuzzle is in special modifier mode
            if (scoreboardId == ScoreboardId.Infinipuzzle) {
                ConfigurationModifierSettings modifiers = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                if (modifiers.HasModifierEnabled(ConfigurationModifier.Wildcards)) {
                    return ScoreboardId.InfinipuzzleWildcards;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.ShotBlockers)) {
                    return ScoreboardId.InfinipuzzleShotBlockers;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.FloatingBlockers)) {
                    return ScoreboardId.InfinipuzzleFloatingBlockers;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.DoubleShot)) {
                    return ScoreboardId.InfinipuzzleDoubleShot;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock)) {
                    return ScoreboardId.InfinipuzzleRepeatedColorLock;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.Sprouts)) {
                    return ScoreboardId.InfinipuzzleSprouts;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock)) {
                    return ScoreboardId.InfinipuzzleStaggeredBlockLock;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.ColumnFlip)) {
                    return ScoreboardId.InfinipuzzleColumnFlip;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough)) {
                    return ScoreboardId.InfinipuzzleSecondShotPassThrough;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3)) {
                    return ScoreboardId.InfinipuzzleNoRepeatedColumns3;
                } else if (modifiers.HasModifierEnabled(ConfigurationModifier.RowShift)) {
                    return ScoreboardId.InfinipuzzleRowShift;
                } else {
                    return ScoreboardId.Infinipuzzle;
                }
            }
            return scoreboardId;
        }

        /// <summary>
        /// Runs on each entry into the lobby. A fresh entry, meaning neither a return from an
        /// internal menu nor from an alert, resets the session to the lobby and rebuilds state.
        /// When ShowChallenges is set and a match exists, the results are scored first. Slots are
        /// built only if none exist, and the old match is destroyed only after the results were
        /// read from it. Avatars, descriptions and pending achievements follow.
        /// </summary>
        public override void Enter(IGameState previousGameState) {
            // Set before base.Enter so any music decision made during the base entry already sees
            // normal speed.
            Game.ShouldSpeedUpMusic = false;
            
            base.Enter(previousGameState);

            this.CanGoBack = true;
            this.startingGame = false;
            // Defaults for when no results are processed: every place is 0 and every medal entry
            // is null. The slot constructor below still receives valid arrays.
            int[] places = new int[4];
            Utilities.Tuple<IPlayer, IMedal[]>[] medalsPerPlayer = new Utilities.Tuple<IPlayer, IMedal[]>[4];
            Versus.CanShowFireworks = true;
            int slot = 0;
            int humansInLineup = 0;
            if (this.Players != null) {
                // Records each human or robot player's best-in-round stat and counts them. Each
                // player's current PlayerState is copied into previousPlayerState, so
                // UpdatePlayerState does not animate the existing state as a change. Each player's
                // simulation reference is detached.
                foreach (IPlayer player in this.Players) {
                    if (player.PlayerTypeForDisplay.IsHumanOrRobot()) {
                        player.Stats.RecordBestInRound();
                        humansInLineup++;
                    }
                    this.previousPlayerState[slot] = player.PlayerState;
                    player.SetSimulation(null);
                    ++slot;
                }
            }

            bool createSimulations = false;
            // A fresh entry is one not returning from an internal menu, where the previous state
            // is either absent or not an alert. Avatar creation, match clearing and the rebuild
            // block below all share this test.
            bool createAvatars = !this.navigatedToSettingsInternalOnly && (previousGameState == null || !previousGameState.IsAlert);
            bool shouldClearCurrentMatch = !this.navigatedToSettingsInternalOnly && (previousGameState == null || !previousGameState.IsAlert);
            bool shouldTestForPendingAchievements = false;
            
            if (!this.navigatedToSettingsInternalOnly && (previousGameState == null || !previousGameState.IsAlert)) {
                // MaxPlayers is read before ReturnToLobby, and that value becomes the slot count
                // used for selection wrap-around.
                int oldMaxPlayers = this.settings.MatchPlayerSettings.MaxPlayers;

                this.versus.SessionManager.CurrentSession.ReturnToLobby();
                this.previousIsHostMachine = this.versus.SessionManager.CurrentSession.IsLocalPlayerHost;
                // Only the host machine highlights a slot on a fresh entry, through the
                // SelectedIndex assignment further down.
                createSimulations = previousIsHostMachine;
                shouldTestForPendingAchievements = true;
                this.numberOfSlots = oldMaxPlayers;
                this.isSinglePlayerWinner = false;
                // Arms the half-second SetReady lockout checked in OnInput and counted down in
                // OnUpdate.
                this.setReadyDelay = 0.5f;

                switch (this.settings.MatchModeSettings.ModeType) {
                    case ModeType.Marathon:
                    case ModeType.StandardStoryPuzzle:
                    case ModeType.PracticePuzzle:
                    case ModeType.Heartbeat:
                    case ModeType.InfinitePuzzle:
                    case ModeType.PuzzleBossBattle:
                    case ModeType.InfinitePuzzleStory:
                        this.soundPlayer.Play(SoundEffect.StartRoundStinger);
                        break;
                }
            } else {
                // Returning from an alert or internal menu skips the rebuild. The host may still
                // have changed while away, so the selection is resynced.
                this.UpdateHostSelection();
            }

            // Clears both navigation flags, so they only affect the Exit and Enter pair around one
            // overlay trip.
            this.IsNavigatingToSettings = false;

            ConfiguringState configState = ShowChallenges ? ConfiguringState.ShowingStats : ConfiguringState.ShowingOptions;

            // Result processing needs both a match object and ShowChallenges. The match is
            // destroyed later in this method, so this block must stay above the
            // DestroyCurrentMatch call.
            if (this.versus.Match != null && ShowChallenges) {
                this.HasGameBeenPlayed = true;
                if (this.IsMultiplayerMenu) {
                    this.soundPlayer.Play(SoundEffect.MultiplayerVictory);
                }
                
                if (this.settings.MatchPlayerSettings.IsMultiplayer) {
                    this.PlayCrowdChantSoundForWinningPlayer();
                }

                // The players array and the placements returned below are indexed by the same
                // position. The loops assume both come from the session's player order.
                IPlayer[] players = this.Players.ToArray();
                int overallWinCount = 0;
                IPlayer winningPlayer = players[0];
                bool isMultiplayerWinnerHuman = false;
                // Players shown as neither human nor robot get their match and round stats reset,
                // so empty slots carry no leftover numbers into medals.
                foreach (IPlayer player in players) {
                    if (!player.PlayerTypeForDisplay.IsHumanOrRobot()) {
                        player.Stats.ResetMatchStats();
                        player.Stats.ResetRoundStats();
                    }
                }
                
                this.previousGameHadNoWinner = false;
                // winningPlayer starts as the first player and becomes the last one placed 1.
                // overallWinCount sums everyone's WinsInSession for the medal maker. Example:
                // places {2,1,3} select the second player as winner. isMultiplayerWinnerHuman
                // becomes true only if that first-placed player is human.
                places = this.versus.CalculatePlacements(out this.previousGameHadNoWinner);
                for (int index = 0; index < places.Length; ++index) {
                    if (places[index] == 1 && players[index].IsHuman) {
                        isMultiplayerWinnerHuman = true;
                    }
                    if (places[index] == 1) {
                        winningPlayer = players[index];
                    }
                    overallWinCount += players[index].Stats.Get(StatType.WinsInSession);
                    players[index].Stats.TrySetMin(StatType.PlaceInSession, places[index]);
                }
                // Difficulty indexes of 2 and above on a practice puzzle award the three-star
                // achievement to the winner's profile.
                if (this.settings.PuzzleSettings.IsPracticePuzzle && PracticePuzzleDifficultySelectionMenu.DifficultyIndex >= 2) {
                    AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.Complete3StarPuzzle);
                }
                if (this.settings.MatchModeSettings.ModeType.IsStoryMode()) {
                    // A single human counts as the winner even when a robot placed first, because
                    // humansInLineup == 1 alone is enough.
                    this.isSinglePlayerWinner = isMultiplayerWinnerHuman || humansInLineup == 1;
                    // World achievements are granted only with more than one human, a human
                    // winner, and selected level index 29. World indexes 0 to 10 map to the eleven
                    // world achievements and index 11 to the story achievement. Other indexes
                    // award nothing but still reach the cleared-world stat update below.
                    if (humansInLineup > 1 && isMultiplayerWinnerHuman && this.settings.PuzzleSettings.SelectedLevelIndex == 29) {
                        int newWorld = this.settings.PuzzleSettings.SelectedWorld.Index;
                        switch (newWorld) {
                            case 0:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld1);
                                break;
                            case 1:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld2);
                                break;
                            case 2:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld3);
                                break;
                            case 3:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld4);
                                break;
                            case 4:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld5);
                                break;
                            case 5:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld6);
                                break;
                            case 6:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld7);
                                break;
                            case 7:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld8);
                                break;
                            case 8:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld9);
                                break;
                            case 9:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld10);
                                break;
                            case 10:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteWorld11);
                                break;
                            case 11:
                                AchievementTracker.Instance.CompleteAchievementDirect(winningPlayer.Profile, AchievementId.CompleteStory);
                                break;
                        }

                        // Writes today's day value into the world's cleared stat for every player
                        // through TrySetMin, including players who did not win.
                        StatType clearedWorldStat = this.settings.PuzzleSettings.SelectedWorld.ClearedStat;
                        int day = Constants.Today();
                        for (int index = 0; index < places.Length; ++index) {
                            players[index].Stats.TrySetMin(clearedWorldStat, day);
                        }
                    }
                }

                // Medals depend on mode, the total session wins and the player list. The returned
                // array is indexed by the same player position used below.
                medalsPerPlayer = this.medalMaker.AwardMedals(this.settings.MatchModeSettings.ModeType, overallWinCount, players);

                for (int index = 0; index < medalsPerPlayer.Length; ++index) {
                    Utilities.Tuple<IPlayer, IMedal[]> medalInfo = medalsPerPlayer[index];
                    // A null medal list simply skips the player. Each medal's experience is scaled
                    // by the opponent-level multiplier from CalculateMedalMultiplierFor.
                    for (int medalIndex = 0; medalInfo.Two != null && medalIndex < medalInfo.Two.Length; ++medalIndex) {
                        IMedal medal = medalInfo.Two[medalIndex];
                        int totalExperience = medal.GetXpFor(players[index], this.CalculateMedalMultiplierFor(players[index]));
                        players[index].Challenges.Progress.AddExperience(medal.Id, totalExperience);
                    }
                }

                foreach (IPlayer player in players) {
                    player.Challenges.Progress.RecordToLeaderboard();
                }
            }

            // Slots persist across internal menu trips because Exit nulls the list only on a real
            // exit. Fresh entries and the first entry rebuild it from the current players, in
            // session order.
            if (this.Simulations == null) {
                List<ILobbySlot> simulations = new List<ILobbySlot>();
                int playerSlot = 0;
                IPlayer host = this.versus.SessionManager.CurrentSession.Host;
                foreach (IPlayer player in this.Players) {
                    ConfiguringState lobbyState = ConfiguringState.ShowingOptions;
                    if (configState == ConfiguringState.ShowingStats) {
                        lobbyState = ConfiguringState.ShowingStats;
                    }
                    // Each slot gets its pedestal from its place and the lineup size. It also gets
                    // a flag for whether the player's place equals humansInLineup (example: place
                    // 3 of 3 humans), that player's medals or an empty array, an avatar picker
                    // bound to the host profile, and the same medal multiplier used above.
                    simulations.Add(new SimulationToConfigure(player, lobbyState, PedestalTypeHelper.PlaceToPedestalType(places[playerSlot], humansInLineup, places), this.isSinglePlayerWinner || !this.IsMultiplayerMenu, places[playerSlot] == humansInLineup, medalsPerPlayer[playerSlot] != null ? medalsPerPlayer[playerSlot].Two : new IMedal[0], humansInLineup, this.settings, new AvatarSelector(host.Profile, player, this.Players, this.settings.AvatarsAvailable, this.soundPlayer), this.CalculateMedalMultiplierFor(player)));
                    ++playerSlot;
                }
                this.Simulations = simulations;
                
                // Fireworks are queued only after a played game with a winner. In single player
                // the host must also be the solo winner.
                if (this.HasGameBeenPlayed && !this.previousGameHadNoWinner) {
                    if (!this.HostSimulation.IsSinglePlayer || this.HostSimulation.Player.GamePerformance.IsSoloWinner) {
                        Versus.FireworksToLaunch += 12;
                    }
                }
            }
            
            // Set reasonable default values for infinite puzzle modifiers, based on the limits the player has access. Will still be able to change them manually
            if (this.settings.MatchModeSettings.ModeType == ModeType.PuzzleRace || this.settings.MatchModeSettings.ModeType == ModeType.TugOfWar) {
                // Both branches reset every range to 0 through the unlocked cap. This happens when
                // no total is set yet, or when the total exceeds what the host profile has
                // unlocked. Example: cap 3 and stored total 5 give ranges 0 to 3. A total within
                // the cap is left as the player set it.
                ConfigurationModifierSettings currentModifierSettings = settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                byte maxHidden = (byte)this.HostSimulation.Profile.UnlockableSettings.MaxNumberOfConcurrentModifiers;
                if (currentModifierSettings.MaximumTotalPropAndModifierCount == 0) {
                    currentModifierSettings.SetMinMaxRanges(0, maxHidden, 0, maxHidden, 0, maxHidden);
                } else if (currentModifierSettings.MaximumTotalPropAndModifierCount > this.HostSimulation.Profile.UnlockableSettings.MaxNumberOfConcurrentModifiers) {
                    currentModifierSettings.SetMinMaxRanges(0, maxHidden, 0, maxHidden, 0, maxHidden);
                }
            }

            AvatarType? activeAvatar = this.versus.SessionManager.CurrentSession.ActiveAvatar;      
            // Story or single-player lobbies use the host avatar's background. Multiplayer uses
            // the session's active avatar only when it has one, otherwise the background is left
            // unchanged.
            if (this.settings.MatchModeSettings.ModeType.IsStoryMode() || !this.settings.MatchPlayerSettings.IsMultiplayer) {
                AvatarType hostAvatar = (AvatarType)this.versus.SessionManager.CurrentSession.Host.CharacterIndex;
                this.backgroundType = hostAvatar.GetBackgroundForAvatar();
            } else {
                if (activeAvatar.HasValue) {
                    this.backgroundType = activeAvatar.GetBackgroundForAvatar();
                }
            }

            // Only a fresh entry on the host sets createSimulations, so the first slot is
            // highlighted then.
            if (createSimulations) {
                this.SelectedIndex = 0;
            }

            // Destroyed after results, fireworks and the Music override no longer need the match.
            // Later code and the next SetReady start from a clean match.
            this.versus.DestroyCurrentMatch();
            
            // Subscribed once per lobby visit. Exit, ExitWhenBelowOverlay and the back-navigation
            // paths clear the flag when they detach the handler.
            if (!this.registeredForMatchAction) {
                this.registeredForMatchAction = true;
                this.versus.SessionManager.CurrentSession.MatchAction += this.OnMatchAction;
            }

            // Relinks avatars that already exist globally to the current players by PlayerId, so
            // the map survives slot rebuilds. On a fresh entry their Slot is set to -1, so slot
            // lookups ignore them until the next loop assigns the player's real slot.
            for (int index = 0; index < Versus.DancingAvatars.Count; ++index) {
                foreach (IPlayer player in this.Players) {
                    if (Versus.DancingAvatars[index].Player != null && player.Profile.PlayerId == Versus.DancingAvatars[index].Player.Profile.PlayerId) {
                        this.activeAvatars[player] = Versus.DancingAvatars[index];
                        if (createAvatars) {
                            this.activeAvatars[player].Slot = -1;
                        }
                        break;
                    }
                }
            }

            if (shouldClearCurrentMatch) {
                // In expo mode after a multiplayer game, the match settings are recreated from the
                // mode list. Robots above the beginner level are stepped down to RobotBeginner.
                // Match stats are copied out and back because stepping the type down may reset
                // them.
                if (this.settings.ExpoSettings.ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame && this.Players.Count > 1) {
                    this.settings.CreateMatchModeSettings();
                    this.settings.MatchModeSettings = this.settings.MatchModesAvailable[6];
                    this.settings.SetToExpoMode();

                    foreach (IPlayer player in this.Players) {
                        if (player.PlayerType.IsRobot() && player.PlayerType != PlayerType.RobotBeginner) {
                            StatTracker oldStats = new StatTracker(player.Profile);
                            StatTracker.CopyMatchStats(player.Stats, oldStats);
                            while (player.PlayerType > PlayerType.RobotBeginner) {
                                player.AdvanceToPreviousType();
                            }
                            StatTracker.CopyMatchStats(oldStats, player.Stats);
                        }
                    }
                }
            }

            // On a fresh entry each human or robot player gets an avatar. A missing one is
            // created. An existing one with a different character or a hidden flag is replaced,
            // delayed 0.1 seconds. Every avatar is then placed in the player's slot. Winners play
            // the victory animation, robots show ready, and humans show unready until they
            // confirm.
            if (createAvatars) {
                foreach (IPlayer player in this.Players) {
                    if (player.PlayerTypeForDisplay.IsHumanOrRobot()) {
                        if (!this.activeAvatars.ContainsKey(player)) {
                            this.CreateAvatar(player, true);
                        } else {
                            DancingAvatar avatar = this.activeAvatars[player];
                            if (avatar.CharacterIndex != player.CharacterIndex || avatar.ShouldHide) {
                                this.RemoveAvatar(player);
                                avatar = this.CreateAvatar(player, false);
                                avatar.Delay = 0.1f;
                            }
                            avatar.Slot = player.Slot;

                            if (avatar.PedestalType != null && avatar.PedestalType.Value.IsWinner()) {
                                avatar.OnVictory(player.IsRobot);
                            } else if (player.IsRobot) {
                                avatar.OnReady();
                            } else {
                                avatar.OnUnready();
                            }
                        }
                    }
                }
            }

            this.UpdateDescription();
            
            // Only fresh entries check for locked achievements, so returning from the upsell it
            // opens does not reopen it.
            if (shouldTestForPendingAchievements) {
                this.TestForPendingAchievements();
            }

            // Players whose entitlement unlocks any achievement category have their pending
            // achievements cleared through AchievementTracker with that entitlement.
            if (AchievementTracker.PendingAchievements.Count > 0 && this.Players != null) {
                // If we have what we need to award achievements for this player, then clear out their pending achievement
                for (int index = 0; index < this.Players.Count; ++index) {
                    IPlayer player = this.Players[index];
                    if (AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAchievements, player.Profile.PlayerId)) {
                        Entitlement entitlement = player.Profile.Entitlement;
                        if (entitlement.CanAwardArcadeAchievements == FeatureAvailability.Unlocked
                            || entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Unlocked
                            || entitlement.CanAwardGeneralAchievements == FeatureAvailability.Unlocked
                            || entitlement.CanAwardStoryAchievements == FeatureAvailability.Unlocked) {
                            AchievementTracker.ClearPendingAchievements(player.Profile, entitlement);
                        }
                    }
                }
            }

            // Single-player lobbies shift the shared view left by 4 units and let the music
            // advance. Exit puts the offset back to 0 on a real exit.
            if (this.settings.MatchPlayerSettings.MaxPlayers == 1) {
                this.versus.TargetXOffset = -4f;
                MusicExtensions.ShouldAdvanceMusic = true;
            }
        }

        /// <summary>
        /// Decides between a temporary exit, which keeps slots and subscription, and a real exit,
        /// which tears down. Pending experience is flushed on both paths. ShowChallenges and
        /// CanGoBack are reset on both, so results are not processed twice.
        /// </summary>
        public override void Exit(IGameState nextGameState) {
            if (nextGameState != null) {
                if (nextGameState.IsAlert) {
                    // An alert that OnUpdate did not start itself is treated as a controller
                    // disconnect. The lobby is kept so the player comes back to the same slots.
                    if (!this.isExitingAlert) {
                        // Coming from a controller disconnect
                        this.navigatedToSettingsInternalOnly = true;
                    }
                }
            }
            
            // The handler stays attached during internal trips so team swaps arriving from the
            // session still reach the kept slots.
            if (this.versus.SessionManager.CurrentSession != null && this.registeredForMatchAction && !this.navigatedToSettingsInternalOnly) {
                this.registeredForMatchAction = false;
                this.versus.SessionManager.CurrentSession.MatchAction -= this.OnMatchAction;
            }

            for (int index = 0; index < this.Simulations.Count; ++index) {
                if (this.Simulations[index].ChallengeMaker != null) {
                    this.Simulations[index].ChallengeMaker.Progress.FlushPendingExperience();
                }
            }

            base.Exit(nextGameState);
            this.CanGoBack = false;
            ShowChallenges = false;
            this.previousGameHadNoWinner = false;

            if (!this.navigatedToSettingsInternalOnly) {
                this.notificationManager.Clear();

                // Only scoreboard entries need disposal. Dropping the list makes the next Enter
                // rebuild slots from the current players.
                for (int index = 0; index < this.Simulations.Count; ++index) {
                    if (this.Simulations[index] is Scoreboard) {
                        ((Scoreboard)this.Simulations[index]).Dispose();
                    }
                }
                this.Simulations = null;
                this.versus.TargetXOffset = 0;

                // Pending achievements are discarded when leaving the lobby for real, so they do
                // not leak into another session's lobby.
                if (AchievementTracker.PendingAchievements.Count > 0) {
                    AchievementTracker.PendingAchievements.Clear();
                }
            }
        }

        /// <summary>
        /// Always detaches the match-action handler while an overlay covers this state, whatever
        /// the internal flag says. Enter re-attaches it on the way back.
        /// </summary>
        public override void ExitWhenBelowOverlay() {
            base.ExitWhenBelowOverlay();
            if (this.versus.SessionManager.CurrentSession != null && this.registeredForMatchAction) {
                this.registeredForMatchAction = false;
                this.versus.SessionManager.CurrentSession.MatchAction -= this.OnMatchAction;
            }
        }

        /// <summary>
        /// During transitions only the slot animations advance. Session checks and input-driven
        /// updates wait for OnUpdate.
        /// </summary>
        public override void UpdateAfterTransition(ref float elapsedTime) {
            for (int index = 0; index < this.Simulations.Count; ++index) {
                this.Simulations[index].Update(elapsedTime);
            }
        }

        /// <summary>
        /// While an overlay is on top, avatars, descriptions, ready animations and host selection
        /// keep tracking the session. This stops once a game start or a session alert is under way,
        /// since those replace this state.
        /// </summary>
        public override void UpdateWhenBelowOverlay(float elapsedTime) {
            if (this.startingGame || this.isExitingAlert) {
                return;
            }
            
            this.UpdateDancingAvatars();
            this.UpdateDescription();
            this.UpdatePlayerState();
            this.UpdateHostSelection();
        }

        /// <summary>
        /// Per-frame driver. Once the state is complete it does nothing. The ref elapsedTime is set
        /// to 0 after use, so the caller gets zero back. The session state is checked in priority
        /// order: game started, disconnected, then idle host. The disconnect watcher and the view
        /// updates run only if none of these completed the state.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime) {
            if (IsComplete) {
                return;
            }

            if (this.setReadyDelay > 0) {
                this.setReadyDelay -= elapsedTime;
            }
            
            for (int index = 0; index < this.Simulations.Count; ++index) {
                this.Simulations[index].Update(elapsedTime);
            }

            this.timeInConfiguring += elapsedTime;
            elapsedTime = 0;
            SessionState sessionState = this.versus.SessionManager.CurrentSession.SessionState;
            // InGame means the session started play, possibly from a remote host, so every machine
            // follows through StartGame.
            if (sessionState == SessionState.InGame) {
                this.StartGame();
            } else if (this.versus.SessionManager.CurrentSession.IsSessionConnected == false) {
                // A forced move into an invite's session is skipped here. Every other
                // lost-connection state opens the matching alert, and isExitingAlert tells Exit
                // this is a real exit.
                if (sessionState != SessionState.ErrorForcedOutOfSessionToJoinInvite) {
                    this.isExitingAlert = true;
                    IGameState alertController = this.versus.CreateAlertMenuForSessionState(sessionState, this.HostSimulation.Controller);
                    this.NavigateTo(alertController, GameStateChangeType.Alert);
                }
            } else if (this.versus.SessionManager.CurrentSession.IsLocalPlayerHost && this.settings.MatchPlayerSettings.OnlineSession && this.versus.SessionManager.CurrentSession.SessionPrivacy == SessionPrivacy.Public && IsLocalMachineAwayFromKeyboard(this.versus.SessionManager.CurrentSession, this.settings) && this.timeInConfiguring >= this.settings.ConfiguringSettings.TimeInLobbyBeforeAwayFromKeyboard) {
                this.IsNavigatingToSettings = true;
                IGameState afkMenu = this.versus.CreateGameState(GameStateType.AwayFromKeyboardMenu, this.versus.SessionManager.CurrentSession.Host.LocalController);
                this.NavigateTo(afkMenu, GameStateChangeType.Alert);
            }
            
            if (this.IsComplete == false) {
                // A disconnect alert marks the exit as internal, so the lobby and its slots remain
                // when the alert closes.
                IGameState disconnectMenu = this.controllerDisconnectWatcher.CheckForDisconnects();
                if (disconnectMenu != null) {
                    this.IsNavigatingToSettings = true;
                    this.NavigateTo(disconnectMenu, GameStateChangeType.Alert);
                    return;
                }

                this.UpdateDancingAvatars();
                this.UpdateDescription();
                this.UpdatePlayerState();
                this.UpdateHostSelection();
            }
        }

        /// <summary>
        /// Handles one action from one controller. The handlers run in a fixed order and most
        /// return true as soon as they consume the action. The result is true when the action was
        /// consumed or when SetReady was pressed by a Waiting player. Pads linked to another
        /// controller act as that controller. configuringPlayer is null for a controller that has
        /// not joined, and several branches below treat that as a join request.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType) {
            if (this.IsComplete) {
                return false;
            }

            if (controller.LinkedController != null) {
                controller = controller.LinkedController;
            }

            IPlayer configuringPlayer = null;
            for (int index = 0; index < this.Players.Count; ++index) {
                if (this.Players[index].PlayerType == PlayerType.Local && this.Players[index].LocalController.Equals(controller)) {
                    configuringPlayer = this.Players[index];
                    break;
                }
            }

            SimulationToConfigure configuringSim = this.SimulationForPlayer(configuringPlayer);
            bool amHost = this.versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            bool startGame = false;
            bool isStoryMode = this.settings.MatchModeSettings.ModeType.IsStoryMode();

            // Pass through the event to the individual lobby slot handlers
            if (this.SelectedIndex >= 0 && this.SelectedIndex < this.Simulations.Count && this.Simulations[this.SelectedIndex].OnInput(inputType)) {
                return true;
            }

            // While a slot is in avatar selection, all input is consumed here. Change or SetReady
            // commits the pick. A conflict with another player's avatar shakes the slot for
            // another 0.1 seconds instead. CloseMenu discards the pick.
            if (configuringSim != null && configuringSim.CurrentConfiguringState == ConfiguringState.ShowingAvatarSelection) {
                configuringSim.AvatarSelector.OnInput(inputType);
                
                if (inputType.Matches(ActionType.Change) || inputType.Matches(ActionType.SetReady)) {
                    int originalIndex = configuringPlayer.CharacterIndex;
                    IPlayer conflictingPlayer;
                    int conflictingIndex;
                    if (configuringSim.AvatarSelector.CommitChanges(out conflictingPlayer, out conflictingIndex)) {
                        configuringPlayer.AvatarType = configuringSim.AvatarSelector.CurrentAvatar;
                        configuringSim.ExitAvatarSelect();

                        // In single player, a changed character also swaps the lobby background to
                        // match the new avatar.
                        if (originalIndex != configuringPlayer.CharacterIndex && !this.settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer) {
                            this.backgroundType = configuringSim.AvatarSelector.CurrentAvatar.GetBackgroundForAvatar();
                        }
                    } else {
                        configuringSim.TimeToShake += 0.1f;
                    }
                } else if (inputType.Matches(ActionType.CloseMenu)) {
                    configuringSim.AvatarSelector.DiscardChanges();
                    configuringSim.ExitAvatarSelect();
                }
                return true;
            }

            // Settings Button
            if (!this.IsComplete && !isStoryMode && inputType.Matches(ActionType.Pause) && this.settings.MatchPlayerSettings.MaxPlayers > 1 && configuringPlayer != null) {
                this.IsNavigatingToSettings = true;
                IGameState settingsState = this.versus.CreateGameState(GameStateType.LobbyMenu);
                ((LobbyMenu)settingsState).Opener = configuringPlayer.Profile;
                this.NavigateTo(settingsState, GameStateChangeType.Push);
                return true;
            }

            // Enter special modifier mode for Infinipuzzle
            if (!this.IsComplete && !isStoryMode && this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle && this.HostSimulation != null && this.HostSimulation.Profile != null && this.HostSimulation.Profile.Entitlement.CanUseInfinipuzzleModifiers && configuringSim != null) {
                // Keyboard users open the modifier menu with a dedicated action, and other
                // controllers use Pause.
                if ((configuringPlayer.LocalController.Id == ControllerId.Keyboard && inputType.Matches(ActionType.ChangeModifierKeyboard)) || (configuringPlayer.LocalController.Id != ControllerId.Keyboard && inputType.Matches(ActionType.Pause))) {
                    this.IsNavigatingToSettings = true;
                    IGameState specialModeState = this.versus.CreateGameState(GameStateType.ConfigureModifiersMenu);
                    this.NavigateTo(specialModeState, GameStateChangeType.Push);
                    return true;
                }
            }

            // Team switching
            if (this.versus.SessionManager.CurrentSession.IsLocal) {
                if (!this.IsComplete && !isStoryMode && inputType.Matches(ActionType.SnapRight) && this.settings.MatchPlayerSettings.MaxPlayers > 1 && configuringPlayer != null && configuringSim.CanChangeAvatar) {
                    this.MoveSimulation(configuringSim, true);
                    return true;
                } else if (!this.IsComplete && !isStoryMode && inputType.Matches(ActionType.SnapLeft) && this.settings.MatchPlayerSettings.MaxPlayers > 1 && configuringPlayer != null && configuringSim.CanChangeAvatar) {
                    this.MoveSimulation(configuringSim, false);
                    return true;
                }
            }
            
            // Open Avatar Select
            if (!isStoryMode) {
                if (configuringSim != null && inputType.Matches(ActionType.Change) && configuringSim.CurrentConfiguringState != ConfiguringState.ShowingAvatarSelection) {

                    // Trial limit
                    if (configuringPlayer.Profile.Entitlement.CanChangeCharacter != FeatureAvailability.Unlocked) {
                        this.IsNavigatingToSettings = true;
                        GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                        GameStateChangeRequest changeToReturnTo2 = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                        this.NavigateTo(new TrialExpired(this.soundPlayer, this.versus, configuringPlayer.Profile, configuringPlayer.LocalController, e => e.CanChangeCharacter == FeatureAvailability.Unlocked, changeToReturnTo, changeToReturnTo2, entitlementManager, StringId.TrialChangeCharacter, StringId.TrialChangeCharacterExplanation, StringId.TrialChangeCharacterDismiss, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, new IconId[3] { IconId.UpsellCharacters, IconId.UpsellNoLimit, IconId.UpsellExtras }, new StringId[3] { StringId.TrialCharactersBlurb, StringId.TrialNoLimitsBlurb, StringId.TrialExtrasBlurb }, true, TrialExpired.UpsellReason.ChangeCharacter), GameStateChangeType.Push);
                        return true;
                    }

                    // Single-player lobbies only allow avatar selection from the first slot.
                    if (IsMultiplayerMenu || this.SelectedIndex == 0) {
                        configuringSim.MoveToAvatarSelect();
                        return true;
                    }
                }
            }

            // Ready
            if (inputType.Matches(ActionType.SetReady) && this.setReadyDelay <= 0) {
                if (configuringPlayer == null) {
                    if (!isStoryMode) {
                        if (this.HostSimulation.Profile.Entitlement.CanJoinInProgress) {
                            if (this.versus.SessionManager.CurrentSession.AddLocalPlayer(controller)) {
                                this.soundPlayer.Play(SoundEffect.PlayerJoin);
                                SimulationToConfigure newSim = this.SimulationForPlayer(controller);
                                if (newSim != null) {
                                    newSim.MarkPlayerActive();
                                }
                            }
                        } else {
                            this.IsNavigatingToSettings = true;
                            
                            // Trial limit
                            GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                            GameStateChangeRequest changeToReturnTo2 = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                            this.NavigateTo(new TrialExpired(this.soundPlayer, this.versus, this.HostSimulation.Profile, this.HostSimulation.Player.LocalController, e => e.Name != StringId.ViralSku, changeToReturnTo, changeToReturnTo2, entitlementManager, StringId.TrialLocalMultiplayer, StringId.TrialLocalMultiplayerExplanation, StringId.TrialChangeCharacterDismiss, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, new IconId[3] { IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras }, new StringId[3] { StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb }, true, TrialExpired.UpsellReason.LocalGuestJoined), GameStateChangeType.Push);
                        }
                    }
                } else if (configuringPlayer.PlayerState == PlayerState.Waiting) {
                    this.soundPlayer.Play(SoundEffect.Confirm);

                    startGame = true;
                    // A practice puzzle that was just won skips the lobby. The match is created
                    // and started, difficulty bounds are set, the next puzzle id is picked from
                    // the current settings, and Playing replaces this state.
                    if (settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle && this.isSinglePlayerWinner) {
                        configuringPlayer.Confirm();
                        this.versus.CreateMatch();
                        this.versus.SessionManager.CurrentSession.StartGame();
                        Overworld.SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(this.settings.PuzzleSettings, this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings);
                        this.settings.PuzzleSettings.PuzzleId = this.versus.PuzzleFactory.GetNextPuzzleID(new RandomHelper(), this.settings.PuzzleSettings, this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings);
                        this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing), GameStateChangeType.Replace);
                    } else if (isStoryMode && this.isSinglePlayerWinner) {
                        bool currentLevelCompleted = this.HostSimulation.Profile.GetCurrentLevelStatus().Type >= 1000000;
                        configuringPlayer.Confirm();
                        this.versus.AutomaticallyStartNextMatch = true;
                        this.versus.AutomaticallyMoveToNextPuzzle = true;
                        this.versus.LevelJustCleared = this.isSinglePlayerWinner && !currentLevelCompleted;
                        CutscenePlayer cutscene = null;
                        if (settings.GameServiceSettings.SupportsCutscenes && settings.PuzzleSettings.SelectedLevelCutscenes.Length > 0) {
                            cutscene = TryNavigateToCutscene(configuringPlayer);
                        }
                        GameStateType notificationOrCutsceneType;
                        if (NotificationStateManager.CanShowState(this.GameStateType, this.versus, this.Players != null && this.Players.Count > 0 && this.Players[0].Profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly, out notificationOrCutsceneType)) {
                            NotificationStateManager.PendingCutscene = cutscene;
                            GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(notificationOrCutsceneType, GameStateChangeType.ReplaceNonOverlay);
                            this.NavigateUsing(changeToReturnTo, this.versus, TimeToDelayForSinglePlayer);
                        } else if (cutscene != null) {
                            this.NavigateTo(cutscene, GameStateChangeType.ReplaceNonOverlay, TimeToDelayForSinglePlayer);
                        } else {
                            this.soundPlayer.Play(SoundEffect.BackToMap);
                            this.NavigateBack(GameStateType.Overworld, TimeToDelayForSinglePlayer);
                        }
                    } else if (this.settings.MatchPlayerSettings.IsMultiplayer && this.NotEnoughPlayers) {
                        Notification notification = this.notificationFactory.CreateNotEnoughPlayersNotification();
                        this.notificationManager.AddNotification(notification);
                    } else if (this.TestNumberOfGamesForTrials(false, false)) {
                        // Do nothing for now, the user is out of games and we are notifying them
                    } else {
                        // The normal path: the player becomes Ready. The session reports InGame
                        // once it decides to start, and OnUpdate then calls StartGame.
                        configuringPlayer.Confirm();
                        if (configuringSim != null) {
                            configuringSim.MarkPlayerActive();
                        }
                    }
                }
            }

            // Navigation
            if (!isStoryMode 
            && (configuringPlayer != null || (controller.Id == ControllerId.TouchOrMouse))) {
                if (inputType.Matches(ActionType.MenuLeft)) {
                    if (amHost && this.numberOfSlots > 1) {
                        this.SelectedIndex = ((this.SelectedIndex - 1) + this.numberOfSlots) % this.numberOfSlots;
                        this.soundPlayer.Play(SoundEffect.MenuUp);
                    }
                }
            }
            
            if (!isStoryMode 
            && (configuringPlayer != null || (controller.Id == ControllerId.TouchOrMouse))) {
                if (inputType.Matches(ActionType.MenuRight)) {
                    if (amHost && this.numberOfSlots > 1) {
                        this.SelectedIndex = ((this.SelectedIndex + 1) + this.numberOfSlots) % this.numberOfSlots;
                        this.soundPlayer.Play(SoundEffect.MenuDown);
                    }
                }
            }
            
            // In multiplayer, ChangeHandicap steps the profile handicap 0 to 3. At 3 it wraps to 0
            // only when the slot has no handicap locks, so a locked slot stays at 3. In single
            // player the same action opens the leaderboard when shown.
            if (!isStoryMode 
            && configuringPlayer != null
            && configuringSim.CanChangeAvatar) {
                if (this.settings.MatchPlayerSettings.MaxPlayers > 1 && inputType.Matches(ActionType.ChangeHandicap)) {
                    if (this.settings.ExpoSettings.AllowChangingHandicap) {
                        if (configuringPlayer.Profile.Handicap < 3) {
                            configuringPlayer.Profile.Handicap++;
                            this.soundPlayer.Play(SoundEffect.ChangePlayer);
                        } else if (configuringSim.HandicapLocks == 0) {
                            configuringPlayer.Profile.Handicap = 0;
                            this.soundPlayer.Play(SoundEffect.ChangePlayer);
                        }
                        configuringSim.MarkPlayerActive();
                    }
                } else if (this.ShouldShowLeaderboard && inputType.Matches(ActionType.ChangeHandicap)) {
                    // The public flag is cleared first because its setter writes both flags. The
                    // internal flag is then set alone to keep the lobby for the leaderboard push.
                    this.IsNavigatingToSettings = false;
                    this.navigatedToSettingsInternalOnly = true;
                    this.soundPlayer.Play(SoundEffect.CancelOption);
                    this.NavigateTo(new ArcadeLeaderboard(this.versus, configuringPlayer.Profile, configuringPlayer.LocalController, this.CreateScoreboard(), this.soundPlayer), GameStateChangeType.Push, TimeToDelayForSinglePlayer);
                }
            }

            // OpenProfile brags when the brag button is visible. A single-player winner shares the
            // selected level. A scoreboard mode shares the board id and the player's highscore.
            // Otherwise, when the profile button is shown, the same action opens the platform
            // profile of the highlighted slot's player.
            if (inputType.Matches(ActionType.OpenProfile) 
            && configuringPlayer != null 
            && configuringSim != null 
            && configuringSim.CanChangeAvatar
            && this.BragButtonString != StringId.Empty) {
                
                // Someone won an arcade
                IPlayerProfile configuringProfile = configuringPlayer.Profile;
                if (this.isSinglePlayerWinner) {
                    BragInfo info = new BragInfo(configuringProfile.SelectedLevelId);
                    this.platformServices.BragToService(info);
                } else if (this.settings.MatchModeSettings.ShowScoreboard) {
                    // Someone got a personal best on the arcade's scoreboard
                    BragInfo info = new BragInfo(CalculateScoreboardId(this.settings), configuringProfile.Stats.Get(this.settings.MatchModeSettings.HighscoreStat.Value));
                    this.platformServices.BragToService(info);
                }
            } else if (inputType.Matches(ActionType.OpenProfile) 
            && this.ShowSelectProfileButton 
            && configuringSim != null 
            && this.SelectedIndex >= 0 
            && this.SelectedIndex < this.Players.Count) {
                
                IPlayer playerToInspect = this.Players[this.SelectedIndex];
                if (playerToInspect.Profile != null && playerToInspect.Profile.HasNetworkProfile) {
                    // The overlay needs a viewer with a network profile. The pressing player's
                    // profile is preferred, then the first local player that has one. Nothing
                    // opens if neither exists.
                    IPlayerProfile playerForHeroButton = configuringSim.Profile != null && configuringSim.Profile.HasNetworkProfile ? configuringSim.Profile : null;

                    // Host might have logged out.. find the logged in user
                    if (playerForHeroButton == null) {
                        IPlayer playerToUse = null;
                        for (int index = 0; index < this.Players.Count; ++index) {
                            IPlayer search = this.Players[index];
                            if (search.PlayerType == PlayerType.Local && search.Profile != null && search.Profile.HasNetworkProfile) {
                                playerToUse = search;
                                break;
                            }
                        }
                        if (playerToUse != null) {
                            playerForHeroButton = playerToUse.Profile;
                        }
                    }

                    if (playerForHeroButton != null) {
                        this.platformOverlay.ShowProfileUX(controller, playerForHeroButton, playerToInspect.Profile);
                    }
                }
            }else if (inputType.Matches(ActionType.CloseMenu)) {
                bool goBack = false;
                IPlayer player = null;
                // A null controller is already disconnected and has no player to unready, so it
                // goes straight to the back-navigation step.
                if (controller.Equals(NullController.Instance)) {
                    // This is a disconnected controller already, just go back
                    goBack = true;
                } else {
                    player = null;
                    for (int index = 0; index < this.Players.Count; ++index) {
                        IPlayer search = this.Players[index];
                        if (search.PlayerType == PlayerType.Local && search.LocalController.Equals(controller)) {
                            player = this.Players[index];
                            break;
                        }
                    }
                    // CloseMenu first unreadies a Ready player. A player whose leaving should
                    // close the lobby either exits the lobby or, for touch in multiplayer, opens
                    // settings or heads back. Any other player is removed from the slot, and the
                    // saved default player types are refreshed.
                    if (player != null) {
                        if (player.PlayerState == PlayerState.Ready) {
                            player.Unconfirm();
                            this.soundPlayer.Play(SoundEffect.SelectOption);
                            SimulationToConfigure newSim = this.SimulationForPlayer(controller);
                            if (newSim != null) {
                                newSim.MarkPlayerActive();
                            }
                        } else if (this.ShouldExitConfiguringIfRemoved(controller)) {
                            if (this.settings.MatchPlayerSettings.IsMultiplayer && configuringPlayer != null
                            && configuringPlayer.LocalController.PlatformInputType == PlatformType.Touch) {
                                // Touch multiplayer has no separate back button here. It opens
                                // lobby settings when the mode shows a multiplayer menu, otherwise
                                // it uses the same notification, cutscene and overworld exit as a
                                // story win.
                                if (this.settings.MatchModeSettings.MatchPlayerSettings.ShowMultiplayerMenu) {
                                    this.IsNavigatingToSettings = true;
                                    IGameState settingsState = this.versus.CreateGameState(GameStateType.LobbyMenu);
                                    ((LobbyMenu)settingsState).Opener = configuringPlayer.Profile;
                                    this.NavigateTo(settingsState, GameStateChangeType.Push);
                                } else {
                                    this.soundPlayer.Play(SoundEffect.BackToMap);
                                    bool currentLevelCompleted = this.HostSimulation.Profile.GetCurrentLevelStatus().Type >= 1000000;
                                    this.versus.LevelJustCleared = this.isSinglePlayerWinner && !currentLevelCompleted;
                                    CutscenePlayer cutscene = null;
                                    if (isStoryMode && !this.settings.PuzzleSettings.IsPracticePuzzle && settings.PuzzleSettings.SelectedLevelCutscenes.Length > 0) {
                                        cutscene = TryNavigateToCutscene(configuringPlayer);
                                    }
                                    GameStateType notificationOrCutsceneType;
                                    if (NotificationStateManager.CanShowState(this.GameStateType, this.versus, this.Players != null && this.Players.Count > 0 && this.Players[0].Profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly, out notificationOrCutsceneType)) {
                                        NotificationStateManager.PendingCutscene = cutscene;
                                        GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(notificationOrCutsceneType, GameStateChangeType.ReplaceNonOverlay);
                                        this.NavigateUsing(changeToReturnTo, this.versus, TimeToDelayForSinglePlayer);
                                    } else if (cutscene != null) {
                                        this.NavigateTo(cutscene, GameStateChangeType.ReplaceNonOverlay, TimeToDelayForSinglePlayer);
                                    } else {
                                        this.soundPlayer.Play(SoundEffect.BackToMap);
                                        this.NavigateBack(GameStateType.Overworld, TimeToDelayForSinglePlayer);
                                    }
                                }
                            } else {
                                goBack = true;
                            }
                        } else {
                            player.RevertToNone(false);
                            this.soundPlayer.Play(SoundEffect.PlayerLeave);
                            this.UpdateDefaultPlayerTypes();
                        }
                    }
                }

                if (goBack) {
                    // Leaving is allowed only when the expo settings permit it or the lobby is
                    // single player. The four puzzle-battle modes leave without the select sound.
                    if (this.settings.ExpoSettings.AllowExitMultiplayerConfiguring || this.settings.MatchPlayerSettings.MaxPlayers == 1) {
                        switch (this.settings.MatchModeSettings.ModeType) {
                            case ModeType.PuzzleRace:
                            case ModeType.PuzzleBossBattle:
                            case ModeType.TugOfWar:
                            case ModeType.InfinitePuzzleStory:
                                break;
                            default:
                                this.soundPlayer.Play(SoundEffect.SelectOption);
                                break;
                        }

                        // Sessions that need a prompt show a confirmation first. It uses the
                        // leaving player's controller, or the host's when no player was found.
                        // Unsubscribing and clearing the match happen only in the confirm
                        // callback, so declining leaves the lobby untouched.
                        if (this.versus.SessionManager.CurrentSession.ShouldPromptBeforeLeaving) {
                            this.IsNavigatingToSettings = true;
                            IController controllerToUse = this.versus.SessionManager.CurrentSession.Host.LocalController;
                            if (player != null) {
                                controllerToUse = player.LocalController;
                            }
                            ConfirmationMenu confirmNavigateBackToLobbyMenu = new ConfirmationMenu(controllerToUse, this.soundPlayer, this.versus, this.settings, StringId.AreYouSureMultiplayer, versus =>  {
                                if (this.registeredForMatchAction) {
                                    this.registeredForMatchAction = false;
                                    this.versus.SessionManager.CurrentSession.MatchAction -= this.OnMatchAction;
                                }
                                this.versus.ClearMatch();
                                return new GameStateChangeRequest(GameStateType.SelectMultiplayerMode, GameStateChangeType.Pop);
                            });
                            this.NavigateTo(confirmNavigateBackToLobbyMenu, GameStateChangeType.Push);
                        } else {
                            // Without a prompt, the handler is detached and the match cleared
                            // before navigating. The remaining steps pick a notification, a
                            // cutscene or a plain back navigation.
                            if (this.registeredForMatchAction) {
                                this.registeredForMatchAction = false;
                                this.versus.SessionManager.CurrentSession.MatchAction -= this.OnMatchAction;
                            }

                            this.versus.ClearMatch();
                            bool currentLevelCompleted = this.HostSimulation.Profile.GetCurrentLevelStatus().Type >= 1000000;
                            this.versus.LevelJustCleared = this.isSinglePlayerWinner && !currentLevelCompleted;
                            CutscenePlayer cutscene = null;
                            if (isStoryMode && !this.settings.PuzzleSettings.IsPracticePuzzle && settings.PuzzleSettings.SelectedLevelCutscenes.Length > 0) {
                                cutscene = TryNavigateToCutscene(configuringPlayer);
                            }
                            GameStateType notificationOrCutsceneType;
                            if (NotificationStateManager.CanShowState(this.GameStateType, this.versus, this.Players != null && this.Players.Count > 0 && this.Players[0].Profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly, out notificationOrCutsceneType)) {
                                NotificationStateManager.PendingCutscene = cutscene;
                                GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(notificationOrCutsceneType, GameStateChangeType.ReplaceNonOverlay);
                                this.NavigateUsing(changeToReturnTo, this.versus, TimeToDelayForSinglePlayer);
                            } else if (cutscene != null) {
                                this.NavigateTo(cutscene, GameStateChangeType.ReplaceNonOverlay, TimeToDelayForSinglePlayer);
                            } else {
                                // The map sound plays only when returning after a single-player
                                // win or a boss battle. Other modes go back silently to the
                                // previous state.
                                if (this.isSinglePlayerWinner || this.settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle) {
                                    this.soundPlayer.Play(SoundEffect.BackToMap);
                                }
                                this.NavigateBack(GameStateType.None, TimeToDelayForSinglePlayer);
                            }
                        }
                    }
                }
            }

            // Only the host changes player types, and only for the highlighted slot. Up advances
            // the type and Down steps it back.
            if (!isStoryMode 
            && inputType.Matches(ActionType.MenuUp)
            && this.numberOfSlots > 1) {
                if (amHost && configuringPlayer != null) {
                    this.ChangeSelectedPlayerType(true);
                }
            }

            if (!isStoryMode 
            && inputType.Matches(ActionType.MenuDown)
            && this.numberOfSlots > 1) {
                if (amHost && configuringPlayer != null) {
                    this.ChangeSelectedPlayerType(false);
                }
            }
            
            // Paths that consumed input returned true above. Reaching here returns true only if a
            // Waiting player pressed SetReady, even when that press only showed a notification or
            // an upsell.
            return startGame;
        }

        /// <summary>
        /// The avatar is flagged hidden and forgotten by this state. This method does not remove it
        /// from Versus.DancingAvatars, and Enter's relinking pass can pick it up again by PlayerId.
        /// </summary>
        private void RemoveAvatar(IPlayer player) {
            if (this.activeAvatars.ContainsKey(player)) {
                this.activeAvatars[player].ShouldHide = true;
                this.activeAvatars.Remove(player);
            }
        }

        /// <summary>
        /// Adds a new avatar to the shared list and maps it to the player. Humans look happy after
        /// a single-player win or in single-player lobbies. Single-player lobbies also delay its
        /// appearance by 0.125 seconds; callers may then replace that delay with their own.
        /// </summary>
        private DancingAvatar CreateAvatar(IPlayer configuringPlayer, bool isFirstRun) {
            DancingAvatar avatar = DancingAvatar.Create(configuringPlayer, isFirstRun);
            
            if (this.isSinglePlayerWinner || this.settings.MatchPlayerSettings.MaxPlayers == 1) {
                if (configuringPlayer.IsHuman) {
                    avatar.EmotionType = EmotionType.Happy;
                }
            }
            
            Versus.DancingAvatars.Add(avatar);
            this.activeAvatars[configuringPlayer] = avatar;
            
            if (!this.IsMultiplayerMenu) {
                avatar.Delay = 0.125f;
            }

            return avatar;
        }

        /// <summary>
        /// Only swap actions are handled. They arrive after a MoveSimulation request goes through
        /// the session.
        /// </summary>
        private void OnMatchAction(object sender, MatchActionEventArgs e) {
            if (e.MatchAction.MatchActionType == MatchActionType.SwapSimulations) {
                this.SwapSimulations(e.MatchAction.SourcePlayer, e.MatchAction.TargetPlayer);
            }
        }

        /// <summary>
        /// Locks the slot against further moves until the swap comes back. It counts as activity
        /// and leaves the actual reorder to the session.
        /// </summary>
        private void MoveSimulation(SimulationToConfigure configuringSim, bool moveRight) {
            configuringSim.CanChangeAvatar = false;
            configuringSim.MarkPlayerActive();
            this.versus.SessionManager.CurrentSession.MoveSimulation(configuringSim.Player, moveRight);
        }

        /// <summary>
        /// Finds the slots of both players by matching PlayerId and current Slot. The first
        /// player's slot is unlocked for moves again even if the partner is missing. When both are
        /// found, each is written to the list index given by its Slot. A highlight on either
        /// follows it to its new index.
        /// </summary>
        private void SwapSimulations(IPlayer player1, IPlayer player2) {
            PlayerId playerId1 = player1 != null && player1.Profile != null ? player1.Profile.PlayerId : PlayerId.Empty;
            PlayerId playerId2 = player2 != null && player2.Profile != null ? player2.Profile.PlayerId : PlayerId.Empty;

            if (player1 == null) {
                return;
            }

            SimulationToConfigure configuringSim1 = null;
            SimulationToConfigure configuringSim2 = null;

            for (int index = 0; index < this.Simulations.Count; ++index) {
                SimulationToConfigure sim = (SimulationToConfigure)this.Simulations[index];
                if (sim.Player.Profile != null) {
                    if (sim.Player.Profile.PlayerId == playerId1 && sim.Player.Slot == player1.Slot) {
                        configuringSim1 = sim;
                    } else if (player2 != null && sim.Player.Profile.PlayerId == playerId2 && sim.Player.Slot == player2.Slot) {
                        configuringSim2 = sim;
                    }
                }
            }

            if (configuringSim1 != null) {
                configuringSim1.CanChangeAvatar = true;
                if (configuringSim2 != null) {
                    this.Simulations[configuringSim1.Slot] = configuringSim1;
                    this.Simulations[configuringSim2.Slot] = configuringSim2;
                    if (configuringSim1.IsSelected) {
                        configuringSim1.IsSelected = false;
                        this.SelectedIndex = configuringSim2.Slot;
                        configuringSim2.IsSelected = true;
                    } else if (configuringSim2.IsSelected) {
                        configuringSim2.IsSelected = false;
                        this.SelectedIndex = configuringSim1.Slot;
                        configuringSim1.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// The host removing itself always closes the lobby. In an online session, any other local
        /// player with a network identity keeps it open. Offline, a non-host leaving only frees its
        /// slot.
        /// </summary>
        private bool ShouldExitConfiguringIfRemoved(IController controller) {
            if (this.IsHostController(controller)) {
                return true;
            }
            
            if (this.settings.MatchPlayerSettings.OnlineSession) {
                for (int index = 0; index < this.Players.Count; ++index) {
                    IPlayer player = this.Players[index];
                    if (player.PlayerType == PlayerType.Local && !player.LocalController.Equals(controller) && player.Profile.PlayerId.PlayerType == PlayerType.Network) {
                        return false;
                    }
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs when the session reports InGame. The highlight is cleared and later overlay updates
        /// stop. Experience is flushed before the match is played. Each viral-trial human uses one
        /// game, clamped at 0: a count of 0 stays 0. Example delay: 4 players in multiplayer wait 4
        /// × 0.1 + 0.25 = 0.65 seconds. Single player waits 0.25 seconds.
        /// </summary>
        private void StartGame() {
            this.SelectedIndex = -1;
            this.startingGame = true;
            this.versus.CreateMatch();

            IGameState game = this.versus.CreateGameState(GameStateType.Playing);

            for (int index = 0; index < this.Simulations.Count; ++index) {
                if (this.Simulations[index].ChallengeMaker != null) {
                    this.Simulations[index].ChallengeMaker.Progress.FlushPendingExperience();
                }
            }

            for (int index = 0; index < this.Players.Count; ++index) {
                IPlayer player = this.Players[index];
                if (player.IsHuman && player.Profile.Entitlement.Name == StringId.ViralSku) {
                    byte gamesRemaining = (byte)Math.Max(0, player.Profile.PlayerSettings.MultiplayerGamesRemaining - 1);
                    player.Profile.PlayerSettings.MultiplayerGamesRemaining = gamesRemaining;
                }
                this.RemoveAvatar(player);
            }
            
            float timeToDelay = this.settings.MatchPlayerSettings.MaxPlayers * 0.1f;

            float secondsToWaitForOutro = Configuring.TimeToDelayForSinglePlayer;
            if (!this.IsMultiplayerMenu) {
                timeToDelay = Configuring.TimeToDelayForSinglePlayer;
                secondsToWaitForOutro = 0.0f;
            }
            this.NavigateTo(game, GameStateChangeType.Replace, timeToDelay + secondsToWaitForOutro);
        }

        /// <summary>
        /// Cycles the highlighted player's type through the player's own order. The sound reflects
        /// the outcome: failed when nothing changed, leave when the slot became empty (which also
        /// resets the slot), and confirm when an empty slot was filled. The new lineup is then
        /// saved as the host's defaults.
        /// </summary>
        private void ChangeSelectedPlayerType(bool advanceToNext) {
            if (this.Players.Count <= this.SelectedIndex || this.SelectedIndex < 0) {
                return;
            }

            IPlayer player = this.Players[this.SelectedIndex];

            PlayerType oldPlayerType = player.PlayerType;
            if (advanceToNext) {
                player.AdvanceToNextType();
            } else {
                player.AdvanceToPreviousType();
            }

            if (oldPlayerType == player.PlayerType) {
                this.soundPlayer.Play(SoundEffect.ChangePlayerFailed);
            } else if (player.PlayerType == PlayerType.None) {
                this.soundPlayer.Play(SoundEffect.PlayerLeave);
                ((SimulationToConfigure)this.Simulations[this.selectedIndex]).RevertToNone();
            } else if (oldPlayerType == PlayerType.None) {
                this.soundPlayer.Play(SoundEffect.Confirm);
            } else {
                this.soundPlayer.Play(advanceToNext ? SoundEffect.ChangePlayer : SoundEffect.ChangePlayerDown);
            }
            
            this.UpdateDefaultPlayerTypes();
        }

        private bool IsHostController(IController controller) {
            IPlayer host = this.versus.SessionManager.CurrentSession.Host;
            return host.PlayerType == PlayerType.Local && host.LocalController.Equals(controller);
        }

        /// <summary>
        /// Returns the first mapped avatar whose Slot matches, or null. Avatars parked at slot -1
        /// by Enter only match a slot of -1.
        /// </summary>
        private DancingAvatar GetAvatarForSlot(int slot) {
            foreach (DancingAvatar avatar in this.activeAvatars.Values) {
                if (avatar.Slot == slot) {
                    return avatar;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps one avatar per occupied slot in two passes. The first removes avatars whose
        /// character changed, that are hidden, or whose slot became empty. The second creates
        /// avatars for human or robot players that lack one, but not while their slot shows avatar
        /// selection. New avatars are delayed 0.1 seconds if anything was removed in the same call.
        /// </summary>
        private void UpdateDancingAvatars() {
            bool createAvatarsWithDelay = false;
            List<IPlayer> players = this.Players;
            if (players != null) {
                foreach (IPlayer player in players) {
                    DancingAvatar avatar = this.GetAvatarForSlot(player.Slot);
                    if (player.PlayerTypeForDisplay.IsHumanOrRobot()) {
                        if (avatar != null) {
                            if (avatar.CharacterIndex != player.CharacterIndex || avatar.ShouldHide) {
                                createAvatarsWithDelay = true;
                                this.RemoveAvatar(player);
                                avatar = null;
                            }
                        }
                        if (avatar == null) {
                            if (this.activeAvatars.ContainsKey(player)) {
                                createAvatarsWithDelay = true;
                                this.RemoveAvatar(player);
                            }
                        }
                    } else if (avatar != null) {
                        createAvatarsWithDelay = true;
                        this.RemoveAvatar(player);
                    }
                }
                foreach (IPlayer player in players) {
                    DancingAvatar avatar = this.GetAvatarForSlot(player.Slot);
                    if (player.PlayerTypeForDisplay.IsHumanOrRobot() && avatar == null) {
                        SimulationToConfigure configSim = this.SimulationForPlayer(player);
                        if (configSim != null && (configSim.CurrentConfiguringState != ConfiguringState.ShowingAvatarSelection)) {
                            avatar = this.CreateAvatar(player, false);
                            if (createAvatarsWithDelay) {
                                avatar.Delay = 0.1f;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the lineup as the host profile's default player types, but only in multiplayer
        /// lobbies. Empty or other player types are stored as None, one entry per player position.
        /// </summary>
        private void UpdateDefaultPlayerTypes() {
            // Don't save changes in story mode.
            if (!this.IsMultiplayerMenu) {
                return;
            }

            PlayerType[] defaults = new PlayerType[4];
            int slot = 0;
            foreach (IPlayer player in this.Players) {
                defaults[slot] = player.PlayerType.IsHumanOrRobot() ? player.PlayerType : PlayerType.None;
                ++slot;
            }
            this.versus.SessionManager.CurrentSession.Host.Profile.DefaultPlayerTypes = defaults;
        }

        /// <summary>
        /// Rebuilds the settings text only when the mode's description id, mode name, score to win
        /// or modifier settings changed. Unchanged frames reuse the old objects. InfinitePuzzle has
        /// no description, so only its modifier list is tracked. Other modes leave every
        /// description property as it was.
        /// </summary>
        private void UpdateDescription() {
            StringId description;
            StringId modifierLabel;
            bool showModifiers = false;
            switch (this.settings.MatchModeSettings.ModeType) {
            case ModeType.Freeplay:
                description = StringId.FreeplaySettingsDescription;
                modifierLabel = StringId.TripletBasedHeader;
                break;
            case ModeType.Elimination:
                description = StringId.EliminationSettingsDescription;
                modifierLabel = StringId.RoundBasedHeader;
                break;
            case ModeType.TugOfWar:
                description = StringId.PuzzleRaceSettingsDescription;
                modifierLabel = StringId.ActiveModifiers;
                break;
            case ModeType.InfinitePuzzle:
                modifierLabel = StringId.ActiveModifiers;
                description = StringId.Null;
                showModifiers = true;
                break;
            case ModeType.PuzzleRace:
            case ModeType.PuzzleBossBattle:
                description = StringId.PuzzleRaceSettingsDescription;
                modifierLabel = StringId.ActiveModifiers;
                break;
            default:
                modifierLabel = StringId.Null;
                description = StringId.Null;
                break;
            }
            if (description != StringId.Null) {
                StringId modeName = this.settings.MatchModeSettings.ModeName;
                int scoreToWin = this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin;
                ConfigurationModifierSettings currentConfigurationModifierSettings = this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                // A null description forces the first build. The snapshot is updated after
                // building, so the next frame compares against what is now displayed.
                if (this.SettingsStringDescription == null || this.SettingsStringDescription.StringId != description || modeName != this.previousModeName || scoreToWin != this.previousScoreToWin || !currentConfigurationModifierSettings.Equals(this.previousConfigurationModifierSettings)) {
                    this.ModeWinLimit = this.settings.MatchModeSettings.ModeWinLimit;
                    this.WinsNeededForMatch = scoreToWin;
                    this.ModifierLabel = modifierLabel;
                    this.ActiveModifiers = new ConfigurationModifierDescription(currentConfigurationModifierSettings);
                    this.SettingsStringDescription = new StringDescription(description, modeName, scoreToWin, this.ActiveModifiers) {
                        IsDirty = true
                    };
                    this.previousConfigurationModifierSettings.UpdateTo(currentConfigurationModifierSettings, null);
                    this.previousModeName = modeName;
                    this.previousScoreToWin = scoreToWin;
                }
            } else if (showModifiers) {
                ConfigurationModifierSettings currentConfigurationModifierSettings = this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
                if (this.ActiveModifiers == null || !currentConfigurationModifierSettings.Equals(this.previousConfigurationModifierSettings)) {
                    this.ModifierLabel = modifierLabel;
                    this.ActiveModifiers = new ConfigurationModifierDescription(currentConfigurationModifierSettings) {
                        IsDirty = true
                    };
                    this.previousConfigurationModifierSettings.UpdateTo(currentConfigurationModifierSettings, null);
                }
            }
        }

        /// <summary>
        /// A change in which machine is host resets the highlight: to the first slot when this
        /// machine becomes host, and to none when it stops being host. A missing session counts as
        /// not host.
        /// </summary>
        private void UpdateHostSelection() {
            bool isHost = this.versus != null && this.versus.SessionManager != null && this.versus.SessionManager.CurrentSession != null && this.versus.SessionManager.CurrentSession.IsLocalPlayerHost;
            if (isHost != this.previousIsHostMachine) {
                this.previousIsHostMachine = isHost;
                this.SelectedIndex = isHost ? 0 : -1;
            }
        }
        
        /// <summary>
        /// Compares each player's live state with the stored one, and only transitions between
        /// Waiting and Ready animate the avatar. Going back to Waiting shows unready. Going to
        /// Ready calls OnReady depending on a scan of the other humans' states. The stored state is
        /// updated for every change, even for players without avatars.
        /// </summary>
        private void UpdatePlayerState() {
            List<IPlayer> players = this.Players;
            if (players != null) {
                for (int index = 0; index < players.Count; ++index) {
                    IPlayer player = players[index];
                    PlayerState state = player.PlayerState;
                    if (state != this.previousPlayerState[index]) {
                        if (player.PlayerTypeForDisplay.IsHumanOrRobot() && this.activeAvatars.ContainsKey(player)) {
                            if (state == PlayerState.Waiting && this.previousPlayerState[index] == PlayerState.Ready) {
                                this.activeAvatars[player].OnUnready();
                            } else if (state == PlayerState.Ready && this.previousPlayerState[index] == PlayerState.Waiting) {
                                bool someoneIsStillWaiting = true;
                                for (int otherIndex = 0; otherIndex < players.Count; ++otherIndex) {
                                    if (players[otherIndex].IsHuman && players[otherIndex].PlayerState != PlayerState.Ready) {
                                        someoneIsStillWaiting = false;
                                        break;
                                    }
                                }
                                if (!someoneIsStillWaiting) {
                                    this.activeAvatars[player].OnReady();
                                }
                            }
                        }
                        this.previousPlayerState[index] = state;
                    }
                }
            }
        }

        /// <summary>
        /// Cheers for the avatar with the single highest PrimaryStat among human and robot players
        /// in the finished match. A shared top value is a tie and stays silent. A new higher value
        /// clears any earlier tie. The top value must be at least 1, or 50 in Freeplay. Example:
        /// Freeplay scores 60 and 40 cheer for the first player; scores 60 and 60 cheer for no one.
        /// </summary>
        private void PlayCrowdChantSoundForWinningPlayer() {
            AvatarType crowdFavorite = AvatarType.GoblinKing;
            int crowdFavoriteLevel = -1;
            bool ties = false;
            foreach (ISimulation simulation in this.versus.Match.Simulations) {
                if (simulation.Player.PlayerType.IsHumanOrRobot()) {
                    if (simulation.PrimaryStat > crowdFavoriteLevel) {
                        crowdFavoriteLevel = simulation.PrimaryStat;
                        crowdFavorite = (AvatarType)simulation.CharacterIndex;
                        ties = false;
                    } else if (simulation.PrimaryStat == crowdFavoriteLevel) {
                        ties = true;
                    }
                }
            }
            int minSoundValue = 1;
            if (this.settings.MatchModeSettings.ModeType == ModeType.Freeplay) {
                minSoundValue = 50;
            }
            if (crowdFavoriteLevel < minSoundValue || ties) {
                return;
            }
            
            switch (crowdFavorite) {
                case AvatarType.DancingQueen:
                    this.soundPlayer.Play(SoundEffect.DancingQueenCrowdCheer);
                    break;
                case AvatarType.GoblinKing:
                    this.soundPlayer.Play(SoundEffect.GoblinKingCrowdCheer);
                    break;
                case AvatarType.HomecomingKing:
                    this.soundPlayer.Play(SoundEffect.PromKingCrowdCheer);
                    break;
                case AvatarType.JungleKing:
                    this.soundPlayer.Play(SoundEffect.KingOfTheJungleCrowdCheer);
                    break;
                case AvatarType.LichKing:
                    this.soundPlayer.Play(SoundEffect.SkullKingCrowdCheer);
                    break;
                case AvatarType.QueenBee:
                    this.soundPlayer.Play(SoundEffect.QueenBeeCrowdCheer);
                    break;
                case AvatarType.QueenOfHearts:
                    this.soundPlayer.Play(SoundEffect.QueenOfHeartsCrowdCheer);
                    break;
                case AvatarType.QueenOfTheNile:
                    this.soundPlayer.Play(SoundEffect.QueenOfTheNileCrowdCheer);
                    break;
                case AvatarType.SausageKing:
                    this.soundPlayer.Play(SoundEffect.SausageKingCrowdCheer);
                    break;
                case AvatarType.SeaQueen:
                    this.soundPlayer.Play(SoundEffect.SeaQueenCrowdCheer);
                    break;
                case AvatarType.SnowQueen:
                    this.soundPlayer.Play(SoundEffect.IceQueenCrowdCheer);
                    break;
                case AvatarType.TheKing:
                    this.soundPlayer.Play(SoundEffect.TheKingCrowdCheer);
                    break;
            }
        }

        /// <summary>
        /// Finds a slot by the player's local controller. Null players, such as unknown
        /// controllers, give null, and callers use that to skip slot work.
        /// </summary>
        private SimulationToConfigure SimulationForPlayer(IPlayer player) {
            if (player == null) {
                return null;
            }
            for (int index = 0; index < this.Simulations.Count; ++index) {
                if (player.LocalController.Equals(this.Simulations[index].Controller)) {
                    return (SimulationToConfigure)this.Simulations[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Same controller match without a player. It is used right after a join, before the caller
        /// holds the new player object.
        /// </summary>
        private SimulationToConfigure SimulationForPlayer(IController controller) {
            for (int index = 0; index < this.Simulations.Count; ++index) {
                if (controller.Equals(this.Simulations[index].Controller)) {
                    return (SimulationToConfigure)this.Simulations[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when the service lists no scoreboard types. The title uses the first listed
        /// type, and the board shows only the id picked by CalculateScoreboardId for the current
        /// settings.
        /// </summary>
        private IScoreboard CreateScoreboard() {
            if (this.settings.GameServiceSettings.ScoreboardTypesToDisplay == null || this.settings.GameServiceSettings.ScoreboardTypesToDisplay.Length == 0) {
                return null;
            }
            ScoreboardId id = Configuring.CalculateScoreboardId(this.settings);
            StringId name = Scoreboard.ScoreboardIdToTitle(id, this.settings.GameServiceSettings.ScoreboardTypesToDisplay[0]);
            StringId subtitle = Scoreboard.ScoreboardIdAndModifierToSubtitle(id);

            ScoreboardId[] supportedScoreboards = new ScoreboardId[] { id };

            return new Scoreboard(this.scoreboardService, name, supportedScoreboards, this.settings.GameServiceSettings.ScoreboardTypesToDisplay, this.platformOverlay, this.HostSimulation.Controller, this.HostSimulation.Profile, this.HostSimulation.Player.Challenges, this.Simulations.Count, this.settings, this.soundPlayer) {
                Subtitle = subtitle,
            };
        }

        /// <summary>
        /// Returns a player for the first cutscene marked to play after the level. It is chosen
        /// only if the current level's cutscene is unseen or expo settings force cutscenes. It
        /// returns to Credits for world 11 level 1229, and to a popped Overworld otherwise. Null
        /// means no cutscene should play.
        /// </summary>
        private CutscenePlayer TryNavigateToCutscene(IPlayer configuringPlayer) {
            Cutscene[] cutscenes = this.settings.PuzzleSettings.SelectedLevelCutscenes;
            for (int index = 0; index < cutscenes.Length; ++index) {
                // After
                if (!cutscenes[index].PlayBeforeLevel) {
                    if ((configuringPlayer.Profile.GetCurrentLevelStatus().HasSeenCutscene == false) || this.settings.ExpoSettings.AlwaysPlayCutScenes) {
                        GameStateChangeRequest changeToReturnTo;
                        if (configuringPlayer.Profile.SelectedWorld == 11 && configuringPlayer.Profile.SelectedLevelId == 1229) {
                            changeToReturnTo = new GameStateChangeRequest(GameStateType.Credits, GameStateChangeType.Replace);
                        } else {
                            changeToReturnTo = new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);
                        }
                        return new CutscenePlayer(this.HostSimulation.Controller, this.versus, this.soundPlayer, configuringPlayer.Profile, cutscenes[index], changeToReturnTo);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Checks the players named in the alert list of pending achievements. For the first one
        /// whose entitlement has any achievement category Locked, that player is removed from the
        /// list and the upsell opens after half a second. The break limits this to one screen per
        /// call.
        /// </summary>
        private void TestForPendingAchievements() {
            if (AchievementTracker.PendingAchievements.Count > 0 && this.Players != null) {
                for (int index = 0; index < this.Players.Count; ++index) {
                    IPlayer player = this.Players[index];
                    if (AchievementTracker.ContainsPlayerId(AchievementTracker.PendingAlertAchievements, player.Profile.PlayerId)) {
                        Entitlement entitlement = player.Profile.Entitlement;
                        if (entitlement.CanAwardArcadeAchievements == FeatureAvailability.Locked
                            || entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Locked
                            || entitlement.CanAwardGeneralAchievements == FeatureAvailability.Locked
                            || entitlement.CanAwardStoryAchievements == FeatureAvailability.Locked) {
                            AchievementTracker.RemovePlayerId(AchievementTracker.PendingAlertAchievements, player.Profile.PlayerId);
                            this.IsNavigatingToSettings = true;
                            GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                            GameStateChangeRequest changeToReturnTo2 = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);

                            StringId explain = StringId.TrialGeneralAchievementsExplanation;
                            StringId upgrade3 = StringId.StarterPackerUpgradeBullet3;
                            StringId upgrade4 = StringId.StarterPackerUpgradeBullet2Xbox;
                            StringId upgrade5 = StringId.StarterPackerUpgradeBullet3Xbox;
                            StringId upgrade6 = StringId.Null;
                            bool show6Icons = true;

                            // The explanation follows the current context: arcade in single-player
                            // non-story lobbies, story in story modes, multiplayer in multiplayer
                            // lobbies with its own upgrade bullets. The starter SKU on arcade also
                            // hides the sixth icon.
                            if (entitlement.CanAwardArcadeAchievements == FeatureAvailability.Locked && !this.IsMultiplayerMenu && !this.IsStory) {
                                if (entitlement.Name == StringId.XboxStarterSku) {
                                    show6Icons = false;
                                    explain = StringId.TrialArcadeAchievementsExplanationXbox;
                                } else {
                                    explain = StringId.TrialArcadeAchievementsExplanation;
                                }
                            } else if (entitlement.CanAwardStoryAchievements == FeatureAvailability.Locked && this.IsStory) {
                                explain = StringId.TrialStoryAchievementsExplanation;
                            } else if (entitlement.CanAwardMultiplayerAchievements == FeatureAvailability.Locked && this.IsMultiplayerMenu) {
                                explain = StringId.TrialMultiplayerAchievementsExplanation;
                                upgrade3 = StringId.ViralPackUpgradeBullet1;
                                upgrade4 = StringId.ViralPackUpgradeBullet2;
                                upgrade5 = StringId.ViralPackUpgradeBullet3;
                                upgrade6 = StringId.ViralPackUpgradeBullet4;
                            }
                            this.NavigateTo(new TrialExpired(this.soundPlayer, this.versus, player.Profile, player.LocalController, e => e.Name != StringId.ViralSku, changeToReturnTo, changeToReturnTo2, entitlementManager, StringId.TrialAchievementsLocked, explain, StringId.TrialChangeCharacterDismiss, StringId.TrialArcadeUpgrade, upgrade3, upgrade4, upgrade5, upgrade6, new IconId[4] { IconId.UpsellExtras, IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellModifiers }, new StringId[4] { StringId.TrialExtrasBlurb, StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialModifiersBlurb }, show6Icons, TrialExpired.UpsellReason.AchievementUnlocked), GameStateChangeType.Push, 0.5f);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets each viral-trial human to 5 games on the first check of a new local day. The last
        /// player found with 0 games left triggers the out-of-games upsell. With doNotAskTwice, a
        /// player already shown that screen is skipped. The result is true only when the upsell
        /// opens, and OnInput then holds back the confirm. Example: yesterday's date with 0 games
        /// left resets to 5, so nothing opens.
        /// </summary>
        private bool TestNumberOfGamesForTrials(bool testAlmostFinished, bool doNotAskTwice) {
            bool result = false;
            if (this.Players != null) {
                IPlayer playerWhoRanOut = null;
                for (int index = 0; index < this.Players.Count; ++index) {

                    // Handle trial games
                    int today = Constants.TodayLocaleSpecific();
                    IPlayer player = this.Players[index];
                    if (player.IsHuman && player.Profile.Entitlement.Name == StringId.ViralSku) {
                        if (today > player.Profile.PlayerSettings.DateLastPlayed) {
                            player.Profile.PlayerSettings.DateLastPlayed = today;
                            player.Profile.PlayerSettings.MultiplayerGamesRemaining = 5;
                        }

                        if (player.Profile.PlayerSettings.MultiplayerGamesRemaining == 0) {
                            playerWhoRanOut = player;
                        }
                    }
                }

                StringId title = StringId.Null;
                StringId explain = StringId.Null;
                IPlayer playerToConsider = null;

                if (playerWhoRanOut != null) {
                    // One player is out
                    if (!doNotAskTwice || !playerWhoRanOut.HasShownOutOfGames) {
                        title = StringId.TrialOutOfGames;
                        explain = StringId.TrialOutOfGamesExplanation;
                        playerToConsider = playerWhoRanOut;
                        playerToConsider.HasShownOutOfGames = true;
                        result = true;
                    }
                }

                if (title != StringId.Null) {
                    this.IsNavigatingToSettings = true;
                    GameStateChangeRequest changeToReturnTo = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                    GameStateChangeRequest changeToReturnTo2 = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Pop);
                    this.NavigateTo(new TrialExpired(this.soundPlayer, this.versus, playerToConsider.Profile, playerToConsider.LocalController, e => e.Name != StringId.ViralSku, changeToReturnTo, changeToReturnTo2, entitlementManager, title, explain, StringId.TrialChangeCharacterDismiss, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, new IconId[3] { IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras }, new StringId[3] { StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb }, true, TrialExpired.UpsellReason.OutOfMultiplayerGames), GameStateChangeType.Push);
                }

            }
            
            return result;
        }

        /// <summary>
        /// Starts at 1 and adds a bonus for each other human or robot opponent based on how far
        /// their starting level is above this player's. The steps are +0.7 for 40 or more, +0.6 for
        /// 30, +0.5 for 20, +0.4 for 10, +0.3 for 5, +0.2 for -4 through 4, +0.1 for -9 through -5,
        /// and nothing below that. Example: one opponent 12 levels higher gives 1.4.
        /// </summary>
        private float CalculateMedalMultiplierFor(IPlayer player) {
            const float MinimumMultiplier = 1;
            const int LevelDifferential = 5;
            const int MinimumPlayValue = 4;

            float multiplier = MinimumMultiplier;
            for (int index = 0; index < this.Players.Count; ++index) {
                if (!(this.Players[index].PlayerTypeForDisplay.IsHumanOrRobot()) || player.Equals(this.Players[index])) {
                    continue;
                }
                int delta = (this.Players[index].Challenges.Progress.LevelAtStartOfMatch - player.Challenges.Progress.LevelAtStartOfMatch);
                if (delta >= (LevelDifferential * 8)) {
                    multiplier += 0.7f;
                } else if (delta >= (LevelDifferential * 6)) {
                    multiplier += 0.6f;
                } else if (delta >= (LevelDifferential * 4)) {
                    multiplier += 0.5f;
                } else if (delta >= (LevelDifferential * 2)) {
                    multiplier += 0.4f;
                } else if (delta >= LevelDifferential) {
                    multiplier += 0.3f;
                } else if (delta > -LevelDifferential) {
                    multiplier += 0.2f;
                } else if (delta > (-LevelDifferential * 2)) {
                    multiplier += 0.1f;
                }
            }

            int playValue = 0;
            switch (settings.MatchModeSettings.ModeType) {
            case ModeType.Elimination:
            case ModeType.PuzzleRace:
            case ModeType.PuzzleBossBattle:
            case ModeType.TugOfWar:
                playValue = player.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value);
                // A primary stat above 3 adds the square root of its excess over 3, divided by 10.
                // Example: a stat of 7 adds sqrt(4) / 10 = 0.2.
                if (playValue > MinimumPlayValue - 1) {
                    multiplier += (float)Math.Sqrt(playValue - (MinimumPlayValue - 1)) / 10f;
                }
                break;
            case ModeType.Freeplay:
                playValue = player.Stats.Get(settings.MatchModeSettings.PrimaryStat.Value);
                // Freeplay uses an offset of 50. Example: a stat of 150 adds sqrt(100) / 10 = 1.0.
                // Heartbeat and InfinitePuzzle, and every mode not listed, add nothing here.
                if (playValue > 50) {
                    multiplier += (float)Math.Sqrt(playValue - 50) / 10f;
                }
                break;
            case ModeType.Heartbeat:
            case ModeType.InfinitePuzzle:
                break;
            }

            return multiplier;
        }
    }
}
