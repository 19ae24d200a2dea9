/*
 * Three enums with explicit integer values: scoreboard identifiers, result states and scoreboard
 * types.
 */
namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// Explicit values keep each member's number fixed when members are reordered or inserted.
    /// </summary>
    public enum ScoreboardId
    {
        Heartbeat = 0,
        Infinipuzzle = 1,
        Marathon = 2,
        InfinipuzzleWildcards = 3,
        InfinipuzzleShotBlockers = 4,
        InfinipuzzleFloatingBlockers = 5,
        InfinipuzzleDoubleShot = 6,
        InfinipuzzleRepeatedColorLock = 7,
        InfinipuzzleSprouts = 8,
        InfinipuzzleStaggeredBlockLock = 9,
        InfinipuzzleColumnFlip = 10,
        InfinipuzzleSecondShotPassThrough = 11,
        InfinipuzzleNoRepeatedColumns3 = 12,
        InfinipuzzleRowShift = 13,
        OverallXp = 14,
        Quests = 15,
    }

    /// <summary>
    /// Pending is zero, so a default-initialized value reads as Pending.
    /// </summary>
    public enum ScoreboardResultState {
        Pending = 0,
        Success = 1,
        Error = 2,
        ErrorNotAllowed = 3,
    }

    public enum ScoreboardType  {
        Friends = 0,
        Me = 1,
        Global = 2,
        PersonalBest = 3,
    }
}
