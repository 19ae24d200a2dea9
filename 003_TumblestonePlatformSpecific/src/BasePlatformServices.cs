using System;
using System.Collections.Generic;
using System.Globalization;


using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Bragging;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Network.Presence;

namespace Tumblestone.PlatformSpecific
{
    using Bellalin.Common.Models.Utilities;

    /// <summary>
    /// Default platform services for local play: four gamepads, no online permission checks, and
    /// local crash, analytics and log stores.
    /// </summary>
    public abstract class BasePlatformServices : IPlatformServices
    {
        public event EventHandler<GenericPopupEventArgs> GenericPopupEvent;

        public event EventHandler<GenericPopupCancelledEventArgs> GenericPopupCancelledEvent;

        /// <summary>
        /// Filled only by ShowErrorPopup while nobody handles GenericPopupEvent; OnProcessAlerts
        /// does not drain this list.
        /// </summary>
        public List<GenericPopupEventArgs> PendingPopupEvents { private set; get; }

        public ICrashRepository CrashRepository { get; private set; }

        public LocalAnalyticEventRepository AnalyticsRepository { get; private set; }

        public ILogFileRepository LogFileRepository { get; private set; }

        public GameServiceSettings GameServiceSettings { get; private set; }

        public IEventTracker EventTracker { get; protected set; }

        public StringId InitializationError { get; protected set; }

        public bool HasFatalPreLoadError { get; protected set; }

        public virtual IPlatformOverlay PlatformOverlay { get; protected set; }

        public IScoreboardService ScoreboardService { get; protected set; }

        public bool IsBackgroundMusicPlaying { get; protected set; }

        public virtual bool IsPreloaded { get; protected set; }

        public EntitlementManager EntitlementManager { get; protected set; }

        protected IBragResolver BragResolver { get; private set; }

        protected IScheduler Scheduler { get; private set; }

        protected string PersistentDataPath { get; private set; }

        protected IPlayerProfileFactory PlayerProfileFactory { get; set; }

        protected string TemporaryDataPath { get; private set; }

        protected readonly List<IController> ControllerList;

        /// <summary>
        /// Popups raised through InvokeGenericPopupEvent before OnProcessAlerts first runs, kept
        /// with their sender in arrival order.
        /// </summary>
        private Queue<Tuple<object, GenericPopupEventArgs>> alertEventsBeforeProcessAlerts;
        private bool hasCalledProcessAlerts = false;


        /// <summary>
        /// The services must derive from BasePlatformServices, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public static void ShowError(IPlatformServices services, ulong userId, GenericPopupType genericPopupType, StringId title, StringId message)
        {
            var basePlatformServices = (BasePlatformServices)services;
            basePlatformServices.ShowErrorPopup(null /*don't need a sender*/, new GenericPopupEventArgs(userId, genericPopupType, title, message));
        }

        protected BasePlatformServices(GameServiceSettings gameServiceSettings)
        {
            this.GameServiceSettings = gameServiceSettings;
            ControllerList = new List<IController>();
            IsBackgroundMusicPlaying = false;
            InitializationError = StringId.Empty;
            PendingPopupEvents = new List<GenericPopupEventArgs>();
            // Null-object default, so callers can use EntitlementManager without a null check
            // until Dispose clears it.
            EntitlementManager = NullEntitlementManager.Instance;
            IsPreloaded = true;
            alertEventsBeforeProcessAlerts = new Queue<Tuple<object,GenericPopupEventArgs>>();
        }

        public virtual void OnGameStart()
        {
        }

        /// <summary>
        /// With no handler, the popup is stored in PendingPopupEvents instead of being dropped.
        /// </summary>
        public void ShowErrorPopup(object sender, GenericPopupEventArgs e)
        {
            if (GenericPopupEvent != null)
            {
                GenericPopupEvent(sender, e);
            }
            // popup events that are raised before anyone registers for the event get put in here until someone
            // gets around to registering for the event.
            else
            {
                PendingPopupEvents.Add(e);
            }
        }

        public virtual IEnumerable<IController> CreateControllers(IControllerFactory controllerFactory)
        {

            // Controllers are built once and the same list is returned on later calls. On
            // PlayStationExclusive the list stays empty, so every call returns nothing.
            if(ControllerList.Count==0)
            {
                switch(this.GameServiceSettings.PlatformType)
                {
                    default:
                        // 4 Fake Xbox controllers
                        {
                            PlatformType platformType = this.GameServiceSettings.PlatformType;

                            ControllerList.Add(controllerFactory.Create(ControllerId.Gamepad1, "Xbox1", platformType, null, null));
                            ControllerList.Add(controllerFactory.Create(ControllerId.Gamepad2, "Xbox2", platformType, null, null));
                            ControllerList.Add(controllerFactory.Create(ControllerId.Gamepad3, "Xbox3", platformType, null, null));
                            ControllerList.Add(controllerFactory.Create(ControllerId.Gamepad4, "Xbox4", platformType, null, null));
                        }
                        break;
                }

            }
            return ControllerList;
        }

        /// <summary>
        /// The profile argument is not read here; the choice depends only on which controllers are
        /// connected.
        /// </summary>
        public virtual IController GetDefaultControllerForProfile(IPlayerProfile profile, IEnumerable<IController> connectedControllers)
        {
            // Default to connected controllers indicated by the PlatformType
            // However, this can be overriden for profiles that were not using
            // this methodology ("Keyboard" profiles == ControllerId.Controller1
            // "Gamepad" profiles == ControllerId.Controller2)
            IController defaultController = null;
            IController firstXBoxControllerFound = null;
            IController firstControllerFound = null;
            bool hasMultipleXBoxControllers = false;


            foreach (var controller in connectedControllers)
            {
                if (controller.IsConnected)
                {
                    switch (controller.PlatformInputType)
                    {
                        case PlatformType.Xbox:
                            // Only the first native-type controller is kept; a second one sets the
                            // flag so that no controller is picked for the player.
                            if (defaultController == null)
                            {
                                defaultController = controller;
                            }
                            else
                            {
                                hasMultipleXBoxControllers = true;
                            }
                            break;

                        default:
                            break;
                    }
                }
            }

            // If there are multiple XBox controllers, do not arbitrarily force the
            // player onto a controller. Let them choose one.
            if (!hasMultipleXBoxControllers && defaultController == null)
            {
                // Generic is preferred over PlayStationExclusive. With nothing connected, this
                // returns null.
                defaultController = firstXBoxControllerFound ?? firstControllerFound;
            }
            else if (hasMultipleXBoxControllers)
            {
                defaultController = null;
            }

            return defaultController;
        }

        public virtual IPlayerProfileFactory CreatePlayerProfileFactory(IPictureFactory pictureFactory, ISettings settings)
        {
            // The pictureFactory argument is ignored. CreateSessionManager reads this property, so
            // this method must run before it.
            PlayerProfileFactory = new PlayerProfileFactory(null /*no local picture factory*/, settings, new NullPlayerRepository(), EntitlementManager);
            return PlayerProfileFactory;
        }

        public virtual ISessionManager CreateSessionManager(IInputManager inputManager, INotificationFactory notificationFactory, INetworkMessageFactory networkMessageFactory, INotificationManager notificationManager, IPictureFactory pictureFactory, IPlayerFactory playerFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IVoiceChannelFactory voiceChannelFactory, IPresenceFactory presenceFactory)
        {
            // PlayerProfileFactory is null here unless CreatePlayerProfileFactory has already run
            // or a subclass has set it.
            return new LocalSessionManager(inputManager, notificationFactory, notificationManager, playerFactory, PlayerProfileFactory, puzzleModeFactory, settings);
        }

        public virtual void Dispose()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Core, "Disposing platform service");
            if (PlayerProfileFactory != null)
            {
                // Nulled after disposal, so a second Dispose skips it.
                PlayerProfileFactory.Dispose();
                PlayerProfileFactory = null;
            }
            if (AnalyticsRepository != null)
            {
                // Added before saving so the close event is part of the saved reports.
                Analytics.AddEvent("GameClosed");
                AnalyticsRepository.SaveReports(Analytics.Events);
            }
            if (EntitlementManager != null)
            {
                EntitlementManager.Dispose();
                EntitlementManager = null;
            }
            // Runs last, after the managed objects above have been released.
            CleanUpNativeResources();
        }

        public virtual void Update(float elapsedTime)
        {
        }

        /// <summary>
        /// Mark an achievement as complete
        /// </summary>
        /// <param name="profile">The player id (gamertag)</param>
        /// <param name="achievement">The achievement to mark as complete</param>
        public virtual void MarkAchievementAsComplete(PlayerId profile, AchievementId achievement)
        {
        }

        public virtual void CopyUrl(string url)
        {
        }

        public virtual void ShareUrlWithFacebook(string url)
        {
        }

        public virtual void ShareUrlWithTwitter(string url)
        {
        }

        public virtual void BragToService(BragInfo bragInfo)
        {
        }

        public virtual void SetResolvers(IBragResolver bragResolver, IScheduler scheduler)
        {
            this.BragResolver = bragResolver;
            this.Scheduler = scheduler;
        }

        public virtual void CheckOnlineAllowed(List<PlayerId> players, Action<bool> permittedCallback)
        {
            // The callback runs synchronously and always grants permission.
            permittedCallback(true);
        }

        /// <summary>
        /// Called when the title menu action has been pressed.
        /// Specific platforms can block ths action by returning false.
        /// </summary>
        public virtual bool OnTitleMenuAction(IController controller)
        {
            return true;
        }

        /// <summary>
        /// Called when the connecting session state is no longer trying to connect but returning to a shut
        /// down state due to error, user cancellation or some other factor.
        /// </summary>
        public virtual void OnConnectingScreenNotConnecting() { }

        /// <summary>
        /// Called when the connecting session state is cancelled.
        /// Specific platforms can block ths action by returning false.
        /// </summary>
        public virtual bool AllowGoBackFromConnectingScreen()
        {
            return true;
        }

        /// <summary>
        /// Notes that there is pending async work that has not yet been resolved.
        /// </summary>
        public virtual bool HasOutstandingNetworkSessionWork()
        {
            return false;
        }

        /// <summary>
        /// Called on frames where there is an online game or migration with multiple human players on the same device.
        /// </summary>
        public virtual void OnActiveOnlineGameplayFrameWithMultipleHumans(IPlayerProfile profile)
        {
        }

        /// <summary>
        /// Handles platform specific trace
        /// </summary>
        /// <param name="trace">the trace</param>
        public virtual void OnDebugTraceLog(string trace)
        {
        }

        public virtual CultureInfo GetDefaultCulture()
        {
            // Null means there is no platform-specific culture.
            return null;
        }

        public virtual void ShowRatingUI()
        {
        }

        /// <summary>
        /// Process all of the generic popups.
        /// </summary>
        public void OnProcessAlerts()
        {
            // Set before draining so that InvokeGenericPopupEvent dispatches directly. If the flag
            // were set afterwards, each dequeued event would be queued again and the loop would
            // never end.
            this.hasCalledProcessAlerts = true;
            while (alertEventsBeforeProcessAlerts.Count > 0)
            {
                Tuple<object, GenericPopupEventArgs> genericPopupEvent = alertEventsBeforeProcessAlerts.Dequeue();
                this.InvokeGenericPopupEvent(genericPopupEvent.One, genericPopupEvent.Two);
            }
        }


        protected virtual void CleanUpNativeResources()
        {
        }

        protected virtual void InitializePaths(string persistentDataPath, string temporaryDataPath)
        {
            // A null or empty path does not count as set, so only a second call after a non-empty
            // path throws.
            if (!string.IsNullOrEmpty(this.PersistentDataPath))
            {
                throw new InvalidOperationException("Should not set twice");
            }

            this.PersistentDataPath = persistentDataPath;
            TemporaryDataPath = temporaryDataPath;

            // The repositories are created after the paths because CreateCrashRepository and the
            // analytics store read PersistentDataPath.
            CrashRepository = CreateCrashRepository();
            AnalyticsRepository = new LocalAnalyticEventRepository(this.PersistentDataPath);
            LogFileRepository = CreateLogFileRepository();
        }

        protected virtual void FinishInit()
        {
        }

        protected virtual ICrashRepository CreateCrashRepository()
        {
            return new LocalCrashRepository(this.PersistentDataPath);
        }

        protected virtual ILogFileRepository CreateLogFileRepository()
        {
            return new LocalLogFileRepository();
        }

        /// <summary>
        /// Before OnProcessAlerts has run, events are queued in order. After that they go straight
        /// to handlers and are dropped if there are none.
        /// </summary>
        protected void InvokeGenericPopupEvent(object sender, GenericPopupEventArgs e)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Popups, "InvokeGenericPopupEvent: e.UserId={0}, e.GenericPopupType={1}, e.Title={2}", e.UserId, e.GenericPopupType, e.Title);

            // Enqueue until alerts are processed, so we don't process events before we've set up handlers
            if (!this.hasCalledProcessAlerts)
            {
                this.alertEventsBeforeProcessAlerts.Enqueue(new Tuple<object, GenericPopupEventArgs>(sender, e));
                return;
            }

            if (GenericPopupEvent != null)
            {
                GenericPopupEvent(sender, e);
            }
        }

        protected void InvokeGenericPopupCancelledEvent(object sender, GenericPopupCancelledEventArgs e)
        {
            if (GenericPopupCancelledEvent != null)
            {
                GenericPopupCancelledEvent(sender, e);
            }
        }

    }
}
