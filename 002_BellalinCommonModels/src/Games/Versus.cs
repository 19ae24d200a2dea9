/*
 * Owns the current match, replaces it or tears it down, and keeps each shut-down match in a
 * cleanup list that Update keeps ticking until it reports inactive. CreateGameState builds every
 * game state by type from the injected services, after choosing which controller gets input and
 * marking it as host. Display values such as avatar, background, scroll speed and foreground are
 * derived on each read from the match and the settings. CalculatePlacements ranks simulations by
 * their primary stat when a match ends. Dancing avatars and firework counters are static, so every
 * instance shares them, and the explicit IVersus members forward to those statics.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Lobby;

namespace Bellalin.Common.Models.Games
{
    /// <summary>
    /// The versus object acts as the container object for a match. It
    /// handles match creation, placements, and game state transitions.
    /// Detailed gameplay and score logic exists in 'Simulation' and its
    /// subclasses.
    /// </summary>
    public sealed class Versus : IVersus
    {
        #region Fields

        /// <summary>
        /// Shared by all instances; Update ticks each avatar every frame and HideAvatars only flags
        /// them, never removing any.
        /// </summary>
        public static readonly List<DancingAvatar> DancingAvatars = new List<DancingAvatar>();

        private readonly IMatchFactory matchFactory;
        private readonly IInputManager inputManager;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPlatformServices platformServices;
        private readonly IPlayerProfileManager profileManager;
        private readonly ISessionManager sessionManager;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private readonly IRecordingRepository recordingRepository;

        /// <summary>
        /// Matches that have already been shut down but still need updates; Update drops each one
        /// once its IsActive turns false.
        /// </summary>
        private List<IMatch> cleanupMatches = new List<IMatch>();
        /// <summary>
        /// Backing field only; assign through HostController so the IsHost flags on the old and new
        /// controllers stay in step.
        /// </summary>
        private IController hostController;
        private IRandomHelper random;

        #endregion

        #region Constructors

        public Versus(IPlayerProfileManager profileManager,  
                    IMatchFactory matchFactory, 
                    IInputManager inputManager,
                    INotificationFactory notificationFactory,
                    INotificationManager notificationManager,
                    IPlatformServices platformServices,
                    ISessionManager sessionManager,
                    ISettings settings,
                    ISoundPlayer soundPlayer,
                    IPuzzleModeFactory puzzleFactory,
                    IPresenceFactory presenceFactory,
                    IRandomHelper random,
                    IRecordingRepository recordingRepository)
        {
            this.profileManager = profileManager;
            this.matchFactory = matchFactory;
            this.inputManager = inputManager;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            this.platformServices = platformServices;
            this.sessionManager = sessionManager;
            this.settings = settings;
            this.soundPlayer = soundPlayer;

            PuzzleFactory = puzzleFactory;
            PresenceFactory = presenceFactory;
            this.random = random;
            this.recordingRepository = recordingRepository;
        }

        #endregion

        #region Properties

        /// <summary>
        /// These counters are static, so a value set through any Versus, or through the IVersus
        /// forwarding members below, is seen by all of them.
        /// </summary>
        public static int FireworksToLaunch { get; set; }

        public static bool CanShowFireworks { get; set; }

        public static bool IsPlaying { get; set; }

        public static int WildcardFireworksToLaunch { get; set; }

        public IMatch Match { get; private set; }

        /// <summary>
        /// False when there is no match; otherwise true as soon as any single simulation is paused.
        /// </summary>
        public bool IsPaused => Match != null && Match.Simulations.Any(s => s.SimulationState == SimulationState.Paused);

        public ISessionManager SessionManager => sessionManager;

        /// <summary>
        /// Story mode takes the avatar selector's character index; other modes use the primary
        /// profile's character index, falling back to GoblinKing when there is no primary profile.
        /// </summary>
        public AvatarType CurrentAvatar => settings.MatchModeSettings.ModeType.IsStoryMode() ? (AvatarType)settings.MatchModeSettings.AvatarSelector.GetCharacterIndex() : profileManager.PrimaryProfile == null ? AvatarType.GoblinKing : (AvatarType)profileManager.PrimaryProfile.CharacterIndex;

        public BackgroundType? CurrentBackground
        {
            get
            {
                // A background exists only when both a match and a primary profile are present;
                // story mode derives it from the profile's selected world and trial-only status,
                // and other modes from the match's active avatar.
                if (Match != null && profileManager.PrimaryProfile != null)
                {
                    var background = settings.MatchModeSettings.ModeType.IsStoryMode() ? AvatarTypeExtensions.GetBackgroundForAvatar(Games.States.Overworld.ToAvatar(profileManager.PrimaryProfile.SelectedWorld, profileManager.PrimaryProfile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly)) : AvatarTypeExtensions.GetBackgroundForAvatar(GetAvatarTypeForMatch());

                    return background;
                }

                return null;
            }
        }

        public int CurrentBackgroundSpeed
        {
            get
            {
                // With no match the background scrolls at the base speed of 1.
                if (Match == null)
                {
                    return 1;
                }

                var simPaused = false;
                foreach (var sim in Match.Simulations)
                {
                    if (sim.SimulationState == SimulationState.Paused)
                    {
                        simPaused = true;
                        break;
                    }
                }

                // A paused simulation stops the scroll at 0; speeds up to 1 pass through unchanged
                // and faster ones are doubled, so a game speed of 2 scrolls at 4. The int cast
                // drops any fractional part.
                var speed = simPaused ? 0 : Match.GameSpeed <= 1 ? Match.GameSpeed : Match.GameSpeed * 2;
                return (int)speed;
            }
        }

        public ForegroundType CurrentForeground
        {
            get
            {
                // Chosen only from the multiplayer flag in the player settings, never from the
                // match itself.
                return settings.MatchPlayerSettings.IsMultiplayer ? ForegroundType.Multiplayer : ForegroundType.Singleplayer;
            }
        }

        public bool AutomaticallyStartNextMatch { get; set; }

        public bool LevelJustCleared { get; set; }

        public bool AutomaticallyMoveToNextPuzzle { get; set; }

        public bool AutomaticallyLaunchDifficultySelectionMenu { get; set; }

        public IPuzzleModeFactory PuzzleFactory { get; private set; }

        public IPresenceFactory PresenceFactory { get; private set; }

        public MatchModeSettings MatchSettings => settings.MatchModeSettings;

        public GameServiceSettings GameServiceSettings => settings.GameServiceSettings;

        public float XOffset { get; set; }

        /// <summary>
        /// XOffset eases toward this value in Update rather than jumping to it.
        /// </summary>
        public float TargetXOffset { get; set; }

        public IInputManager InputManager => inputManager;

        public ISoundPlayer SoundPlayer => soundPlayer;

        List<DancingAvatar> IVersus.DancingAvatars => DancingAvatars;

        bool IVersus.CanShowFireworks { get => CanShowFireworks; set => CanShowFireworks = value; }

        int IVersus.FireworksToLaunch { get => FireworksToLaunch; set => FireworksToLaunch = value; }

        bool IVersus.IsPlaying { get => IsPlaying; set => IsPlaying = value; }

        /// <summary>
        /// Moving host status clears IsHost on the previous controller before setting it on the new
        /// one, so at most one controller tracked here carries the flag; assigning the same
        /// reference changes nothing.
        /// </summary>
        private IController HostController
        {
            get => hostController;
            set
            {
                if (!ReferenceEquals(hostController, value))
                {
                    if (hostController != null)
                    {
                        hostController.IsHost = false;
                    }

                    hostController = value;

                    if (hostController != null)
                    {
                        hostController.IsHost = true;
                    }
                }
            }
        }

        #endregion

        #region GameState Management

        /// <summary>
        /// Only sets ShouldHide on each avatar; the list keeps its entries, and Update goes on
        /// ticking them.
        /// </summary>
        public static void HideAvatars()
        {
            for (int i = 0; i < DancingAvatars.Count; i++)
            {
                var avatar = DancingAvatars[i];
                avatar.ShouldHide = true;
            }
        }

        void IVersus.HideAvatars()
        {
            HideAvatars();
        }

        /// <summary>
        /// Starts from the generic connection-lost text; only booted, no-connectivity and suspended
        /// states get their own strings, and any other state keeps the default.
        /// </summary>
        public IGameState CreateAlertMenuForSessionState(SessionState sessionState, IController hostController)
        {
            var title = StringId.ErrorConnectionLostFormalTitle;
            var description = StringId.ErrorConnectionLostExplanation;
            switch (sessionState)
            {
                case SessionState.ErrorBooted: 
                    title = StringId.ErrorBooted;
                    description = StringId.ErrorBootedExplanation; 
                    break;
                case SessionState.ErrorNoNetworkConnectivity: 
                    title = StringId.ErrorNoNetworkConnectivity;
                    description = StringId.ErrorNoNetworkConnectivityExplanation; 
                    break;
                case SessionState.ErrorSuspended: 
                    title = StringId.ErrorConnectionLostFormalTitle;
                    description = StringId.ErrorSuspendedExplanation; 
                    break;
            }

            // The current match is destroyed and the session closed before the alert is built, so
            // the alert never sits over a live match.
            ClearMatch();

            // Backing out of the alert returns to the multiplayer mode selection rather than to
            // the state that failed.
            return new AlertMenu(hostController, soundPlayer, this, platformServices.PlatformOverlay, settings.GameServiceSettings.PlatformServicesType, title, new ContentString(description)) { BackTargetState = GameStateType.SelectMultiplayerMode };
        }

        /// <summary>
        /// The new match is created from the current session before the old one is shut down, so
        /// Match is never null during the swap; the old match goes to the cleanup list to finish
        /// winding down.
        /// </summary>
        public void CreateMatch()
        {
            var previousMatch = Match;
            Match = matchFactory.CreateMatch(sessionManager.CurrentSession);
            if (previousMatch != null)
            {
                previousMatch.Shutdown();
                cleanupMatches.Add(previousMatch);
            }
        }

        /// <summary>
        /// Does nothing without a match; otherwise the match is shut down, queued for cleanup and
        /// then cleared.
        /// </summary>
        public void DestroyCurrentMatch()
        {
            if (Match != null)
            {
                Match.Shutdown();
                cleanupMatches.Add(Match);
                Match = null;
            }
        }

        /// <summary>
        /// Picks the input controller in order: the given one unless it is null or NullController;
        /// then the current host; then the touch controller; then, if the choice has a linked
        /// controller, that linked one. Example: a null argument with no host and a touch
        /// controller linked to a gamepad resolves to the gamepad. Any non-null result becomes the
        /// new host, so building any state can move host status.
        /// </summary>
        public IGameState CreateGameState(GameStateType gameStateType, IController controller = null)
        {
            var inputController = controller;
            if (inputController == null || inputController.Equals(NullController.Instance))
            {
                inputController = HostController;
            }

            if (inputController == null || inputController.Equals(NullController.Instance))
            {
                inputController = inputManager.TouchController;
            }

            if (inputController != null && inputController.LinkedController != null)
            {
                inputController = inputController.LinkedController;
            }

            if (inputController != null)
            {
                HostController = inputController;
            }

            switch (gameStateType)
            {
                case GameStateType.AwayFromKeyboardMenu:
                    return new AwayFromKeyboardMenu(this, inputController, soundPlayer, settings);
                case GameStateType.Configuring:
                    return new Configuring(this, notificationFactory, notificationManager, settings, soundPlayer, platformServices, platformServices.ScoreboardService, platformServices.PlatformOverlay, platformServices.EntitlementManager);
                case GameStateType.ConnectToPendingSession:
                    return new ConnectToPendingSession(this, inputController, soundPlayer, settings.GameServiceSettings.PlatformServicesType);
                case GameStateType.LobbyMenu:
                    return new LobbyMenu(inputController, soundPlayer, this, settings, profileManager.PrimaryProfile, platformServices.PlatformOverlay);
                case GameStateType.LobbySettings:
                    // Freeplay and Elimination get the battle settings screen; every other mode
                    // uses the general lobby settings.
                    if (settings.MatchModeSettings.ModeType == ModeType.Freeplay || settings.MatchModeSettings.ModeType == ModeType.Elimination)
                    {
                        return new BattleSettings(inputController, soundPlayer, this, settings, profileManager.PrimaryProfile);
                    }
                    else
                    {
                        return new LobbySettings(inputController, soundPlayer, this, settings, profileManager.PrimaryProfile);
                    }
                case GameStateType.OnlineSettingsMenu:
                    return new OnlineSettingsMenu(inputController, soundPlayer, this, settings);
                case GameStateType.PlayerListMenu:
                    return new PlayerListMenu(inputController, platformServices.PlatformOverlay, soundPlayer, this, settings);
                case GameStateType.Playing:
                    return new Playing(this, Match, platformServices, settings, soundPlayer, platformServices.EntitlementManager);
                case GameStateType.Pausing:
                    return new Pausing(this, inputController, settings, soundPlayer, platformServices.PlatformOverlay);
                case GameStateType.WaitingOnSession:
                    // The three session getters are passed as delegates, so the waiting state
                    // reads the session manager's live state, error code and message each time it
                    // calls them instead of values captured now.
                    return new WaitingOnSession(this, inputController, platformServices, GetSessionState, GetSessionErrorCode, GetSessionErrorMessage);
                case GameStateType.SigningIn:
                    return new SigningIn();
                case GameStateType.Overworld:
                    // The as-cast yields null when the configured avatar selector is not a
                    // PuzzleAvatarSelector.
                    return new Overworld(this, inputController, soundPlayer, profileManager.PrimaryProfile, settings.MatchModeSettings.AvatarSelector as PuzzleAvatarSelector, settings.PuzzleSettings, settings.MatchModeSettings, settings, random, platformServices.EntitlementManager);
                case GameStateType.ConfigureModifiersMenu:
                    return new ConfigureModifiersMenu(inputController, soundPlayer, this, settings, profileManager.PrimaryProfile);
                case GameStateType.SelectModifierFlow:
                    return new SelectModifierFlowMenu(inputController, soundPlayer, this, settings, profileManager.PrimaryProfile);
                case GameStateType.ChallengeUnlockedMenu:
                    return new ChallengeUnlockedMenu(inputController, soundPlayer, this, settings, platformServices, recordingRepository);
                case GameStateType.PracticePuzzleDifficultySelectionMenu:
                    return new PracticePuzzleDifficultySelectionMenu(inputController, soundPlayer, this, settings, profileManager.PrimaryProfile, settings.PuzzleSettings, random);
                case GameStateType.AvatarUnlockedMenu:
                    return new AvatarUnlockedMenu(profileManager.PrimaryProfile);
                case GameStateType.ModifierUnlockedMenu:
                    return new ModifierUnlockedMenu(profileManager.PrimaryProfile);
                case GameStateType.PersonalBestMenu:
                    return new PersonalBestMenu(inputController, soundPlayer, this, settings, platformServices, recordingRepository);
                case GameStateType.SkipTokenUnlockedMenu:
                    return new SkipTokenUnlockedMenu(profileManager.PrimaryProfile);
                case GameStateType.MaxModifiersUnlockedMenu:
                    return new MaxModifiersUnlockedMenu(profileManager.PrimaryProfile);
                case GameStateType.Title:
                    return new Title(Title.Application, inputManager, this, settings, soundPlayer, profileManager, Game.ScoreboardService, platformServices.PlatformOverlay, platformServices);
                case GameStateType.Credits:
                    return new States.Credits(soundPlayer, GameServiceSettings, true);
                // Any state type without a case here throws ArgumentException.
                default:
                    throw new System.ArgumentException($"GameStateType {gameStateType} is not implemented in Versus.CreateGameState");
            }
        }

        /// <summary>
        /// The match is destroyed before the session is closed.
        /// </summary>
        public void ClearMatch()
        {
            DestroyCurrentMatch();
            sessionManager.CloseCurrentSession();
        }

        #endregion

        #region Update

        public void Update(float elapsedTime)
        {
            // Walks backward so RemoveAt does not shift an entry that has not been visited yet
            // into the current index.
            for (var i = cleanupMatches.Count - 1; i >= 0; i--)
            {
                cleanupMatches[i].Update(elapsedTime);
                if (!cleanupMatches[i].IsActive)
                {
                    cleanupMatches.RemoveAt(i);
                }
            }

            for (int i = 0; i < DancingAvatars.Count; i++)
            {
                var avatar = DancingAvatars[i];
                avatar.Update(elapsedTime);
            }

            // Each frame closes eight times the elapsed time's share of the gap. Example: offset
            // 0, target 100, elapsed 0.05 moves 40 to 40, then 24 to 64; with elapsed 0.2 the step
            // of 160 would overshoot, so the offset snaps to 100.
            if (TargetXOffset != XOffset)
            {
                var diff = TargetXOffset - XOffset;
                var toMove = diff * elapsedTime * 8;

                if (System.Math.Abs(toMove) > System.Math.Abs(diff))
                {
                    toMove = diff;
                    XOffset = TargetXOffset;
                }
                else
                {
                    XOffset += toMove;
                }
            }
        }

        #endregion

        #region Conclusion

        /// <summary>
        /// With no match it reports no winner and returns four zero placements.
        /// </summary>
        public int[] CalculatePlacements(out bool previousGameHadNoWinner)
        {
            if (Match == null)
            {
                previousGameHadNoWinner = true;
                return new int[4];
            }

            var placements = new int[Match.Simulations.Count];
            var numSimulations = Match.Simulations.Count;
            var currentPlacement = 1;

            // Each pass finds the highest primary stat among unplaced human or robot simulations
            // and gives every simulation tied at that value the current place. The next place then
            // advances by the number tied. Example: stats 50, 80, 50, 20 give places 2, 1, 2, 4.
            // Other player types keep 0.
            for (int i = 0; i < numSimulations; i++)
            {
                // Starting at -1 means that once every eligible simulation is placed, no stat
                // beats it and later passes change nothing.
                var highest = -1;
                var j = 0;
                foreach (var simulation in Match.Simulations)
                {
                    if (placements[j] == 0 && simulation.Player.PlayerType.IsHumanOrRobot() && simulation.PrimaryStat > highest)
                    {
                        highest = simulation.PrimaryStat;
                    }
                    j++;
                }

                var nextPlacement = currentPlacement;
                j = 0;
                foreach (var simulation in Match.Simulations)
                {
                    if (placements[j] == 0 && simulation.PrimaryStat == highest && simulation.Player.PlayerType.IsHumanOrRobot())
                    {
                        placements[j] = currentPlacement;
                        nextPlacement++;
                    }
                    j++;
                }

                currentPlacement = nextPlacement;
            }

            // No placement above 1 counts as a full tie, which also covers an array of all zeros.
            var allPlayersTied = true;
            for (int i = 0; i < placements.Length; i++)
            {
                if (placements[i] > 1)
                {
                    allPlayersTied = false;
                    break;
                }
            }

            previousGameHadNoWinner = false;
            // A full tie, such as two players both placed 1, is reported as having no winner and
            // every placement is reset to 0.
            if (allPlayersTied)
            {
                previousGameHadNoWinner = true;
                for (int i = 0; i < placements.Length; i++)
                {
                    placements[i] = 0;
                }
            }

            // In modes with a best-highscore stat, the first player wins outright when their
            // highscore equals the best recorded value, overriding any tie result above.
            if (MatchSettings.BestHighscoreStat != null)
            {
                var highscore = Match.Players[0].Stats.Get(settings.MatchModeSettings.HighscoreStat.Value);
                var bestHighscore = Match.Players[0].Stats.Get(settings.MatchModeSettings.BestHighscoreStat.Value);

                if (highscore == bestHighscore)
                {
                    placements[0] = 1;
                    previousGameHadNoWinner = false;
                }
            }

            return placements;
        }

        /// <summary>
        /// Party mode is set both on the entitlement manager and on the profile manager.
        /// </summary>
        public void SetPartyMode(bool enabled)
        {
            platformServices.EntitlementManager.SetPartyMode(enabled);
            profileManager.PartyMode = enabled;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// No match means no active avatar, which gives CurrentBackground its avatar-free lookup.
        /// </summary>
        private AvatarType? GetAvatarTypeForMatch()
        {
            if (Match == null)
            {
                return null;
            }
            return Match.ActiveAvatar;
        }

        /// <summary>
        /// This method and the next two exist to be handed to WaitingOnSession as delegates over
        /// the session manager.
        /// </summary>
        private SessionState GetSessionState()
        {
            return sessionManager.SessionState;
        }

        private int GetSessionErrorCode()
        {
            return sessionManager.ErrorCode;
        }

        private string GetSessionErrorMessage()
        {
            return sessionManager.ErrorMessage;
        }

        #endregion
    }
}
