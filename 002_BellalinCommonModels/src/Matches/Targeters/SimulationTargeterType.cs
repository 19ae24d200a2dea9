/*
 * Names the targeter kinds: Null, Random and NewPuzzleSegmentToLowestNumberOfBoards.
 */
namespace Bellalin.Common.Models.Matches.Targeters
{
    public enum SimulationTargeterType
    {
        Null,
        Random,
        NewPuzzleSegmentToLowestNumberOfBoards
    }
}
