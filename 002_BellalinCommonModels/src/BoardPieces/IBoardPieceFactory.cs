/*
 * Builds boards, puzzle segments, rows and ships. Block layouts come back as lists of nullable
 * block types, while CreateRow and CreateShip return live pieces.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
    public interface IBoardPieceFactory
    {
        /// <summary>
        /// Returns an array of lists, and each nullable entry can hold no block type.
        /// </summary>
        List<BlockType?>[] CreateStartingBoard(Int32 numberOfColumns, Int32 startingNumberOfColors, int startingNumberOfRows);
        /// <summary>
        /// The mask is passed by ref, so the caller's byte can be changed by this call.
        /// </summary>
        List<BlockType?> CreateNextPuzzleSegment(IPuzzleModeFactory puzzleModeFactory, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings, int numberOfColumns, bool isBoardEmpty, bool repopulateIfNeeded, ref byte maskForAllBlocksInFullSegment);
        bool ContainsPendingPuzzleRows();
        /// <summary>
        /// The solution array is passed by ref, so the callee may replace the caller's array, not
        /// only its contents.
        /// </summary>
        List<BlockType?>[] CreateStartingBoardFromPuzzleData(PuzzleData puzzleData, int startingNumberOfRows, ref int[] solution);
        IShip CreateShip(IBoard pieces, Int32 column, int row, Int32 characterIndex, bool isThumbnail);
        List<IBoardPiece> CreateRow(IBoard board, Int32 numberOfColumns, Int32 rowsAdded, Int32 startRow, Boolean isThumbnail, Simulations.RubberBandingType rubberBanding);
        void NewBoard(Boolean repeatRound);
        /// <summary>
        /// The seed is nullable, so callers may supply no seed at all.
        /// </summary>
        List<BlockType?> AddAdditionalBlocks(IEnumerable<BlockType?> originalCollection, int numberOfBlocks, int? randomSeed, int numberOfColumns);
    }
}
