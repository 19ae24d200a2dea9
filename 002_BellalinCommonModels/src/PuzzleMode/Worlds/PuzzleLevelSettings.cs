/*
 * Fixes the match-mode settings for a standard story puzzle level, with constant mode and format.
 * The limit settings get null where InfinipuzzleSettings passes its segment counts, and no label
 * string. The caller picks the stats for playtime, resets before solving, start date, and the
 * easiest and hardest puzzle with their attempts.
 */
namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    using Common.Models.Games.Modes;
    using Common.Models.Games.Modes.Puzzle;
    using Common.Models.Resources;
    using Common.Models.Settings;
    using Common.Models.Stats;

    internal class PuzzleLevelSettings : MatchModeSettings
    {
        /// <summary>
        /// The seven stat ids go straight into MatchModeStatSettings; the modifier settings go only
        /// into the limit settings.
        /// </summary>
        public PuzzleLevelSettings(ConfigurationModifierSettings configurationModifierSettings, StatType secondsElapsedStat, StatType resetsBeforeSolvingStat, StatType dateStartedStat,
            StatType easiestPuzzleStat, StatType easiestPuzzleAttemptsStat, StatType hardestPuzzleStat, StatType hardestPuzzleAttemptsStat)
            : base(
                ModeType.StandardStoryPuzzle,
                PuzzleFormat.StoryMain,
                new MatchModeLimitSettings(null, null, StringId.Null, StringId.Null, 0, false, configurationModifierSettings, false),
                new MatchModeStatSettings
                {
                    TotalPlaytime = secondsElapsedStat,
                    TotalResetsBeforeSolving = resetsBeforeSolvingStat,
                    DateStarted = dateStartedStat,
                    EasiestWorld = easiestPuzzleStat,
                    EasiestWorldAttempts = easiestPuzzleAttemptsStat,
                    HardestWorld = hardestPuzzleStat,
                    HardestWorldAttempts = hardestPuzzleAttemptsStat,
                })
        {
        }
    }
}
