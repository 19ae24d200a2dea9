/*
 * Names the puzzle data sets, with None at zero; IPuzzleModeFactory.AddPuzzleIndexMaps registers
 * maps per format.
 */
namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public enum PuzzleFormat
    {
        None,
        StoryMain,
        DifficultPracticePuzzles,
        ArcadeInfinipuzzle,
        Multiplayer,
        TugOfWar,
        StoryInfinipuzzle
    }
}
