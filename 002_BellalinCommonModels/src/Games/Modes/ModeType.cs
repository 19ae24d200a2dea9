/*
 * Lists the three multiplayer modes and the full set of game modes, with Freeplay at zero and
 * Unknown last.
 */
namespace Bellalin.Common.Models.Games.Modes
{
    public enum MultiplayerModeType
    {
        Battle,
        PuzzleRace,
        TugOfWar
    }

    public enum ModeType
    {
        Freeplay,
        Marathon,
        StandardStoryPuzzle,
        PracticePuzzle,
        Elimination,
        Heartbeat,
        PuzzleRace,
        InfinitePuzzle,
        PuzzleBossBattle,
        TugOfWar,
        InfinitePuzzleStory,
        Unknown,
    }
}
