/*
 * Kinds of match actions, from adding puzzle segments and rows to swapping simulations and
 * starting the game.
 */
namespace Bellalin.Common.Models.Matches
{
    public enum MatchActionType
    {
        AddPuzzleSegment,
        AddRow,
        GameState,
        HasData,
        ShowSimulation,
        SwapSimulations,
        SwapSimulationsLeft,
        BonusCheckpoint,
        MoveFall,
        PuzzleOver,
        StartGame
    }
}
