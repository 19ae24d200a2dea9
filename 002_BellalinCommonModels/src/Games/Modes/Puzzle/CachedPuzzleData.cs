/*
 * Bundles a decoded puzzle with the file index and bit offset it was read from and an optional
 * rubber-banding removal count.
 */
namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    internal struct CachedPuzzleData
    {
        public int FileIndex;
        public int BitOffset;
        public int? RubberBandingRemovals;
        public PuzzleData PuzzleData;
    }
}
