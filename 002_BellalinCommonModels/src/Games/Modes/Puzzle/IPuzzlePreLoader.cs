/*
 * Preloads puzzle files by index and can discard older preloads, either on request or in the same
 * call.
 */
namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public interface IPuzzlePreLoader
    {
        void PreLoad(int fileIndex, bool discardOldPreloads);
        void DiscardOldPreloads();
    }
}
