/*
 * Produces block layouts for boards. These are a colour-cycled starting grid, a starting grid cut
 * from puzzle data, puzzle rows handed out one row at a time from a queue, single random rows with
 * wildcard, shot blocker and purple placement rules, and extra blocks added in same-colour groups
 * of three. CreateStartingBoard, CreateStartingBoardFromPuzzleData and NewBoard all build the
 * seeded Random, and CreateRow and unseeded AddAdditionalBlocks draw from it, so one of the first
 * three must run first. The puzzle queue is shared by the puzzle starting board and
 * CreateNextPuzzleSegment, and NewBoard clears it. Two marathon counters persist across CreateRow
 * calls and alternate shot blocker and purple phases.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Responsible for creation of instances of BoardPieces that make up a board.
    /// </summary>
    internal class BoardPieceFactory : IBoardPieceFactory
    {
    #region Private Static Members ***************************************************
        /// <summary>
        /// Order matters here. GetSolvableConfiguration uses the first numberOfColors entries as
        /// its colour cycle, and AddAdditionalBlocks draws from every entry but the last, so
        /// Wildcard must stay last to be left out.
        /// </summary>
        private static readonly BlockType[] BlockTypes = new []
        {
            BlockType.Red, 
            BlockType.Yellow,
            BlockType.Blue,
            BlockType.Green,
            BlockType.Purple,
            BlockType.Gray,
            BlockType.Wildcard
        };


    #endregion Private Static Members ************************************************

    #region Private Members **********************************************************

        private readonly IPlayer player;
        private readonly ISoundPlayer soundPlayer;
        private readonly ISettings settings;
        private readonly IBlockTypeGenerator blockTypeGenerator;
        private readonly IRandomHelperFactory randomHelperFactory;

        /// <summary>
        /// Kept so that NewBoard(true) can rebuild random from the same seed and replay the same
        /// sequence of draws for a repeated round.
        /// </summary>
        private int randomSeed;
        /// <summary>
        /// Null until NewBoard runs. CreateRow, GetSolvableConfiguration and unseeded
        /// AddAdditionalBlocks all draw from it, so the values each one gets depend on the order of
        /// calls since the last NewBoard.
        /// </summary>
        private Random random;

        /// <summary>
        /// Marathon shot-blocker and purple budgets, reset to 3 and 0 by CreateStartingBoard. Each
        /// decrement helper refills the other counter to 3 when its own reaches zero, so the two
        /// phases alternate.
        /// </summary>
        private int marathonModeShotBlockersToAdd;
        private int marathonModePurplesToAdd;

        /// <summary>
        /// Scratch array reused by CreateRow to mark columns that already hold a live shot blocker
        /// or wildcard. It is indexed by column, so it covers columns 0 to 6.
        /// </summary>
        private readonly bool[] tempColumnTrackingArray = new bool[7];

        /// <summary>
        /// Pending puzzle cells stored row after row, numberOfColumns entries per row, with null
        /// entries meaning empty cells.
        /// </summary>
        private readonly Queue<BlockType?> puzzleSegmentQueue;
        /// <summary>
        /// Shuffled in place for each marathon wildcard, so its order carries over between calls.
        /// Only its first few entries feed the wildcard's collision mask.
        /// </summary>
        private readonly List<BlockType> marathonColorsForWildcards ;

        #endregion Private Members *******************************************************

        #region Constructor **************************************************************

        /// <summary>
        /// Initializes a new instance of the <see cref="BoardPieceFactory"/> class.
        /// </summary>
        /// <param name="player">player</param>
        /// <param name="randomHelperFactory">randomHelper</param>
        /// <param name="soundPlayer">soundPlayer</param>
        /// <param name="settings">settings</param>
        /// <param name="blockTypeGenerator">blockTypeGenerator</param>
        public BoardPieceFactory(IPlayer player, IRandomHelperFactory randomHelperFactory, ISoundPlayer soundPlayer, ISettings settings, IBlockTypeGenerator blockTypeGenerator)
        {
            // A null factory falls back to a default RandomHelperFactory; the other dependencies
            // are stored as given.
            this.randomHelperFactory = randomHelperFactory ?? new RandomHelperFactory();

            this.player = player;
            this.soundPlayer = soundPlayer;
            this.settings = settings;
            this.blockTypeGenerator = blockTypeGenerator;

            this.puzzleSegmentQueue = new Queue<BlockType?>();
            marathonColorsForWildcards = new List<BlockType>();
            marathonColorsForWildcards.Add(BlockType.Red);
            marathonColorsForWildcards.Add(BlockType.Yellow);
            marathonColorsForWildcards.Add(BlockType.Blue);
            marathonColorsForWildcards.Add(BlockType.Green);
        }

        #endregion Constructor ***********************************************************

        #region Properties ***************************************************************
        
        /// <summary>
        /// Gets the BoardPieceFactorySettings
        /// </summary>
        private BoardPieceFactorySettings BoardPieceFactorySettings
        {
            get { return settings.BoardPieceFactorySettings; }
        }

        #endregion Properties ************************************************************


        #region Public Methods ***********************************************************

        /// <summary>
        /// Creates the starting board.
        /// </summary>
        /// <param name="numberOfColumns">Number of columns in the starting board.</param>
        /// <param name="startingNumberOfColors">The starting number of colors.</param>
        /// <param name="startingNumberOfRows">The starting number of rows.</param>
        /// <returns>
        /// List of colors.
        /// </returns>
        public List<BlockType?>[] CreateStartingBoard(int numberOfColumns, int startingNumberOfColors, int startingNumberOfRows)
        {
            // One list per column, each holding its rows from row 0 upward.
            List<BlockType?>[] startingBoardColumns = new List<BlockType?>[numberOfColumns];
            for (int i = 0; i < startingBoardColumns.Length; i++)
            {
                startingBoardColumns[i] = new List<BlockType?>();
            }

            // Marathon starts in the shot-blocker phase, with three to place and no purple budget.
            marathonModeShotBlockersToAdd = 3;
            marathonModePurplesToAdd = 0;

            // Must run before GetSolvableConfiguration, which draws from the Random this creates;
            // it also empties the puzzle queue.
            NewBoard(false);
            BlockType[] allBlocksSolveable = GetSolvableConfiguration(numberOfColumns, startingNumberOfRows, startingNumberOfColors);
            for (int row = 0; row < startingNumberOfRows; row++)
            {
                for (int column = 0; column < numberOfColumns; column++)
                {
                    // The solvable grid is row-major: with 6 columns, row 2 column 1 reads index
                    // 2*6+1 = 13.
                    startingBoardColumns[column].Add(allBlocksSolveable[row*numberOfColumns + column]);
                }
            }

            return startingBoardColumns;
        }

        /// <summary>
        /// Creates the new puzzle row.
        /// </summary>
        public List<BlockType?> CreateNextPuzzleSegment(IPuzzleModeFactory puzzleModeFactory, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings, int numberOfColumns, bool isBoardEmpty, bool repopulateIfNeeded, ref byte maskForAllBlocksInFullSegment)
        {
            // First, check what we have in the queue.
            if (this.ContainsPendingPuzzleRows())
            {
                // there are more pending puzzle rows
                int count = puzzleSegmentQueue.Count;
                // Rotates the whole queue once, dequeuing and re-enqueuing each entry so its order
                // is unchanged, while OR-ing the masks of smashable blocks into the ref mask. For
                // example, a queue of A, B, C stays A, B, C.
                for (int i = 0; i < count; i++)
                {
                    BlockType? item = puzzleSegmentQueue.Dequeue();
                    if (item.HasValue && item.Value.IsSmashable())
                    {
                        maskForAllBlocksInFullSegment |= item.Value.GetCollisionMask();
                    }
                    puzzleSegmentQueue.Enqueue(item);
                }
            }
            else if (repopulateIfNeeded)
            {
                // With blocks still on the board, a full row of shot blockers is queued ahead of
                // the new puzzle, so that row leaves the queue first.
                if (!isBoardEmpty)
                {
                    for (int i = 0; i < numberOfColumns; i++)
                    {
                        puzzleSegmentQueue.Enqueue(BlockType.ShotBlocker);
                    }
                }

                // Difficulty rises before the next puzzle is chosen, so each new segment uses the
                // raised setting.
                puzzleSettings.IncrementPuzzleDifficulty();
                PuzzleData puzzleData =
                    this.GetNewInfinipuzzleSegment(puzzleModeFactory, puzzleSettings,
                                                   configurationModifierSettings, numberOfColumns);

                // An empty puzzle returns an empty row without dequeuing, so a divider row queued
                // just above stays pending for the next call.
                if (puzzleData.StartingConfiguration.Length == 0)
                {
                    return new List<BlockType?>();
                }

                // The row count is taken from column 0 and applied to every column.
                int rowsThisSegment = puzzleData.StartingConfiguration[0].Count; // all columns should have same number of rows
                // Rows are queued from the highest index down to row 0, with columns left to right
                // within each row.
                for (int row = rowsThisSegment - 1; row >= 0; row--)
                {
                    for (int column = 0; column < puzzleData.StartingConfiguration.Length; column++)
                    {
                        BlockType? puzzleBlockType = puzzleData.StartingConfiguration[column][row];
                        puzzleSegmentQueue.Enqueue(puzzleBlockType);
                        if (puzzleBlockType.HasValue && puzzleBlockType.Value.IsSmashable())
                        {
                            // The ref mask is only OR-ed into here and never cleared, so the
                            // caller decides when it starts from zero.
                            maskForAllBlocksInFullSegment |= puzzleBlockType.Value.GetCollisionMask();
                        }
                    }
                }
            }
            else
            {
                // endless wall
                for (int i = 0; i < numberOfColumns; i++)
                {
                    // With no pending rows and no repopulation, the row handed out is a solid wall
                    // of shot blockers.
                    puzzleSegmentQueue.Enqueue(BlockType.ShotBlocker);
                }
            }

            var pendingPuzzlePiece = new List<BlockType?>();
            // Takes exactly numberOfColumns entries, one queued row, so the queue must hold at
            // least that many. Entries beyond them stay pending for later calls.
            for (int i = 0; i < numberOfColumns; i++)
            {
                pendingPuzzlePiece.Add(puzzleSegmentQueue.Dequeue());
            }

            return pendingPuzzlePiece;
        }

        /// <summary>
        /// Contains PendingPuzzleRows
        /// </summary>
        public bool ContainsPendingPuzzleRows()
        {
            // True while any queued cell remains.
            return puzzleSegmentQueue.Count != 0;
        }

        /// <summary>
        /// Creates the starting board from puzzle data.
        /// </summary>
        public List<BlockType?>[] CreateStartingBoardFromPuzzleData(PuzzleData puzzleData, int startingNumberOfRows, ref int[] solution)
        {
            // As CreateStartingBoard: a fresh seed for the rows added later (a mismatch adds one).
            NewBoard(false);
            // One list per puzzle column, so the board width follows the puzzle data.
            var startingBoardPieceInitializer = new List<BlockType?>[puzzleData.StartingConfiguration.Length];

            int maxStartingRowForAnyColumn = 0; // Keep track of the max row for any column, so its known how many rows to pass to the transition class
            for (int column = 0; column < startingBoardPieceInitializer.Length; column++)
            {
                if (puzzleData.StartingConfiguration[column].Count > maxStartingRowForAnyColumn)
                {
                    maxStartingRowForAnyColumn = puzzleData.StartingConfiguration[column].Count;
                }

                startingBoardPieceInitializer[column] = new List<BlockType?>();
                int row = 0;
                foreach (BlockType? currentBlockType in puzzleData.StartingConfiguration[column]) 
                {
                    // Each column keeps at most startingNumberOfRows cells, counted from row 0
                    // upward; taller columns can spill into the queue below.
                    if (row >= startingNumberOfRows)
                    {
                        break;
                    }
                    startingBoardPieceInitializer[column].Add(currentBlockType);
                    row++;
                }
            }

            // Drops anything left from an earlier board, so the queue holds only this puzzle's
            // overflow.
            puzzleSegmentQueue.Clear();
            if (maxStartingRowForAnyColumn > startingNumberOfRows)
            {
                // Some of the blocks go outside the normal board, ie (they're in the queue)
                
                for (int column = 0; column < startingBoardPieceInitializer.Length; column++)
                {
                    // A divider row of shot blockers is queued first, so it is the first row
                    // CreateNextPuzzleSegment hands out.
                    puzzleSegmentQueue.Enqueue(BlockType.ShotBlocker);
                }

                // add the extra rows to the queue
                bool breakOut = true;
                // Overflow rows are queued from the tallest row down to startingNumberOfRows,
                // columns left to right. The first cell that some column lacks clears breakOut and
                // ends both loops. With startingNumberOfRows 5 and every column 7 tall, rows 6 and
                // then 5 follow the divider.
                for (int row = maxStartingRowForAnyColumn - 1; row >= startingNumberOfRows && breakOut; row--)
                {
                    for (int column = 0; column < startingBoardPieceInitializer.Length; column++)
                    {
                        if (row < puzzleData.StartingConfiguration[column].Count)
                        {
                            puzzleSegmentQueue.Enqueue(puzzleData.StartingConfiguration[column][row]);
                        }
                        else
                        {
                            // This happens when
                            // Puzzle
                            // B3B3B3B_
                            // 3BBB3B___
                            //               The _ number of rows isn't equal in all columns
                            breakOut = false;
                            break;
                        }
                    }
                }
            }

            // The puzzle's solution is passed back through the ref argument.
            solution = puzzleData.Solution;
            return startingBoardPieceInitializer;
        }

        /// <summary>
        /// Creates the ship.
        /// </summary>
        public IShip CreateShip(IBoard pieces, int column, int row, int characterIndex, bool isThumbnail)
        {
            // Each ship gets its own missile factory, bound to the given board and the shared
            // sound player.
            var missileFactory = new MissileFactory(settings, pieces, soundPlayer);
            // The boolean after characterIndex is true only when MatchModeSettings.DisplayStat has
            // no value.
            return new Ship(player, settings, soundPlayer, column, row, pieces, pieces.ParticleContainer, missileFactory, characterIndex, !settings.MatchModeSettings.DisplayStat.HasValue, isThumbnail);
        }


        /// <summary>
        /// Creates the row for specified board.
        /// </summary>
        public List<IBoardPiece> CreateRow(IBoard board, int numberOfColumns, int rowsAdded, int startRow, bool isThumbnail, RubberBandingType rubberBanding)
        {
            var rowPieces = new List<IBoardPiece>();

            // Both decisions are made once per row, so a row gets at most one wildcard and at most
            // one shot blocker.
            bool allowWildcardPiece = AllowWildcard(board, rowsAdded, rubberBanding);
            bool allowShotBlockerPiece = AllowShotBlockerPiece(board, rowsAdded, rubberBanding);
           
            int wildcardColumn = 0, shotBlockerColumn = 0;

            if (allowWildcardPiece)
            {
                // Clears marks left from the previous call before the board is scanned.
                for (int i = 0; i < tempColumnTrackingArray.Length; i++)
                {
                    tempColumnTrackingArray[i] = false;
                }

                // Don't need to check for deadly or dangerous pieces here
                // because we check if it already exists below, since Purple and Wildcard spawns are mutually exclusive.
                foreach (IBoardPiece boardPiece in board.Pieces)
                {
                    // Only active, alive blocks count, and the cast is valid because PieceType is
                    // Block.
                    if (boardPiece.PieceType == PieceType.Block && boardPiece.IsActive && boardPiece.IsAlive)
                    {
                        var boardBlock = (IBlock)boardPiece;
                        if (boardBlock.BlockType == BlockType.ShotBlocker || boardBlock.BlockType == BlockType.Wildcard)
                        {
                            tempColumnTrackingArray[boardPiece.Column] = true;
                        }
                    }
                }

                // Draws up to 20 columns looking for one without a marked piece. If all 20 draws
                // land on marked columns, the last draw is used anyway.
                int numRetries = 20; // Lets the random loop break out if it took too long
                do
                {
                    wildcardColumn = random.Next(numberOfColumns);
                    --numRetries;
                }
                while (numRetries > 0 && tempColumnTrackingArray[wildcardColumn]);
            }

            // The shot blocker column is drawn independently of the wildcard column. If both land
            // on the same column, the wildcard branch below wins, and no shot blocker or budget
            // decrement happens for that row.
            if (allowShotBlockerPiece)
            {
                // shot blocker column
                shotBlockerColumn = random.Next(numberOfColumns);
            }

            // normal blocks
            for (int i = 0; i < numberOfColumns; i++)
            {
                if (allowWildcardPiece && i == wildcardColumn)
                {
                    // replace the block with a wildcard
                    if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
                    {
                        // marathon mode wildcards allow fewer colors as more rows are added
                        int wildcardColorCount = rowsAdded < 20 ? 4 : (rowsAdded < 40 ? 3 : 2);
                        // The colour count shrinks with progress: rowsAdded 10 gives 4 colours, 25
                        // gives 3 and 45 gives 2. The wildcard's mask is the union of the masks of
                        // the first that many shuffled colours.
                        random.Shuffle(marathonColorsForWildcards);
                        
                        byte wildcardCollisionMask = 0;
                        for (int wildcardColorGenerationIndex = 0; wildcardColorGenerationIndex < wildcardColorCount; wildcardColorGenerationIndex++)
                        {
                            wildcardCollisionMask |= marathonColorsForWildcards[wildcardColorGenerationIndex].GetCollisionMask();
                        }
                        
                        rowPieces.Add(CreateBlock(board, i, startRow, BlockType.Wildcard, wildcardCollisionMask, isThumbnail));
                    }
                    else
                    {
                        // Outside Marathon the wildcard keeps whatever mask CreateBlock gives it.
                        rowPieces.Add(CreateBlock(board, i, startRow, BlockType.Wildcard, isThumbnail));
                    }

                    // Stores the current row count, which AllowWildcard subtracts from rowsAdded
                    // to keep wildcards apart.
                    board.RowAddsSinceLastWildcard = rowsAdded;
                }
                else if (allowShotBlockerPiece && i == shotBlockerColumn)
                {
                    rowPieces.Add(CreateBlock(board, i, startRow, BlockType.ShotBlocker, isThumbnail));
                    // Called in every mode, but only Marathon's branch of AllowShotBlockerPiece
                    // checks this budget.
                    this.DecrementMarathonShotBlockerCounter();
                }
                else
                {
                    bool hasAddedExceptionalBlock = false;
                    bool noPurpleBlocksAllowed = false;

                    // The purple path below runs only in a row without a shot blocker, and only
                    // once enough rows have been added.
                    if (!allowShotBlockerPiece && rowsAdded >= settings.MatchModeSettings.RandomPurpleBlockSpawnMinRowsAdded)
                    {
                        // Need to check for the player reaching a marathon matrix milestone, and then overriding the starting row to a ShotBlocker
                        // by not allowing any purple blocks to spawn that row. Marathon mode generates nice border columns for the milestone sized matrices
                        // already, so no need to adjust the starting shotblocker row down.
                        int minShotBlockerRow = 100;
                        // Finds the lowest row holding a live shot blocker. The starting value of
                        // 100 stands for none found, and in that case only the purple budget below
                        // can block purples.
                        for (int j = 0; j < board.Pieces.Count; j++)
                        {
                            if (board.Pieces[j].PieceType == PieceType.Block && board.Pieces[j].IsActive &&
                                board.Pieces[j].IsAlive && (board.Pieces[j] as IBlock).BlockType == BlockType.ShotBlocker &&
                                board.Pieces[j].Row < minShotBlockerRow)
                            {
                                minShotBlockerRow = board.Pieces[j].Row;
                            }
                        }

                        // This flag also blocks the probability-based purple in the fallback
                        // below.
                        if (minShotBlockerRow <= 0 || marathonModePurplesToAdd <= 0)
                        {
                            noPurpleBlocksAllowed = true;
                        }
                    
                        // The column checks for live purples, shot blockers and wildcards pass the
                        // arguments 6, 4 and 3 respectively.
                        if (!noPurpleBlocksAllowed && !board.HasAliveBlockTypeInColumn(BlockType.Purple, i, 6, false) &&
                            !board.HasAliveBlockTypeInColumn(BlockType.ShotBlocker, i, 4, false) &&
                            !board.HasAliveBlockTypeInColumn(BlockType.Wildcard, i, 3, false))
                        {
                            // Counts live purples on the board plus purples already placed earlier
                            // in this row.
                            int newPurpleBlocksAdded = board.GetAliveBlockCount(BlockType.Purple);
                            for (int j = 0; j < rowPieces.Count; j++)
                            {
                                if (rowPieces[j].PieceType == PieceType.Block && (rowPieces[j] as IBlock).BlockType == BlockType.Purple)
                                {
                                    newPurpleBlocksAdded++;
                                }
                            }

                            // A purple is added only when that total is not a multiple of 3, and
                            // then with a 33% chance. With 4 purples one may be added; with 3 or
                            // 6, none is.
                            if (newPurpleBlocksAdded % 3 != 0 && random.NextDouble() < 0.33f)
                            {
                                rowPieces.Add(CreateBlock(board, i, startRow, BlockType.Purple, isThumbnail));
                                hasAddedExceptionalBlock = true;

                                // Decrements the purple budget in every mode; in Marathon,
                                // reaching zero restores three shot blockers.
                                this.DecrementMarathonPurpleCounter();
                            }
                        }
                    }


                    if (!hasAddedExceptionalBlock)
                    {
                        // Short-circuiting means NextDouble is drawn only when the earlier
                        // conditions hold. So the number of random draws, and every later value
                        // from the seeded Random, depends on board state.
                        if (!noPurpleBlocksAllowed && !allowShotBlockerPiece &&
                            rowsAdded >= settings.MatchModeSettings.RandomPurpleBlockSpawnMinRowsAdded &&
                            random.NextDouble() < settings.MatchModeSettings.RandomPurpleBlockSpawnProbability && 
                            !board.HasAliveBlockTypeInColumn(BlockType.Purple, i, 6, false) && 
                            !board.HasAliveBlockTypeInColumn(BlockType.ShotBlocker, i, 4, false) && 
                            !board.HasAliveBlockTypeInColumn(BlockType.Wildcard, i, 3, false))
                        {
                            rowPieces.Add(CreateBlock(board, i, startRow, BlockType.Purple, isThumbnail));
                            this.DecrementMarathonPurpleCounter();
                        }
                        else
                        {
                            // Placeholder only, since the loop below runs at least twice and
                            // overwrites it.
                            var blockType = BlockType.Red;

                            // Next(2) returns 0 or 1, giving 2 or 3 tries.
                            int numberOfTries = 2 + random.Next(2); // generate random number of tries to create a piece
                            for (int currentTry = 0; currentTry < numberOfTries; currentTry++)
                            {
                                // Generates garbage. We need to gen the block before making the check, so we can 
                                // ensure we're not adding lines with the same color
                                blockType = blockTypeGenerator.GetNextBlockType(settings, random, rowsAdded, rubberBanding);

                                // A colour is kept when the column check with argument 1 finds it,
                                // or the check with argument 2 does not. Otherwise another colour
                                // is drawn, and the last try is used regardless.
                                if (board.HasAliveBlockTypeInColumn(blockType, i, 1, true) ||
                                    !board.HasAliveBlockTypeInColumn(blockType, i, 2, true))
                                {
                                    break;
                                }
                            }
                            rowPieces.Add(CreateBlock(board, i, startRow, blockType, isThumbnail));
                        }
                    }
                }
            }

            // Every branch above adds exactly one piece per column, so the row holds
            // numberOfColumns pieces in column order.
            return rowPieces;
        }

         #region New Board Overridable and Implementations

        /// <summary>
        /// Starts a board's random sequence. It empties the puzzle queue, takes a new seed unless
        /// the round repeats, and rebuilds Random from the seed either way, so draws restart from
        /// the beginning.
        /// </summary>
        public void NewBoard(bool repeatRound)
        {
            this.puzzleSegmentQueue.Clear();
            
            // If the round is being repeated then the random seed for all boards on this round will be the same...
            if(!repeatRound)
            {
                randomSeed = randomHelperFactory.GetNewRandomSeed();
            }

            // We can get a seeded random object based on the seed value.
            random = RandomHelper.GetRandomFromSeed(randomSeed);
        }
        #endregion

        /// <summary>
        /// Add N additional blocks with the sum of the added blocks total colors divisible by 3.
        /// </summary>
        /// <param name="originalCollection">Original collection of block types.</param>
        /// <param name="numberOfBlocks">Number of blocks to add.</param>
        /// <param name="randomSeed">Seed for random generator for deterministic block placement.</param>
        /// <param name="numberOfColumns">Size of board</param>
        public List<BlockType?> AddAdditionalBlocks(IEnumerable<BlockType?> originalCollection, int numberOfBlocks, int? randomSeed, int numberOfColumns)
        {
            var newSegment = new List<BlockType?>();
            // With no seed, the shared Random is advanced. With a seed, a local Random is used,
            // and the result depends only on the seed and the inputs.
            Random random = randomSeed == null ? this.random : RandomHelper.GetRandomFromSeed(randomSeed.Value);
            
            // Row-major grid of NumberOfRows by numberOfColumns, with null meaning empty.
            // originalCollection must fit in it, since it is copied in from index 0.
            var colorsArray = new BlockType?[settings.MatchModeSettings.NumberOfRows * numberOfColumns];
            
            int count = 0;

            foreach (BlockType? type in originalCollection)
            {
                colorsArray[count++] = type;
            }

            // Counts filled cells per column, and keeps the fullest column's count in maxCount.
            var columnNumbers = new int[numberOfColumns];
            int maxCount = 0;
            for (int i = 0; i < settings.MatchModeSettings.NumberOfRows; i++)
            {
                for (int j = 0; j < numberOfColumns; j++)
                {
                    if (colorsArray[i*numberOfColumns + j].HasValue)
                    {
                        columnNumbers[j]++;

                        maxCount = Math.Max(maxCount, columnNumbers[j]);
                    }
                }
            }

            // Moves content down so the fullest column reaches the last row. With NumberOfRows 10
            // and maxCount 4, shift is 6 and rows 3..0 move to rows 9..6.
            int shift = settings.MatchModeSettings.NumberOfRows - maxCount;
            if (shift > 0)
            {
                // Walking source rows from the highest index downward means no row is overwritten
                // before it has been copied.
                for (int i = settings.MatchModeSettings.NumberOfRows - shift - 1; i >= 0; i--)
                {
                    for (int j = 0; j < numberOfColumns; j++)
                    {
                        colorsArray[(i + shift)*numberOfColumns + j] = colorsArray[i*numberOfColumns + j];   
                        colorsArray[i*numberOfColumns + j] = null;
                    }
                }
            }
           
            // Blocks are added in same-colour groups of three, so the count rounds up:
            // numberOfBlocks 4 gives 2 groups and 6 blocks.
            for (int i = 0; i < Math.Ceiling(numberOfBlocks / 3f); i++)
            {
                // Next(Length - 1) picks from the first six entries, Purple and Gray included.
                BlockType randomBlockType = BlockTypes[random.Next(BlockTypes.Length - 1)]; // Except for wildcard
                int tempCount = 0;
                while (tempCount < 3)
                {
                    int randomColIndex = random.Next(numberOfColumns);

                    // A column already holding NumberOfRows - 1 or more blocks is skipped and
                    // another column is drawn, so new blocks never go into row 0.
                    if (columnNumbers[randomColIndex] >= settings.MatchModeSettings.NumberOfRows - 1)
                    {
                        continue;
                    }
                    
                    // Stacks on top of the column's blocks: in a 10-row grid, a column with 2
                    // blocks gets its new block in row 10-2-1 = 7.
                    colorsArray[(settings.MatchModeSettings.NumberOfRows - columnNumbers[randomColIndex] - 1) * numberOfColumns + randomColIndex] = randomBlockType;

                    columnNumbers[randomColIndex]++;
                    tempCount++;
                }
            }

            // After this scan, firstRowWithBlocks holds the highest index of a row with any block,
            // and lastRowWithBlocks holds the highest index of an empty row.
            int firstRowWithBlocks = 0;
            int lastRowWithBlocks = settings.MatchModeSettings.NumberOfRows - 1;
            for (int i = 0; i < settings.MatchModeSettings.NumberOfRows; i++)
            {
                bool hadBlocks = false;
                for (int j = 0; j < numberOfColumns; j++)
                {
                    if (colorsArray[i*numberOfColumns + j] != null)
                    {
                        firstRowWithBlocks = i;
                        hadBlocks = true;
                    }
                }

                if (!hadBlocks)
                {
                    lastRowWithBlocks = i;
                }
            }

            // Returns rows lastRowWithBlocks + 1 through firstRowWithBlocks, row-major. With rows
            // 0..5 empty and rows 6..9 filled, rows 6 to 9 are returned.
            int count2 = firstRowWithBlocks + 1;
            for (int i = lastRowWithBlocks + 1; i < count2; i++)
            {
                for (int j = 0; j < numberOfColumns; j++)
                {
                    newSegment.Add(colorsArray[i*numberOfColumns + j]);
                }
            }

            return newSegment;
        }
        #endregion Public Methods ********************************************************

        #region Private Methods **********************************************************

        /// <summary>
        /// Creates the type of block specified.
        /// </summary>
        /// <param name="pieces">board that owns this block</param>
        /// <param name="column">column of block</param>
        /// <param name="row">row of block</param>
        /// <param name="blockType">type of block</param>
        /// <param name="isThumbnail">is this block only going to be rendered as a thumbnail</param>
        /// <returns>new block instance</returns>
        private IBlock CreateBlock(IBoard pieces, int column, int row, BlockType blockType, bool isThumbnail)
        {
            // Wildcards are built in colour segments only in Marathon.
            return PoolManager.GetNewBlock(settings, player.Profile, column, row, pieces, pieces.ParticleContainer, blockType, isPuzzleSegmentDivider: false, isPassThrough: false, isBlockCreatedInModeThatUsesSegmentedWildcards: settings.MatchModeSettings.ModeType == ModeType.Marathon, isThumbnail: isThumbnail, isBonusBlock: false);
        }

        /// <summary>
        /// Builds the block through the other overload, then replaces its collision mask; CreateRow
        /// uses this for marathon wildcards.
        /// </summary>
        private IBlock CreateBlock(IBoard pieces, int column, int row, BlockType blockType, byte blockTypeMask, bool isThumbnail)
        {
            IBlock block = this.CreateBlock(pieces, column, row, blockType, isThumbnail);
            block.BlockTypeCollisionMask = blockTypeMask;

            return block;
        }

        /// <summary>
        /// Marathon and Elimination each allow shot blockers on a schedule over rowsAdded; every
        /// other mode gets none.
        /// </summary>
        private bool AllowShotBlockerPiece(IBoard board, int rowsAdded, RubberBandingType rubberBanding)
        {
            // Only Marathon checks the shot-blocker budget. Once it is used up, no shot blocker is
            // placed until purples refill it.
            if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
            {
                // Marathon
                if (marathonModeShotBlockersToAdd <= 0)
                {
                    return false; // Needs to see 3 PurpleBlocks for every Shotblocker.
                }

                if (rowsAdded < 6) // 4 columns, 6, 5, (5 with no matrix), 4, 3 columns, then 2 columns
                {
                    return false; // zero shot blockers at all for the first 4 boards
                    // 5/6 @ 6
                    // 5/5 @ 17
                    // 6/5 @ 30
                    // 6/4 @ 70
                    // 6/3 @ 120
                    // 7/3 @ 180
                    // 8/3 @ 250
                }
                else if (rowsAdded < 17)
                {
                    // In this tier, rows 6 and 12 get a shot blocker and row 13 does not.
                    return rowsAdded % 6 == 0;
                }
                else if (rowsAdded < 30)
                {
                    return rowsAdded % 5 == 0;
                }
                else if (rowsAdded < 70)
                {
                    return rowsAdded % 4 == 0;
                }
                else if (rowsAdded < 120)
                {
                    return rowsAdded % 3 == 0;  // can reuse the same shot blocker modulus
                }
                else if (rowsAdded < 180)
                {
                    // The second modulus adds extra rows: row 136 qualifies through 17 although it
                    // is not a multiple of 3.
                    return rowsAdded % 3 == 0 || rowsAdded % 17 == 0;
                }
                else if (rowsAdded < 250)
                {
                    return rowsAdded % 3 == 0 || rowsAdded % 11 == 0;
                }
                else // 3 columns
                {
                    return rowsAdded % 3 == 0 || rowsAdded % 7 == 0;
                }
            }
            else if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
            {
                // Elimination
                switch (rubberBanding)
                {
                    // Normal
                    case RubberBandingType.ExtraBlocksFactor3 :
                    // Factors 3 and 4 share the Marathon schedule. Factor 5 starts at row 4 with
                    // tighter spacing, and any other factor leaves the switch and gets false.
                    case RubberBandingType.ExtraBlocksFactor4 :
                        if (rowsAdded < 6) // 4 columns, 5, 4, 4 with no matrix, 3 columns, then 2 columns
                        {
                            return false; // zero shot blockers at all for the first 4 boards
                            // 4/5 @ 6
                            // 4/4 @ 17
                            // 5/4 @ 30
                            // 5/3 @ 70
                            // 6/3 @ 120
                            // 7/3 @ 180
                            // 8/3 @ 250
                        }
                        else if (rowsAdded < 17)
                        {
                            return rowsAdded % 6 == 0;
                        }
                        else if (rowsAdded < 30)
                        {
                            return rowsAdded % 5 == 0;
                        }
                        else if (rowsAdded < 70)
                        {
                            return rowsAdded % 4 == 0;
                        }
                        else if (rowsAdded < 120)
                        {
                            return rowsAdded % 3 == 0;  // can reuse the same shot blocker modulus
                        }
                        else if (rowsAdded < 180)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 17 == 0;
                        }
                        else if (rowsAdded < 250)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 11 == 0;
                        }
                        else // 3 columns
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 7 == 0;
                        }
                    case RubberBandingType.ExtraBlocksFactor5 :
                        if (rowsAdded < 4) // 6, 5, (5 with no matrix), 4, 3 columns, then 2 columns
                        {
                            return false; // zero shot blockers at all for the first 4 boards
                            // 5, 6 @ 6
                            // 5, 5 @ 17
                            // 6, 5 @ 30
                            // 6, 4 @ 70
                            // 6, 3 @ 120
                            // 7, 3 @ 180
                            // 8, 3 @ 250
                        }
                        else if (rowsAdded < 17)
                        {
                            // In this tier rows 5, 10 and 15 qualify; row 4 passes the first
                            // check, but 4 % 5 is not 0.
                            return rowsAdded % 5 == 0;
                        }
                        else if (rowsAdded < 30)
                        {
                            return rowsAdded % 4 == 0;
                        }
                        else if (rowsAdded < 70)
                        {
                            return rowsAdded % 3 == 0;
                        }
                        else if (rowsAdded < 120)
                        {
                            return rowsAdded % 3 == 0;  // can reuse the same shot blocker modulus
                        }
                        else if (rowsAdded < 180)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 17 == 0;
                        }
                        else if (rowsAdded < 250)
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 11 == 0;
                        }
                        else // 3 columns
                        {
                            return rowsAdded % 3 == 0 || rowsAdded % 7 == 0;
                        }
                    
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// A wildcard is due when rowsAdded minus the row of the last wildcard reaches a tier
        /// modulus. Marathon has its own tiers, and every other mode uses the second table.
        /// </summary>
        private bool AllowWildcard(IBoard board, int rowsAdded, RubberBandingType rubberBanding)
        {
            int wildcardModulus;

            if (settings.MatchModeSettings.ModeType == ModeType.Marathon)
            {
                if (rowsAdded < 5)
                {
                    wildcardModulus = 5;
                }
                else if (rowsAdded < 15)
                {
                    wildcardModulus = 2;
                }
                else
                {
                    wildcardModulus = 3;
                }
            }
            else
            {
                // Elimination
                if (rowsAdded < 10)
                {
                    wildcardModulus = 10;
                }
                else if (rowsAdded < 18)
                {
                    wildcardModulus = 3;
                }
                else if (rowsAdded < 28)
                {
                    wildcardModulus = 2;
                }
                else if (rowsAdded < 36)
                {
                    wildcardModulus = 3;
                }
                else if (rowsAdded < 45)
                {
                    wildcardModulus = 4;
                }
                else
                {
                    wildcardModulus = 5;
                }
            }

            // For example, Elimination at rowsAdded 20 uses modulus 2. A last wildcard at row 17
            // allows one (3 >= 2), while one at row 19 does not.
            bool usingWildcardModulus =
                (rowsAdded - board.RowAddsSinceLastWildcard) >= wildcardModulus;

            // In Elimination, rubber banding factors 2, 4 and 5 suppress wildcards entirely; other
            // factors keep the spacing result.
            if (usingWildcardModulus && settings.MatchModeSettings.ModeType == ModeType.Elimination)
            {
                switch (rubberBanding)
                {
                    case RubberBandingType.ExtraBlocksFactor2 :
                    case RubberBandingType.ExtraBlocksFactor4:
                    case RubberBandingType.ExtraBlocksFactor5:
                        usingWildcardModulus = false;
                        break;
                }
            }

            return usingWildcardModulus;
        }

        /// <summary>
        /// The purple and shot-blocker budgets hand over to each other. Three shot blockers use up
        /// their budget and set purples to 3; three purples then set shot blockers back to 3.
        /// </summary>
        private void DecrementMarathonPurpleCounter()
        {
            marathonModePurplesToAdd--;
            if (marathonModePurplesToAdd <= 0)
            {
                marathonModeShotBlockersToAdd = 3;
            }
        }

        /// <summary>
        /// Mirror of the purple helper: reaching zero here opens the purple phase.
        /// </summary>
        private void DecrementMarathonShotBlockerCounter()
        {
            marathonModeShotBlockersToAdd--;
            if (marathonModeShotBlockersToAdd <= 0)
            {
                marathonModePurplesToAdd = 3;
            }
        }

        private PuzzleData GetNewInfinipuzzleSegment(IPuzzleModeFactory puzzleModeFactory, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings, int numberOfColumns)
        {
            // The puzzle id is drawn with a new RandomHelper rather than this factory's seeded
            // Random, then stored on puzzleSettings before the puzzle is fetched.
            puzzleSettings.PuzzleId = puzzleModeFactory.GetNextPuzzleID(new RandomHelper(), puzzleSettings, configurationModifierSettings);
            
            return puzzleModeFactory.GetPuzzle(puzzleSettings, configurationModifierSettings);
        }

        private BlockType[] GetSolvableConfiguration(int numberOfColumns, int numberOfRows, int numberOfColors)
        {
            // The first colour run is cells % 3 long, so the remaining cells split into runs of 3.
            // A 7 by 4 grid has 28 cells, giving one lone block in the starting colour, then nine
            // runs of 3. At 0, the first cell already moves to the next colour.
            int numShotsAvailable = (numberOfColumns*numberOfRows)%3; // purely random puzzle
            // numberOfColors must be from 1 to BlockTypes.Length, since colour ids index
            // BlockTypes and cycle modulo this count; a count of 7 would include Wildcard.
            int currentBlockSetId = random.Next(numberOfColors);

            var colHeights = new int[numberOfColumns];
            for (int col = 0; col < colHeights.Length; col++)
            {
                colHeights[col] = 0;
            }

            // Generate a starting configuration that is not in a game over state, and is guaranteed to be solvable.
            // Filling the board space by space : using 4 types of blocks in sequence of 3. 
            // We may have to start with '3' or less at a time, e.g if there are 2 free spaces, then we need to start with a sequence of 2
            // -> full sequence (3) [...sequence of (2 or 1)] -> full sequence(3) [...sequence of (2 or 1)] ->...
            BlockType[] allBlocksSolveable = new BlockType[numberOfRows * numberOfColumns];
            bool full = false;
            while (!full)
            {
                // Each pass starts at a random column and fills the first non-full column at or
                // after it, wrapping around. breakOut stays true only when every column is full,
                // which ends the loop.
                int colMinRandom = random.Next(numberOfColumns);
                bool breakOut = true;
                for (int j = 0; j < numberOfColumns && breakOut; j++)
                {
                    int col = (colMinRandom + j) % numberOfColumns;
                    if (colHeights[col] < numberOfRows)
                    {
                        breakOut = false;
                        if (numShotsAvailable <= 0)
                        {
                            numShotsAvailable = 3;
                            // Colours cycle through the first numberOfColors entries of BlockTypes
                            // in order.
                            currentBlockSetId =
                                (currentBlockSetId + 1)%numberOfColors;
                        }
                        numShotsAvailable--;

                        // The row index is the column's current height, so each column fills from
                        // row 0 upward with no gaps.
                        allBlocksSolveable[colHeights[col]*numberOfColumns + col] = BlockTypes[currentBlockSetId];

                        colHeights[col]++;
                    }
                }

                full = breakOut;
            }

            return allBlocksSolveable;
        }

        private int GetRubberBandFactor(RubberBandingType rubberBandingType)
        {
            // Maps each ExtraBlocksFactor value to its number; any other value gives 0.
            switch (rubberBandingType)
            {
                case RubberBandingType.ExtraBlocksFactor1: return 1;
                case RubberBandingType.ExtraBlocksFactor2: return 2;
                case RubberBandingType.ExtraBlocksFactor3: return 3;
                case RubberBandingType.ExtraBlocksFactor4: return 4;
                case RubberBandingType.ExtraBlocksFactor5: return 5;
            }

            return 0;
        }
        #endregion Private Methods *******************************************************
    }
}
