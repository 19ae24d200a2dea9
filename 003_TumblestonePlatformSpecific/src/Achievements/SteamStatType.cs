namespace Tumblestone.PlatformSpecific.Achievements
{
    /// <summary>
    /// The Steam stats, numbered from 0 so each indexes the tracker's cache; _NumberOfStats counts
    /// them and stands for "no stat".
    /// </summary>
    internal enum SteamStatType
    {
        Boards,
        PuzzleRaceWon,
        PuzzleRaceLost,
        FreeplayWon,
        FreeplayLost,
        TugOfWarWon,
        TugOfWarLost,
        EliminationWon,
        EliminationLost,
        PracticePuzzleWon,
        Rank,
        Quests,
        Story,
        MarathonPlayed,
        HeartbeatPlayed,
        InfinipuzzlePlayed,
        _NumberOfStats
    }

    /// <summary>
    /// The cached value of one Steam stat.
    /// </summary>
    internal struct SteamStatInfo
    {
        public int Value;
    }
}
