using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Steamworks;
using Tumblestone.PlatformSpecific.Achievements;
using Tumblestone.PlatformSpecific.Entitlements;
using Tumblestone.PlatformSpecific.Network;
using Tumblestone.PlatformSpecific.Persistence;
using Tumblestone.PlatformSpecific.PlatformInterop;
using Tumblestone.PlatformSpecific.Players.Profiles;
using Tumblestone.PlatformSpecific.Reports;
using Tumblestone.PlatformSpecific.Sessions;

[assembly: InternalsVisibleTo("Bellalin.Tests")]

namespace Tumblestone.PlatformSpecific
{
    /// <summary>
    /// Platform services on Steam: starts the Steam client API, creates the Steam services in the
    /// order the game asks for them and runs the Steam callbacks every frame.
    /// </summary>
    public abstract class PlatformServices : BasePlatformServices
    {
        /// <summary>
        /// Null until LoadModules runs, and again after shutdown; otherwise it holds the result of
        /// SteamAPI.Init. It is static, so all instances share one Steam start.
        /// </summary>
        private static bool? modulesLoaded;

        private readonly MultipleEventTracker eventTracker;
        private SteamServiceNetworkTransport serviceNetworkTransport;
        private SteamConnectionManager connectionManager;
        private SteamMicrophone microphone;

        /// <summary>
        /// The settings come from a static method because an argument to the base constructor
        /// cannot use this instance.
        /// </summary>
        protected PlatformServices()
            : base(CreateGameServiceSettings())
        {
            // A failed Steam start is recorded rather than thrown, so the rest of the constructor
            // still runs.
            this.HasFatalPreLoadError = !LoadModules();
            this.EntitlementManager = new SteamEntitlementManager();
            this.eventTracker = new MultipleEventTracker();
            // The Steam tracker takes the entitlement manager, so that manager must be created
            // first.
            this.eventTracker.AddEventTracker(new SteamEventTracker(this.EntitlementManager));
            this.EventTracker = this.eventTracker;
        }

        /// <summary>
        /// Starts the Steam client API once; later calls give the first answer.
        /// </summary>
        public static bool LoadModules()
        {
            if (!modulesLoaded.HasValue)
            {
                // Init runs at most once per successful start. A false result is kept and never
                // retried, because CleanUpNativeResources resets the flag only after true.
                modulesLoaded = SteamAPI.Init();
            }

            return modulesLoaded.Value;
        }

        /// <summary>
        /// Profiles are saved in the persistent data folder and Steam Cloud; the overlay needs the
        /// factory, so it is made here too.
        /// </summary>
        public override IPlayerProfileFactory CreatePlayerProfileFactory(IPictureFactory pictureFactory, ISettings settings)
        {
            // This must run before CreateSessionManager, which reads the PlayerProfileFactory and
            // PlatformOverlay set here.
            var playerRepository = new SteamPlayerRepository(this.PersistentDataPath, this.GameServiceSettings);
            this.PlayerProfileFactory = new SteamProfileFactory(pictureFactory, settings, playerRepository, this.GameServiceSettings.PlatformServicesType, this.EntitlementManager, this.EventTracker);
            // The overlay takes the profile factory, so it is made after the factory.
            this.PlatformOverlay = new SteamPlatformOverlay(this.PlayerProfileFactory);
            return this.PlayerProfileFactory;
        }

        /// <summary>
        /// Game messages go peer to peer; lobby, presence and score messages go to Steam through
        /// the service transport, which also serves the leaderboards.
        /// </summary>
        public override ISessionManager CreateSessionManager(IInputManager inputManager, INotificationFactory notificationFactory, INetworkMessageFactory networkMessageFactory, INotificationManager notificationManager, IPictureFactory pictureFactory, IPlayerFactory playerFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IVoiceChannelFactory voiceChannelFactory, IPresenceFactory presenceFactory)
        {
            var networkTransport = new SteamNetworkTransport(networkMessageFactory, presenceFactory);
            this.serviceNetworkTransport = new SteamServiceNetworkTransport(networkMessageFactory, networkTransport);
            this.connectionManager = new SteamConnectionManager();
            this.microphone = new SteamMicrophone(settings.AudioSettings);
            // The scoreboard service sends through the service transport, which is therefore made
            // first.
            this.ScoreboardService = new NetworkScoreboardService(networkMessageFactory, this.serviceNetworkTransport, this.PlayerProfileFactory, this.GameServiceSettings.PrefetchOtherScoreboardTypes, this.GameServiceSettings.ScoreboardCacheTimeInMinutes, this.GameServiceSettings.ScoreboardTypesToDisplay);
            var networkSessionFactory = new NetworkSessionFactory(inputManager, notificationFactory, notificationManager, this.PlatformOverlay, playerFactory, this.PlayerProfileFactory, puzzleModeFactory, settings, this.microphone, this.connectionManager, networkMessageFactory, this.serviceNetworkTransport, pictureFactory, voiceChannelFactory, this.EntitlementManager);
            return new SteamSessionManager(inputManager, notificationFactory, notificationManager, playerFactory, this.PlayerProfileFactory, puzzleModeFactory, settings, this.connectionManager, networkMessageFactory, networkSessionFactory, this.serviceNetworkTransport, this.serviceNetworkTransport);
        }

        public override void Update(float elapsedTime)
        {
            // Steam callbacks are dispatched first, so results that arrived since the last frame
            // reach their handlers before the transport and tracker update.
            SteamAPI.RunCallbacks();
            // The transport exists only after CreateSessionManager has run. Frames before that
            // only pump callbacks and the event tracker.
            if (this.serviceNetworkTransport != null)
            {
                this.serviceNetworkTransport.Update(elapsedTime);
            }

            this.eventTracker.Update(elapsedTime);
        }

        public override void MarkAchievementAsComplete(PlayerId profile, AchievementId achievement)
        {
            // Achievements are reported through the event tracker, not to Steam directly.
            this.eventTracker.AchievementComplete(profile, achievement);
        }

        /// <summary>
        /// A game is rated on its store page, which opens in the Steam overlay.
        /// </summary>
        public override void ShowRatingUI()
        {
            // GetAppID is the running game's own app, so this opens the game's own store page.
            SteamFriends.ActivateGameOverlayToStore(SteamUtils.GetAppID(), EOverlayToStoreFlag.k_EOverlayToStoreFlag_None);
        }

        public override void Dispose()
        {
            // These are the services made in the Create methods, disposed in this order. Any that
            // were never made are null and skipped, as is an overlay that is not IDisposable.
            foreach (var service in new IDisposable[] { this.serviceNetworkTransport, this.connectionManager, this.microphone, this.PlatformOverlay as IDisposable })
            {
                if (service != null)
                {
                    service.Dispose();
                }
            }

            base.Dispose();
        }

        protected override void CleanUpNativeResources()
        {
            // Steam is shut down only after a successful start. Clearing the flag lets a later
            // LoadModules start Steam again.
            if (modulesLoaded == true)
            {
                SteamAPI.Shutdown();
                modulesLoaded = null;
            }
        }

        private static GameServiceSettings CreateGameServiceSettings()
        {
            // The OS is checked at run time: Windows, then macOS, and any other system counts as
            // Linux. Presence updates are at least 5 s apart, aiming at 30 s on average.
            // Scoreboards are cached for one minute and shown as Me, Friends, Global.
            return new GameServiceSettings(
                platformServicesType: RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? PlatformServicesType.SteamWindows
                    : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? PlatformServicesType.SteamMac : PlatformServicesType.SteamLinux,
                platformDisplayName: "Steam",
                platformType: PlatformType.Xbox,
                onlineMultiplayerAvailable: true,
                localMultiplayerAvailable: true,
                exitGameAvailable: true,
                attractScreenAvailable: true,
                mouseUsageAvailable: true,
                isTabletOrPhoneWithBuiltInBackButton: false,
                alwaysUseVSync: false,
                keyboardUsageAvailable: true,
                touchOrMouseUsageAvailable: true,
                linkedTouchController: ControllerId.Keyboard,
                showControllerNames: false,
                isInPortraitMode: false,
                disableNoncriticalParticles: false,
                allowFireworks: true,
                allowShotAndAfterImageParticlesInMultiplayer: true,
                shouldShowUnityLogoInCredits: false,
                usersCanSwitch: false,
                multipleProfilesAvailable: false,
                matchmakingGeneratesNewLobbies: false,
                voiceViaMessages: true,
                allowControllerSwitchOnDisconnect: true,
                manuallySyncSessionSettings: false,
                smuggleGuestNetworkProfiles: false,
                showSignInUIOnTitleDynamicallyPlumbedInitialValue: false,
                allowLeaderboardsDynamicallyPlumbedInitialValue: true,
                showPressAUIOnEngagementScreen: false,
                showProfileCardOnBottomRightOfTitleScreen: true,
                minutesPlayedBeforeAskingUserToRateGame: 60,
                presenceDetailLevel: PresenceDetailLevel.Short,
                minSecondsBetweenPresenceChangedCalls: 5f,
                targetAverageSecondsBetweenPresenceChangedCalls: 30f,
                allowHostMigration: true,
                allowFriendOnlyPrivacy: true,
                allowRemotePlayerProfileViewing: true,
                allowRemotePlayerVoice: true,
                allowRemotePlayerBooting: true,
                allowPlayerInvites: true,
                showDebugVersionInTitle: false,
                supportsCameraShaders: true,
                supportsAntiAliasing: AntiAliasingType.Enabled,
                allowAutomaticAdjustmentByDPI: false,
                useAnalytics: false,
                supportsCutscenes: true,
                supportsUnlockScreens: true,
                canChangeDisplay: true,
                prefetchOtherScoreboardTypes: false,
                scoreboardCacheTimeInMinutes: 1f,
                requiresControllerIdMatchWhenUsersDisconnectsAndResumes: false,
                supportsAchievements: true,
                showStoryStats: true,
                showMedalsStatsScreen: true,
                scoreboardTypesToDisplay: new[] { ScoreboardType.Me, ScoreboardType.Friends, ScoreboardType.Global },
                platformSpecificAchievementsText: StringId.Empty,
                platformSpecificControllerVibrationText: StringId.VibrationEnabledXbox,
                platformSpecificBragButtonText: StringId.Empty,
                shouldShowSimplifiedChineseWarningOnStartup: false,
                platformSpecificCredits: null,
                crashReporters: new ICrashReporter[] { new RaygunCrashReporter() },
                resourcesToPreLoad: null,
                controllerDisconnectedStringId: StringId.ControllerDisconnected,
                reconnectControllerMessageStringId: StringId.ReconnectControllerMessage,
                supportsKeySharing: true);
        }
    }
}
