/*
 * Describes what the running platform supports and how the game behaves on it, as one object
 * filled through a long positional constructor. Most capability flags are fixed after construction
 * by private setters, while a few stay publicly settable for run-time changes. Display state is
 * not stored here: fullscreen, resolution and the resolution list are forwarded to ScreenManager,
 * which must be assigned before those members are touched. Orientation, fullscreen and resolution
 * changes are reported through events, raised only when the value actually differs. A static
 * factory supplies a default instance, and two expo methods overwrite a subset of flags in place.
 */
using Bellalin.Common.Models.Credits;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using System;

namespace Bellalin.Common.Models.Settings
{
    public class GameServiceSettings
    {
        /// <summary>
        /// Backing field for IsInPortraitMode; the constructor writes it directly so the initial
        /// value does not raise OrientationChanged.
        /// </summary>
        private bool isInPortraitMode;

        /// <summary>
        /// The first three values identify the platform; PlatformType is one of the private-setter
        /// properties that the two expo methods below overwrite after construction.
        /// </summary>
        public PlatformServicesType PlatformServicesType { get; private set; }

        public string PlatformDisplayName { get; private set; }

        public PlatformType PlatformType { get; private set; }

        public bool OnlineMultiplayerAvailable { get; private set; }

        public bool LocalMultiplayerAvailable { get; private set; }

        public bool ExitGameAvailable { get; private set; }

        public bool AttractScreenAvailable { get; private set; }

        public bool MouseUsageAvailable { get; private set; }

        public bool IsTabletOrPhoneWithBuiltInBackButton { get; private set; }

        public bool AlwaysUseVSync { get; private set; }

        public bool KeyboardUsageAvailable { get; private set; }

        public bool TouchOrMouseUsageAvailable { get; private set; }

        public ControllerId LinkedTouchController { get; private set; }

        public bool ShowControllerNames { get; private set; }

        public bool UsersCanSwitch { get; private set; }

        public bool MultipleProfilesAvailable { get; private set; }

        public bool MatchmakingGeneratesNewLobbies { get; private set; }

        public bool ManuallySyncSessionSettings { get; private set; }

        public bool SmuggleGuestNetworkProfiles { get; private set; }

        public bool AllowControllerSwitchOnDisconnect { get; private set; }

        public bool VoiceViaMessages { get; private set; }

        /// <summary>
        /// Assigning the current value again does nothing. Only a real change updates the field and
        /// then raises OrientationChanged, with this object as sender and null event args. The new
        /// value is stored before the event fires, so handlers read the updated state.
        /// </summary>
        public bool IsInPortraitMode
        {
            get
            {
                return this.isInPortraitMode;
            }

            set
            {
                if (this.isInPortraitMode != value)
                {
                    this.isInPortraitMode = value;
                    if (this.OrientationChanged != null)
                    {
                        this.OrientationChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// One of the few settings with a public setter, so it can be changed at run time; no event
        /// is raised when it is.
        /// </summary>
        public bool DisableNoncriticalParticles { get; set; }

        public bool AllowFireworks { get; private set; }

        public bool AllowShotAndAfterImageParticlesInMultiplayer { get; private set; }

        /// <summary>
        /// Not cached: every read asks ScreenManager, so the value follows the actual screen even
        /// if it changed outside this class. While ScreenManager is still null, any access throws
        /// NullReferenceException.
        /// </summary>
        public bool IsFullscreen
        {
            get
            {
                return this.ScreenManager.IsFullscreen();
            }
            set
            {
                // Compares against the live state first, so assigning the current value neither
                // toggles the screen nor raises an event. A fullscreen change is reported through
                // ResolutionChanged; there is no separate fullscreen event.
                if (this.ScreenManager.IsFullscreen() != value)
                {
                    this.ScreenManager.ToggleFullscreen(value);
                    if (this.ResolutionChanged != null)
                    {
                        this.ResolutionChanged(this, null);
                    }
                }
            }
        }

        public bool CanChangeDisplay { get; private set; }
        /// <summary>
        /// The constructor does not set it, and neither does GetNullGameServiceSettings, so it
        /// starts null. It must be assigned before IsFullscreen, CurrentResolution or
        /// AvailableResolutions is used.
        /// </summary>
        public IScreenManager ScreenManager { get; set; }

        public ScreenResolution CurrentResolution
        {
            get
            {
                return this.ScreenManager.CurrentScreenResolution();
            }
            set
            {
                // ScreenResolution.Equals decides whether the value differs from the current one.
                // Only when it reports a difference is ChangeResolution called with the width and
                // height, followed by ResolutionChanged.
                if (!this.ScreenManager.CurrentScreenResolution().Equals(value))
                {
                    this.ScreenManager.ChangeResolution(value.Width, value.Height);
                    if (this.ResolutionChanged != null)
                    {
                        this.ResolutionChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns whatever array ScreenManager produces on each read; nothing is cached or copied
        /// here.
        /// </summary>
        public ScreenResolution[] AvailableResolutions
        {
            get
            {
                return this.ScreenManager.AvailableResolutions();
            }
        }

        public bool ShouldShowUnityLogoInCredits { get; private set; }

        /// <summary>
        /// The DynamicallyPlumbed flags take only an initial value from the constructor and keep
        /// public setters, so other code can switch them after startup; no event signals such a
        /// change.
        /// </summary>
        public bool ShowSignInUIOnTitleDynamicallyPlumbed { get; set; }

        public bool AllowLeaderboardsDynamicallyPlumbed { get; set; }

        public bool ShowPressAUIOnEngagementScreen { get; private set; }

        public bool ShowProfileCardOnBottomRightOfTitleScreen { get; private set; }

        public int MinutesPlayedBeforeAskingUserToRateGame { get; private set; }

        public PresenceDetailLevel PresenceDetailLevel { get; private set; }

        /// <summary>
        /// Both presence timing values are stored exactly as given; the fallback instance passes 0
        /// for both.
        /// </summary>
        public float MinSecondsBetweenPresenceChangedCalls { get; private set; }

        public float TargetAverageSecondsBetweenPresenceChangedCalls { get; private set; }

        public bool AllowHostMigration { get; private set; }

        public bool AllowFriendOnlyPrivacy { get; private set; }

        /// <summary>
        /// Has no storage of its own and always equals AllowPlayerInvites, so private privacy is
        /// available exactly when invites are; for example, the fallback instance passes true for
        /// invites and so also reports true here.
        /// </summary>
        public bool AllowPrivatePrivacy
        {
            get { return this.AllowPlayerInvites; }
        }

        /// <summary>
        /// The constructor does not set it, so it starts false until assigned.
        /// </summary>
        public bool PreferFriendsOnlyPrivacyOverPrivatePrivacy { get; set; }

        public bool AllowRemotePlayerProfileViewing { get; private set; }

        public bool AllowRemotePlayerVoice { get; private set; }

        public bool AllowRemotePlayerBooting { get; private set; }

        public bool AllowPlayerInvites { get; private set; }

        public bool PrefetchOtherScoreboardTypes { get; private set; }

        /// <summary>
        /// A float count of minutes, stored as given; the fallback instance uses 1.0.
        /// </summary>
        public float ScoreboardCacheTimeInMinutes { get; private set; }

        /// <summary>
        /// Array properties (this one, credits, crash reporters and resources to preload) hold the
        /// references passed to the constructor. Later edits the caller makes to those arrays show
        /// through here, and null may be stored, as the fallback instance does for the last three.
        /// </summary>
        public ScoreboardType[] ScoreboardTypesToDisplay { get; private set; }

        public StringId PlatformSpecificAchievementsText { get; private set; }

        public StringId PlatformSpecificControllerVibrationText { get; private set; }

        public StringId PlatformSpecificBragButtonText { get; private set; }

        /// <summary>
        /// Filled from the constructor parameter showDebugVersionInTitle; the names differ but it
        /// is the same value.
        /// </summary>
        public bool ShowDebugInfoInTitle { get; private set; }

        public bool SupportsCameraShaders { get; private set; }

        public AntiAliasingType SupportsAntiAliasing { get; private set; }

        public bool AllowAutomaticAdjustmentByDPI { get; private set; }

        public bool UseAnalytics { get; private set; }

        public bool SupportsUnlockScreens { get; private set; }

        public bool SupportsCutscenes { get; private set; }

        public bool RequiresControllerIdMatchWhenUsersDisconnectsAndResumes { get; private set; }

        public bool SupportsAchievements { get; private set; }

        public bool ShowStoryStats { get; private set; }

        public bool ShowMedalsStatsScreen { get; private set; }

        public bool ShouldShowSimplifiedChineseWarningOnStartup { get; private set; }

        public Utilities.Tuple<CreditType, StringId>[] PlatformSpecificCredits { get; private set; }

        public ICrashReporter[] PlatformSpecificCrashReporters { get; private set; }

        public string[] PlatformSpecificResourcesToPreLoad { get; private set; }

        public StringId ControllerDisconnectedStringId { get; private set; }

        public StringId ReconnectControllerMessageStringId { get; private set; }

        /// <summary>
        /// Has a public setter and no constructor parameter. The constructor resets it to
        /// StringId.Null, so a platform that needs a particular string must assign it after
        /// construction.
        /// </summary>
        public StringId PlatformSpecificPortuguese { get; set; }

        public bool SupportsKeySharing { get; private set; }

        /// <summary>
        /// TimeBetweenSaves, HideInfinipuzzleModifierLeaderboards and ShowProfileWhenEmpty are not
        /// touched by the constructor, so they start at 0 and false until assigned.
        /// </summary>
        public float TimeBetweenSaves { get; set; }

        public bool HideInfinipuzzleModifierLeaderboards { get; set; }

        public bool ShowProfileWhenEmpty { get; set; }

        /// <summary>
        /// Each argument lands in the property of matching name, in declaration order. Because most
        /// parameters share type bool, a misplaced argument compiles silently. A parameter added
        /// here must also be added at the same position in GetNullGameServiceSettings, which passes
        /// every value positionally.
        /// </summary>
        public GameServiceSettings(PlatformServicesType platformServicesType, string platformDisplayName, PlatformType platformType,
            bool onlineMultiplayerAvailable, 
            bool localMultiplayerAvailable, 
            bool exitGameAvailable, 
            bool attractScreenAvailable, 
            bool mouseUsageAvailable, 
            bool isTabletOrPhoneWithBuiltInBackButton,
            bool alwaysUseVSync,
            bool keyboardUsageAvailable,
            bool touchOrMouseUsageAvailable,
            ControllerId linkedTouchController, 
            bool showControllerNames,
            bool isInPortraitMode, 
            bool disableNoncriticalParticles, 
            bool allowFireworks,
            bool allowShotAndAfterImageParticlesInMultiplayer,
            bool shouldShowUnityLogoInCredits,
            bool usersCanSwitch,
            bool multipleProfilesAvailable,
            bool matchmakingGeneratesNewLobbies,
            bool voiceViaMessages,
            bool allowControllerSwitchOnDisconnect,
            bool manuallySyncSessionSettings,
            bool smuggleGuestNetworkProfiles,
            bool showSignInUIOnTitleDynamicallyPlumbedInitialValue,
            bool allowLeaderboardsDynamicallyPlumbedInitialValue,
            bool showPressAUIOnEngagementScreen,
            bool showProfileCardOnBottomRightOfTitleScreen,
            int minutesPlayedBeforeAskingUserToRateGame,
            PresenceDetailLevel presenceDetailLevel, 
            float minSecondsBetweenPresenceChangedCalls,
            float targetAverageSecondsBetweenPresenceChangedCalls,
            bool allowHostMigration,
            bool allowFriendOnlyPrivacy,
            bool allowRemotePlayerProfileViewing,
            bool allowRemotePlayerVoice,
            bool allowRemotePlayerBooting,
            bool allowPlayerInvites,
            bool showDebugVersionInTitle, 
            bool supportsCameraShaders,
            AntiAliasingType supportsAntiAliasing,
            bool allowAutomaticAdjustmentByDPI,
            bool useAnalytics,
            bool supportsCutscenes,
            bool supportsUnlockScreens,
            bool canChangeDisplay,
            bool prefetchOtherScoreboardTypes,
            float scoreboardCacheTimeInMinutes,
            bool requiresControllerIdMatchWhenUsersDisconnectsAndResumes,
            bool supportsAchievements,
            bool showStoryStats,
            bool showMedalsStatsScreen,
            ScoreboardType[] scoreboardTypesToDisplay,
            StringId platformSpecificAchievementsText,
            StringId platformSpecificControllerVibrationText,
            StringId platformSpecificBragButtonText,
            bool shouldShowSimplifiedChineseWarningOnStartup,
            Utilities.Tuple<CreditType, StringId>[] platformSpecificCredits,
            ICrashReporter[] crashReporters,
            string[] resourcesToPreLoad,
            StringId controllerDisconnectedStringId,
            StringId reconnectControllerMessageStringId,
            bool supportsKeySharing)
        {
            this.PlatformServicesType = platformServicesType;
            this.PlatformDisplayName = platformDisplayName;
            this.PlatformType = platformType;
            this.OnlineMultiplayerAvailable = onlineMultiplayerAvailable;
            this.LocalMultiplayerAvailable = localMultiplayerAvailable;
            this.ExitGameAvailable = exitGameAvailable;
            this.AttractScreenAvailable = attractScreenAvailable;
            this.MouseUsageAvailable = mouseUsageAvailable;
            this.IsTabletOrPhoneWithBuiltInBackButton = isTabletOrPhoneWithBuiltInBackButton;
            this.AlwaysUseVSync = alwaysUseVSync;
            this.KeyboardUsageAvailable = keyboardUsageAvailable;
            this.TouchOrMouseUsageAvailable = touchOrMouseUsageAvailable;
            this.LinkedTouchController = linkedTouchController;
            this.ShowControllerNames = showControllerNames;
            // Writes the field, not the property, so no OrientationChanged event fires during
            // construction.
            this.isInPortraitMode = isInPortraitMode;
            this.DisableNoncriticalParticles = disableNoncriticalParticles;
            this.AllowFireworks = allowFireworks;
            this.AllowShotAndAfterImageParticlesInMultiplayer = allowShotAndAfterImageParticlesInMultiplayer;
            this.ShouldShowUnityLogoInCredits = shouldShowUnityLogoInCredits;
            this.UsersCanSwitch = usersCanSwitch;
            this.MultipleProfilesAvailable = multipleProfilesAvailable;
            this.MatchmakingGeneratesNewLobbies = matchmakingGeneratesNewLobbies;
            this.VoiceViaMessages = voiceViaMessages;
            this.AllowControllerSwitchOnDisconnect = allowControllerSwitchOnDisconnect;
            this.ManuallySyncSessionSettings = manuallySyncSessionSettings;
            this.SmuggleGuestNetworkProfiles = smuggleGuestNetworkProfiles;
            this.ShowSignInUIOnTitleDynamicallyPlumbed = showSignInUIOnTitleDynamicallyPlumbedInitialValue;
            this.AllowLeaderboardsDynamicallyPlumbed = allowLeaderboardsDynamicallyPlumbedInitialValue;
            this.ShowPressAUIOnEngagementScreen = showPressAUIOnEngagementScreen;
            this.ShowProfileCardOnBottomRightOfTitleScreen = showProfileCardOnBottomRightOfTitleScreen;
            this.MinutesPlayedBeforeAskingUserToRateGame = minutesPlayedBeforeAskingUserToRateGame;
            this.PresenceDetailLevel = presenceDetailLevel;
            this.MinSecondsBetweenPresenceChangedCalls = minSecondsBetweenPresenceChangedCalls;
            this.TargetAverageSecondsBetweenPresenceChangedCalls = targetAverageSecondsBetweenPresenceChangedCalls;
            this.AllowHostMigration = allowHostMigration;
            this.AllowFriendOnlyPrivacy = allowFriendOnlyPrivacy;
            this.AllowRemotePlayerProfileViewing = allowRemotePlayerProfileViewing;
            this.AllowRemotePlayerVoice = allowRemotePlayerVoice;
            this.AllowRemotePlayerBooting = allowRemotePlayerBooting;
            this.AllowPlayerInvites = allowPlayerInvites;
            this.PrefetchOtherScoreboardTypes = prefetchOtherScoreboardTypes;
            this.ScoreboardCacheTimeInMinutes = scoreboardCacheTimeInMinutes;
            this.ScoreboardTypesToDisplay = scoreboardTypesToDisplay;
            this.PlatformSpecificAchievementsText = platformSpecificAchievementsText;
            this.PlatformSpecificControllerVibrationText = platformSpecificControllerVibrationText;
            this.PlatformSpecificBragButtonText = platformSpecificBragButtonText;
            this.ShowDebugInfoInTitle = showDebugVersionInTitle;
            this.SupportsCameraShaders = supportsCameraShaders;
            this.SupportsAntiAliasing = supportsAntiAliasing;
            this.AllowAutomaticAdjustmentByDPI = allowAutomaticAdjustmentByDPI;
            this.UseAnalytics = useAnalytics;
            this.SupportsCutscenes = supportsCutscenes;
            this.SupportsUnlockScreens = supportsUnlockScreens;
            this.CanChangeDisplay = canChangeDisplay;
            this.RequiresControllerIdMatchWhenUsersDisconnectsAndResumes = requiresControllerIdMatchWhenUsersDisconnectsAndResumes;
            this.SupportsAchievements = supportsAchievements;
            this.ShowStoryStats = showStoryStats;
            this.ShowMedalsStatsScreen = showMedalsStatsScreen;
            this.ShouldShowSimplifiedChineseWarningOnStartup = shouldShowSimplifiedChineseWarningOnStartup;
            this.PlatformSpecificCredits = platformSpecificCredits;
            this.PlatformSpecificCrashReporters = crashReporters;
            this.PlatformSpecificResourcesToPreLoad = resourcesToPreLoad;
            this.ControllerDisconnectedStringId = controllerDisconnectedStringId;
            this.ReconnectControllerMessageStringId = reconnectControllerMessageStringId;
            this.SupportsKeySharing = supportsKeySharing;
            this.PlatformSpecificPortuguese = StringId.Null;
        }

        /// <summary>
        /// Raised only by the IsInPortraitMode setter, with null EventArgs.
        /// </summary>
        public event EventHandler OrientationChanged;

        /// <summary>
        /// Raised by both the IsFullscreen and CurrentResolution setters, only on an actual change
        /// and with null EventArgs, so handlers cannot tell which of the two triggered it.
        /// </summary>
        public event EventHandler ResolutionChanged;

        /// <summary>
        /// Builds a new default instance on each call. It identifies itself as
        /// PlatformServicesType.Other with a placeholder display name, yet reports
        /// PlatformType.Xbox and Xbox-specific achievement and vibration strings.
        /// </summary>
        public static GameServiceSettings GetNullGameServiceSettings()
        {
            // Arguments follow the constructor order. For example, the fourth and fifth values
            // give online multiplayer false and local multiplayer true, and presence is
            // PresenceDetailLevel.None with both interval values 0. CanChangeDisplay is false, and
            // the scoreboard list is Me, Friends and Global in that order. Credits, crash
            // reporters and resources to preload are null, so readers of those properties get
            // null.
            return new GameServiceSettings(PlatformServicesType.Other, "PlatformServices not loaded", PlatformType.Xbox,  
                                    false,  
                                    true,  
                                    true,
                                    false,
                                    true,  
                                    false,  
                                    false,  
                                    true,
                                    true,
                                    ControllerId.None,  
                                    false,  
                                    false,  
                                    false,  
                                    true,
                                    true,  
                                    false,  
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    false,
                                    true,
                                    false,  
                                    30000000,  
                                    PresenceDetailLevel.None,  
                                    0.0f,  
                                    0.0f,
                                    true,
                                    true,
                                    true,
                                    true,
                                    true,
                                    true,
                                    true,
                                    true,
                                    AntiAliasingType.Enabled,
                                    true,
                                    false,  
                                    true,
                                    true,
                                    false,  
                                    true,  
                                    1.0f,  
                                    false,
                                    true,
                                    true,
                                    true,
                                    new ScoreboardType[] { ScoreboardType.Me, ScoreboardType.Friends, ScoreboardType.Global },  
                                    StringId.ViewAchievementsXbox,  
                                    StringId.VibrationEnabledXbox,  
                                    StringId.Empty,  
                                    false, 
                                    null,  
                                    null,  
                                    null,
                                    StringId.ControllerDisconnected,
                                    StringId.ReconnectControllerMessage,
                                    false);  
        }

        /// <summary>
        /// Overwrites a fixed group of platform flags in place for local multiplayer: platform type
        /// Xbox, online multiplayer off, local multiplayer on, and exit, mouse, VSync forcing and
        /// user switching off. All other properties keep their values, and no event is raised.
        /// </summary>
        public void SetExpoSettings()
        {
            this.AttractScreenAvailable = true;
            this.PlatformType = PlatformType.Xbox;
            this.OnlineMultiplayerAvailable = false;
            this.LocalMultiplayerAvailable = true;
            this.ExitGameAvailable = false;
            this.AttractScreenAvailable = false;
            this.MouseUsageAvailable = false;
            this.IsTabletOrPhoneWithBuiltInBackButton = false;
            this.AlwaysUseVSync = false;
            this.UsersCanSwitch = false; 
        }

        /// <summary>
        /// Changes the same group of flags as SetExpoSettings but for a single player: local
        /// multiplayer is also off and mouse usage is on. Other properties are left unchanged.
        /// </summary>
        public void SetSinglePlayerExpoSettings()
        {
            this.PlatformType = PlatformType.Xbox;
            this.OnlineMultiplayerAvailable = false;
            this.LocalMultiplayerAvailable = false;
            this.ExitGameAvailable = false;
            this.AttractScreenAvailable = false;
            this.MouseUsageAvailable = true;
            this.IsTabletOrPhoneWithBuiltInBackButton = false;
            this.AlwaysUseVSync = false;
            this.UsersCanSwitch = false;
        }
    }

}
