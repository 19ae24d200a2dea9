/*
 * Fixes the match-mode settings for story infinipuzzle play. Mode and format are constant, limits
 * come from SegmentsToClear with the match-limit string, and only the playtime and
 * resets-before-solving stats are chosen by the caller.
 */
namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    using Common.Models.Games.Modes;
    using Common.Models.Games.Modes.Puzzle;
    using Common.Models.Resources;
    using Common.Models.Settings;
    using Common.Models.Stats;

    internal class InfinipuzzleSettings : MatchModeSettings
    {
        /// <summary>
        /// Segments to clear for each limit option; the three-, four- and twelve-segment levels
        /// select options 0, 1 and 2.
        /// </summary>
        private static readonly int[] SegmentsToClear = { 3, 4, 12 };

        /// <summary>
        /// The caller's modifier settings pass through into the limit settings; every other limit
        /// argument is fixed.
        /// </summary>
        public InfinipuzzleSettings(ConfigurationModifierSettings configurationModifierSettings, StatType secondsElapsedStat, StatType resetsBeforeSolvingStat)
            : base(
                ModeType.InfinitePuzzleStory,
                PuzzleFormat.StoryInfinipuzzle,
                new MatchModeLimitSettings(SegmentsToClear, null, StringId.MatchLimit, StringId.Null, 0, false, configurationModifierSettings, false),
                new MatchModeStatSettings { TotalPlaytime = secondsElapsedStat, TotalResetsBeforeSolving = resetsBeforeSolvingStat })
        {
        }
    }
}
