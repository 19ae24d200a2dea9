/*
 * Entry point to one platform's services, and disposable. It exposes repositories, analytics,
 * event tracking, the overlay, scoreboards and entitlements. It builds controllers, the profile
 * factory and the session manager from dependencies handed in, and it forwards game events such as
 * start, timed updates, achievements, sharing, bragging and rating prompts. Popups reach callers
 * through two events, and PendingPopupEvents holds a list of the same popup argument type.
 */
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Bellalin.Common.Models.PlatformServices
{
    public interface IPlatformServices : IDisposable
    {
        event EventHandler<GenericPopupEventArgs> GenericPopupEvent;

        event EventHandler<GenericPopupCancelledEventArgs> GenericPopupCancelledEvent;

        List<GenericPopupEventArgs> PendingPopupEvents { get; }

        ICrashRepository CrashRepository { get; }

        LocalAnalyticEventRepository AnalyticsRepository { get; }

        GameServiceSettings GameServiceSettings { get; }

        IEventTracker EventTracker { get; }

        StringId InitializationError { get; }

        ILogFileRepository LogFileRepository { get; }

        IPlatformOverlay PlatformOverlay { get; }

        IScoreboardService ScoreboardService { get; }

        bool IsBackgroundMusicPlaying { get; }

        bool IsPreloaded { get; }

        EntitlementManager EntitlementManager { get; }

        /// <summary>
        /// Controllers are made through a factory passed in here; GetDefaultControllerForProfile
        /// picks from a sequence of the same controller type.
        /// </summary>
        IEnumerable<IController> CreateControllers(IControllerFactory controllerFactory);

        IController GetDefaultControllerForProfile(IPlayerProfile profile, IEnumerable<IController> connectedControllers);

        /// <summary>
        /// The profile factory receives the picture factory and settings as arguments, so both must
        /// exist before it is created.
        /// </summary>
        IPlayerProfileFactory CreatePlayerProfileFactory(IPictureFactory pictureFactory, ISettings settings);

        /// <summary>
        /// Every dependency of the session manager is passed in here, including the message,
        /// notification, picture, voice channel and presence factories declared in the network and
        /// notification contracts.
        /// </summary>
        ISessionManager CreateSessionManager(
            IInputManager inputManager,
            INotificationFactory notificationFactory,
            INetworkMessageFactory networkMessageFactory,
            INotificationManager notificationManager,
            IPictureFactory pictureFactory,
            IPlayerFactory playerFactory,
            Games.Modes.Puzzle.IPuzzleModeFactory puzzleModeFactory,
            ISettings settings,
            IVoiceChannelFactory voiceChannelFactory,
            IPresenceFactory presenceFactory);

        void OnGameStart();

        void Update(float elapsedTime);

        void MarkAchievementAsComplete(PlayerId profile, AchievementId achievement);

        void CopyUrl(string url);

        void ShareUrlWithFacebook(string url);

        void ShareUrlWithTwitter(string url);

        /// <summary>
        /// Answers through permittedCallback with a single bool covering the whole player list, not
        /// one answer per player.
        /// </summary>
        void CheckOnlineAllowed(List<PlayerId> players, Action<bool> permittedCallback);

        bool OnTitleMenuAction(IController controller);

        void OnConnectingScreenNotConnecting();

        bool AllowGoBackFromConnectingScreen();

        bool HasOutstandingNetworkSessionWork();

        void OnActiveOnlineGameplayFrameWithMultipleHumans(IPlayerProfile profile);

        void OnDebugTraceLog(string trace);

        void OnProcessAlerts();

        void BragToService(BragInfo bragInfo);

        void SetResolvers(IBragResolver bragResolver, IScheduler scheduler);

        CultureInfo GetDefaultCulture();

        void ShowRatingUI();
    }
}
