/*
 * Holds one player's saved preferences and level progress, and merges two copies of them. Most
 * setters ignore a value equal to the current one. Otherwise they store it and raise HasChanges,
 * and many also stamp a matching Version property from Constants.Now(). Merge uses those stamps so
 * the newer side wins for each value, ORs one-way flags and unlock bits, and combines level
 * records by skip state, clear state, Type code and pending deltas. MarkLevelAsAttempted only
 * records anything after MarkLevelAsStarted, MarkLevelAsSkipped or MarkLevelAsSeen has made that
 * level active. MarkAsLatest and RestoreDeltas zero the per-level deltas and later put them back,
 * both in sorted order.
 */
using Bellalin.Common.Models.Players;
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using System.Linq;
using Bellalin.Common.Models.Settings;
using System.Globalization;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Values with a Version property are merged newest-wins. The volumes, mute, culture and the
    /// Has* flags have no stamp and follow the other rules in Merge.
    /// </summary>
    public class PlayerSettings : IPlayerSettings
    {
        /// <summary>
        /// Writes backing fields directly, so a new instance starts with HasChanges false and no
        /// stamps. Reset then sets the remaining fields and zeroes every version, so any stamped
        /// value from another copy wins in Merge.
        /// </summary>
        public PlayerSettings()
        {
            // The shared array from PlayerRepositorySharedUtilities is assigned, not cloned, since
            // arrays are reference types.
            defaultPlayerTypes = PlayerRepositorySharedUtilities.DefaultPlayerTypes;

            UnlockableSettings = new UnlockableSettings(105, 0, this);

            Levels = new Dictionary<int, LevelStatus>();
            currentActiveLevel = -1;
            soundVolume = 7;
            musicVolume = 5;
            voiceVolume = 7;
            shouldMute = false;
            shouldAnimateBlocks = true;
            shouldVibrate = true;
            // Falls back to the thread's current culture when Constants.DefaultCulture is null.
            cultureInfo = (Constants.DefaultCulture ?? CultureInfo.CurrentCulture);
            useSystemCulture = true;

            Reset();
        }

        /// <summary>
        /// Raised by any effective setter except HasShownRateGamePopup's, and by every Mark*
        /// method. Nothing in this class lowers it, Reset included.
        /// </summary>
        public bool HasChanges { get; set; }

        /// <summary>
        /// -1 means no active level. MarkLevelAsStarted, MarkLevelAsSkipped and MarkLevelAsSeen set
        /// it; MarkLevelAsCompleted clears it; MarkLevelAsAttempted only records when its id
        /// matches.
        /// </summary>
        private int currentActiveLevel;

        private int? characterIndex;
        /// <summary>
        /// Pattern shared by the versioned properties below. An equal value changes neither the
        /// stamp nor HasChanges. Any real change stamps CharacterIndexVersion, which Merge compares
        /// against the other copy.
        /// </summary>
        public int? CharacterIndex
        {
            get { return characterIndex; }
            set
            {
                if (characterIndex != value)
                {
                    characterIndex = value;
                    CharacterIndexVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        /// <summary>
        /// A plain counter: not versioned, not merged, and set back to 0 by Reset.
        /// </summary>
        public int NumberOfFailedNetworkReads { get; set; }

        private int currentHandicap;
        public int CurrentHandicap
        {
            get { return currentHandicap; }
            set
            {
                if (currentHandicap != value)
                {
                    currentHandicap = value;
                    CurrentHandicapVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private PlayerType[] defaultPlayerTypes = null;
        /// <summary>
        /// Compares arrays by reference, so assigning a new array with the same contents still
        /// counts as a change and restamps the version.
        /// </summary>
        public PlayerType[] DefaultPlayerTypes
        {
            get { return defaultPlayerTypes; }
            set
            {
                if (defaultPlayerTypes != value)
                {
                    defaultPlayerTypes = value;
                    DefaultPlayerTypesVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private int? currentSelectedWorld;
        public int? CurrentSelectedWorld
        {
            get { return currentSelectedWorld; }
            set
            {
                if (currentSelectedWorld != value)
                {
                    currentSelectedWorld = value;
                    CurrentSelectedWorldVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private int? currentSelectedLevelId;
        public int? CurrentSelectedLevelId
        {
            get { return currentSelectedLevelId; }
            set
            {
                if (currentSelectedLevelId != value)
                {
                    currentSelectedLevelId = value;
                    CurrentSelectedLevelIdVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Keyed by level id. The Mark* methods and GetLevelStatus recreate it when null, but
        /// NumberOfAvailableSkips, Merge, MarkAsLatest and RestoreDeltas expect it to be non-null.
        /// </summary>
        public Dictionary<int, LevelStatus> Levels { get; set; }
        /// <summary>
        /// Has no version. Merge ORs its unlock masks and keeps the larger concurrent-modifier
        /// limit.
        /// </summary>
        public UnlockableSettings UnlockableSettings { get; set; }

        private LimitSettings tugOfWarSettings;
        /// <summary>
        /// The six mode LimitSettings start null with version 0 after Reset and are merged
        /// newest-wins.
        /// </summary>
        public LimitSettings TugOfWarSettings
        {
            get { return tugOfWarSettings; }
            set
            {
                if (tugOfWarSettings != value)
                {
                    tugOfWarSettings = value;
                    TugOfWarSettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }
        private LimitSettings puzzleRaceSettings;
        public LimitSettings PuzzleRaceSettings
        {
            get { return puzzleRaceSettings; }
            set
            {
                if (puzzleRaceSettings != value)
                {
                    puzzleRaceSettings = value;
                    PuzzleRaceSettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }
        private LimitSettings eliminationSettings;
        public LimitSettings EliminationSettings
        {
            get { return eliminationSettings; }
            set
            {
                if (eliminationSettings != value)
                {
                    eliminationSettings = value;
                    EliminationSettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }
        private LimitSettings freeplaySettings;
        public LimitSettings FreeplaySettings
        {
            get { return freeplaySettings; }
            set
            {
                if (freeplaySettings != value)
                {
                    freeplaySettings = value;
                    FreeplaySettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private LimitSettings infinipuzzleSettings;
        public LimitSettings InfinipuzzleSettings
        {
            get { return infinipuzzleSettings; }
            set
            {
                if (infinipuzzleSettings != value)
                {
                    infinipuzzleSettings = value;
                    InfinipuzzleSettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private LimitSettings practicePuzzleSettings;
        public LimitSettings PracticePuzzleSettings
        {
            get { return practicePuzzleSettings; }
            set
            {
                if (practicePuzzleSettings != value)
                {
                    practicePuzzleSettings = value;
                    PracticePuzzleSettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private bool hasMoved;
        /// <summary>
        /// These Has* flags carry no version. Merge ORs them, so once true on either copy they stay
        /// true after a merge, though the setter itself still accepts false.
        /// </summary>
        public bool HasMoved
        {
            get { return hasMoved; }
            set
            {
                if (hasMoved != value)
                {
                    hasMoved = value;
                    HasChanges = true;
                }
            }
        }

        private bool hasFired;
        public bool HasFired
        {
            get { return hasFired; }
            set
            {
                if (hasFired != value)
                {
                    hasFired = value;
                    HasChanges = true;
                }
            }
        }

        private bool hasSnapped;
        public bool HasSnapped
        {
            get { return hasSnapped; }
            set
            {
                if (hasSnapped != value)
                {
                    hasSnapped = value;
                    HasChanges = true;
                }
            }
        }

        private bool hasRaisedMarathonGlass;
        public bool HasRaisedMarathonGlass
        {
            get { return hasRaisedMarathonGlass; }
            set
            {
                if (hasRaisedMarathonGlass != value)
                {
                    hasRaisedMarathonGlass = value;
                    HasChanges = true;
                }
            }
        }

        private bool hasShownMatchExactlyThreeNote;
        public bool HasShownMatchExactlyThreeNote
        {
            get { return hasShownMatchExactlyThreeNote; }
            set
            {
                if (hasShownMatchExactlyThreeNote != value)
                {
                    hasShownMatchExactlyThreeNote = value;
                    HasChanges = true;
                }
            }
        }

        private MultiplayerSettings multiplayerSettings;
        public MultiplayerSettings MultiplayerSettings
        {
            get { return multiplayerSettings; }
            set
            {
                if (multiplayerSettings != value)
                {
                    multiplayerSettings = value;
                    MultiplayerSettingsVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        /// <summary>
        /// Earns one skip per cleared level among a fixed set of ids and spends one per level
        /// marked skipped. For example, 114 and 214 cleared with one skipped level gives 2 - 1 = 1.
        /// There is no floor, so the result is negative when skipped levels outnumber cleared ones
        /// in that set.
        /// </summary>
        public int NumberOfAvailableSkips
        {
            get
            {
                var count = 0;
                // i takes 114, 214, and so on up to 1214: twelve ids, one per block of a hundred.
                // A missing id simply adds nothing.
                for (var i = 114; i <= 1214; i += 100)
                {
                    if (Levels.ContainsKey(i) && Levels[i].IsCleared())
                        count += 1;
                }
                // Every skipped entry in Levels costs one, whether or not its id is in the set
                // above.
                foreach (var level in Levels.Values)
                {
                    if (level.IsSkipped)
                        count -= 1;
                }
                return count;
            }
        }

        /// <summary>
        /// Volume, mute and culture values have no version. Merge copies them from the source only
        /// while HasEverMerged is false. The defaults are 7 for sound, 5 for music and 7 for voice.
        /// </summary>
        private int soundVolume;
        public int SoundVolume
        {
            get { return soundVolume; }
            set
            {
                if (soundVolume != value)
                {
                    soundVolume = value;
                    HasChanges = true;
                }
            }
        }

        private int musicVolume;
        public int MusicVolume
        {
            get { return musicVolume; }
            set
            {
                if (musicVolume != value)
                {
                    musicVolume = value;
                    HasChanges = true;
                }
            }
        }

        private int voiceVolume;
        public int VoiceVolume
        {
            get { return voiceVolume; }
            set
            {
                if (voiceVolume != value)
                {
                    voiceVolume = value;
                    HasChanges = true;
                }
            }
        }

        private bool shouldMute;
        public bool ShouldMute
        {
            get { return shouldMute; }
            set
            {
                if (shouldMute != value)
                {
                    shouldMute = value;
                    HasChanges = true;
                }
            }
        }

        private bool shouldAnimateBlocks;
        /// <summary>
        /// ShouldAnimateBlocks, ShouldVibrate, ShouldHoldToPause, ShowSimulationsOnLeft and
        /// ColorMode are versioned and merged newest-wins, unlike the audio values above.
        /// </summary>
        public bool ShouldAnimateBlocks
        {
            get { return shouldAnimateBlocks; }
            set
            {
                if (shouldAnimateBlocks != value)
                {
                    shouldAnimateBlocks = value;
                    ShouldAnimateBlocksVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private bool shouldVibrate;
        public bool ShouldVibrate
        {
            get { return shouldVibrate; }
            set
            {
                if (shouldVibrate != value)
                {
                    shouldVibrate = value;
                    ShouldVibrateVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private bool shouldHoldToPause;
        public bool ShouldHoldToPause
        {
            get { return shouldHoldToPause; }
            set
            {
                if (shouldHoldToPause != value)
                {
                    shouldHoldToPause = value;
                    ShouldHoldToPauseVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private bool showSimulationsOnLeft;
        public bool ShowSimulationsOnLeft
        {
            get { return showSimulationsOnLeft; }
            set
            {
                if (showSimulationsOnLeft != value)
                {
                    showSimulationsOnLeft = value;
                    ShowSimulationsOnLeftVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private CultureInfo cultureInfo;
        /// <summary>
        /// CultureInfo does not overload !=, so this is a reference comparison: a different
        /// instance for the same culture still counts as a change.
        /// </summary>
        public CultureInfo CultureInfo
        {
            get { return cultureInfo; }
            set
            {
                if (cultureInfo != value)
                {
                    cultureInfo = value;
                    HasChanges = true;
                }
            }
        }

        private bool useSystemCulture;
        public bool UseSystemCulture
        {
            get { return useSystemCulture; }
            set
            {
                if (useSystemCulture != value)
                {
                    useSystemCulture = value;
                    HasChanges = true;
                }
            }
        }

        private ColorMode colorMode;
        public ColorMode ColorMode
        {
            get { return colorMode; }
            set
            {
                if (colorMode != value)
                {
                    colorMode = value;
                    ColorModeVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }

        private byte multiplayerGamesRemaining;
        /// <summary>
        /// A byte, so it holds 0 to 255. It is versioned, and Merge takes it from whichever side
        /// has the newer stamp.
        /// </summary>
        public byte MultiplayerGamesRemaining
        {
            get { return this.multiplayerGamesRemaining; }
            set
            {
                if (multiplayerGamesRemaining != value)
                {
                    multiplayerGamesRemaining = value;
                    MultiplayerGamesRemainingVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }
        public uint MultiplayerGamesRemainingVersion { get; set; }

        private int dateLastPlayed;
        /// <summary>
        /// Merge takes the value from the side with the newer DateLastPlayedVersion, not the side
        /// with the larger date.
        /// </summary>
        public int DateLastPlayed
        {
            get { return dateLastPlayed; }
            set
            {
                if (dateLastPlayed != value)
                {
                    dateLastPlayed = value;
                    DateLastPlayedVersion = Constants.Now();
                    HasChanges = true;
                }
            }
        }
        public uint DateLastPlayedVersion { get; set; }

        /// <summary>
        /// Set by the first Merge into this instance and cleared by Reset. While it is false, the
        /// next Merge takes volumes, mute and culture from the source.
        /// </summary>
        public bool HasEverMerged { get; set; }

        public bool IsLegacySave { get; set; }

        #region Version Fields

        /// <summary>
        /// Each stamp is 0 after Reset. Otherwise it holds the Constants.Now() value from the last
        /// effective set, or the source's stamp copied in by Merge. Merge only takes a value when
        /// the source stamp is strictly greater, so a tie keeps the target's value.
        /// </summary>
        public uint CharacterIndexVersion
        {
            get;
            set;
        }

        public uint DefaultPlayerTypesVersion
        {
            get;
            set;
        }

        public uint CurrentHandicapVersion
        {
            get;
            set;
        }

        public uint CurrentSelectedWorldVersion
        {
            get;
            set;
        }

        public uint CurrentSelectedLevelIdVersion
        {
            get;
            set;
        }

        public uint TugOfWarSettingsVersion
        {
            get;
            set;
        }

        public uint PuzzleRaceSettingsVersion
        {
            get;
            set;
        }

        public uint EliminationSettingsVersion
        {
            get;
            set;
        }

        public uint FreeplaySettingsVersion
        {
            get;
            set;
        }

        public uint InfinipuzzleSettingsVersion
        {
            get;
            set;
        }

        public uint PracticePuzzleSettingsVersion
        {
            get;
            set;
        }

        public uint MultiplayerSettingsVersion
        {
            get;
            set;
        }

        public uint ShouldAnimateBlocksVersion
        {
            get;
            set;
        }

        public uint ShouldVibrateVersion
        {
            get;
            set;
        }

        public uint ShouldHoldToPauseVersion
        {
            get;
            set;
        }

        public uint ShowSimulationsOnLeftVersion
        {
            get;
            set;
        }

        public uint ColorModeVersion
        {
            get;
            set;
        }
        #endregion

        private bool hasShownRateGamePopup;
        /// <summary>
        /// The setter ORs, so assigning false never clears the flag; only Reset does, by writing
        /// the field. This setter does not raise HasChanges.
        /// </summary>
        public bool HasShownRateGamePopup
        {
            get
            {
                return this.hasShownRateGamePopup;
            }
            set
            {
                this.hasShownRateGamePopup |= value;
            }
        }
        /// <summary>
        /// Folds from into to in place. For versioned values, assigning through to's setter
        /// restamps the version, and the next line puts from's stamp back, so those two lines must
        /// stay in that order. For example, with stamps 50 from and 40 to, to takes from's value
        /// and ends at 50; with 40 against 40 nothing changes.
        /// </summary>
        public static void Merge(IPlayerSettings from, IPlayerSettings to, bool overwriteDelta)
        {
            if (from.CharacterIndexVersion > to.CharacterIndexVersion)
            {
                to.CharacterIndex = from.CharacterIndex;
                to.CharacterIndexVersion = from.CharacterIndexVersion;
            }

            if (from.CurrentHandicapVersion > to.CurrentHandicapVersion)
            {
                to.CurrentHandicap = from.CurrentHandicap;
                to.CurrentHandicapVersion = from.CurrentHandicapVersion;
            }

            if (from.DefaultPlayerTypesVersion > to.DefaultPlayerTypesVersion)
            {
                to.DefaultPlayerTypes = from.DefaultPlayerTypes;
                to.DefaultPlayerTypesVersion = from.DefaultPlayerTypesVersion;
            }

            if (from.CurrentSelectedWorldVersion > to.CurrentSelectedWorldVersion)
            {
                to.CurrentSelectedWorld = from.CurrentSelectedWorld;
                to.CurrentSelectedWorldVersion = from.CurrentSelectedWorldVersion;
            }

            if (from.CurrentSelectedLevelIdVersion > to.CurrentSelectedLevelIdVersion)
            {
                to.CurrentSelectedLevelId = from.CurrentSelectedLevelId;
                to.CurrentSelectedLevelIdVersion = from.CurrentSelectedLevelIdVersion;
            }

            // One-way flags: true on either side gives true, and a merge never clears them.
            to.HasMoved = to.HasMoved || from.HasMoved;
            to.HasFired = to.HasFired || from.HasFired;
            to.HasSnapped = to.HasSnapped || from.HasSnapped;
            to.HasRaisedMarathonGlass = to.HasRaisedMarathonGlass || from.HasRaisedMarathonGlass;
            to.HasShownMatchExactlyThreeNote = to.HasShownMatchExactlyThreeNote || from.HasShownMatchExactlyThreeNote;

            if (from.ShouldAnimateBlocksVersion > to.ShouldAnimateBlocksVersion)
            {
                to.ShouldAnimateBlocks = from.ShouldAnimateBlocks;
                to.ShouldAnimateBlocksVersion = from.ShouldAnimateBlocksVersion;
            }

            if (from.ShouldVibrateVersion > to.ShouldVibrateVersion)
            {
                to.ShouldVibrate = from.ShouldVibrate;
                to.ShouldVibrateVersion = from.ShouldVibrateVersion;
            }

            if (from.ShouldHoldToPauseVersion > to.ShouldHoldToPauseVersion)
            {
                to.ShouldHoldToPause = from.ShouldHoldToPause;
                to.ShouldHoldToPauseVersion = from.ShouldHoldToPauseVersion;
            }

            if (from.ShowSimulationsOnLeftVersion > to.ShowSimulationsOnLeftVersion)
            {
                to.ShowSimulationsOnLeft = from.ShowSimulationsOnLeft;
                to.ShowSimulationsOnLeftVersion = from.ShowSimulationsOnLeftVersion;
            }

            // Unlocks are bit masks joined with OR, so an unlock on either copy survives. The
            // concurrent-modifier limit keeps the larger of the two values.
            to.UnlockableSettings.UnlockedAvatars = (to.UnlockableSettings.UnlockedAvatars | from.UnlockableSettings.UnlockedAvatars);

            to.UnlockableSettings.UnlockedModifiersForPersistence = (to.UnlockableSettings.UnlockedModifiersForPersistence | from.UnlockableSettings.UnlockedModifiersForPersistence);

            to.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence = Math.Max(to.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence, from.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence);

            if (from.ColorModeVersion > to.ColorModeVersion)
            {
                to.ColorMode = from.ColorMode;
                to.ColorModeVersion = from.ColorModeVersion;
            }

            if (from.FreeplaySettingsVersion > to.FreeplaySettingsVersion)
            {
                to.FreeplaySettings = from.FreeplaySettings;
                to.FreeplaySettingsVersion = from.FreeplaySettingsVersion;
            }

            if (from.EliminationSettingsVersion > to.EliminationSettingsVersion)
            {
                to.EliminationSettings = from.EliminationSettings;
                to.EliminationSettingsVersion = from.EliminationSettingsVersion;
            }

            if (from.TugOfWarSettingsVersion > to.TugOfWarSettingsVersion)
            {
                to.TugOfWarSettings = from.TugOfWarSettings;
                to.TugOfWarSettingsVersion = from.TugOfWarSettingsVersion;
            }

            if (from.PuzzleRaceSettingsVersion > to.PuzzleRaceSettingsVersion)
            {
                to.PuzzleRaceSettings = from.PuzzleRaceSettings;
                to.PuzzleRaceSettingsVersion = from.PuzzleRaceSettingsVersion;
            }
            if (from.InfinipuzzleSettingsVersion > to.InfinipuzzleSettingsVersion)
            {
                to.InfinipuzzleSettings = from.InfinipuzzleSettings;
                to.InfinipuzzleSettingsVersion = from.InfinipuzzleSettingsVersion;
            }

            if (from.PracticePuzzleSettingsVersion > to.PracticePuzzleSettingsVersion)
            {
                to.PracticePuzzleSettings = from.PracticePuzzleSettings;
                to.PracticePuzzleSettingsVersion = from.PracticePuzzleSettingsVersion;
            }

            if (from.MultiplayerSettingsVersion > to.MultiplayerSettingsVersion)
            {
                to.MultiplayerSettings = from.MultiplayerSettings;
                to.MultiplayerSettingsVersion = from.MultiplayerSettingsVersion;

                // A null taken from the source is replaced with default PuzzleRace/Elimination
                // settings. That assignment runs through the setter after the version copy, so on
                // a PlayerSettings target the version ends at a fresh Constants.Now() stamp rather
                // than from's.
                if (to.MultiplayerSettings == null)
                {
                    to.MultiplayerSettings = new MultiplayerSettings()
                    {
                        DefaultModeType = ModeType.PuzzleRace,
                        BattleModeLastPlayed = ModeType.Elimination
                    };
                }
            }

            if (from.MultiplayerGamesRemainingVersion > to.MultiplayerGamesRemainingVersion)
            {
                to.MultiplayerGamesRemaining = from.MultiplayerGamesRemaining;
                to.MultiplayerGamesRemainingVersion = from.MultiplayerGamesRemainingVersion;
            }

            if (from.DateLastPlayedVersion > to.DateLastPlayedVersion)
            {
                to.DateLastPlayed = from.DateLastPlayed;
                to.DateLastPlayedVersion = from.DateLastPlayedVersion;
            }

            // Same one-way rule as the property setter.
            to.HasShownRateGamePopup |= from.HasShownRateGamePopup;
            // Unversioned preferences come across only once. The first merge into a new or Reset
            // target takes from's culture and audio values; later merges keep to's.
            if (!to.HasEverMerged)
            {
                to.CultureInfo = from.CultureInfo;
                to.UseSystemCulture = from.UseSystemCulture;
                to.SoundVolume = from.SoundVolume;
                to.MusicVolume = from.MusicVolume;
                to.VoiceVolume = from.VoiceVolume;
                to.ShouldMute = from.ShouldMute;
                to.HasEverMerged = true;
            }

            // Levels present only in from are added. Levels present in both are combined. Levels
            // present only in to are left as they are.
            foreach (var fromLevel in from.Levels)
            {
                if (to.Levels.ContainsKey(fromLevel.Key))
                {
                    // actualLevelStatus is from's entry, which is only read here.
                    // defaultLevelStatus is to's entry, which is edited in place.
                    var actualLevelStatus = fromLevel.Value;
                    var defaultLevelStatus = to.Levels[fromLevel.Key];
                    defaultLevelStatus.HasSeenCutscene = actualLevelStatus.HasSeenCutscene || defaultLevelStatus.HasSeenCutscene;
                    
                    if (defaultLevelStatus.IsSkipped || actualLevelStatus.IsSkipped)
                    {
                        // Both skipped: Type is rebuilt as 100, plus to's pending DeltaAttempts,
                        // plus from's NumberOfAttempts() minus one. Time becomes to's
                        // DeltaTimeSpent plus from's TimeSpent. For example, a delta of 2 and 3
                        // attempts give 100 + 2 + 2 = 104, and delta time 30 with 200 gives 230.
                        if (defaultLevelStatus.IsSkipped && actualLevelStatus.IsSkipped)
                        {
                            defaultLevelStatus.IsSkipped = true;
                            var dA = defaultLevelStatus.DeltaAttempts ?? 0;
                            var aA = (actualLevelStatus.NumberOfAttempts() - 1);
                            defaultLevelStatus.Type = 100 + dA + aA;
                            var dT = defaultLevelStatus.DeltaTimeSpent ?? 0;
                            var aT = actualLevelStatus.TimeSpent;
                            defaultLevelStatus.TimeSpent = (dT + aT);
                        }
                        else if (defaultLevelStatus.IsCleared() || actualLevelStatus.IsCleared())
                        {
                            // One side skipped and either side cleared: the clear wins, the skip
                            // is dropped, and the larger Type and the larger TimeSpent are kept.
                            defaultLevelStatus.IsSkipped = false;
                            defaultLevelStatus.Type = Math.Max(defaultLevelStatus.Type, actualLevelStatus.Type);
                            defaultLevelStatus.TimeSpent = Math.Max(defaultLevelStatus.TimeSpent, actualLevelStatus.TimeSpent);
                        }
                        else if ((defaultLevelStatus.Type != 0) || (actualLevelStatus.Type != 0))
                        {
                            // One side skipped, neither cleared, and at least one nonzero Type:
                            // the level stays skipped, with the same 100-based sums as the
                            // both-skipped case.
                            defaultLevelStatus.IsSkipped = true;
                            var dA = defaultLevelStatus.DeltaAttempts ?? 0;
                            var aA = (actualLevelStatus.NumberOfAttempts() - 1);
                            defaultLevelStatus.Type = 100 + dA + aA;
                            var dT = defaultLevelStatus.DeltaTimeSpent ?? 0;
                            var aT = actualLevelStatus.TimeSpent;
                            defaultLevelStatus.TimeSpent = (dT + aT);
                        }
                        else
                        {
                            // One side skipped and both Types 0: the level stays skipped, and the
                            // max keeps Type and time as they were.
                            defaultLevelStatus.IsSkipped = true;
                            defaultLevelStatus.Type = Math.Max(defaultLevelStatus.Type, actualLevelStatus.Type);
                            defaultLevelStatus.TimeSpent = Math.Max(defaultLevelStatus.TimeSpent, actualLevelStatus.TimeSpent);
                        }
                    }
                    else if (defaultLevelStatus.IsCleared() || actualLevelStatus.IsCleared())
                    {
                        // Neither side skipped and at least one cleared, so the level is
                        // unskipped.
                        defaultLevelStatus.IsSkipped = false;

                        if (defaultLevelStatus.IsCleared() && actualLevelStatus.IsCleared())
                        {
                            // Both at or above 1000000, the base that MarkLevelAsCompleted and
                            // MarkLevelAsAttempted give cleared levels that are replayed.
                            if ((defaultLevelStatus.Type >= 1000000) && (actualLevelStatus.Type >= 1000000))
                            {
                                // Both above the base: Type becomes 1000000 plus to's
                                // DeltaAttempts plus from's full NumberOfAttempts(), with no minus
                                // one here. For example, a delta of 1 and 2 attempts give 1000003.
                                // Time is summed as in the other cases.
                                if (defaultLevelStatus.Type > 1000000 && actualLevelStatus.Type > 1000000)
                                {
                                    var dA = defaultLevelStatus.DeltaAttempts ?? 0;
                                    var aA = (actualLevelStatus.NumberOfAttempts());
                                    defaultLevelStatus.Type = 1000000 + dA + aA;
                                    var dT = defaultLevelStatus.DeltaTimeSpent ?? 0;
                                    var aT = actualLevelStatus.TimeSpent;
                                    defaultLevelStatus.TimeSpent = (dT + aT);
                                }
                                else if (defaultLevelStatus.ReplayStartDate < actualLevelStatus.ReplayStartDate)
                                {
                                    // At least one side exactly at the base: the side with the
                                    // larger ReplayStartDate supplies all replay fields. If to's
                                    // date is equal or larger, to is kept unchanged.
                                    defaultLevelStatus.Type = actualLevelStatus.Type;
                                    defaultLevelStatus.DeltaAttempts = actualLevelStatus.DeltaAttempts;
                                    defaultLevelStatus.TimeSpent = actualLevelStatus.TimeSpent;
                                    defaultLevelStatus.DeltaTimeSpent = actualLevelStatus.DeltaTimeSpent;
                                    defaultLevelStatus.ReplayStartDate = actualLevelStatus.ReplayStartDate;
                                }
                            }
                            else if (defaultLevelStatus.IsCleared() && actualLevelStatus.IsCleared())
                            {
                                // One side at or above the base and the other below it: the larger
                                // Type and the larger TimeSpent win. The test repeats the
                                // enclosing condition, so this branch runs whenever the base check
                                // above fails.
                                defaultLevelStatus.Type = Math.Max(defaultLevelStatus.Type, actualLevelStatus.Type);
                                defaultLevelStatus.TimeSpent = Math.Max(defaultLevelStatus.TimeSpent, actualLevelStatus.TimeSpent);
                            }
                        }
                        else if (!defaultLevelStatus.IsCleared())
                        {
                            // Only from is cleared, so its Type, deltas, time and replay date
                            // replace to's. If only to is cleared, nothing changes except the skip
                            // flag.
                            defaultLevelStatus.Type = actualLevelStatus.Type;
                            defaultLevelStatus.DeltaAttempts = actualLevelStatus.DeltaAttempts;
                            defaultLevelStatus.TimeSpent = actualLevelStatus.TimeSpent;
                            defaultLevelStatus.DeltaTimeSpent = actualLevelStatus.DeltaTimeSpent;
                            defaultLevelStatus.ReplayStartDate = actualLevelStatus.ReplayStartDate;
                        }

                    }
                    else if ((defaultLevelStatus.Type == 0) && (actualLevelStatus.Type == 0))
                    {
                        // Neither side has touched the level, so it stays at Type 0 with no time.
                        defaultLevelStatus.IsSkipped = false;
                        defaultLevelStatus.Type = 0;
                        defaultLevelStatus.TimeSpent = 0;
                    }
                    else
                    {
                        // Neither skipped nor cleared, with at least one side attempted: the same
                        // 100-based sums as the skipped cases, but the level stays unskipped.
                        defaultLevelStatus.IsSkipped = false;
                        var dA = defaultLevelStatus.DeltaAttempts ?? 0;
                        var aA = (actualLevelStatus.NumberOfAttempts() - 1);
                        defaultLevelStatus.Type = 100 + dA + aA;
                        var dT = defaultLevelStatus.DeltaTimeSpent ?? 0;
                        var aT = actualLevelStatus.TimeSpent;
                        defaultLevelStatus.TimeSpent = (dT + aT);
                    }

                    // With overwriteDelta, to's pending deltas become from's. This happens only
                    // after the Type and time arithmetic above has already used to's old deltas.
                    if (overwriteDelta)
                    {
                        defaultLevelStatus.DeltaAttempts = actualLevelStatus.DeltaAttempts;
                        defaultLevelStatus.DeltaTimeSpent = actualLevelStatus.DeltaTimeSpent;
                    }

                    to.Levels[fromLevel.Key] = defaultLevelStatus;
                    
                }
                else
                {
                    // The source's own LevelStatus object is inserted, not a copy, so the zeroing
                    // below also changes from's entry. Without overwriteDelta, the added level
                    // carries no pending deltas.
                    to.Levels.Add(fromLevel.Key, fromLevel.Value);
                    if (!overwriteDelta)
                    {
                        fromLevel.Value.DeltaAttempts = 0;
                        fromLevel.Value.DeltaTimeSpent = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Only opens the level for attempts. GetLevelStatus creates Levels when it is null, but
        /// the status it returns is not stored, so an unplayed level gets no entry here.
        /// </summary>
        public void MarkLevelAsStarted(int levelId)
        {
            this.HasChanges = true;
            this.GetLevelStatus(levelId);
            this.currentActiveLevel = levelId;
        }

        /// <summary>
        /// Unlike MarkLevelAsStarted, this stores the status, so skipping an unplayed level creates
        /// a Type 0 entry with IsSkipped set. Passing false unskips the level. It also makes the
        /// level active.
        /// </summary>
        public void MarkLevelAsSkipped(int levelId, bool isSkipped)
        {
            this.HasChanges = true;
            var levelStatus = this.GetLevelStatus(levelId);
            levelStatus.IsSkipped = isSkipped;

            this.Levels[levelId] = levelStatus;

            this.currentActiveLevel = levelId;
        }

        /// <summary>
        /// Works like MarkLevelAsSkipped but sets HasSeenCutscene, and it also makes the level
        /// active, so later attempts on it are counted.
        /// </summary>
        public void MarkLevelAsSeen(int levelId)
        {
            this.HasChanges = true;
            var levelStatus = this.GetLevelStatus(levelId);
            levelStatus.HasSeenCutscene = true;

            this.Levels[levelId] = levelStatus;
            this.currentActiveLevel = levelId;
        }
        
        /// <summary>
        /// Does not require the level to be active. Attempted and below 1000000 gives Type 3, Type
        /// 0 gives 4, and anything else becomes the base 1000000 with ReplayStartDate stamped from
        /// Constants.Now(). In every case pending attempts become null, TimeSpent is replaced (not
        /// added to) by elapsedTime, and DeltaTimeSpent becomes 0.
        /// </summary>
        public void MarkLevelAsCompleted(int levelId, int elapsedTime)
        {
            this.HasChanges = true;
            if (this.Levels == null)
            {
                this.Levels = new Dictionary<int, LevelStatus>();
            }
            LevelStatus levelStatus;
            if (this.Levels.ContainsKey(levelId))
            {
                levelStatus = this.Levels[levelId];
            }
            else
            {
                levelStatus = new LevelStatus
                {
                    Id = levelId,
                    Type = 0,
                };
            }

            if (levelStatus.IsAttempted() && (levelStatus.Type < 1000000))
            {
                levelStatus.Type = 3;
                levelStatus.DeltaAttempts = null;
            }
            else if (levelStatus.Type == 0)
            {
                levelStatus.Type = 4;
                levelStatus.DeltaAttempts = null;
            }
            else
            {
                levelStatus.Type = 1000000;
                levelStatus.ReplayStartDate = Constants.Now();
                levelStatus.DeltaAttempts = null;
            } 
            levelStatus.TimeSpent = elapsedTime;
            levelStatus.DeltaTimeSpent = 0;

            this.Levels[levelId] = levelStatus;

            // Ends the active level, so MarkLevelAsAttempted ignores this id until the level is
            // started, skipped or seen again.
            this.currentActiveLevel = -1;
        }

        /// <summary>
        /// HasChanges is raised even when the method returns early because levelId is not the
        /// active level.
        /// </summary>
        public void MarkLevelAsAttempted(int levelId, int elapsedTime)
        {
            this.HasChanges = true;
            if (this.currentActiveLevel != levelId)
            {
                return;
            }
            if (this.Levels == null)
            {
                this.Levels = new Dictionary<int, LevelStatus>();
            }
            
            LevelStatus levelStatus;
            if (this.Levels.ContainsKey(levelId))
            {
                levelStatus = this.Levels[levelId];
            }
            else
            {
                levelStatus = new LevelStatus
                {
                    Id = levelId,
                    Type = 0,
                };
            }

            // First attempt: Type 100 with one pending attempt.
            if (levelStatus.Type == 0)
            {
                levelStatus.Type = 100;
                levelStatus.DeltaAttempts = 1;
            }
            else if (levelStatus.IsAttempted() && (levelStatus.Type < 1000000))
            {
                // Further attempts below the replay base are counted by IncrementAttempts.
                levelStatus.IncrementAttempts();
            }
            else if (levelStatus.IsCleared())
            {
                // A cleared level below the base first moves to 1000000 with zero pending
                // attempts, so its replay count starts from the base. A status that matches none
                // of these tests keeps its Type.
                if (levelStatus.Type < 1000000)
                {
                    levelStatus.Type = 1000000;
                    levelStatus.DeltaAttempts = 0;
                }
                levelStatus.IncrementAttempts();
            }

            // Both time fields take elapsedTime outright. The level stays active, so each further
            // call for it counts another attempt.
            levelStatus.TimeSpent = elapsedTime;
            levelStatus.DeltaTimeSpent = elapsedTime;

            this.Levels[levelId] = levelStatus;
        }

        /// <summary>
        /// Returns the stored entry. For an unknown id it returns a new Type 0 status that is not
        /// added, so callers that edit it must write it back, as the Mark* methods do.
        /// </summary>
        public LevelStatus GetLevelStatus(int levelId)
        {
            if (this.Levels == null)
            {
                this.Levels = new Dictionary<int, LevelStatus>();
            }

            LevelStatus levelStatus;
            if (!this.Levels.ContainsKey(levelId))
            {
                levelStatus = new LevelStatus
                    {
                        Id = levelId,
                        Type = 0
                    };
            }
            else
            {
                levelStatus = this.Levels[levelId];
            }
            return levelStatus;
        }

        /// <summary>
        /// Writes backing fields rather than setters, so nothing is restamped and HasChanges keeps
        /// its value. Every version goes to 0, so the next Merge takes any stamped value from the
        /// source. HasRaisedMarathonGlass goes through its property, which raises HasChanges only
        /// if it was true. IsLegacySave is not touched.
        /// </summary>
        public void Reset()
        {
            this.NumberOfFailedNetworkReads = 0;
            this.HasEverMerged = false;

            defaultPlayerTypes = PlayerRepositorySharedUtilities.DefaultPlayerTypes;
            DefaultPlayerTypesVersion = 0;

            this.UnlockableSettings = new UnlockableSettings(105, 0, this);

            Levels = new Dictionary<int, LevelStatus>();
            currentActiveLevel = -1;
            soundVolume = 7;
            musicVolume = 5;
            voiceVolume = 7;
            shouldMute = false;
            cultureInfo = (Constants.DefaultCulture ?? CultureInfo.CurrentCulture);
            useSystemCulture = true;
            characterIndex = null;
            CharacterIndexVersion = 0;
            currentSelectedLevelId = null;
            CurrentSelectedLevelIdVersion = 0;
            currentSelectedWorld = null;
            CurrentSelectedWorldVersion = 0;
            currentHandicap = 0;
            CurrentHandicapVersion = 0;
            hasMoved = false;
            hasFired = false;
            hasSnapped = false;
            HasRaisedMarathonGlass = false;
            hasShownMatchExactlyThreeNote = false;
            showSimulationsOnLeft = false;
            ShowSimulationsOnLeftVersion = 0;
            shouldHoldToPause = false;
            ShouldHoldToPauseVersion = 0;
            shouldAnimateBlocks = true;
            ShouldAnimateBlocksVersion = 0;
            shouldVibrate = true;
            ShouldVibrateVersion = 0;
            colorMode = ColorMode.Normal;
            ColorModeVersion = 0;
            this.freeplaySettings = null;
            FreeplaySettingsVersion = 0;
            this.puzzleRaceSettings = null;
            PuzzleRaceSettingsVersion = 0;
            this.eliminationSettings = null;
            EliminationSettingsVersion = 0;
            this.tugOfWarSettings = null;
            TugOfWarSettingsVersion = 0;
            this.practicePuzzleSettings = null;
            PracticePuzzleSettingsVersion = 0;
            this.infinipuzzleSettings = null;
            InfinipuzzleSettingsVersion = 0;
            // MultiplayerSettings is the only mode setting given an object instead of null, with
            // the same defaults Merge uses when the source holds null.
            this.multiplayerSettings = new MultiplayerSettings()
                {
                    DefaultModeType = ModeType.PuzzleRace,
                    BattleModeLastPlayed = ModeType.Elimination
                };
            MultiplayerSettingsVersion = 0;
            this.multiplayerGamesRemaining = 0;
            MultiplayerGamesRemainingVersion = 0;
            this.dateLastPlayed = 0;
            DateLastPlayedVersion = 0;
            this.hasShownRateGamePopup = false;
        }

        /// <summary>
        /// Captures and zeroes every level's pending deltas, returned as rows of [attempts, time]
        /// with null read as 0. For example, deltas (2, 30) and (null, null) give rows {2, 30} and
        /// {0, 0} in sort order.
        /// </summary>
        public int[,] MarkAsLatest()
        {
            // Sorting a separate list leaves the dictionary untouched. List.Sort uses
            // LevelStatus's default comparison and throws InvalidOperationException if that type
            // has none.
            var list = new List<LevelStatus>(Levels.Values);
            list.Sort();
            var deltas = new int[list.Count, 2];
            for (var i = 0; i < list.Count; i++)
            {
                deltas[i, 0] = list[i].DeltaAttempts ?? 0;
                deltas[i, 1] = list[i].DeltaTimeSpent ?? 0;
                list[i].DeltaAttempts = 0;
                list[i].DeltaTimeSpent = 0;
            }
            return deltas;
        }

        /// <summary>
        /// Puts back rows from MarkAsLatest by sorting into the same order again. Levels must hold
        /// the same entries as when the rows were captured, or rows land on the wrong levels; an
        /// array with fewer rows than levels throws IndexOutOfRangeException. Deltas that were null
        /// come back as 0.
        /// </summary>
        public void RestoreDeltas(int[,] levelDeltas)
        {
            var list = new List<LevelStatus>(Levels.Values);
            list.Sort();
            for (var i = 0; i < list.Count; i++)
            {
                list[i].DeltaAttempts = levelDeltas[i, 0];
                list[i].DeltaTimeSpent = levelDeltas[i, 1];
            }
        }
    }
}
