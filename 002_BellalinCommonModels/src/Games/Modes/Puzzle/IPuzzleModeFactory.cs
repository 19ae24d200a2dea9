/*
 * Supplies puzzles to the puzzle modes. Index maps are added per PuzzleFormat from raw bytes.
 * Puzzles are then fetched by settings, picked by id with a random helper, preloaded, or decoded
 * from binary data starting at a bit offset. CleanCache drops what has been cached.
 */
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public interface IPuzzleModeFactory
    {
        bool IsReady { get; }
        void AddPuzzleIndexMaps(PuzzleFormat puzzleFormat, byte[] rawData);
        void InitializePlayedPuzzlesCache();
        PuzzleData GetPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings);
        int GetNextPuzzleID(IRandomHelper random, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings);
        /// <summary>
        /// Decodes into the out parameter; rubberBandingRemovals may be null.
        /// </summary>
        void LoadPuzzleFromBinaryData(int bitOffset, byte[] data, int? rubberBandingRemovals, out PuzzleData outData);
        void CleanCache();

        void PreloadPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings);
    }
}
