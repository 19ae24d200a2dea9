// The NetworkProfile contains all of the user information that is tied to a player. A NetworkProfile
// is used by both local and remote players, and is the currency of gameplay and of persistent storage.
// Player settings and progress are the variables that persist between game sessions.

using System;
using System.Collections.Generic;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// The NetworkProfile class contains all profile information about a user. The NetworkProfile
    /// contains persistent data about the player as well.
    ///
    /// The "Network" in Network Profile has nothing to do with networking. Profiles are given to
    /// players, and the Network Profile is a type of profile.
    /// </summary>
    public class NetworkProfile : INetworkProfile
    {
        /// <summary>
        /// Null for remote profiles; every save and delete path checks it, so a remote profile
        /// never touches storage.
        /// </summary>
        private readonly IPlayerRepository playerRepository;
        private VoiceState voiceState;
        private DateTime lastTalkTime;
        private uint tickForLastSave;
        private EntitlementManager entitlementManager;

        /// <summary>
        /// Creates a NetworkProfile on the machine that the player is playing on. The NetworkProfile does not represent
        /// remote players.
        /// </summary>
        /// <param name="playerId">The ID of the player.</param>
        /// <param name="name">Name that the player wants to go by.</param>
        /// <param name="playerRepository"></param>
        /// <param name="settings">Player settings.</param>
        /// <param name="platformServicesType"></param>
        public NetworkProfile(PlayerId playerId, string name, IPlayerRepository playerRepository, ISettings settings, PlatformServicesType platformServicesType, EntitlementManager entitlementManager)
        {
            IsLocal = true;
            // Must run before the repository load, which reads PlayerId. Passing PlayerId.Empty as
            // the parent makes the machine parent the player's own parent, or the player itself.
            this.SetPlayerId(playerId, PlayerId.Empty);
            this.playerRepository = playerRepository;
            // Starts at UInt32.MaxValue so the first AttemptToSaveGame sees LastTick differ from
            // it and saves, unless LastTick is also UInt32.MaxValue.
            this.tickForLastSave = UInt32.MaxValue;
            this.entitlementManager = entitlementManager;

            // PlayerSettings and Stats exist before Load so the repository has objects to fill.
            PlayerSettings = new PlayerSettings();
            Stats = new StatTracker(this);
            Challenges = new ChallengeMaker(new RandomHelper(), this, new ChallengeBucketManager());

            // Load can replace or fill PlayerSettings, so everything below reads the loaded values
            // rather than the defaults set above.
            this.playerRepository.Load(this, PlayerId);

            // A saved avatar wins. Only a profile with no stored avatar gets a random unlocked
            // one, which the CharacterIndex setter then stamps with a new version.
            if (PlayerSettings.CharacterIndex.HasValue)
            {
                CharacterIndex = PlayerSettings.CharacterIndex.Value;
            }
            else
            {
                CharacterIndex = PlayerSettings.UnlockableSettings.GetRandomUnlockedAvatar();
            }

            // Goes through the Handicap setter, which compares the value with itself, so no
            // version stamp changes here.
            Handicap = PlayerSettings.CurrentHandicap;

            // Older or empty saves may have no multiplayer settings; later code reads
            // MultiplayerSettings without a null check.
            if (PlayerSettings.MultiplayerSettings == null)
            {
                PlayerSettings.MultiplayerSettings = new MultiplayerSettings
                {
                    DefaultModeType = ModeType.PuzzleRace,
                    BattleModeLastPlayed = ModeType.Elimination,
                };
            }

            this.HistoryAckManager = new HistoryAckManager();
            IsMutingLocalMachine = true;
            MessageQueue = new MessageQueue();
            this.PlatformServicesType = platformServicesType;
            PlayerHistory = new PlayerHistory();
            
            // Unsubscribed in Dispose with a matching delegate, so the handler has to stay the
            // instance method OnChallengeCompleted.
            Challenges.ChallengeCompleted += new EventHandler<ChallengeEventArgs>(OnChallengeCompleted);
            UpdateName(name);

            // Built after CharacterIndex is final so the dancing avatar shows the loaded or
            // randomly chosen avatar.
            DancingAvatar = new DancingAvatar();
            DancingAvatar.IsEnabled = false;
            DancingAvatar.CharacterIndex = CharacterIndex;
            DancingAvatar.CanChangeAvatar = true;

            IsLoggedInOnPlatform = true;
        }


        /// <summary>
        /// Creates a NetworkProfile that represents a remote player. Not all data is avaialble when the remote player
        /// creates this profile representation.
        /// </summary>
        /// <param name="playerId">The ID of the player.</param>
        /// <param name="name">Name the player wants to go by.</param>
        /// <param name="stats">Statistics tracker.</param>
        /// <param name="entitlementManager"></param>
        public NetworkProfile(PlayerId playerId, string name, IStatTracker stats, EntitlementManager entitlementManager)
        {
            // The remote profile has no repository, so saves, deletes and Dispose do nothing.
            // DancingAvatar, voice state and MultiplayerSettings are left unset here.
            this.entitlementManager = entitlementManager;

            IsLocal = false;
            playerRepository = null;

            PlayerSettings = new PlayerSettings();
            // A null stats tracker from the caller is replaced by a fresh local tracker, so Stats
            // is never null.
            Stats = stats ?? new StatTracker(this);
            // Challenges bind to a separate NullProfile, not this one, and no completion handler
            // is attached, so challenges never trigger saves for remote players.
            Challenges = new NullChallengeMaker(new NullProfile(playerId), playerId.PlayerType);

            HistoryAckManager = new HistoryAckManager();
            MessageQueue = new MessageQueue();
            PlatformServicesType = PlatformServicesType.Other;
            PlayerHistory = new PlayerHistory();

            SetPlayerId(playerId, PlayerId.Empty);
            UpdateName(name);
            IsLoggedInOnPlatform = true;
        }

        #region Methods

        /// <summary>
        /// Indicates to the profile that it needs to update the Name field.
        /// </summary>
        /// <param name="name">New name for the player.</param>
        public void UpdateName(String name)
        {
            if (name != Name)
            {
                Name = name;
            }
        }
        #endregion
        #region IPlayerProfile Members

        public event EventHandler CultureChanged;

        public bool IsLocal { get; private set; }
        public bool IsMutingLocalMachine { get; set; }
        public String Name { get; protected set; }
        public uint GuestId { get; set; }
        public IChallengeMaker Challenges { get; private set; }
        public IPlayerSettings PlayerSettings { get; set; }
        public IStatTracker Stats { get; set; }
        public int CharacterIndex
        {
            get
            {
                // A missing index reads as 0, so 0 can't be told apart from "never chosen" through
                // this property.
                return PlayerSettings.CharacterIndex.GetValueOrDefault();
            }

            set
            {
                // The version timestamp only moves on a real change. The other settings below
                // restamp on every set, even with the same value.
                if (PlayerSettings.CharacterIndex.GetValueOrDefault() != value)
                {
                    PlayerSettings.CharacterIndex = value;
                    // The version stamps appear to be used for ordering copies of the same
                    // setting, so each setter that stamps must keep doing so.
                    PlayerSettings.CharacterIndexVersion = Constants.Now();
                }
            }
        }

        public PlayerType[] DefaultPlayerTypes
        {
            get { return PlayerSettings.DefaultPlayerTypes; }
            set
            {
                PlayerSettings.DefaultPlayerTypes = value;
                PlayerSettings.DefaultPlayerTypesVersion = Constants.Now();
            }
        }

        public int Handicap
        {
            get
            {
                return PlayerSettings.CurrentHandicap;
            }

            set
            {
                if (PlayerSettings.CurrentHandicap != value)
                {
                    PlayerSettings.CurrentHandicap = value;
                    PlayerSettings.CurrentHandicapVersion = Constants.Now();
                }
            }
        }

        public int FirstPlayedRoundId { get; set; }

        /// <summary>
        /// Tick of the last time this profile has been used to update the visual aspect.
        /// </summary>
        public uint LastTick { get; set; }

        public int SelectedWorld
        {
            get
            {
                return PlayerSettings.CurrentSelectedWorld.GetValueOrDefault();
            }

            set
            {
                PlayerSettings.CurrentSelectedWorld = value;
                PlayerSettings.CurrentSelectedWorldVersion = Constants.Now();
            }
        }

        public int SelectedLevelId
        {
            get
            {
                return PlayerSettings.CurrentSelectedLevelId.GetValueOrDefault();
            }

            set
            {
                PlayerSettings.CurrentSelectedLevelId = value;
                PlayerSettings.CurrentSelectedLevelIdVersion = Constants.Now();
            }
        }

        public UnlockableSettings UnlockableSettings
        {
            get { return PlayerSettings.UnlockableSettings; }
        }

        public LimitSettings TugOfWarSettings
        {
            get
            {
                return PlayerSettings.TugOfWarSettings;
            }

            set
            {
                PlayerSettings.TugOfWarSettings = value;
                PlayerSettings.TugOfWarSettingsVersion = Constants.Now();
            }
        }

        public LimitSettings PuzzleRaceSettings
        {
            get
            {
                return PlayerSettings.PuzzleRaceSettings;
            }

            set
            {
                PlayerSettings.PuzzleRaceSettings = value;
                PlayerSettings.PuzzleRaceSettingsVersion = Constants.Now();
            }
        }

        public LimitSettings EliminationSettings
        {
            get
            {
                return PlayerSettings.EliminationSettings;
            }

            set
            {
                PlayerSettings.EliminationSettings = value;
                PlayerSettings.EliminationSettingsVersion = Constants.Now();
            }
        }

        public LimitSettings FreeplaySettings
        {
            get
            {
                return PlayerSettings.FreeplaySettings;
            }

            set
            {
                PlayerSettings.FreeplaySettings = value;
                PlayerSettings.FreeplaySettingsVersion = Constants.Now();
            }
        }

        public LimitSettings InfinipuzzleSettings
        {
            get
            {
                return PlayerSettings.InfinipuzzleSettings;
            }

            set
            {
                PlayerSettings.InfinipuzzleSettings = value;
                PlayerSettings.InfinipuzzleSettingsVersion = Constants.Now();
            }
        }

        public LimitSettings PracticePuzzleSettings
        {
            get
            {
                return PlayerSettings.PracticePuzzleSettings;
            }

            set
            {
                PlayerSettings.PracticePuzzleSettings = value;
                PlayerSettings.PracticePuzzleSettingsVersion = Constants.Now();
            }
        }

        public bool HasMoved
        {
            get
            {
                return PlayerSettings.HasMoved;
            }

            set
            {
                PlayerSettings.HasMoved = value;
            }
        }

        public bool HasFired
        {
            get
            {
                return PlayerSettings.HasFired;
            }

            set
            {
                PlayerSettings.HasFired = value;
            }
        }

        public bool HasSnapped
        {
            get
            {
                return PlayerSettings.HasSnapped;
            }

            set
            {
                PlayerSettings.HasSnapped = value;
            }
        }

        public bool HasRaisedMarathonGlass
        {
            get
            {
                return PlayerSettings.HasRaisedMarathonGlass;
            }

            set
            {
                PlayerSettings.HasRaisedMarathonGlass = value;
            }
        }


        public bool HasShownMatchExactlyThreeNote
        {
            get
            {
                return PlayerSettings.HasShownMatchExactlyThreeNote;
            }

            set
            {
                PlayerSettings.HasShownMatchExactlyThreeNote = value;
            }
        }

        public MultiplayerSettings MultiplayerSettings
        {
            get { return PlayerSettings.MultiplayerSettings; }
            set
            {
                PlayerSettings.MultiplayerSettings = value;
                PlayerSettings.MultiplayerSettingsVersion = Constants.Now();
            }
        }

        public PlayerId PlayerId { get; private set; }
        public MultiplayerProfileState MultiplayerProfileState { get; set; }
        public bool InMenu { get; set; }
        public bool IsReady { get; set; }
        public int Slot { get; set; }
        public uint IntroductionTick { get; set; }
        public int LastRank { get; set; }
        public uint LocalStateHistoryTick { get; set; }
        public ulong MachineId { get; set; }
        public PlayerId MachineParentId { get; set; }
        public IHistoryAckManager HistoryAckManager { get; private set; }
        public IPicture Picture { get; set; }
        public PlatformServicesType PlatformServicesType { get; private set; }
        public IPlayerHistory PlayerHistory { get; private set; }
        public MessageQueue MessageQueue { get; private set; }
        public IVoiceChannel VoiceChannel { get; set; }
        public DancingAvatar DancingAvatar { get; private set; }

        public EntitlementManager EntitlementManager
        {
            get
            {
                return this.entitlementManager;
            }
        }
        public Entitlement Entitlement { get { return this.entitlementManager.GetEntitlementFor(this.PlayerId); } }
        public bool IsLoggedInOnPlatform { get; set; }

        public bool HasShownRateGamePopup
        {
            get { return PlayerSettings.HasShownRateGamePopup; }
            set { PlayerSettings.HasShownRateGamePopup = value; }
        }

        /// <summary>
        /// Indicates voice state as used by the UI.
        /// </summary>
        /// <remarks>
        /// When the state is set to Talking, the last talk time updates. Talking can
        /// only update itself to follow the transition, so calling "get" causes the
        /// talk time to be checked and the transition to occur correctly.
        /// </remarks>
        public VoiceState VoiceState
        {
            get
            {
                // The talking state lapses lazily. A reader that polls sees Quiet once 300 ms have
                // passed since the last Talking set, and NetworkVoiceState follows it then.
                if (voiceState == VoiceState.Talking)
                {
                    // For example, Talking set at t and read at t + 301 ms returns Quiet; read at
                    // t + 300 ms it still returns Talking.
                    if ((DateTime.Now - lastTalkTime).TotalMilliseconds > 300d)
                    {
                        voiceState = VoiceState.Quiet;
                        NetworkVoiceState = VoiceState.Quiet;
                    }
                }

                return voiceState;
            }

            set
            {
                // Setting Talking again renews the 300 ms window. Setting any other state leaves
                // lastTalkTime alone, and NetworkVoiceState is not touched here.
                voiceState = value;
                if (value == VoiceState.Talking)
                {
                    lastTalkTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Used as the repository for the voice state to send over the network.
        /// </summary>
        /// <remarks>
        /// The local player only sends a talk update over the network when the state
        /// changes. This ensures that the network data that describes the talking 
        /// state is correct when other players use the profile for their machine.
        /// </remarks>
        public VoiceState NetworkVoiceState 
        { 
           get; 
           set; 
        }

        /// <summary>
        /// Gets or sets additional data to be attached to the profile.
        /// </summary>
        /// <remarks>
        /// The additional data is used by the VoiceChannel to add voice-related information.
        /// </remarks>
        public byte[] AdditionalData { get; set; }

        /// <summary>
        /// Gets or sets the sound volume for the profile.
        /// </summary>
        public int SoundVolume
        {
            get { return PlayerSettings.SoundVolume; }
            set { PlayerSettings.SoundVolume = value; }
        }

        /// <summary>
        /// Gets or sets the music volume for the profile.
        /// </summary>
        public int MusicVolume
        {
            get { return PlayerSettings.MusicVolume; }
            set { PlayerSettings.MusicVolume = value; }
        }

        /// <summary>
        /// Gets or sets the voice volume for the profile.
        /// </summary>
        public int VoiceVolume
        {
            get { return PlayerSettings.VoiceVolume; }
            set { PlayerSettings.VoiceVolume = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the profile should be muted.
        /// </summary>
        /// <remarks>
        /// When true, turns off sound and music.
        /// </remarks>
        public bool ShouldMute
        {
            get { return PlayerSettings.ShouldMute; }
            set { PlayerSettings.ShouldMute = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether blocks should animate.
        /// </summary>
        public bool ShouldAnimateBlocks
        {
            get
            {
                return PlayerSettings.ShouldAnimateBlocks;
            }

            set
            {
                PlayerSettings.ShouldAnimateBlocks = value;
                PlayerSettings.ShouldAnimateBlocksVersion = Constants.Now();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the controller should vibrate.
        /// </summary>
        public bool ShouldVibrate
        {
            get
            {
                return PlayerSettings.ShouldVibrate;
            }

            set
            {
                PlayerSettings.ShouldVibrate = value;
                PlayerSettings.ShouldVibrateVersion = Constants.Now();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the profile should pause when the user holds the pause bumper.
        /// </summary>
        public bool ShouldHoldToPause
        {
            get
            {
                return PlayerSettings.ShouldHoldToPause;
            }

            set
            {
                PlayerSettings.ShouldHoldToPause = value;
                PlayerSettings.ShouldHoldToPauseVersion = Constants.Now();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the primary player's simulation should go on the left
        /// and the secondary simulation goes on the right.
        /// </summary>
        public bool ShowSimulationsOnLeft
        {
            get
            {
                return PlayerSettings.ShowSimulationsOnLeft;
            }

            set
            {
                PlayerSettings.ShowSimulationsOnLeft = value;
                PlayerSettings.ShowSimulationsOnLeftVersion = Constants.Now();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this profile has network profile information with it.
        /// </summary>
        public bool HasNetworkProfile
        {
            get
            {
                // True for network player types, or for any profile that has voice data attached,
                // even a zero-length array.
                return (PlayerId.PlayerType == PlayerType.Network)
                       || (AdditionalData != null);
            }
        }

        /// <summary>
        /// Gets or sets the culture info of the profile.
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                return PlayerSettings.CultureInfo;
            }

            set
            {
                // Reference or equality compare. Any explicit choice turns off the system culture,
                // and listeners get a null EventArgs.
                if (PlayerSettings.CultureInfo != value)
                {
                    PlayerSettings.CultureInfo = value;
                    PlayerSettings.UseSystemCulture = false;
                    if (CultureChanged != null)
                    {
                        CultureChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the color mode of the profile.
        /// </summary>
        public ColorMode ColorMode
        {
            get
            {
                return PlayerSettings.ColorMode;
            }

            set
            {
                PlayerSettings.ColorMode = value;
                PlayerSettings.ColorModeVersion = Constants.Now();
            }
        }

        /// <summary>
        /// Gets a value indicating the total number of skips available for the current puzzle overall.
        /// </summary>
        public int NumberOfAvailableSkips
        {
            get
            {
                return PlayerSettings.NumberOfAvailableSkips;
            }
        }
        #endregion

        public void SetPlatformServicesType(PlatformServicesType platformServicesType)
        {
            this.PlatformServicesType = platformServicesType;
        }

        public void MarkCurrentLevelAsStarted()
        {
            PlayerSettings.MarkLevelAsStarted(SelectedLevelId);
            AttemptToSaveGame(null, false);
        }

        public void MarkCurrentLevelAsSkipped()
        {
            PlayerSettings.MarkLevelAsSkipped(SelectedLevelId, true);
            AttemptToSaveGame(null, false);
        }

        public void MarkCurrentLevelAsSeen()
        {
            PlayerSettings.MarkLevelAsSeen(SelectedLevelId);
            AttemptToSaveGame(null, false);
        }

        public void MarkCurrentLevelAsCompleted(int levelId, int elapsedTime)
        {
            // Read before MarkLevelAsCompleted so the type describes the level as selected. Note
            // that levelId may differ from SelectedLevelId.
            var levelStatus = this.GetCurrentLevelStatus();

            // Story puzzles are type 0 or types from 100 up to, but not including, 1000000. For
            // example, 99 and 1000000 are not story puzzles.
            bool isStoryPuzzle = levelStatus.Type == 0 ||
                    (levelStatus.Type >= 100 && levelStatus.Type < 1000000);

            PlayerSettings.MarkLevelAsCompleted(levelId, elapsedTime);

            // Trial-only story entitlement still records the completion but grants no unlocks.
            if (isStoryPuzzle && Entitlement.CanPlayStory != FeatureAvailability.TrialOnly)
            {
                PlayerSettings.UnlockableSettings.UnlockSettingsForLevelCompletion(levelId);
            }

            // Re-read after completion. The skip check uses the selected level, but the flag is
            // cleared on levelId.
            if (GetCurrentLevelStatus().IsSkipped)
            {
                PlayerSettings.MarkLevelAsSkipped(levelId, false);
            }

            AttemptToSaveGame(null, false);
        }

        public void MarkCurrentLevelAsAttempted(int elapsedTime)
        {
            PlayerSettings.MarkLevelAsAttempted(SelectedLevelId, elapsedTime);
            AttemptToSaveGame(null, false);
        }

        public void AttemptToSaveGame(System.Action onSaveCompleted, bool forceSave)
        {
            // Saves at most once per LastTick value. A callback forces a save attempt even on the
            // same tick so the callback is still run by the save path.
            if (playerRepository != null && (LastTick != tickForLastSave || onSaveCompleted != null))
            {
                SaveProfile(onSaveCompleted, forceSave);
                // Set after the Save call returns, so the save counts for this tick even if it is
                // asynchronous or fails.
                tickForLastSave = LastTick;
            }
            else
            {
                // With no repository, or nothing new this tick, the callback still runs right
                // away, so callers can always wait on it.
                if (onSaveCompleted != null)
                {
                    onSaveCompleted();
                }
            }
        }

        public void DeleteSavedGame()
        {
            if (playerRepository != null)
            {
                playerRepository.Delete(this, PlayerId);
            }
        }

        public LevelStatus GetLevelStatus(int levelId)
        {
            return PlayerSettings.GetLevelStatus(levelId);
        }

        public LevelStatus GetCurrentLevelStatus()
        {
            return PlayerSettings.GetLevelStatus(SelectedLevelId);
        }

        public void Dispose()
        {
            if (playerRepository != null)
            {
                // Only local profiles subscribed. The remote path skips this and never saves on
                // dispose.
                this.Challenges.ChallengeCompleted -= new EventHandler<ChallengeEventArgs>(OnChallengeCompleted);
                // Forced save so the final state is written whatever tick it was last saved on.
                SaveProfile(null, true);
            }
        }

        public void SetPlayerId(PlayerId playerId, PlayerId machineParentId)
        {            
            // The machine identity is fixed on the first real ID. Later calls keep MachineId
            // unless the old ID was empty or fake, or an explicit machine parent is given.
            bool isFirst = this.PlayerId == PlayerId.Empty || this.PlayerId.IsFake || machineParentId != PlayerId.Empty;
            this.PlayerId = playerId;

            if (isFirst)
            {
                // An explicit parent wins. Otherwise a child ID takes its parent, and a top-level
                // ID is its own machine parent.
                this.MachineParentId = machineParentId != PlayerId.Empty ? machineParentId : (playerId.HasParent ? playerId.ParentPlayer : playerId);
                this.MachineId = this.MachineParentId.NetworkId;
            }
        }

        private void SaveProfile(System.Action onSaveCompleted, bool forceSave)
        {
            playerRepository.Save(this, PlayerId, onSaveCompleted, forceSave);
        }

        private void OnChallengeCompleted(object sender, ChallengeEventArgs e)
        {
            AttemptToSaveGame(null, false);
            // Runs after the save attempt, using the total count of challenges.
            AchievementTracker.Instance.UpdateAchievementProgress(this, AchievementId.Complete25Challenges, this.Challenges.TotalChallengeCount);
        }
    }
}
