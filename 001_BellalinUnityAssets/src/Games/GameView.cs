/*
 * Builds the game's model objects once at startup and then, every frame, advances the model and
 * keeps the Unity scene in step with it. Start creates the platform services, controllers,
 * factories, session and profile managers, Versus and Game, and queues asynchronous puzzle index
 * loads. Update runs those loads, ticks the platform and the game, and mirrors the game's main,
 * overlay and alert state slots into prefab views. It also mirrors the game's music, ambience and
 * cursor settings onto Unity. Culture changes follow the primary profile and run as a coroutine.
 * Error and exception log messages are passed to every registered crash reporter.
 */
namespace Bellalin.Unity.Assets.Games
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using Common.Models;
    using Common.Models.Achievements;
    using Common.Models.Bragging;
    using Common.Models.Commands;
    using Common.Models.Entitlements;
    using Common.Models.Games;
    using Common.Models.Games.Modes;
    using Common.Models.Games.Modes.Puzzle;
    using Common.Models.Games.States;
    using Common.Models.Input;
    using Common.Models.Matches;
    using Common.Models.Network.Graphics;
    using Common.Models.Network.Messages;
    using Common.Models.Network.Presence;
    using Common.Models.Network.Voice;
    using Common.Models.Notifications;
    using Common.Models.PlatformServices;
    using Common.Models.Players;
    using Common.Models.Players.Brains;
    using Common.Models.Players.Profiles;
    using Common.Models.Persistence;
    using Common.Models.Pooling;
    using Common.Models.PuzzleMode;
    using Common.Models.Replays;
    using Common.Models.Reports;
    using Common.Models.Resources;
    using Common.Models.Sessions;
    using Common.Models.Settings;
    using Common.Models.Simulations;
    using Common.Models.Sounds;
    using Common.Models.Stats;
    using Common.Models.Tracing;
    using Common.Models.Utilities;
    using BoardPieces;
    using Graphics;
    using Input;
    using Layout;
    using Presence;
    using PuzzleMode;
    using Simulations;
    using Sounds;
    using Stats;
    using UI;
    using UI.ModernUI;
    using Bragging;
    using UnityEngine;
    using Net = Common.Models.Network;
    using Stopwatch = System.Diagnostics.Stopwatch;

    /// <summary>
    /// Start builds the object graph and Update drives it. The statics Game, Versus, SoundPlayer,
    /// IsPaused and HasQuit expose that graph and its flags to other components.
    /// </summary>
    public class GameView : MonoBehaviour
    {
        /// <summary>
        /// Written by UpdateCurrentState only when a slot's state actually changes, so it reflects
        /// the slot switched most recently. It is true when that new state is Pausing or an
        /// overlay, and false when it is any other state or null.
        /// </summary>
        public static bool IsPaused;
        public static Game Game;
        public static ResourceRequest DemoLoader;

        /// <summary>
        /// Shared profiling clock. Start starts it only if something else has not already done so,
        /// logs elapsed milliseconds on entry and exit, and stops it at the end.
        /// </summary>
        public static Stopwatch Stopwatch = new Stopwatch();

        /// <summary>
        /// Set by OnReportPublished. The application quits only after both a crash report and an
        /// event report have been published, in either order. Neither flag is cleared once set.
        /// </summary>
        private static bool hasPublishedCrashes = false;
        private static bool hasPublishedEvents = false;

        public static Versus Versus;

        /// <summary>
        /// View prefabs for the game states, set in the inspector. Start copies them into viewMap
        /// keyed by GameStateType, and some prefabs serve several state types.
        /// </summary>
        public GameObject AttractingPrefab;
        public GameObject ConfiguringPrefab;
        public GameObject PausingPrefab;
        public GameObject PlayingPrefab;
        public GameObject SelectModePrefab;
        public GameObject SelectMultiplayerModePrefab;
        public GameObject TitlePrefab;
        public GameObject ChallengesPrefab;
        public GameObject ConnectToPendingSessionPrefab;
        public GameObject WaitingOnSessionPrefab;
        public GameObject LobbySettingsPrefab;
        public GameObject OverworldPrefab;
        public GameObject ChallengePortraitPrefab;
        public GameObject LobbyMenuPrefab;
        public GameObject PlayerListMenuPrefab;
        public GameObject PlayerSettingsMenuPrefab;
        public GameObject OnlineSettingsMenuPrefab;
        public GameObject PopupMenuPrefab;
        public GameObject ConfigureModifiersMenuPrefab;
        public GameObject ChallengeUnlockedMenuPrefab;
        public GameObject SkipTokenUnlockedPrefab;
        public GameObject ModifierUnlockedPrefab;
        public GameObject MaxModifierUnlockedPrefab;
        public GameObject PersonalBestMenuPrefab;
        public GameObject PracticePuzzlesDifficultySelectionPrefab;
        public GameObject AvatarUnlockedMenuPrefab;
        public GameObject OptionsMenuPrefab;
        public GameObject CutscenePlayerPrefab;
        public GameObject CreditsPrefab;
        public GameObject EngagementPrefab;
        public GameObject AlertPrefab;
        public GameObject SigningInPrefab;
        public GameObject PairControllerPrefab;
        public GameObject ArcadeTrialExpiredPrefab;
        public GameObject ArcadeLeaderboardPrefab;
        public GameObject GiveSteamKeyTitleMenuPrefab;
        public GameObject RateGameMenuPrefab;

        public Sprite GlassSprite;
        public Material GlassMaterial;

        /// <summary>
        /// Gates the one-time work done in the first Update, which needs values that are not ready
        /// yet during Start.
        /// </summary>
        private bool isFirstUpdate = true;
        /// <summary>
        /// The three slots mirror Game.CurrentMainState, CurrentOverlayState and CurrentAlertState.
        /// Each view field holds the prefab instance made for that slot's state. A view is null
        /// when the slot is empty or its state type has no prefab, so a non-null view always has a
        /// non-null state beside it.
        /// </summary>
        private IGameState currentMainState;
        private IGameState currentOverlayState;
        private IGameState currentAlertState;
        private GameObject currentMainStateView;
        private GameObject currentOverlayStateView;
        private GameObject currentAlertStateView;
        private Game game;
        /// <summary>
        /// Indexed by (int)GameStateType and filled in Start. Entries left unassigned are null, and
        /// UpdateCurrentState creates no view for those types.
        /// </summary>
        private GameObject[] viewMap;
        /// <summary>
        /// Copy of Game.CurrentBackground, refreshed each Update. Its music is used when the game
        /// names no music of its own.
        /// </summary>
        private BackgroundType background;
        private UnitySoundPlayer soundPlayer;
        private UnityVoiceChannelFactory voiceChannelFactory;
        private PopupManagerView popupManager;

        private GameObject guiRoot;
        /// <summary>
        /// Last cursor visibility written to Unity. Update writes Cursor.visible only when this
        /// disagrees with the expo AlwaysHideCursor setting.
        /// </summary>
        private bool showCursor = true;

        private bool isQuitPending;

        private ISettings settings;

        private IPlayerProfileManager profileManager;
        /// <summary>
        /// The primary profile whose CultureChanged event is subscribed. It is also set as Host of
        /// the sound player and the voice channel factory, and all three are cleared together.
        /// </summary>
        private IPlayerProfile profileForCulture;
        /// <summary>
        /// currentCulture is the locale loaded most recently, desiredCulture the one last
        /// requested. ChangeCultureAsync keeps loading until the two match.
        /// </summary>
        private CultureInfo currentCulture;
        private CultureInfo desiredCulture;

        private GameObject popupRoot;
        /// <summary>
        /// Last music and ambience sent to the sound player. Both start null, so the first Update
        /// always starts music.
        /// </summary>
        private Music? currentMusic;
        private Music? currentAmbience;

        /// <summary>
        /// Pending asynchronous puzzle index loads, polled by Update. Each delegate returns true
        /// once its asset has been consumed, and is then removed.
        /// </summary>
        private List<Func<bool>> puzzleLoadingRequests;

        private EntitlementManager entitlements;
        /// <summary>
        /// Entitlement level last reported or seen at startup. Update compares the primary
        /// profile's current level against it to detect upgrades.
        /// </summary>
        private int lastSeenEntitlement;

        private PuzzleLoader puzzleLoader;

        private PreLoadWatcher preloadWater;
        /// <summary>
        /// Read at the end of Start from a marker file. When set, Update throws on the C key.
        /// </summary>
        private bool enableManualCrashes;

        
        public static UnitySoundPlayer SoundPlayer { get; set; }

        public static bool HasQuit { get; set; }

#pragma warning disable 612

        /// <summary>
        /// Creates the objects in dependency order. Platform services first, then pools and
        /// settings, controllers and input, the factories, the session, profile and presence
        /// managers, and Versus. Game comes last, taking the start states chosen from the startup
        /// error, the primary profile and the culture state. The initial views are then built, and
        /// remaining scene components are initialized with the new Game.
        /// </summary>
        public void Start()
        {
            // Some systems may have been started up already.  Start the stopwatch before anything else.
            if (!Stopwatch.IsRunning)
            {
                Stopwatch.Start();
            }

            UnityEngine.Debug.Log(string.Format("PROFILE|GameView.Start: {0}ms", Stopwatch.ElapsedMilliseconds));

            // Scene objects are looked up by name, so objects named Popup, GlobalCanvas and
            // PopupCanvas must exist when Start runs.
            this.popupManager = GameObject.Find("Popup").GetComponent<PopupManagerView>();
            this.guiRoot = GameObject.Find("GlobalCanvas");
            this.popupRoot = GameObject.Find("PopupCanvas");
            this.puzzleLoadingRequests = new List<Func<bool>>();

            this.puzzleLoader = new PuzzleLoader();
            this.preloadWater = new PreLoadWatcher();

            BlockView.CacheAnimationViews();
            Trace.Writer = new UnityTraceWriter();
            Trace.DefineFilters();
            RequiredRowGuideView.Glass = RequiredRowGuideView.CreateGlass(this.GlassSprite, this.GlassMaterial);

            // The array is one longer than the enum's count marker, so every GameStateType value
            // is a valid index. Alert, FatalError, ConfirmationMenu and AwayFromKeyboardMenu share
            // AlertPrefab. SelectExtra and SelectHostMultiplayer reuse the mode selection prefabs,
            // and SelectModifierFlow uses the generic popup menu.
            this.viewMap = new GameObject[(int)GameStateType._NumberOfGameStateTypes + 1];
            this.viewMap[(int)GameStateType.Attracting] = this.AttractingPrefab;
            this.viewMap[(int)GameStateType.Challenges] = this.ChallengesPrefab;
            this.viewMap[(int)GameStateType.Configuring] = this.ConfiguringPrefab;
            this.viewMap[(int)GameStateType.ConnectToPendingSession] = this.ConnectToPendingSessionPrefab;
            this.viewMap[(int)GameStateType.LobbyMenu] = this.LobbyMenuPrefab;
            this.viewMap[(int)GameStateType.Pausing] = this.PausingPrefab;
            this.viewMap[(int)GameStateType.PlayerListMenu] = this.PlayerListMenuPrefab;
            this.viewMap[(int)GameStateType.PlayerSettingsMenu] = this.PlayerSettingsMenuPrefab;
            this.viewMap[(int)GameStateType.Playing] = this.PlayingPrefab;
            this.viewMap[(int)GameStateType.SelectMode] = this.SelectModePrefab;
            this.viewMap[(int)GameStateType.SelectMultiplayerMode] = this.SelectMultiplayerModePrefab;
            this.viewMap[(int)GameStateType.Title] = this.TitlePrefab;
            this.viewMap[(int)GameStateType.WaitingOnSession] = this.WaitingOnSessionPrefab;
            this.viewMap[(int)GameStateType.LobbySettings] = this.LobbySettingsPrefab;
            this.viewMap[(int)GameStateType.OnlineSettingsMenu] = this.OnlineSettingsMenuPrefab;
            this.viewMap[(int)GameStateType.Overworld] = this.OverworldPrefab;
            this.viewMap[(int)GameStateType.Alert] = this.AlertPrefab;
            this.viewMap[(int)GameStateType.FatalError] = this.AlertPrefab;
            this.viewMap[(int)GameStateType.SelectModifierFlow] = this.PopupMenuPrefab;
            this.viewMap[(int)GameStateType.ConfigureModifiersMenu] = this.ConfigureModifiersMenuPrefab;
            this.viewMap[(int)GameStateType.ChallengeUnlockedMenu] = this.ChallengeUnlockedMenuPrefab;
            this.viewMap[(int)GameStateType.AvatarUnlockedMenu] = this.AvatarUnlockedMenuPrefab;
            this.viewMap[(int)GameStateType.PracticePuzzleDifficultySelectionMenu] = this.PracticePuzzlesDifficultySelectionPrefab;
            this.viewMap[(int)GameStateType.ModifierUnlockedMenu] = this.ModifierUnlockedPrefab;
            this.viewMap[(int)GameStateType.SkipTokenUnlockedMenu] = this.SkipTokenUnlockedPrefab;
            this.viewMap[(int)GameStateType.MaxModifiersUnlockedMenu] = this.MaxModifierUnlockedPrefab;
            this.viewMap[(int)GameStateType.PersonalBestMenu] = this.PersonalBestMenuPrefab;
            this.viewMap[(int)GameStateType.OptionsMenu] = this.OptionsMenuPrefab;
            this.viewMap[(int)GameStateType.CutscenePlayer] = this.CutscenePlayerPrefab;
            this.viewMap[(int)GameStateType.Credits] = this.CreditsPrefab;
            this.viewMap[(int)GameStateType.Engagement] = this.EngagementPrefab;
            this.viewMap[(int)GameStateType.ConfirmationMenu] = this.AlertPrefab;
            this.viewMap[(int)GameStateType.SigningIn] = this.SigningInPrefab;
            this.viewMap[(int)GameStateType.AwayFromKeyboardMenu] = this.AlertPrefab;
            this.viewMap[(int)GameStateType.PairController] = this.PairControllerPrefab;
            this.viewMap[(int)GameStateType.SelectExtra] = this.SelectModePrefab;
            this.viewMap[(int)GameStateType.SelectHostMultiplayer] = this.SelectMultiplayerModePrefab;
            this.viewMap[(int)GameStateType.ArcadeTrialExpired] = this.ArcadeTrialExpiredPrefab;
            this.viewMap[(int)GameStateType.ArcadeLeaderboard] = this.ArcadeLeaderboardPrefab;
            this.viewMap[(int)GameStateType.GiveSteamKeyTitleMenu] = this.GiveSteamKeyTitleMenuPrefab;
            this.viewMap[(int)GameStateType.RateGameMenu] = this.RateGameMenuPrefab;

            // Everything below reads its configuration from these platform services, so
            // OnGameStart and the pool setup run before any other object is built.
            IPlatformServices platformServices = PlatformServicesView.Instance;

            // Initialize some native services for convenience.
            platformServices.OnGameStart();

            // Set up pools and caching with the desired configuration
            PoolManager.Initialize(platformServices.GameServiceSettings);

            // Create settings and load the previous session
            this.settings = new Settings(platformServices.GameServiceSettings);

            GameServiceSettings gameServiceSettings = this.settings.GameServiceSettings;

            // Analytics tracing is only ever switched on here, never off.
            if (gameServiceSettings.UseAnalytics)
            {
                Trace.UseAnalytics = true;
            }

            AchievementTracker.Instance = new AchievementTracker(platformServices);

            // The sound player lives on the main camera. The same instance is kept privately and
            // published through the static SoundPlayer property.
            this.soundPlayer = Camera.main.GetComponent<UnitySoundPlayer>();
            SoundPlayer = this.soundPlayer;
            platformServices.SetResolvers(new UnityBragResolver(), UnityScheduler.Instance);

            this.entitlements = platformServices.EntitlementManager;

            // Test builds can turn on vsync to check for framerate drops.
            if (gameServiceSettings.AlwaysUseVSync)
            {
                QualitySettings.vSyncCount = 1;
            }

            // Portrait mode is recorded once here for the objects built below, and refreshed on
            // every Update.
            gameServiceSettings.ScreenManager = LayoutManager.Instance;
            gameServiceSettings.IsInPortraitMode = LayoutManager.Instance.IsInPortraitMode();

            // Controller order matters: platform controllers first, then the keyboard if allowed,
            // and the touch controller last.
            List<IController> controllers = new List<IController>();
            IEnumerable<IController> controllerSetupControllers = platformServices.CreateControllers(new UnityControllerFactory());

            foreach (IController controller in controllerSetupControllers)
            {
                controllers.Add(controller);
            }

            NullController.Instance.PlatformInputType = gameServiceSettings.PlatformType;

            // Add the keyboard controller if needed
            if (gameServiceSettings.KeyboardUsageAvailable)
            {
                controllers.Add(new KeyboardController());
            }

            // Test the controllers to see which ones are connected
            IController linkedController = null;

            // In list order, the first controller that reports a connection becomes
            // linkedController, and the search stops there. The FatalError and font alert states
            // receive it, and it stays null when no controller is connected. The touch controller
            // has not been added yet, so it is never chosen here.
            for (int i = 0; i < controllers.Count; ++i)
            {
                controllers[i].TestForControllerConnected();

                if (controllers[i].IsConnected)
                {
                    linkedController = controllers[i];
                    break;
                }
            }

            // Create the touch controller
            IController linkedTouchController = null;

            // The touch controller is linked to the controller whose Id matches the configured
            // LinkedTouchController. When no Id is configured or nothing matches, it gets null.
            if (gameServiceSettings.TouchOrMouseUsageAvailable)
            {
                if (gameServiceSettings.LinkedTouchController != ControllerId.None)
                {
                    foreach (IController controller in controllers)
                    {
                        if (controller.Id == gameServiceSettings.LinkedTouchController)
                        {
                            linkedTouchController = controller;
                            break;
                        }
                    }
                }
            }

            // The touch controller is always constructed, but the input manager only receives it
            // when touch or mouse use is available.
            TouchController touchController = new TouchController(gameServiceSettings.TouchOrMouseUsageAvailable, linkedTouchController);

            if (gameServiceSettings.TouchOrMouseUsageAvailable)
            {
                controllers.Add(touchController);
            }

            InputManager inputManager = new InputManager(controllers);

            // Create the player brain factory and network message factory
            PlayerBrainFactory playerBrainFactory = new PlayerBrainFactory(inputManager, this.settings);
            // The factories below feed one another into the session manager, match factory and
            // Versus. LoadPuzzleModeFactory only queues asynchronous index loads here, and they
            // finish in later Update calls.
            NetworkMessageFactory networkMessageFactory = new NetworkMessageFactory();

            // Create the notification factory
            NotificationFactory notificationFactory = new NotificationFactory(this.settings);

            // Create the notification manager
            NotificationManager notificationManager = new NotificationManager();

            // Create image factory
            UnityPictureFactory pictureFactory = new UnityPictureFactory();

            // Create a factory for player profiles
            IPlayerProfileFactory profileFactory = platformServices.CreatePlayerProfileFactory(pictureFactory, this.settings);

            // Create the factory for player objects
            PlayerFactory playerFactory = new PlayerFactory(playerBrainFactory, profileFactory);

            // Create the PuzzleMode Factory
            IPuzzleModeFactory puzzleModeFactory = this.LoadPuzzleModeFactory();

            // Create the simulation factory
            SimulationFactory simulationFactory = new SimulationFactory(this.soundPlayer, this.settings, puzzleModeFactory);

            // Load the types of voice channel
            this.voiceChannelFactory = Camera.main.GetComponent<UnityVoiceChannelFactory>();

            // Create the presence factory
            UnityPresenceFactory presenceFactory = new UnityPresenceFactory(gameServiceSettings.PresenceDetailLevel);

            // Create the session manager
            ISessionManager sessionManager = platformServices.CreateSessionManager(
                inputManager,
                notificationFactory,
                networkMessageFactory,
                notificationManager,
                pictureFactory,
                playerFactory,
                puzzleModeFactory,
                this.settings,
                this.voiceChannelFactory,
                presenceFactory);

            IPlatformOverlay overlay = platformServices.PlatformOverlay;

            // This one repository instance goes to both the match factory and Versus.
            NullRecordingRepository recordingManager = new NullRecordingRepository();

            // Create the score board service
            IScoreboardService scoreboardService = platformServices.ScoreboardService ?? new UnityScoreboardService();

            // Create the Match Factory
            IMatchFactory matchFactory = new MatchFactory(
                this.settings,
                simulationFactory,
                scoreboardService,
                this.soundPlayer,
                overlay,
                recordingManager,
                platformServices.EventTracker);

            // Create the profile manager
            IPlayerProfileManager manager = profileFactory.ProfileManager;
            // May be null when no profile is signed in, and every later use checks for that.
            IPlayerProfile primaryProfile = manager.PrimaryProfile;

            this.profileManager = manager;
            // Released in OnApplicationQuit. OnProfilesChanged moves the culture subscription when
            // the primary profile changes.
            this.profileManager.ProfilesChanged += this.OnProfilesChanged;

            if (platformServices.EventTracker != null && primaryProfile != null)
            {
                platformServices.EventTracker.SetPrimaryUser(primaryProfile.PlayerId);
            }

            // The reporter list is replaced and filled from the platform settings before the log
            // hook is attached. Each reporter is set up with the build version, the primary user
            // (which may be null) and the platform service type.
            Trace.CrashReporters = new List<ICrashReporter>();
            // Add and set up all crash reporters
            if (gameServiceSettings.PlatformSpecificCrashReporters != null)
            {
                for (int i = 0; i < gameServiceSettings.PlatformSpecificCrashReporters.Length; i++)
                {
                    Trace.CrashReporters.Add(gameServiceSettings.PlatformSpecificCrashReporters[i]);
                }
            }

            foreach (var item in Trace.CrashReporters)
            {
                item.Setup();
                item.BuildVersion = FileVersionInfo.Version;
                item.PrimaryUser = primaryProfile;
                item.PlatformServiceType = gameServiceSettings.PlatformServicesType;
            }

            // From here on, every Unity log message reaches OnGlobalException until
            // OnApplicationQuit detaches it.
            Application.logMessageReceived += this.OnGlobalException;
            // Init culture.
            if (primaryProfile != null)
            {
                // Any call here that reaches SetCulture starts ChangeCultureAsync. That coroutine
                // yields before it clears GameStateBase.ChangingCulture, so the flag is still true
                // when the start states are chosen below.
                this.SubscribeToCulture(primaryProfile);
            }
            else
            {
                this.SetCulture(Common.Models.Constants.DefaultCulture ?? CultureInfo.CurrentCulture);
            }

            // Create the presence manager
            PresenceManager presenceManager = new PresenceManager(
                gameServiceSettings.PresenceDetailLevel,
                gameServiceSettings.MinSecondsBetweenPresenceChangedCalls,
                gameServiceSettings.TargetAverageSecondsBetweenPresenceChangedCalls,
                sessionManager.NetworkTransport,
                networkMessageFactory,
                presenceFactory,
                manager);

            // Versus is built from most of the services created above and then published through
            // the static field.
            Versus versus = new Versus(
                manager,
                matchFactory,
                inputManager,
                notificationFactory,
                notificationManager,
                platformServices,
                sessionManager,
                this.settings,
                this.soundPlayer,
                puzzleModeFactory,
                presenceFactory,
                new RandomHelper(),
                recordingManager);

            Versus = versus;

            UnityApplication app = new UnityApplication();

            // Start with the startup request, if there is one
            StringId startupError = platformServices.InitializationError;
            // Game receives three start slots. startMenu stays null when no engagement screen is
            // needed, and displayError is only set for a startup error or the font alert.
            IGameState startMenu = null;
            IGameState confirmMenu = null;
            IGameState displayError = null;

            // Runs after the culture request above, so it records the platform or system default
            // for later use.
            this.SetDefaultCulture(platformServices);

            Title titleScreen = new Title(app, inputManager, versus, this.settings, this.soundPlayer, manager, scoreboardService, overlay, platformServices);

            // With a startup error, no engagement menu is created. The FatalError is shown, and
            // the title screen is its confirmation target.
            if (startupError != StringId.Empty)
            {
                confirmMenu = titleScreen;
                displayError = new FatalError(versus, overlay, app, linkedController, this.soundPlayer, this.settings, startupError, titleScreen);
            }
            else
            {
                // The engagement screen is needed when any of these hold: no profile, users can
                // switch, puzzles not ready, or a culture change in progress. For example, a
                // present profile with ready puzzles, no culture change and UsersCanSwitch false
                // leaves startMenu null and goes straight to the title.
                if (primaryProfile == null || gameServiceSettings.UsersCanSwitch || !puzzleModeFactory.IsReady || GameStateBase.ChangingCulture)
                {
                    startMenu = new Engagement(versus, overlay, manager, puzzleModeFactory, this.settings, titleScreen);
                }

                // The title is the confirmation target only when a profile exists and nothing is
                // pending. Otherwise it is the engagement menu, which can itself be null.
                if (primaryProfile != null && puzzleModeFactory.IsReady && !GameStateBase.ChangingCulture)
                {
                    confirmMenu = titleScreen;
                }
                else
                {
                    confirmMenu = startMenu;
                }

                if (primaryProfile != null)
                {
                    Entitlement primaryEntitlement = primaryProfile.Entitlement;
                    // Baseline for upgrade detection in Update, so a level the profile already had
                    // at launch is not reported as an upgrade.
                    this.lastSeenEntitlement = primaryEntitlement.Level;
                }

                if (primaryProfile != null && primaryProfile.CharacterIndex == 12)
                {
                    primaryProfile.CharacterIndex = 0;
                }
            }

            // Add font to the fallback list for the SimplifiedChinese font.
            TMPro.TMP_Settings.instance.fallbackFontAssets.Add(Fonts.Instance.MainTMPFont);
            
            // On Chinese system languages, the Simplified Chinese font is forced to load and an
            // alert replaces displayError. This only happens without a startup error, so a
            // FatalError is never overwritten.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese)
            {
                if (startupError == StringId.Empty)
                {
                    Fonts.ForceLoadSimplifiedChinese();
                    displayError = new AlertMenu(linkedController, this.soundPlayer, versus, overlay, settings.GameServiceSettings.PlatformServicesType, StringId.FontIssueTitle, new ContentString(StringId.FontIssue));
                }
            }

            // Game takes the chosen start states and owns the state slots that Update mirrors into
            // views.
            this.game = new Game(
                manager,
                startMenu,
                confirmMenu,
                displayError,
                inputManager,
                versus,
                this.settings,
                sessionManager,
                scoreboardService,
                presenceManager,
                platformServices,
                this.soundPlayer);

            Game = this.game;

            // The Versus view and its avatars are found on a child named Versus and bound to the
            // same Versus instance.
            VersusView versusView = this.transform.FindChild("Versus").GetComponent<VersusView>();

            versusView.Initialize(versus);

            AvatarsView avatars = versusView.gameObject.GetComponent<AvatarsView>();
            avatars.Initialize(versus);

            // Builds the views for the initial state of each slot before anything else can send
            // Initialize messages to them.
            this.UpdateCurrentState(this.game.CurrentMainState, ref this.currentMainState, ref this.currentMainStateView);
            this.UpdateCurrentState(this.game.CurrentOverlayState, ref this.currentOverlayState, ref this.currentOverlayStateView);
            this.UpdateCurrentState(this.game.CurrentAlertState, ref this.currentAlertState, ref this.currentAlertStateView);

            // The background objects and the popup canvas are initialized by Unity messages, not
            // by direct references.
            GameObject.Find("BackgroundImage").BroadcastMessage("Initialize", this.game);
            GameObject.Find("PopupCanvas").SendMessage("Initialize", notificationManager);

            // If there were no startup errors, see if there are any cached sessions we know of that failed to get into online service
            if (startupError == StringId.Empty)
            {
                // Pending sessions are only checked when platform services started without an
                // error.
                sessionManager.CheckForPendingSessions();
            }

            UnityEngine.Input.simulateMouseWithTouches = false;

            // The background manager gets the same Game instance as the background image objects.
            this.GetComponent<Backgrounds.BackgroundManager>().Initialize(this.game);

            // Processed after the initial views exist. Alert states that result from this get
            // views in the next Update.
            this.game.ProcessAlerts();

            UnityEngine.Debug.Log(string.Format("PROFILE|Finish GameView.Start: {0}ms", Stopwatch.ElapsedMilliseconds));

            // Stopped so the logged total covers startup only.
            Stopwatch.Stop();
            // Looked up relative to the working directory once per launch.
            this.enableManualCrashes = File.Exists("AllowCrashesOnDemand.txt");
        }
#pragma warning restore 612

        private static void CreateBigSaveFile(IPlayerProfile host)
        {
            for (int i = 0; i < Overworld.NumberOfWorlds; i++)
            {
                World world = Overworld.GetWorld(i, host.Entitlement.CanPlayStory == FeatureAvailability.Unlocked);

                for (int j = 0; j < world.Levels.Length; j++)
                {
                    Level level = world.Levels[j];

                    host.MarkCurrentLevelAsCompleted(level.Id, 1000);
                }
            }

            for (int i = 0; i < StatTracker.PersistedStats.Length; i++)
            {
                StatType stat = StatTracker.PersistedStats[i];
                host.Stats.Set(stat, RandomHelper.RandomBetweenInt(0, 1500));
            }

            host.PlayerSettings.FreeplaySettings = new LimitSettings() { BlockBadMoves = true, IsRubberBandingEnabled = false, SelectedOptionIndex = 1, SlowDownFinalShot = false, UseSameBoards = true };
            host.PlayerSettings.EliminationSettings = new LimitSettings() { BlockBadMoves = true, IsRubberBandingEnabled = false, SelectedOptionIndex = 1, SlowDownFinalShot = false, UseSameBoards = true };
            host.PlayerSettings.PuzzleRaceSettings = new LimitSettings() { BlockBadMoves = true, IsRubberBandingEnabled = false, SelectedOptionIndex = 1, SlowDownFinalShot = false, UseSameBoards = true };
            host.PlayerSettings.TugOfWarSettings = new LimitSettings() { BlockBadMoves = true, IsRubberBandingEnabled = false, SelectedOptionIndex = 1, SlowDownFinalShot = false, UseSameBoards = true };
            host.PlayerSettings.MultiplayerSettings = new MultiplayerSettings() { DefaultModeType = ModeType.Freeplay, BattleModeLastPlayed = ModeType.Unknown };
        }

        /// <summary>
        /// Forwards pause and resume to the platform overlay, but only when it implements
        /// IApplicationEventSink. After quit it does nothing.
        /// </summary>
        public void OnApplicationPause(bool isPaused)
        {
            if (!HasQuit && PlatformServicesView.Instance.PlatformOverlay is IApplicationEventSink)
            {
                (PlatformServicesView.Instance.PlatformOverlay as IApplicationEventSink).SetIsApplicationPaused(isPaused);
            }
        }

        /// <summary>
        /// Detaches the log hook and sets HasQuit before anything else, so Update and
        /// OnApplicationPause stop working from here. When no quit is pending, it also removes the
        /// profile event handlers and disposes platform services.
        /// </summary>
        public void OnApplicationQuit()
        {
            Application.logMessageReceived -= this.OnGlobalException;
            HasQuit = true;

            if (!this.isQuitPending)
            {
                if (this.profileManager != null)
                {
                    this.profileManager.ProfilesChanged -= this.OnProfilesChanged;
                }

                if (this.profileForCulture != null)
                {
                    this.profileForCulture.CultureChanged -= this.OnCultureChanged;
                    this.profileForCulture = null;
                }

                PlatformServicesView.Instance.Dispose();
            }
        }

        /// <summary>
        /// Records which kind of report was published and calls Application.Quit once both kinds
        /// have been seen. Two crash reports with no event report do not quit.
        /// </summary>
        public static void OnReportPublished(bool isCrashReport)
        {
            if (isCrashReport)
            {
                hasPublishedCrashes = true;
            }
            else
            {
                hasPublishedEvents = true;
            }

            if (hasPublishedCrashes && hasPublishedEvents)
            {
                Application.Quit();
            }
        }

        /// <summary>
        /// Per-frame order: queued puzzle loads, platform services, game, the three view slots,
        /// then music, ambience, cursor and layout. After those come repositories, profile timers,
        /// resources, entitlements, global buttons, the preload watcher and upgrade reporting.
        /// Nothing runs once HasQuit or isQuitPending is set.
        /// </summary>
        public void Update()
        {
            if (this.isQuitPending || HasQuit)
            {
                return;
            }

            // Try to grab the device ID when first updating; it's not available during Awake or Start
            if (this.isFirstUpdate)
            {
                // The device identifier is read on the first frame, not in Start. The preload
                // watcher is initialized at the same point.
                Analytics.UniqueId = SystemInfo.deviceUniqueIdentifier;
                this.isFirstUpdate = false;
                this.preloadWater.Init(PlatformServicesView.Instance.GameServiceSettings.PlatformType);
            }

            // Removing a finished request leaves i unchanged, so the next request slides into slot
            // i and is checked in the same pass. For example, in [a, b, c] with only b done: a is
            // skipped (i becomes 1), b is removed leaving [a, c], and c is then checked at index
            // 1.
            if (this.puzzleLoadingRequests.Count > 0)
            {
                int i = 0;
                while (i < this.puzzleLoadingRequests.Count)
                {
                    if (this.puzzleLoadingRequests[i]())
                    {
                        this.puzzleLoadingRequests.RemoveAt(i);
                    }
                    else
                    {
                        ++i;
                    }
                }
            }

            // The model advances before the views are compared, so state changes made this frame
            // show up in the same frame.
            PlatformServicesView.Instance.Update(Time.deltaTime);
            this.game.Update(Time.deltaTime);

            // The overlay slot is updated before the main one, while Start uses main first. When
            // both change in one frame, IsPaused ends up reflecting the main slot's state.
            this.UpdateCurrentState(this.game.CurrentOverlayState, ref this.currentOverlayState, ref this.currentOverlayStateView);
            this.UpdateCurrentState(this.game.CurrentMainState, ref this.currentMainState, ref this.currentMainStateView);
            this.UpdateCurrentState(this.game.CurrentAlertState, ref this.currentAlertState, ref this.currentAlertStateView);

            if (this.background != this.game.CurrentBackground)
            {
                this.background = this.game.CurrentBackground;
            }

            // The game's own music wins, and the background's music is the fallback. Play is
            // called only when the result differs from what is already playing.
            Music currentMusic = this.game.CurrentMusic ?? this.background.ToMusic();

            if (currentMusic != this.currentMusic)
            {
                this.currentMusic = currentMusic;
                this.soundPlayer.Play(currentMusic);
            }

            Music? currentAmbience = this.game.CurrentAmbience;

            // Leaving ambience stops it. Otherwise play only on a change. The second branch is
            // never reached with a null currentAmbience while the field is also null, so Value is
            // read only when a value is present.
            if (currentAmbience == null && this.currentAmbience != null)
            {
                this.currentAmbience = null;
                this.soundPlayer.StopAmbience();
            }
            else if (currentAmbience != this.currentAmbience)
            {
                this.currentAmbience = currentAmbience;
                this.soundPlayer.PlayAmbience(currentAmbience.Value);
            }
            
            // A mismatch means visibility must flip. For example, with AlwaysHideCursor true and
            // showCursor true, the cursor is hidden once and later frames skip this block.
            if (this.showCursor == this.settings.ExpoSettings.AlwaysHideCursor)
            {
                this.showCursor = !this.settings.ExpoSettings.AlwaysHideCursor;
                Cursor.visible = this.showCursor;
            }
            GameServiceSettings gameServiceSettings = this.settings.GameServiceSettings;
            gameServiceSettings.IsInPortraitMode = LayoutManager.Instance.IsInPortraitMode();

            // The player repository is ticked only when one has been created.
            if (PlayerRepositoryBase.Instance != null)
            {
                PlayerRepositoryBase.Instance.Update(Time.deltaTime);
            }

            IEnumerable<IPlayerProfile> profiles = profileManager.Profiles;

            // Each profile's save timer counts down by the frame time and is clamped at zero.
            // Readers can use the value directly without their own clamping.
            foreach (var profile in profiles)
            {
                // Cleanup so other classes can use this value directly.
                if (profile.Stats.TimeSinceLastSave > 0)
                {
                    profile.Stats.TimeSinceLastSave = Mathf.Max(0, profile.Stats.TimeSinceLastSave - Time.deltaTime);
                }
            }
            ResourceLoader.Update();
            this.entitlements.Update(Time.deltaTime);

            MenuItemView.UpdateGlobalButtons();
            this.preloadWater.Update();

            // Only an increase over the last seen level is reported, and never a move to level
            // 110. lastSeenEntitlement advances only when an event tracker exists and the event is
            // actually sent.
            if (PlayerProfileManager.Instance.PrimaryProfile != null)
            {
                var current = PlayerProfileManager.Instance.PrimaryProfile.Entitlement;
                if (current.Level != this.lastSeenEntitlement && current.Level != 110 && current.Level > this.lastSeenEntitlement)
                {
                    // Report the upgrade together with the last reason the upsell was shown.
                    TrialExpired.UpsellReason reason = Game.LastUpsellReason;

                    if (PlatformServicesView.Instance.EventTracker != null)
                    {
                        PlatformServicesView.Instance.EventTracker.SkuUpgraded(PlayerProfileManager.Instance.PrimaryProfile.PlayerId, this.lastSeenEntitlement, current.Level, reason);
                        this.lastSeenEntitlement = current.Level;
                    }
                }
            }

            // The exception reaches Unity's log callback, and so goes through OnGlobalException to
            // the crash reporters.
            if (this.enableManualCrashes && UnityEngine.Input.GetKeyDown(KeyCode.C))
            {
                throw new Exception("Testing uncaught exceptions");
            }
        }

        /// <summary>
        /// Makes one slot's view match the game's state for that slot. It swaps sound groups and
        /// recomputes IsPaused. The old view is destroyed, or handed to the popup manager when the
        /// old state uses the strip. Then a view for the new state is created from viewMap,
        /// parented, ordered, sent Initialize, and shown through the popup manager if it uses the
        /// strip. Nothing happens when the state object is unchanged.
        /// </summary>
        private void UpdateCurrentState(IGameState newState, ref IGameState currentState, ref GameObject currentStateView)
        {
            if (currentState == newState)
            {
                return;
            }

            // The old state's sound group is unloaded before the new one is loaded, so sounds are
            // held only for the active state of each slot.
            if (currentState != null)
            {
                this.soundPlayer.UnloadSoundGroup(currentState.GameStateType);
            }

            if (newState != null)
            {
                this.soundPlayer.LoadSoundGroup(newState.GameStateType);
            }

            IsPaused = newState != null && (newState.GameStateType == GameStateType.Pausing || newState.IsOverlay);

            // An overlay keeps the global buttons registered by the view beneath it. Any
            // non-overlay state clears them.
            if (newState != null && !newState.IsOverlay)
            {
                // Clear global buttons list in MenuItemView
                MenuItemView.ClearGlobalButtons();
            }

            if (currentStateView != null)
            {
                // Strip views are handed to the popup manager to hide, unless an alert is
                // replacing them; then they are destroyed like other views. Before destruction,
                // SoftDestroyChildren is sent to any receivers on the view.
                if (!currentState.UsesStrip || (newState != null && newState.IsAlert))
                {
                    currentStateView.SendMessage("SoftDestroyChildren", SendMessageOptions.DontRequireReceiver);

                    GameObject.Destroy(currentStateView);
                }
                else
                {
                    this.popupManager.Hide(currentState, currentStateView, newState);
                }
                // Cleared in both branches, because the popup manager now owns a hidden strip
                // view.
                currentStateView = null;
            }

            if (newState != null)
            {
                // Kept so a strip view can be shown relative to the state it replaces.
                IGameState previousState = currentState;

                GameStateType newStateType = newState.GameStateType;

                currentState = newState;

                // The state becomes current even when its type has no prefab; it just gets no
                // view.
                if ((int)newStateType < this.viewMap.Length && null != this.viewMap[(int)newStateType])
                {
                    GameObject viewObject = this.viewMap[(int)newStateType];

                    currentStateView = GameObject.Instantiate(viewObject);

                    Transform parent = this.transform;
                    bool isAlert = false;

                    // Parent choice, in order of precedence. Confirmation, alert and fatal error
                    // views go beside the popup manager, and strip views inside it. GUI views go
                    // on the popup canvas when they are overlays or top-level menus, otherwise on
                    // the global canvas. Everything else stays under this object.
                    if (currentState.GameStateType == GameStateType.ConfirmationMenu || currentState.GameStateType == GameStateType.Alert || currentState.GameStateType == GameStateType.FatalError)
                    {
                        isAlert = true;
                        parent = this.popupManager.transform.parent;
                    }
                    else if (currentState.UsesStrip)
                    {
                        parent = this.popupManager.transform;
                    }
                    else if (currentState.IsGui)
                    {
                        // Draw on top of everything
                        if (currentState.IsOverlay || currentState.GameStateType == GameStateType.Title || currentState.GameStateType == GameStateType.SelectMode || currentState.GameStateType == GameStateType.SelectMultiplayerMode || currentState.GameStateType == GameStateType.GiveSteamKeyTitleMenu)
                        {
                            parent = this.popupRoot.transform;
                        }
                        else
                        {
                            // Draw beneath popups
                            parent = this.guiRoot.transform;
                        }
                    }

                    // Passing false keeps the prefab's local layout relative to the new parent.
                    // Alerts are moved to the last sibling so they draw over their siblings.
                    // Non-strip views go first so they draw beneath their siblings. Strip views
                    // keep the position they were given.
                    currentStateView.transform.SetParent(parent, false);
                    if (isAlert)
                    {
                        currentStateView.transform.SetAsLastSibling();
                    }
                    else if (!currentState.UsesStrip)
                    {
                        currentStateView.transform.SetAsFirstSibling();
                    }
                    // Scale is reset to one after parenting, whatever the parent's scale.
                    currentStateView.transform.localScale = UnityEngine.Vector3.one;
                    // Every component in the new view that handles Initialize receives the state.
                    // Components without that method are ignored.
                    currentStateView.BroadcastMessage("Initialize", currentState, SendMessageOptions.DontRequireReceiver);

                    // Shown only after Initialize, so the strip view is set up before the popup
                    // manager displays it.
                    if (currentState.UsesStrip)
                    {
                        this.popupManager.Show(currentState, currentStateView, previousState);
                    }
                }
            }
            else
            {
                // Reached when the slot becomes empty. The old view was already released above.
                currentState = null;
            }
        }

        /// <summary>
        /// Creates the puzzle mode factory and queues one asynchronous index map load per puzzle
        /// format. The loads complete in later Update calls, so the index maps are not yet added
        /// when this returns.
        /// </summary>
        private IPuzzleModeFactory LoadPuzzleModeFactory()
        {
            IPuzzleModeFactory factory = new PuzzleModeFactory(this.puzzleLoader.Load, this.puzzleLoader);

            this.DoPuzzleModeFactoryIndexMapLoad(factory, PuzzleFormat.StoryMain, "PuzzleData/StoryMainData");
            this.DoPuzzleModeFactoryIndexMapLoad(factory, PuzzleFormat.StoryInfinipuzzle, "PuzzleData/StoryInfinipuzzleData");
            this.DoPuzzleModeFactoryIndexMapLoad(factory, PuzzleFormat.DifficultPracticePuzzles, "PuzzleData/DifficultPracticePuzzlesData");
            this.DoPuzzleModeFactoryIndexMapLoad(factory, PuzzleFormat.ArcadeInfinipuzzle, "PuzzleData/InfinipuzzleData");
            this.DoPuzzleModeFactoryIndexMapLoad(factory, PuzzleFormat.Multiplayer, "PuzzleData/MultiplayerData");
            this.DoPuzzleModeFactoryIndexMapLoad(factory, PuzzleFormat.TugOfWar, "PuzzleData/TugOfWarData");

            return factory;
        }

        /// <summary>
        /// Starts an asynchronous TextAsset load and queues a delegate for Update to poll. Once the
        /// asset is done, the delegate adds its bytes as the index map for the format, unloads the
        /// asset and reports completion.
        /// </summary>
        private void DoPuzzleModeFactoryIndexMapLoad(IPuzzleModeFactory puzzleModeFactory, PuzzleFormat puzzleFormat, string path)
        {
            var loadingRequest = Resources.LoadAsync<TextAsset>(path);

            Func<bool> initPuzzleModeFactory = () =>
            {
                if (loadingRequest.isDone)
                {
                    puzzleModeFactory.AddPuzzleIndexMaps(puzzleFormat, ((TextAsset)loadingRequest.asset).bytes);
                    Resources.UnloadAsset(loadingRequest.asset);

                    // The finishing delegate is still in the list when this runs, because Update
                    // removes it only after it returns true. A count of one therefore means this
                    // is the last load, and the played-puzzles cache is built exactly once, after
                    // all six maps. If two finish in the same frame, the first sees a count of two
                    // and the second a count of one.
                    if (this.puzzleLoadingRequests.Count == 1)
                    {
                        puzzleModeFactory.InitializePlayedPuzzlesCache();
                    }

                    return true;
                }

                return false;
            };

            this.puzzleLoadingRequests.Add(initPuzzleModeFactory);
        }

        /// <summary>
        /// Prefers the culture reported by platform services. When that call throws or returns
        /// null, the Unity system language is mapped to a culture code instead. The result is
        /// stored through Constants.SetDefaultCulture.
        /// </summary>
        private void SetDefaultCulture(IPlatformServices platformServices)
        {
            string cultureCode = string.Empty;
            CultureInfo controllerCulture = null;

            // Any exception from the platform is ignored and handled the same as a null result.
            try
            {
                controllerCulture = platformServices.GetDefaultCulture();
            }
            catch
            {
            }

            // Get client culture
            if (controllerCulture == null)
            {
                // Each supported language maps to one fixed culture, such as ChineseTraditional to
                // zh-HK and Norwegian to nn-NO. Languages without a case keep the initial
                // cultureCode.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Arabic:
                        cultureCode = "ar-AE";
                        break;
                    case SystemLanguage.Chinese:
                    case SystemLanguage.ChineseSimplified:
                        cultureCode = "zh-CN";
                        break;
                    case SystemLanguage.ChineseTraditional:
                        cultureCode = "zh-HK";
                        break;
                    case SystemLanguage.Czech:
                        cultureCode = "cs-CZ";
                        break;
                    case SystemLanguage.Danish:
                        cultureCode = "da-DK";
                        break;
                    case SystemLanguage.Dutch:
                        cultureCode = "nl-NL";
                        break;
                    case SystemLanguage.English:
                        cultureCode = "en-US";
                        break;
                    case SystemLanguage.Finnish:
                        cultureCode = "fi-FI";
                        break;
                    case SystemLanguage.French:
                        cultureCode = "fr-FR";
                        break;
                    case SystemLanguage.German:
                        cultureCode = "de-DE";
                        break;
                    case SystemLanguage.Hungarian:
                        cultureCode = "hu-HU";
                        break;
                    case SystemLanguage.Italian:
                        cultureCode = "it-IT";
                        break;
                    case SystemLanguage.Japanese:
                        cultureCode = "ja-JP";
                        break;
                    case SystemLanguage.Korean:
                        cultureCode = "ko-KR";
                        break;
                    case SystemLanguage.Norwegian:
                        cultureCode = "nn-NO";
                        break;
                    case SystemLanguage.Polish:
                        cultureCode = "pl-PL";
                        break;
                    case SystemLanguage.Portuguese:
                        cultureCode = "pt-BR";
                        break;
                    case SystemLanguage.Romanian:
                        cultureCode = "ro-RO";
                        break;
                    case SystemLanguage.Russian:
                        cultureCode = "ru-RU";
                        break;
                    case SystemLanguage.Spanish:
                        cultureCode = "es-ES";
                        break;
                    case SystemLanguage.Swedish:
                        cultureCode = "sv-SE";
                        break;
                    case SystemLanguage.Thai:
                        cultureCode = "th-TH";
                        break;
                    case SystemLanguage.Turkish:
                        cultureCode = "tr-TR";
                        break;
                    case SystemLanguage.Ukrainian:
                        cultureCode = "uk-UA";
                        break;
                }
            }
            else
            {
                cultureCode = controllerCulture.Name;
            }

            Common.Models.Constants.SetDefaultCulture(cultureCode);
        }

        /// <summary>
        /// Records the requested culture and starts at most one ChangeCultureAsync at a time, using
        /// GameStateBase.ChangingCulture as the guard. Repeating the current request does nothing.
        /// A request made while a change is running only updates desiredCulture, and the running
        /// coroutine picks it up.
        /// </summary>
        private void SetCulture(CultureInfo desiredCulture)
        {
            if (this.desiredCulture != desiredCulture)
            {
                this.desiredCulture = desiredCulture;

                if (this.desiredCulture != this.currentCulture)
                {
                    if (!GameStateBase.ChangingCulture)
                    {
                        GameStateBase.ChangingCulture = true;
                        base.StartCoroutine(this.ChangeCultureAsync());
                    
                    }
                }
            }
        }

        /// <summary>
        /// Loads locales until the desired culture stops changing. For example, if B is requested
        /// while A is loading, currentCulture becomes A, still differs from B, and the loop loads
        /// B. The flag is cleared afterwards, and an options menu showing in the main slot is told
        /// to refresh its language.
        /// </summary>
        private IEnumerator ChangeCultureAsync()
        {
            while (this.desiredCulture != this.currentCulture)
            {
                CultureInfo thisCulture = this.desiredCulture;

                yield return Assets.Resources.Strings.SetLocaleAsync(thisCulture);

                this.currentCulture = thisCulture;
            }

            GameStateBase.ChangingCulture = false;

            // GetComponent returns null when the main view is not the options menu, and then no
            // notification is sent.
            var menuView = this.currentMainStateView.GetComponent<OptionsMenuView>();

            if (menuView != null)
            {
                menuView.OnLanguageChanged();
            }
        }

        /// <summary>
        /// Makes the profile the culture source and the host for sound and voice. Its current
        /// culture is applied immediately when it has one, and later changes arrive through
        /// OnCultureChanged.
        /// </summary>
        private void SubscribeToCulture(IPlayerProfile profile)
        {
            this.profileForCulture = profile;
            this.soundPlayer.Host = this.profileForCulture;
            this.voiceChannelFactory.Host = this.profileForCulture;

            this.profileForCulture.CultureChanged += this.OnCultureChanged;

            if (this.profileForCulture.CultureInfo != null)
            {
                this.SetCulture(this.profileForCulture.CultureInfo);
            }
        }

        /// <summary>
        /// Called by the subscribed profile. A profile whose culture is cleared leaves the current
        /// culture in place.
        /// </summary>
        private void OnCultureChanged(object sender, EventArgs e)
        {
            var profile = (IPlayerProfile)sender;

            if (profile.CultureInfo != null)
            {
                this.SetCulture(profile.CultureInfo);
            }
        }

        /// <summary>
        /// Moves the culture subscription to the new primary profile when one appears, disappears
        /// or is replaced by a different player.
        /// </summary>
        private void OnProfilesChanged(object sender, EventArgs e)
        {
            IPlayerProfile profile = this.profileManager.PrimaryProfile;

            // The first test catches a profile appearing or disappearing. The second catches a
            // different PlayerId. For example, a switch from player X to player Y unsubscribes X,
            // clears the sound and voice hosts, and subscribes Y. A change event that keeps X
            // changes nothing.
            if (((profile == null) != (this.profileForCulture == null)) || (profile != null && this.profileForCulture != null && profile.PlayerId != this.profileForCulture.PlayerId))
            {
                if (this.profileForCulture != null)
                {
                    this.profileForCulture.CultureChanged -= this.OnCultureChanged;
                    this.profileForCulture = null;
                    this.soundPlayer.Host = null;
                    this.voiceChannelFactory.Host = null;
                }

                if (profile != null)
                {
                    this.SubscribeToCulture(profile);
                }
            }
        }

        /// <summary>
        /// Unity log callback attached in Start. Plain logs and warnings are ignored. The exception
        /// is expo mode, where messages containing "Exception triggered" are kept at every level.
        /// Kept messages are recorded by every crash reporter.
        /// </summary>
        private void OnGlobalException(string condition, string stacktrace, LogType type)
        {
            bool filtered = false;

            if (LocalCrashRepository.UseExpoOverrides)
            {
                filtered = condition.Contains("Exception triggered");
            }
            
            if (!filtered)
            {
                if (type == LogType.Log || type == LogType.Warning)
                {
                    return;
                }
            }

            // Each reporter records the message as a crash and starts its own publishing coroutine
            // on this component. A reporter that publishes can reach OnReportPublished.
            foreach (var item in Trace.CrashReporters)
            {
                item.RecordReport(TraceComponent.Crash, condition, stacktrace);
                this.StartCoroutine(item.PublishReports(false));
            }
        }
    }
}
