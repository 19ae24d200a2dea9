/*
 * Persisted per-player settings: character, handicap, world and level choice, level progress, mode
 * limit settings, tutorial flags, audio, display and multiplayer options, culture and rating
 * prompt state. Many values sit beside a uint property of the same name ending in Version, so each
 * one can be tracked on its own. The interface does not say how versions are compared.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using System.Collections.Generic;
using System.Globalization;

namespace Bellalin.Common.Models.Persistence
{
    public interface IPlayerSettings
    {
        bool HasChanges { get; set; }

        /// <summary>
        /// Nullable, like CurrentSelectedWorld and CurrentSelectedLevelId, so having no value is
        /// distinct from index 0.
        /// </summary>
        int? CharacterIndex { get; set; }

        int NumberOfFailedNetworkReads { get; set; }

        uint CharacterIndexVersion { get; set; }

        PlayerType[] DefaultPlayerTypes { get; set; }

        uint DefaultPlayerTypesVersion { get; set; }

        int CurrentHandicap { get; set; }

        uint CurrentHandicapVersion { get; set; }

        int? CurrentSelectedWorld { get; set; }

        uint CurrentSelectedWorldVersion { get; set; }

        int? CurrentSelectedLevelId { get; set; }

        uint CurrentSelectedLevelIdVersion { get; set; }

        /// <summary>
        /// Level progress keyed by level id. The MarkLevelAs methods and GetLevelStatus take the
        /// same int id.
        /// </summary>
        Dictionary<int, LevelStatus> Levels { get; set; }

        UnlockableSettings UnlockableSettings { get; set; }

        LimitSettings TugOfWarSettings { get; set; }

        uint TugOfWarSettingsVersion { get; set; }

        LimitSettings PuzzleRaceSettings { get; set; }

        uint PuzzleRaceSettingsVersion { get; set; }

        LimitSettings EliminationSettings { get; set; }

        uint EliminationSettingsVersion { get; set; }

        LimitSettings FreeplaySettings { get; set; }

        uint FreeplaySettingsVersion { get; set; }

        LimitSettings InfinipuzzleSettings { get; set; }

        uint InfinipuzzleSettingsVersion { get; set; }

        LimitSettings PracticePuzzleSettings { get; set; }

        uint PracticePuzzleSettingsVersion { get; set; }

        bool HasEverMerged { get; set; }

        bool IsLegacySave { get; set; }

        bool HasMoved { get; set; }

        bool HasFired { get; set; }

        bool HasSnapped { get; set; }

        bool HasRaisedMarathonGlass { get; set; }

        bool HasShownMatchExactlyThreeNote { get; set; }

        MultiplayerSettings MultiplayerSettings { get; set; }

        uint MultiplayerSettingsVersion { get; set; }

        /// <summary>
        /// Read-only here, unlike the settings around it, so callers cannot set it through this
        /// interface.
        /// </summary>
        int NumberOfAvailableSkips { get; }

        int SoundVolume { get; set; }

        int MusicVolume { get; set; }

        int VoiceVolume { get; set; }

        bool ShouldMute { get; set; }

        bool ShouldAnimateBlocks { get; set; }

        uint ShouldAnimateBlocksVersion { get; set; }

        bool ShouldVibrate { get; set; }

        uint ShouldVibrateVersion { get; set; }

        bool ShouldHoldToPause { get; set; }

        uint ShouldHoldToPauseVersion { get; set; }

        bool ShowSimulationsOnLeft { get; set; }

        uint ShowSimulationsOnLeftVersion { get; set; }

        CultureInfo CultureInfo { get; set; }

        bool UseSystemCulture { get; set; }

        ColorMode ColorMode { get; set; }

        uint ColorModeVersion { get; set; }

        /// <summary>
        /// A byte, so it holds values from 0 to 255.
        /// </summary>
        byte MultiplayerGamesRemaining { get; set; }

        uint MultiplayerGamesRemainingVersion { get; set; }

        int DateLastPlayed { get; set; }

        uint DateLastPlayedVersion { get; set; }

        bool HasShownRateGamePopup { get; set; }

        void MarkLevelAsStarted(int levelId);

        /// <summary>
        /// One method both sets and clears the skipped mark, depending on isSkipped.
        /// </summary>
        void MarkLevelAsSkipped(int levelId, bool isSkipped);

        void MarkLevelAsSeen(int levelId);

        /// <summary>
        /// Completed and attempted both take an int elapsed time alongside the level id.
        /// </summary>
        void MarkLevelAsCompleted(int levelId, int elapsedTime);

        void MarkLevelAsAttempted(int levelId, int elapsedTime);

        LevelStatus GetLevelStatus(int levelId);

        void Reset();

        /// <summary>
        /// Returns an int[,], the same type that RestoreDeltas accepts as levelDeltas, so its
        /// result can be passed back there.
        /// </summary>
        int[,] MarkAsLatest();

        void RestoreDeltas(int[,] levelDeltas);
    }
}
