/*
 * Keeps the game board as one list of blocks per column, ordered from the top at index 0 to the
 * block nearest the ship, alongside a flat list of every piece that is updated each frame. Pieces
 * reach the board through the rowsToAdd queue or the pending and deferred lists. They leave
 * through boardPiecesToRemove, which RemovePendingPieces drains at the start of Update. Board
 * sets, rows and puzzle segments are built here from factory or puzzle data; Update runs the
 * timers, shaking and modifier previews, and OnBlockShot reacts to a resolved shot by releasing
 * held pieces and raising events. Whether a triplet is still possible is answered by
 * RecursiveSearchForBlocks, which runs lean removals, records their alterations and undoes them
 * with ReverseBoardAlterations.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Boards
{
    public partial class Board : IBoard
    {
        public event EventHandler<RowAddedEventArgs> RowAdded;
        /// <summary>
        /// Raised by RemovePendingPieces for each missile it takes off the board.
        /// </summary>
        public event EventHandler<MissileRemovedEventArgs> MissileRemoved;
        /// <summary>
        /// ShotBlockerRemoved and PuzzleSegmentRemoved are raised by OnBlockShot from flags that
        /// OnRemovingFromColumn sets only in a full run.
        /// </summary>
        public event EventHandler<EventArgs> ShotBlockerRemoved;
        public event EventHandler<EventArgs> PuzzleSegmentRemoved;
        /// <summary>
        /// Raised by OnBlockShot when no smashable block is left and the burst styles are not
        /// refilling the board.
        /// </summary>
        public event EventHandler<EventArgs> Emptied;

        public const float StorageOffset = -2.5f;

        /// <summary>
        /// Orders pieces by ascending Id; RemovePendingPieces sorts its list with it, so removals
        /// are processed in Id order.
        /// </summary>
        private readonly static IComparer<IBoardPiece> BlockComparer = new IdComparer();

        private readonly static List<IBoardPiece> EmptyBoardPieceList = new List<IBoardPiece>();

        private class IdComparer : IComparer<IBoardPiece>
        {
            public int Compare(IBoardPiece x, IBoardPiece y)
            {
                return x.Id - y.Id;
            }
        }

        private const int RowShiftLevel1229Segment = 8;

        private const ConfigurationModifier ModifierBeforeRowShift = ConfigurationModifier.StaggeredBlockLock;

        private readonly ISettings settings;
        private readonly IBoardPieceFactory boardPieceFactory;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        /// <summary>
        /// Every piece currently on the board. It is updated each frame and scanned by IsFull,
        /// IsAlmostFull, LowestRowWithBlockers and the actualization calls.
        /// </summary>
        private readonly List<IBoardPiece> boardPieces;
        private readonly List<RowMarker> markers;
        private readonly List<RowMarker> markersToAdd;
        /// <summary>
        /// Pieces queued by Add. Count includes them, but they are not in boardPieces yet.
        /// </summary>
        private readonly List<IBoardPiece> boardPiecesToAdd;
        /// <summary>
        /// Pieces held back until a specific block is shot, each paired with that block's Id.
        /// OnBlockShot moves a matching entry into boardPiecesToAdd.
        /// </summary>
        private readonly List<BoardPieceIDPair> boardPiecesToAddWhenASpecificBlockHasBeenShot;
        /// <summary>
        /// Pieces queued by Remove. RemovePendingPieces takes them out early in each Update.
        /// </summary>
        private readonly List<IBoardPiece> boardPiecesToRemove;
        /// <summary>
        /// Pieces waiting to enter the board, one slot per column in row order. Null slots stand
        /// for empty cells, so a slot's position modulo NumberOfColumns is its column, which
        /// MoveFloatingBlockersUpInBoardSet relies on.
        /// </summary>
        private readonly Queue<IBoardPiece> rowsToAdd;
        /// <summary>
        /// Pieces added through AddBoardPieceImmediate, handed out one at a time by
        /// PopNewBoardPiecesAdded.
        /// </summary>
        private readonly Queue<IBoardPiece> newBoardPieces;
        private readonly bool shouldShakeWhenAlmostFull;

        private float rowTimer;
        private float shakeTimer;
        private float wiggleTimer;
        private IShip ship;
        private int rowsAdded;
        private int realRowsAdded;
        private int rowsAddedInternally;
        private int segmentsAdded;
        private int dividerRowsAdded;
        private int numberOfActiveMissiles;
        /// <summary>
        /// Cached result of IsAlmostFull. Null means it must be recomputed; Remove and
        /// RemovePendingPieces reset it.
        /// </summary>
        private bool? isAlmostFull;
        /// <summary>
        /// Blocks shot in this board so far. Its value modulo 3 is the position within the current
        /// triplet and decides which modifier fires in OnRemovingFromColumn and in the Update
        /// previews.
        /// </summary>
        private int numberOfBlocksShot;
        /// <summary>
        /// Added to numberOfBlocksShot for the staggered-lock parity. It is raised when a divider
        /// clears in odd-row-count segment modes.
        /// </summary>
        private int oddRowCountSegmentBlockShotOffset;
        private float timeToShowGuide;
        /// <summary>
        /// Scratch flags per column, reset at each removal in OnRemovingFromColumn.
        /// </summary>
        private bool[] tempColumnsFloatingBlockerRemovalArray;
        /// <summary>
        /// Alternating staggered-offset values used when board sets and puzzle segments are built;
        /// they flip once per generated cell and are reset by Clear.
        /// </summary>
        private bool staggeredOffsetInitial;
        private bool staggeredOffsetInitialForLattice;
        private bool staggeredOffsetForInfinipuzzleSegments;
        /// <summary>
        /// Rows added since the last all-shot-blocker row in AddNextPuzzleSegment. Such a row
        /// resets it to 0, and a new board set sets it to the set's row count.
        /// </summary>
        private int infinipuzzleRowsAddedSinceLastSegment;
        private int noRepeatedColumnBlockerRow;
        private bool addInitialBoardImmediately;
        private bool fireShotBlockerRemovedEventWhenNextBlockRemoved;
        private bool firePuzzleDividerRemovedEventWhenNextBlockRemoved;
        /// <summary>
        /// The color locked by RepeatedColorLock; ShotBlocker stands for no lock.
        /// </summary>
        private BlockType previousRepeatedColorLockColor;
        /// <summary>
        /// Counts indexed by a BlockType's integer value, used by the wildcard-mask logic. Its
        /// length of 7 limits the values it can index.
        /// </summary>
        private int[] tempBlockTypeCountArray;
        private int totalHorizontalMovements;
        /// <summary>
        /// Column of the previous removal, used as the reference for horizontal movement. It starts
        /// at the middle column.
        /// </summary>
        private int previousColumnIndexForHorizontalMovements;
        private bool hasAddedTugOfWarSegmentSinceClear;
        /// <summary>
        /// Per-column Sprouts preview blocks and their vertical raise. Both arrays have 7 slots, so
        /// they cover at most seven columns.
        /// </summary>
        private IBlock[] sproutedBlocks;
        private float[] blockYOffsets;
        /// <summary>
        /// Offset added to every block's Y by GetYOffsetFor. Update raises it toward 0 while
        /// FallTime is positive.
        /// </summary>
        private float globalYOffset;
        private bool isAddingStartingBoard;
        private IPlayer profile;
        private bool hasPlayedAlmostFullSound;

        /// <summary>
        /// Sets up an empty board from the match settings. boardPieces is pre-sized for every cell
        /// plus two extra rows. segmentsAdded starts at 1 and the horizontal-movement reference at
        /// the middle column (for example column 2 of 5); Clear restores the same starting values.
        /// </summary>
        public Board(ISettings settings, IPlayer profile, IBoardPieceFactory boardPieceFactory, IPuzzleModeFactory puzzleModeFactory, int characterIndex, bool shouldShakeWhenAlmostFull, bool addInitialBoardImmediately)
        {
            this.settings = settings;
            this.profile = profile;
            this.boardPieceFactory = boardPieceFactory;
            this.puzzleModeFactory = puzzleModeFactory;
            this.NumberOfColumns = settings.MatchModeSettings.NumberOfColumns;
            this.NumberOfRows = settings.MatchModeSettings.NumberOfRows;
            this.RowAddsSinceLastWildcard = 0;
            this.CharacterIndex = characterIndex;
            this.shouldShakeWhenAlmostFull = shouldShakeWhenAlmostFull;
            this.addInitialBoardImmediately = addInitialBoardImmediately;

            this.ParticleContainer = new BoardParticleContainer();
            this.ShockWave = new ShockWave(settings.ShockWaveSettings, this.ParticleContainer);

            this.boardPieces = new List<IBoardPiece>(NumberOfColumns * (NumberOfRows + 2));
            this.boardPiecesToAdd = new List<IBoardPiece>();
            this.boardPiecesToAddWhenASpecificBlockHasBeenShot = new List<BoardPieceIDPair>();
            this.boardPiecesToRemove = new List<IBoardPiece>();
            this.rowsToAdd = new Queue<IBoardPiece>();
            this.newBoardPieces = new Queue<IBoardPiece>();

            this.IsInPuzzleMode = false;

            this.numberOfBlocksShot = 0;
            this.oddRowCountSegmentBlockShotOffset = 0;

            this.tempColumnsFloatingBlockerRemovalArray = new bool[NumberOfColumns];

            this.staggeredOffsetInitial = false;
            this.staggeredOffsetInitialForLattice = false;
            this.staggeredOffsetForInfinipuzzleSegments = false;
            this.infinipuzzleRowsAddedSinceLastSegment = 0;

            // Row shifting is delegated to a RowShiftManager bound to this board and to the
            // configured shift index.
            this.RowShiftManager = new RowShiftManager(this, this.settings.MatchModeSettings.RowShiftIndex);
            this.FloatingBlockers = new IBlock[NumberOfColumns];
            HasPendingRowToAddForInitialConfiguration = true;
            BlockShotAtLastFrame = null;

            this.BoardTugOfWarDetails = new BoardTugOfWarDetails();

            this.fireShotBlockerRemovedEventWhenNextBlockRemoved = false;
            this.firePuzzleDividerRemovedEventWhenNextBlockRemoved = false;
            this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
            // These three arrays have a fixed length of 7 rather than NumberOfColumns, and they
            // are indexed by column and by BlockType value.
            this.tempBlockTypeCountArray = new int[7];
            this.blockYOffsets = new float[7];
            this.sproutedBlocks = new IBlock[7];
            this.totalHorizontalMovements = 0;
            this.previousColumnIndexForHorizontalMovements = this.NumberOfColumns / 2;
            this.hasAddedTugOfWarSegmentSinceClear = false;
            this.segmentsAdded = 1;

            this.markers = new List<RowMarker>();
            this.markersToAdd = new List<RowMarker>();

            this.Columns = new List<IBlock>[NumberOfColumns];
            for (int i = 0; i < Columns.Length; i++)
            {
                Columns[i] = new List<IBlock>();
            }
        }

        /// <summary>
        /// Counts pieces on the board plus those waiting in the pending and deferred lists, minus
        /// those waiting for removal; pieces in rowsToAdd are not counted. Example: 20 on the
        /// board, 3 pending, 1 deferred and 2 to remove gives 22.
        /// </summary>
        public int Count
        {
            get { return boardPieces.Count + boardPiecesToAdd.Count + boardPiecesToAddWhenASpecificBlockHasBeenShot.Count - boardPiecesToRemove.Count; }
        }

        public int NumberOfColumns
        {
            get;
            private set;
        }

        public int NumberOfRows
        {
            get;
            private set;
        }

        public int RowAddsSinceLastWildcard
        {
            get;
            set;
        }

        public List<IBoardPiece> Pieces
        {
            get
            {
                return boardPieces;
            }
        }

        public List<RowMarker> Markers
        {
            get
            {
                return markers;
            }
        }

        public List<RowMarker> MarkersToAdd
        {
            get
            {
                return markersToAdd;
            }
        }

        public List<IBlock>[] Columns
        {
            get;
            private set;
        }

        public List<IBoardPiece> BoardPiecesToAdd
        {
            get
            {
                return boardPiecesToAdd;
            }
        }

        public float XOffset
        {
            get;
            private set;
        }

        public float YOffset
        {
            get;
            private set;
        }

        /// <summary>
        /// Any pending removal makes the board count as non-empty until it is processed. Otherwise
        /// the board is empty when it has no pieces or only the ship.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (boardPiecesToRemove.Count > 0)
                {
                    return false;
                }

                if (boardPieces.Count > 0)
                {
                    bool isEmpty = boardPieces.Count == 0 || (boardPieces.Count == 1 && boardPieces[0].PieceType == PieceType.Ship);

                    // With FloatingBlockers enabled and fewer than six pieces, floating blockers
                    // are ignored too: the board is empty when every piece is the ship or a
                    // floating blocker. Example: the ship plus two floating blockers, 3 pieces in
                    // all, counts as empty.
                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.FloatingBlockers) && boardPieces.Count < 6)
                    {
                        int numberOfActiveBlocks = 0;
                        for (int i = 0; i < boardPieces.Count; i++)
                        {
                            if (boardPieces[i].PieceType == PieceType.Ship || (boardPieces[i].PieceType == PieceType.Block && ((IBlock)boardPieces[i]).BlockType.IsFloatingBlocker()))
                            {
                                numberOfActiveBlocks++;
                            }
                        }

                        isEmpty = numberOfActiveBlocks == boardPieces.Count;
                    }

                    return isEmpty;
                }

                return true;
            }
        }

        /// <summary>
        /// True when the current ship is among the board pieces; false for an empty board.
        /// </summary>
        public bool HasShip
        {
            get
            {
                if (boardPieces.Count == 0)
                {
                    return false;
                }

                return boardPieces.Contains(ship);
            }
        }

        /// <summary>
        /// Computed lazily and cached. It is true when an active block that is not pending removal
        /// has a Y at or beyond NumberOfRows - 3; with 16 rows that means a Y of 13 or more. Remove
        /// and RemovePendingPieces reset the cache.
        /// </summary>
        public bool IsAlmostFull
        {
            get
            {
                if (!isAlmostFull.HasValue)
                {
                    isAlmostFull = false;
                    foreach (var p in boardPieces)
                    {
                        if (p.IsActive && p.PieceType == PieceType.Block && p.Y >= NumberOfRows - 3 && !boardPiecesToRemove.Contains(p))
                        {
                            isAlmostFull = true;
                            break;
                        }
                    }
                }
                return isAlmostFull.Value;
            }
        }

        public bool IsHidden
        {
            get;
            set;
        }

        public bool HasMissiles
        {
            get
            {
                return numberOfActiveMissiles > 0;
            }
        }

        public int CharacterIndex
        {
            get;
            set;
        }

        public IShockWave ShockWave
        {
            get;
            private set;
        }

        public IBoardParticleContainer ParticleContainer
        {
            get;
            private set;
        }

        public bool IsInPuzzleMode
        {
            get;
            set;
        }

        public bool HasPendingRowToAddForInitialConfiguration
        {
            get;
            private set;
        }

        /// <summary>
        /// True while rows are queued or pieces are waiting to join the board.
        /// </summary>
        public bool IsAddingRows
        {
            get
            {
                return this.rowsToAdd.Count > 0 || this.boardPiecesToAdd.Count > 0;
            }
        }

        public RowShiftManager RowShiftManager
        {
            get;
            private set;
        }

        /// <summary>
        /// The settings live on the match limit settings, so assigning here replaces them for
        /// everything that reads those settings.
        /// </summary>
        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            get
            {
                return this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
            }
            set
            {
                this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings = value;
            }
        }

        public IBlock BlockShotAtLastFrame
        {
            get;
            private set;
        }

        public BoardTugOfWarDetails BoardTugOfWarDetails
        {
            get;
            private set;
        }

        public IBlock[] FloatingBlockers
        {
            get;
            private set;
        }

        /// <summary>
        /// Largest Y plus YOffset among active blocks and stored floating blockers, or 0 when there
        /// are none. Y grows toward the ship, so this shows how far down the board reaches.
        /// </summary>
        public float LowestRowWithBlockers
        {
            get
            {
                float lowestRow = 0;

                for (int i = 0; i < boardPieces.Count; i++)
                {
                    if (boardPieces[i].IsActive && boardPieces[i].PieceType == PieceType.Block)
                    {
                        lowestRow = Math.Max(lowestRow, boardPieces[i].Y + boardPieces[i].YOffset);
                    }
                }

                for (int i = 0; i < FloatingBlockers.Length; i++)
                {
                    if (FloatingBlockers[i] != null)
                    {
                        lowestRow = Math.Max(lowestRow, FloatingBlockers[i].Y + FloatingBlockers[i].YOffset);
                    }
                }

                return lowestRow;
            }
        }

        public BlockType PreviousTripletColor
        {
            get;
            private set;
        }
        
        /// <summary>
        /// True once any active block's Y plus YOffset reaches NumberOfRows - 1, the row the ship
        /// is created on.
        /// </summary>
        public bool IsFull
        {
            get
            {
                foreach (var p in boardPieces)
                {
                    if (p.IsActive && (p.Y + p.YOffset) >= (NumberOfRows - 1) && p.PieceType == PieceType.Block)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsThumbnail
        {
            get;
            set;
        }

        public ISoundPlayer SoundPlayer
        {
            get;
            set;
        }

        public bool EmitConfettiFromTop
        {
            get;
            set;
        }

        /// <summary>
        /// Shot particles always show in single player. In multiplayer they show only when the
        /// particle container is enabled and the game service allows them.
        /// </summary>
        public bool ShouldDisplayShotParticles
        {
            get
            {
                return (ParticleContainer.IsEnabled && settings.GameServiceSettings.AllowShotAndAfterImageParticlesInMultiplayer) || !settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer;
            }
        }

        /// <summary>
        /// Current segment is dividerRowsAdded minus the divider rows still on the board. For each
        /// list index r, columns are scanned left to right; a divider at that index counts once for
        /// the row, and the scan for that index stops at the first column shorter than r + 1.
        /// Example: 5 divider rows added with 2 still present gives segment 3.
        /// </summary>
        public int CurrentSegment
        {
            get
            {
                int segment = this.dividerRowsAdded;

                int numberOfAdditionalDividerRows = 0;

                IBlock mostRecentAddedNonNullBlock = null;
                for (int r = 0; r < NumberOfRows; r++)
                {
                    for (int c = 0; c < NumberOfColumns; c++)
                    {
                        if (this.Columns[c].Count <= r)
                        {
                            break;
                        }

                        if (this.Columns[c][r] != null)
                        {
                            IBlock block = this.Columns[c][r];
                            if(block.IsPuzzleSegmentDivider)
                            {
                                numberOfAdditionalDividerRows++;
                                break;
                            }
                            else if(mostRecentAddedNonNullBlock == null || mostRecentAddedNonNullBlock.Row < block.Row)
                            {
                                mostRecentAddedNonNullBlock = block;
                            }
                        }
                    }
                }

                return segment - numberOfAdditionalDividerRows;
            }
        }

        public int CurrentShot
        {
            get;
            private set;
        }

        /// <summary>
        /// Recorded movement plus the distance from the last removal's column to the ship's current
        /// column. Example: a total of 7, the last shot in column 2 and the ship in column 4 give
        /// 9. IsNumberOfMovesUnder uses only the recorded total.
        /// </summary>
        public int HorizontalMovements
        {
            get
            {
                int movementsCurrent = ship == null ? 0 : Math.Abs(ship.Column - previousColumnIndexForHorizontalMovements);

                return this.totalHorizontalMovements + movementsCurrent;
            }
        }

        /// <summary>
        /// Hands out pieces that were added immediately, one per call, in insertion order. It
        /// returns null while the board is hidden and leaves the queue untouched.
        /// </summary>
        public IBoardPiece PopNewBoardPiecesAdded()
        {
            if (IsHidden || newBoardPieces.Count == 0)
            {
                return null;
            }

            return newBoardPieces.Dequeue();
        }

        /// <summary>
        /// Checks using the pattern's own color mask, across all columns.
        /// </summary>
        public bool CanStartOrCompleteTriplet(PatternMatch patternMatch)
        {
            return this.CanStartOrCompleteTriplet(patternMatch, patternMatch.GetRepresentativeBlockTypeCollisionMask(), -1);
        }

        /// <summary>
        /// The number of blocks still needed is 3 minus the shots already in the sequence; for
        /// example, 1 shot taken leaves 2. Each pattern color allowed by specificCollisionMask (255
        /// allows all) is tried with RecursiveSearchForBlocks; specificColumn limits the first shot
        /// to one column, and -1 allows any. Returns on the first color that works.
        /// </summary>
        public bool CanStartOrCompleteTriplet(PatternMatch patternMatch, byte specificCollisionMask, int specificColumn)
        {
            int blocksToRemove = 3 - patternMatch.CurrentBlocksShotInSequence;

            foreach (BlockType blockType in PatternMatch.Colors)
            {
                if (specificCollisionMask == 255 || BlockTypeCollisionMaskHelper.CollidesWith(specificCollisionMask, blockType))
                {
                    if (RecursiveSearchForBlocks(blockType, specificColumn, patternMatch, blocksToRemove, 0, false))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// A missing target or a wildcard target can always be met.
        /// </summary>
        public bool CanRemoveAnySingleBlock(BlockType? targetBlockInSequence)
        {
            if (!targetBlockInSequence.HasValue || targetBlockInSequence.Value == BlockType.Wildcard)
            {
                return true;
            }

            // For each column, the first block from the bottom that is not pass-through is the one
            // a shot would hit.
            IBlock[] amalgamatedColumn = new IBlock[this.NumberOfColumns];
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = this.Columns[i].Count - 1; j >= 0; j--)
                {
                    if (!this.Columns[i][j].IsPassThrough)
                    {
                        amalgamatedColumn[i] = this.Columns[i][j];
                        break;
                    }
                }
            }

            // A wildcard at the bottom of any column can stand in for the target.
            for (int c = 0; c < amalgamatedColumn.Length; c++)
            {
                if (amalgamatedColumn[c] != null && amalgamatedColumn[c].BlockType == BlockType.Wildcard)
                {
                    return true;
                }
            }

            // Counts columns whose hit block sits on row NumberOfRows - 2, the row above the ship;
            // with 16 rows that is row 14.
            int bottomMostRowCount = 0;
            for (int i = 0; i < amalgamatedColumn.Length; i++)
            {
                if (amalgamatedColumn[i] != null && amalgamatedColumn[i].Row == this.NumberOfRows - 2)
                {
                    bottomMostRowCount++;
                }
            }

            // If we've run out of things we can remove and the bottom row has 2 or less blocks left in it, it's an automatic win.
            if (bottomMostRowCount < 2)
            {
                return true;
            }

            // Otherwise the target type must be the hit block of some column.
            for (int c = 0; c < amalgamatedColumn.Length; c++)
            {
                if (amalgamatedColumn[c] != null && amalgamatedColumn[c].PieceType == PieceType.Block && amalgamatedColumn[c].BlockType == targetBlockInSequence.Value)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Places a new ship and destroys an active previous one. Column -1 means the middle
        /// column, for example 2 of 5. The ship goes on row NumberOfRows - 1 and is added
        /// immediately, so it also lands in the new-piece queue.
        /// </summary>
        public IShip AddShip(int column)
        {
            if (column == -1)
            {
                column = NumberOfColumns / 2;
            }

            if (ship != null && ship.IsActive)
            {
                ship.Destroy(false);
            }

            ship = boardPieceFactory.CreateShip(this, column, NumberOfRows - 1, this.CharacterIndex, this.IsThumbnail);
            this.AddBoardPieceImmediate(ship);
            return ship;
        }

        /// <summary>
        /// Rebuilds the starting board. Active ships other than the current one are destroyed,
        /// particles are cleared, the puzzle id may be refreshed, and a new first segment is added
        /// with forInitialSegmentOnly. isAddingStartingBoard stays true until Update sees every
        /// smashable block settled.
        /// </summary>
        public void AddStartingBoard(int startingNumberOfColors, int startingNumberOfRows, RubberBandingType rubberBandingType, PuzzleSettings puzzleSettings, bool forColumnsOnly)
        {
            var startCount = boardPiecesToRemove.Count;
            if (!IsEmpty)
            {
                bool removed = false;
                for (int i = 0; i < boardPieces.Count; i++)
                {
                    IBoardPiece boardPiece = boardPieces[i];
                    if (boardPiece.PieceType != PieceType.Ship)
                    {
                        removed = true;
                    }
                    else if(boardPiece != this.ship && boardPiece.IsActive)
                    {
                        boardPiece.Destroy(false);
                        removed = true;
                    }
                }
            }

            this.ParticleContainer.Clear();
            this.TryUpdatePuzzleIdOnReset();
            this.AddNewBoardSet(startingNumberOfColors, startingNumberOfRows, rubberBandingType, puzzleSettings, forColumnsOnly, true);
            isAddingStartingBoard = true;
        }

        /// <summary>
        /// Builds one row of the next puzzle segment above the board, queues it and inserts it into
        /// the columns. Returns true when the row holds any block other than a shot blocker;
        /// AddRemainingPuzzleSegments stops when it returns false.
        /// </summary>
        public bool AddNextPuzzleSegment(ISimulation simulation, bool onlyAddUntilLimit)
        {
            if (this.rowsToAdd.Count > 0)
            {
                bool alreadyContainsSegment = false;
                while (this.rowsToAdd.Count > 0)
                {
                    IBlock block = this.rowsToAdd.Peek() as IBlock;
                    if (block != null && block.IsPuzzleSegmentDivider)
                    {
                        alreadyContainsSegment = true;
                    }
                    break;
                }
            }

            byte collMask = 0;
            List<BlockType?> types;
            // Pull the next set of pieces to add from the queue
            if (onlyAddUntilLimit && this.segmentsAdded > this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin)
            {
                // Past the segment limit in the until-limit style, the row is made entirely of
                // shot blockers.
                types = new List<BlockType?>();
                for (int i = 0; i < this.NumberOfColumns; i++)
                {
                    types.Add(BlockType.ShotBlocker);
                }
            }
            else
            {
                // Rubber banding is used when no smashable non-bonus block remains. In the
                // until-limit style, bonus blocks are allowed only while segmentsAdded is below
                // ScoreToWin; otherwise they are always allowed.
                bool useRubberBanding = !this.HasSmashableNonBonusBlockInColumns();
                bool shouldAddBonusBlocks = false;

                if (onlyAddUntilLimit)
                {
                    if(!useRubberBanding)
                    {
                        shouldAddBonusBlocks = this.segmentsAdded <= this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin - 1;
                    }
                    else
                    {
                        shouldAddBonusBlocks = this.segmentsAdded < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin;
                    }
                }
                else
                {
                    shouldAddBonusBlocks = true;
                }

                // collMask is filled in by the factory and supplies the wildcard masks below.
                types = boardPieceFactory.CreateNextPuzzleSegment(puzzleModeFactory, this.settings.PuzzleSettings, this.ConfigurationModifierSettings, this.NumberOfColumns, useRubberBanding, shouldAddBonusBlocks, ref collMask);
            }

            bool containsNonShotBlocker = false;
            int index = 0;
            bool isBonusRow = true;
            // isBonusRow ends true only when every entry is null or ShotBlocker; any other type
            // makes it false.
            for (int i = 0; i < types.Count; i++)
            {
                if (types[i] != null)
                {
                    if (types[i] == BlockType.ShotBlocker)
                    {
                        continue;
                    }
                }

                isBonusRow = false;
                break;
            }

            // Only rows containing other types advance the count since the last segment.
            if (!isBonusRow)
            {
                this.infinipuzzleRowsAddedSinceLastSegment++;
            }

            // New rows go one row above the current top row.
            int topRow = this.GetTopRow() - 1;
            // Columns[i] is indexed by the entry's position, so types must hold at most
            // NumberOfColumns entries.
            for (int i = 0; i < types.Count; i++)
            {
                // The staggered offset flips once per cell for normal rows, so neighbouring cells
                // alternate. For all-shot-blocker rows it flips only while the row count since the
                // last segment is odd.
                if (!isBonusRow || this.infinipuzzleRowsAddedSinceLastSegment % 2 != 0)
                {
                    this.staggeredOffsetForInfinipuzzleSegments = !this.staggeredOffsetForInfinipuzzleSegments;
                }

                BlockType? thing = types[i];
                if (thing.HasValue)
                {
                    // Pull the piece from the pool
                    IBlock piece = PoolManager.GetNewBlock(settings, profile.Profile, index % NumberOfColumns, -1, this, this.ParticleContainer, thing.Value, isBonusRow, false, true, IsThumbnail, false);
                    // Wildcards take the low four bits of the factory mask.
                    if (thing == BlockType.Wildcard)
                    {
                        piece.BlockTypeCollisionMask = (byte)(collMask & 0x0f);
                    }

                    if (!isBonusRow)
                    {
                        piece.StaggeredOffset = this.staggeredOffsetForInfinipuzzleSegments;
                        if (piece.BlockType.IsSmashable() && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                        {
                            // Under StaggeredBlockLock, a new smashable block is destroyable when
                            // (StaggeredOffset == whether numberOfBlocksShot is even) equals
                            // staggeredOffsetInitial, the comparisons grouping left to right.
                            // Example: offset true, 4 blocks shot (even, so true) and initial
                            // false: true == true is true, which differs from false, so the block
                            // is locked.
                            piece.CanBeDestroyed = piece.StaggeredOffset == (this.numberOfBlocksShot % 2 == 0) == this.staggeredOffsetInitial;
                            piece.Actualize(ActualizationType.ForceLockState);
                        }
                    }

                    // Need to position it correctly
                    piece.Row = topRow - (int)Math.Floor(index / (float)NumberOfColumns);

                    // Twelve-segment story levels with StaggeredBlockLock tag each piece by
                    // comparing realRowsAdded with a target computed from the RowShiftIndex
                    // setting, but only while the two differ by at most 4. Equal marks the
                    // shifting row, more rows mark pieces above it, and fewer mark pieces below
                    // it.
                    int rowShiftIndex = 45 - this.settings.MatchModeSettings.RowShiftIndex - 1;
                    int rowsAddedIncludingDividers = this.realRowsAdded;

                    bool hasNotReachedRowShiftIndex = (Math.Abs(rowShiftIndex - rowsAddedIncludingDividers) <= 4);

                    if (this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory && ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) && this.settings.PuzzleSettings.SelectedWorld.Levels[this.settings.PuzzleSettings.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments && hasNotReachedRowShiftIndex)
                    {
                        if (rowsAddedIncludingDividers == rowShiftIndex)
                        {
                            piece.RowShiftingType = RowShiftingType.RowShiftingPiece;
                        }
                        else if(rowsAddedIncludingDividers > rowShiftIndex)
                        {
                            piece.RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                        }
                        else
                        {
                            piece.RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                        }
                    }
                    else if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                    {
                        if(this.settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzleStory || this.settings.PuzzleSettings.SelectedWorld.Levels[this.settings.PuzzleSettings.SelectedLevelIndex].LevelType != LevelType.InfinipuzzleTwelveSegments)
                        {
                            // In the other RowShift cases, the tag compares 6 minus the rows added
                            // since the last segment with StandardRowShiftIndex. Example: after 2
                            // rows the distance is 4, so if StandardRowShiftIndex were 4 the piece
                            // would be the shifting piece.
                            int distanceFromRowShiftPoint = 6 - infinipuzzleRowsAddedSinceLastSegment;
                            if (distanceFromRowShiftPoint == RowShiftManager.StandardRowShiftIndex)
                            {
                                piece.RowShiftingType = RowShiftingType.RowShiftingPiece;
                            }
                            else if (distanceFromRowShiftPoint < RowShiftManager.StandardRowShiftIndex)
                            {
                                piece.RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                            }
                            else
                            {
                                piece.RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                            }
                        }
                    }

                    piece.Actualize(ActualizationType.TotalRefresh);

                    // Add it to a pending queue.
                    this.rowsToAdd.Enqueue(piece);

                    // This is for column removal
                    Columns[i].Insert(0, piece);
                }
                else
                {
                    // An empty cell still takes a queue slot, which keeps later slots aligned with
                    // their columns; nothing is inserted into the column list.
                    this.rowsToAdd.Enqueue(null);
                }

                if (thing.HasValue && thing.Value != BlockType.ShotBlocker)
                {
                    containsNonShotBlocker = true;
                }

                index++;
            }

            // rowsAdded counts every row, while realRowsAdded counts only rows with other types.
            // An all-shot-blocker row resets the count since the last segment.
            this.rowsAdded++;
            if (isBonusRow)
            {
                this.infinipuzzleRowsAddedSinceLastSegment = 0;
            }
            else
            {
                this.realRowsAdded++;
            }

            return containsNonShotBlocker;
        }

        /// <summary>
        /// Starts the next tug-of-war puzzle. If smashable blocks remain, a full row of shot
        /// blockers is added first to separate the sets. Under StaggeredBlockLock the initial
        /// staggered flags flip before the new set is built. The set uses 6 colors and 14 rows, and
        /// only the first set after a clear is cut at its first shot-blocker row.
        /// </summary>
        public void AddNextTugOfWarSegment(ISimulation simulation)
        {
            if (this.HasSmashableBlockInColumns())
            {
                AddRow(BlockType.ShotBlocker, 255, false, -1, RubberBandingType.None);
            }

            if(this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                this.staggeredOffsetInitial = !this.staggeredOffsetInitial;
                this.staggeredOffsetInitialForLattice = !this.staggeredOffsetInitialForLattice;
            }

            int tugOfWarID = BoardTugOfWarDetails.GetNextPuzzleId(puzzleModeFactory);
            this.AddNewBoardSet(6, 14, RubberBandingType.None, this.BoardTugOfWarDetails.TugOfWarPuzzleManager.GetPuzzleSettings(tugOfWarID), false, !this.hasAddedTugOfWarSegmentSinceClear);
            this.hasAddedTugOfWarSegmentSinceClear = true;
            isAddingStartingBoard = true;
        }

        private bool HasSmashableNonBonusBlockInColumns()
        {
            for (int i = 0; i < this.Columns.Length; i++)
            {
                for (int j = 0; j < this.Columns[i].Count; j++)
                {
                    if (this.Columns[i][j].BlockType.IsSmashable() && !this.Columns[i][j].IsBonusBlock)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs only when the match asks for a new puzzle on each clear. Difficulty is reset;
        /// twelve-segment levels go back to the settings for segment 0, which no case matches, so
        /// all modifiers and props are turned off; and a new puzzle id is drawn.
        /// </summary>
        private void TryUpdatePuzzleIdOnReset()
        {
            if (this.settings.MatchModeSettings.GetNewPuzzleIDWhenBoardCleared)
            {
                settings.PuzzleSettings.ResetPuzzleDifficulty();

                if (this.settings.PuzzleSettings.SelectedWorld != null && this.settings.PuzzleSettings.SelectedLevelIndex < this.settings.PuzzleSettings.SelectedWorld.Levels.Length && this.settings.PuzzleSettings.SelectedWorld.Levels[this.settings.PuzzleSettings.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments)
                {
                    UpdateConfigurationModifierForTwelvePieceInfinipuzzleSegment(ConfigurationModifierSettings, 0);
                }

                this.settings.PuzzleSettings.PuzzleId = this.puzzleModeFactory.GetNextPuzzleID(new RandomHelper(), this.settings.PuzzleSettings, this.ConfigurationModifierSettings);
            }
        }

        /// <summary>
        /// Only the first column is checked for a segment divider.
        /// </summary>
        private bool ContainsPuzzleSegmentDivider()
        {
            for (int i = 0; i < Columns[0].Count; i++)
            {
                if (this.Columns[0][i].IsPuzzleSegmentDivider)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds one row above the current top. With a fixed type, every column gets that type,
        /// except the middle column (NumberOfColumns / 2, for example 2 of 5), which becomes a shot
        /// blocker when makeMiddleBlockShotBlocker is set. A non-negative offset sets
        /// StaggeredOffset true where (c + offset) % 2 == 0 and locks the other cells. A mask of
        /// 255 keeps each block's own mask. Without a type, the factory builds the row.
        /// </summary>
        public void AddRow(BlockType? blockTypeToUseInEveryColumn, byte maskToUseForEveryBlock, bool makeMiddleBlockShotBlocker, int rowIndexOffsetForAddingStaggerOffset, RubberBandingType rubberBanding)
        {
            int topRow = GetTopRow() - 1;

            if (blockTypeToUseInEveryColumn != null)
            {
                for (int c = 0; c < NumberOfColumns; c++)
                {
                    BlockType blockTypeToUse = blockTypeToUseInEveryColumn.Value;
                    byte collMaskToUse = maskToUseForEveryBlock;
                    if(makeMiddleBlockShotBlocker && c == this.NumberOfColumns / 2)
                    {
                        blockTypeToUse = BlockType.ShotBlocker;
                        collMaskToUse = BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.ShotBlocker);
                    }

                    IBlock piece = PoolManager.GetNewBlock(settings, this.profile.Profile, c, -1, this, this.ParticleContainer, blockTypeToUse, blockTypeToUse == BlockType.ShotBlocker, false, false, this.IsThumbnail, blockTypeToUse == BlockType.Wildcard);
                    if (rowIndexOffsetForAddingStaggerOffset >= 0)
                    {
                        piece.StaggeredOffset = (c + rowIndexOffsetForAddingStaggerOffset) % 2 == 0;
                        piece.CanBeDestroyed = piece.StaggeredOffset;
                    }
                    if (collMaskToUse != 255)
                    {
                        piece.BlockTypeCollisionMask = collMaskToUse;
                    }
                    piece.Row = topRow;
                    piece.Actualize(ActualizationType.TotalRefresh);
                    this.rowsToAdd.Enqueue(piece);

                    Columns[c].Insert(0, piece);
                }
            }
            else
            {
                List<IBoardPiece> row = boardPieceFactory.CreateRow(this, NumberOfColumns, rowsAdded, -1, IsThumbnail, rubberBanding);
                for (int i = 0; i < row.Count; i++)
                {
                    IBoardPiece piece = row[i];
                    piece.Row = topRow;
                    piece.Actualize(ActualizationType.TotalRefresh);
                    rowsToAdd.Enqueue(piece);

                    Columns[i].Insert(0, piece as IBlock);
                }
            }

            rowsAdded++;
            // All board pieces are told that a block was added.
            Actualize(ActualizationType.AnyBlockAdded);
        }

        /// <summary>
        /// Advances the board by one frame. Pending additions and removals come first, then the
        /// bottom-divider check, the falling offset, piece and marker updates, the row queue,
        /// shaking and almost-full feedback, particles, the starting-board settle check, and
        /// finally the Sprouts and ColumnFlip previews.
        /// </summary>
        public void Update(ISimulation simulation, float elapsedTime)
        {
            // CurrentShot mirrors the simulation's shots in the current sequence, or 0 without a
            // simulation. The last-shot record lasts only one frame.
            this.CurrentShot = simulation != null ? simulation.CurrentBlocksShotInSequence : 0;
            this.BlockShotAtLastFrame = null;

            // This has to go first because it might change it from being full
            AddPendingPieces();
            RemovePendingPieces();
            RemoveZombiePieces();

            // During active play before the final shot, if the bottom entry of every column is a
            // live, active segment divider, the whole divider row flies off. The count stops at
            // the first column that fails, so it reaches NumberOfColumns only when every column
            // passes.
            if (simulation != null && simulation.IsActivelyPlaying && !simulation.FinalShotFired)
            {
                int numberOfDividersOnBottom = 0;
                for (int c = 0; c < Columns.Length; c++)
                {
                    if(Columns[c].Count <= 0 || !Columns[c][Columns[c].Count - 1].IsPuzzleSegmentDivider || !Columns[c][Columns[c].Count - 1].IsAlive || !Columns[c][Columns[c].Count - 1].IsActive)
                    {
                        break;
                    }

                    numberOfDividersOnBottom++;
                }

                if(numberOfDividersOnBottom == this.NumberOfColumns)
                {
                    for (int c = 0; c < Columns.Length; c++)
                    {
                        if (Columns[c].Count > 0 && Columns[c][Columns[c].Count - 1].IsPuzzleSegmentDivider && Columns[c][Columns[c].Count - 1].IsAlive && Columns[c][Columns[c].Count - 1].IsActive)
                        {
                            Columns[c][Columns[c].Count - 1].Fly();
                        }
                    }
                }
            }

            // The global offset rises toward 0 at 1 / FallTime per second and is capped at 0.
            // Example: a FallTime of 0.1 gives 10 per second, so an offset of -1 is gone in 0.1
            // seconds.
            if (settings.BlockSettings.FallTime > 0 && simulation != null && simulation.IsActivelyPlaying)
            {
                float yOffsetDifferential = 1 / settings.BlockSettings.FallTime;
                float newOffset = this.globalYOffset + yOffsetDifferential * elapsedTime;
                this.globalYOffset = Math.Min(0, newOffset);
            }

            for (int i = 0; i < this.boardPieces.Count; i++)
            {
                IBoardPiece piece = this.boardPieces[i];
                piece.Update(elapsedTime);
            }

            // Update markers
            for (int i = 0; i < this.markers.Count; i++)
            {
                this.markers[i].IsSimulationPlaying = simulation != null && simulation.IsActivelyPlaying;
                this.markers[i].Update(elapsedTime);
                // A marker that has faded out is dropped, and i steps back so the marker moved
                // into its slot is not skipped.
                if (this.markers[i].Opacity <= 0)
                {
                    this.markers.RemoveAt(i);
                    i--;
                }
            }

            // Queued rows enter only while the simulation is actively playing.
            if (simulation != null && simulation.IsActivelyPlaying)
            {
                // Add pieces
                UpdateRowTimer(simulation, elapsedTime);
            }

            // Maybe shake
            if (shakeTimer > 0)
            {
                shakeTimer -= elapsedTime;

                // Both values equal twice ShakeDistance, so each axis lands between 0 and twice
                // ShakeDistance, chosen at random each frame.
                float shakeDistance = settings.BoardSettings.ShakeDistance * 2;
                float shakeOffset = shakeDistance;

                XOffset = (float)(shakeOffset - shakeDistance * RandomHelper.SharedRandom.NextDouble());
                YOffset = (float)(shakeOffset - shakeDistance * RandomHelper.SharedRandom.NextDouble());
            }
            else if (wiggleTimer > 0)
            {
                wiggleTimer -= elapsedTime;

                // A wiggle moves only X, by between 0 and ShakeDistance.
                float shakeOffset = settings.BoardSettings.ShakeDistance;

                XOffset = (float)(shakeOffset - shakeOffset * RandomHelper.SharedRandom.NextDouble());
            }
            else
            {
                XOffset = 0;
                YOffset = 0;
            }

            // An almost-full board that is not yet full adds a smaller tremor on top, between 0
            // and half of ShakeDistance on each axis. The warning sound plays once in Heartbeat
            // and the infinite puzzle modes, and is re-armed only when LowestRowWithBlockers is
            // less than 8.
            if (shouldShakeWhenAlmostFull && IsAlmostFull && !IsFull)
            {
                if(!hasPlayedAlmostFullSound)
                {
                    if(settings.MatchModeSettings.ModeType == ModeType.Heartbeat || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
                    {
                        hasPlayedAlmostFullSound = true;
                        SoundPlayer.Play(SoundEffect.BoardAlmostFull);
                    }
                }

                float shakeOffset = settings.BoardSettings.ShakeDistance / 4 * 2;
                float shakeDistance = shakeOffset;

                XOffset += (float)(shakeOffset - shakeDistance * RandomHelper.SharedRandom.NextDouble());
                YOffset += (float)(shakeOffset - shakeDistance * RandomHelper.SharedRandom.NextDouble());
            }
            else if(this.LowestRowWithBlockers < 8)
            {
                hasPlayedAlmostFullSound = false;
            }

            ParticleContainer.Update(elapsedTime);

            // The starting board counts as settled once no rows are queued and every smashable
            // block's Y equals its Row; a single unsettled block keeps isAddingStartingBoard true.
            if(this.isAddingStartingBoard && !this.IsAddingRows)
            {
                bool allIsSettled = true;
                for (int i = 0; i < NumberOfColumns; i++)
                {
                    for (int j = 0; j < this.Columns[i].Count; j++)
                    {
                        if(this.Columns[i][j].Y != this.Columns[i][j].Row && this.Columns[i][j].BlockType.IsSmashable())
                        {
                            allIsSettled = false;
                            break;
                        }
                    }
                }

                this.isAddingStartingBoard = !allIsSettled;
            }

            // Sprouts preview: the ship's column rises, and a preview copy of the targeted block
            // appears below that column's bottom-most divider.
            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) && !IsEmpty)
            {
                // A flipping block anywhere pauses the preview.
                bool isAnythingAboutToBeDestroyed = false;
                for (int c = 0; c < this.NumberOfColumns; c++)
                {
                    for (int j = 0; j < Columns[c].Count; j++)
                    {
                        if (Columns[c][j].PieceType == PieceType.Block)
                        {
                            IBlock block = Columns[c][j];
                            if (block.IsFlipping)
                            {
                                isAnythingAboutToBeDestroyed = true;
                                break;
                            }
                        }
                    }
                }

                // The preview is active when there is a ship, the starting board is not being
                // built and nothing is flipping, and either this is the first shot of a triplet
                // (count % 3 == 0) or, with DoubleShot, a third shot (count % 3 == 2, count above
                // 0). In the DoubleShot case the double-shot target is used instead.
                bool isSproutActive = this.ship != null && !this.isAddingStartingBoard && !isAnythingAboutToBeDestroyed && (this.numberOfBlocksShot % 3 == 0 || (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) && this.numberOfBlocksShot > 0 && this.numberOfBlocksShot % 3 == 2));
                IBlock shipTargetForSprout = null;
                if (isSproutActive && this.ship != null)
                {
                    shipTargetForSprout = ship.TargetedBlock;
                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) && this.numberOfBlocksShot > 0 && this.numberOfBlocksShot % 3 == 2)
                    {
                        shipTargetForSprout = ship.DoubleShotTargetedBlock;
                    }
                }

                for (int c = 0; c < this.NumberOfColumns; c++)
                {
                    // Only the ship's column rises, and only while its target is smashable and not
                    // about to be hit by a missile. The raise moves toward 0.5 at 4 per second and
                    // back toward 0 at the same speed; from 0 it takes 0.125 seconds to reach 0.5.
                    bool isRowSprouting = isSproutActive && shipTargetForSprout != null && this.ship.Column == c && !shipTargetForSprout.IsScheduledToBeRemovedByMissile && shipTargetForSprout.BlockType.IsSmashable();
                    if (isRowSprouting)
                    {
                        blockYOffsets[c] = Math.Min(0.5f, blockYOffsets[c] + elapsedTime * 4);
                    }
                    else
                    {
                        blockYOffsets[c] = Math.Max(0, blockYOffsets[c] - (elapsedTime * 4));
                    }
                }

                for (int c = 0; c < this.NumberOfColumns; c++)
                {
                    bool isRowSprouting = isSproutActive && shipTargetForSprout != null && this.ship.Column == c && !shipTargetForSprout.IsScheduledToBeRemovedByMissile && shipTargetForSprout.BlockType.IsSmashable();
                    if (sproutedBlocks[c] != null)
                    {
                        // A preview is dropped once its column has stopped sprouting and fully
                        // lowered, unless AddSprout has already turned it into a real sprout.
                        if (!isRowSprouting && blockYOffsets[c] == 0 && !sproutedBlocks[c].IsSproutSprung)
                        {
                            this.boardPieces.Remove(sproutedBlocks[c]);
                            sproutedBlocks[c].OnRemoved();
                            sproutedBlocks[c] = null;
                        }
                    }
                    else
                    {
                        // No new preview is made while rows are being added. The preview copies
                        // the target's type, rotation and mask, is added immediately, and the
                        // column's bottom non-floating block bounces.
                        if (isRowSprouting && !IsAddingRows)
                        {
                            int lowestRow;
                            int lowestRowIndex;
                            GetLowestRowAfterDivider(this.ship.Column, out lowestRow, out lowestRowIndex);
                            IBlock peekingBlock = PoolManager.GetNewBlock(settings, profile.Profile, this.ship.Column, lowestRow, this, this.ParticleContainer, shipTargetForSprout.BlockType, shipTargetForSprout.BlockType == BlockType.ShotBlocker, false, this.IsInPuzzleMode, this.IsThumbnail, shipTargetForSprout.IsBonusBlock);
                            peekingBlock.IsSproutPeek = true;
                            peekingBlock.StartingYRotation = shipTargetForSprout.StartingYRotation;
                            peekingBlock.YRotation = shipTargetForSprout.StartingYRotation;
                            peekingBlock.BlockTypeCollisionMask = shipTargetForSprout.BlockTypeCollisionMask;
                            AddBoardPieceImmediate(peekingBlock);
                            sproutedBlocks[c] = peekingBlock;
                            SoundPlayer.Play(SoundEffect.SproutAppear);
                            List<IBlock> columnWithSprout = Columns[this.ship.Column];
                            if (columnWithSprout.Count > 0)
                            {
                                for (int i = columnWithSprout.Count - 1; i >= 0; i--)
                                {
                                    if (!columnWithSprout[i].BlockType.IsFloatingBlocker())
                                    {
                                        columnWithSprout[i].Bounce();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // ColumnFlip preview: on a third shot, when the ship's column can still complete a
            // triplet with the target's guide mask, that column's bottom segment expands, and
            // every other column collapses. The walk up each column stops at the first divider.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip) && !IsEmpty)
            {
                for (int c = 0; c < this.NumberOfColumns; c++)
                {
                    bool isAboutToFlipColumn = this.ship != null && this.ship.TargetedBlock != null && numberOfBlocksShot % 3 == 2 && this.ship.Column == c && simulation != null && CanStartOrCompleteTriplet(simulation.Pattern, this.ship.TargetedBlock.GetBoardsShipGuideColorMask(false), this.ship.Column) && !isAddingStartingBoard && !ship.TargetedBlock.IsScheduledToBeRemovedByMissile && ship.TargetedBlock.BlockType.IsSmashable();

                    List<IBlock> column = this.Columns[c];
                    if (column.Count > 0)
                    {
                        for (int i = column.Count - 1; i >= 0; i--)
                        {
                            if (column[i].IsPuzzleSegmentDivider)
                            {
                                break;
                            }

                            if (!column[i].IsExpanded && isAboutToFlipColumn)
                            {
                                column[i].Expand(column.Count);
                            }
                            else if (column[i].IsExpanded && !isAboutToFlipColumn)
                            {
                                column[i].Collapse(column.Count);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While paused, only active or dropping blocks are updated.
        /// </summary>
        public void UpdateWhenPaused(float elapsedTime)
        {
            foreach (IBoardPiece piece in boardPieces)
            {
                if (piece.PieceType == PieceType.Block)
                {
                    IBlock block = piece as IBlock;
                    if (block.IsActive || block.IsDropping)
                    {
                        block.UpdateWhenPaused(elapsedTime);
                    }
                }
            }
        }

        /// <summary>
        /// rowTimer drops by elapsedTime on each loop pass. Normally AddRowInternal is called once
        /// when the timer has run out; with addInitialBoardImmediately it keeps being called while
        /// the queue holds pieces.
        /// </summary>
        private void UpdateRowTimer(ISimulation simulation, float elapsedTime)
        {
            while (rowsToAdd.Count > 0)
            {
                rowTimer -= elapsedTime;
                if (rowTimer <= 0 || addInitialBoardImmediately)
                {
                    AddRowInternal(simulation);
                    if (!addInitialBoardImmediately)
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Processes removals in Id order. Missiles lower the active missile count and raise
        /// MissileRemoved; blocks reset the almost-full cache, and removed blockers make the ship
        /// re-target. Each piece gets OnRemoved, and then the list is cleared.
        /// </summary>
        private void RemovePendingPieces()
        {
            bool removedPiece = false;

            boardPiecesToRemove.Sort(BlockComparer);

            for (int i = 0; i < boardPiecesToRemove.Count; i++)
            {
                removedPiece = true;

                IBoardPiece piece = boardPiecesToRemove[i];
                boardPieces.Remove(piece);

                // Fire missiles removed event, so we can potentially reset multipliers
                IMissile missile = piece as IMissile;
                if(missile != null)
                {
                    this.numberOfActiveMissiles--;
                    if (MissileRemoved != null)
                    {
                        MissileRemoved(this, new MissileRemovedEventArgs(missile));
                    }
                }
                if (piece.PieceType == PieceType.Block)
                {
                    isAlmostFull = null;
                    IBlock block = piece as IBlock;
                    if (block.BlockType.IsBlocker())
                    {
                        if (this.ship != null)
                        {
                            this.ship.RecalculateTargetedBlock();
                        }
                    }
                }

                piece.OnRemoved();
            }
            boardPiecesToRemove.Clear();

            // After removals, if every remaining live, active piece that can push down is a
            // blocker (or there are none), rowTimer is zeroed so the next queued row enters on the
            // next update.
            if (removedPiece)
            {
                bool shouldShow = false;
                foreach (IBoardPiece piece in boardPieces)
                {
                    if (piece.IsActive && piece.IsAlive)
                    {
                        if (piece.CanPushDown)
                        {
                            if(piece.PieceType != PieceType.Block || !((piece as IBlock).BlockType.IsBlocker()))
                            {
                                shouldShow = true;
                                break;
                            }
                        }
                    }
                }

                if (!shouldShow)
                {
                    rowTimer = 0;
                }
            }
        }

        /// <summary>
        /// Drops pieces that are no longer alive, stepping i back after each removal so none is
        /// skipped. OnRemoved is not called here.
        /// </summary>
        private void RemoveZombiePieces()
        {
            for (int i = 0; i < Pieces.Count; i++)
            {
                if (!Pieces[i].IsAlive)
                {
                    Pieces.RemoveAt(i);
                    i--;
                }
            }
        }

        public void Shake(float timeToShake)
        {
            shakeTimer = timeToShake;
        }

        public void Wiggle(float timeToWiggle)
        {
            this.wiggleTimer = timeToWiggle;
        }

        public void DestroyShip()
        {
            if (ship != null)
            {
                ship.Destroy(false);
                ship = null;
            }
        }

        /// <summary>
        /// Ends play. Queued rows are dropped and timers reset. A lost game shakes the board for
        /// 1.5 seconds with a shock wave from the middle and a rumble, while other reasons stop
        /// shaking. Every block on the board or waiting to join is marked destroyed from loss, and
        /// released at once when the player dropped. Sprout previews are always removed.
        /// </summary>
        public void Stop(RestartReason reason)
        {
            rowsToAdd.Clear();

            rowTimer = 0;

            addInitialBoardImmediately = false;

            EmitConfettiFromTop = false;

            if (reason != RestartReason.GameLost)
            {
                shakeTimer = 0;
                wiggleTimer = 0;
            }
            else
            {
                shakeTimer = 1.5f;
                ShockWave.LaunchParticles(NumberOfColumns / 2f);
                SoundPlayer.Play(SoundEffect.BoardRumbled);
            }

            // Destroy all the blocks
            foreach (IBoardPiece piece in Pieces)
            {
                if (piece.PieceType == PieceType.Block)
                {
                    IBlock block = piece as IBlock;

                    block.BlockState = BlockState.DestroyedFromLoss;
                    if (reason == RestartReason.PlayerDropped)
                    {
                        block.OnRemoved();
                    }
                }
            }

            foreach (IBoardPiece piece in boardPiecesToAdd)
            {
                if (piece.PieceType == PieceType.Block)
                {
                    IBlock block = piece as IBlock;

                    block.BlockState = BlockState.DestroyedFromLoss;
                    if (reason == RestartReason.PlayerDropped)
                    {
                        block.OnRemoved();
                    }
                }
            }

            for (int i = 0; i < NumberOfColumns; i++)
            {
                if (sproutedBlocks[i] != null)
                {
                    this.boardPieces.Remove(sproutedBlocks[i]);
                    sproutedBlocks[i].OnRemoved();
                    sproutedBlocks[i] = null;
                }
                blockYOffsets[i] = 0;
            }

            // Only when the player dropped: pieces awaiting removal, live column blocks and live
            // floating blockers are released, and the board list is emptied.
            if (reason == RestartReason.PlayerDropped)
            {
                foreach (IBoardPiece piece in boardPiecesToRemove)
                {
                    piece.OnRemoved();
                }

                for (int i = 0; i < Columns.Length; i++)
                {
                    for (int j = 0; j < Columns[i].Count; j++)
                    {
                        if (Columns[i][j].IsAlive)
                        {
                            Columns[i][j].OnRemoved();
                        }
                    }
                }

                foreach (IBlock block in this.FloatingBlockers)
                {
                    if (block != null && block.IsAlive)
                    {
                        block.OnRemoved();
                    }
                }

                boardPieces.Clear();
            }
        }

        /// <summary>
        /// Resets the board for a new round. Counters return to their start values, queued and
        /// deferred pieces are released, column lists are emptied and every board piece is
        /// destroyed.
        /// </summary>
        public void Clear()
        {
            this.TryUpdatePuzzleIdOnReset();
            rowsAdded = 0;
            realRowsAdded = 0;
            rowsAddedInternally = 0;
            dividerRowsAdded = 0;

            segmentsAdded = 1;
            numberOfActiveMissiles = 0;

            // The missile count is rebuilt from missiles still on the board and those awaiting
            // removal, so later removals keep it in step.
            for(int i = 0; i < boardPieces.Count; i++)
            {
                IBoardPiece piece = boardPieces[i];
                if(piece.PieceType.IsMissile())
                {
                    numberOfActiveMissiles++;
                }
            }

            for(int i = 0; i < boardPiecesToRemove.Count; i++)
            {
                IBoardPiece piece = boardPiecesToRemove[i];
                if (piece.PieceType.IsMissile())
                {
                    numberOfActiveMissiles++;
                }
            }

            while (rowsToAdd.Count > 0)
            {
                IBoardPiece piece = rowsToAdd.Dequeue();
                if (piece != null)
                {
                    piece.OnRemoved();
                }
            }
            for (int i = 0; i < boardPiecesToAdd.Count; i++)
            {
                IBoardPiece piece = boardPiecesToAdd[i];
                piece.OnRemoved();
            }

            for (int i = 0; i < boardPiecesToAddWhenASpecificBlockHasBeenShot.Count; i++)
            {
                boardPiecesToAddWhenASpecificBlockHasBeenShot[i].BoardPiece.OnRemoved();
            }

            for (int i = 0; i < NumberOfColumns; i++)
            {
                if (sproutedBlocks[i] != null)
                {
                    this.boardPieces.Remove(sproutedBlocks[i]);
                    sproutedBlocks[i].OnRemoved();
                    sproutedBlocks[i] = null;
                }
                blockYOffsets[i] = 0;
            }
            this.globalYOffset = 0;
            isAddingStartingBoard = false;
            addInitialBoardImmediately = false;
            boardPiecesToAdd.Clear();
            this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Clear();
            RowAddsSinceLastWildcard = 0;
            numberOfBlocksShot = 0;
            this.oddRowCountSegmentBlockShotOffset = 0;
            staggeredOffsetInitial = false;
            staggeredOffsetInitialForLattice = false;
            staggeredOffsetForInfinipuzzleSegments = false;
            this.infinipuzzleRowsAddedSinceLastSegment = 0;
            HasPendingRowToAddForInitialConfiguration = true;
            this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
            PreviousTripletColor = BlockType.ShotBlocker;
            this.totalHorizontalMovements = 0;
            this.previousColumnIndexForHorizontalMovements = this.NumberOfColumns / 2;
            this.hasAddedTugOfWarSegmentSinceClear = false;
            hasPlayedAlmostFullSound = false;
            
            for (int i = 0; i < Columns.Length; i++)
            {
                for (int j = 0; j < Columns[i].Count; j++)
                {
                    // Column blocks still held by a view, or already dead, are not released here.
                    if (!this.Columns[i][j].IsHeldByView && this.Columns[i][j].IsAlive)
                    {
                        Columns[i][j].OnRemoved();
                    }
                }
                Columns[i].Clear(); //Need to clear here, or things get out of sync
                this.FloatingBlockers[i] = null;
            }
              

            for (int i = 0; i < boardPieces.Count; i++)
            {
                IBoardPiece piece = boardPieces[i];
                piece.Destroy(false);
            }
            // i-- followed by i++ leaves i at 0, so each pass zeroes the first marker's opacity
            // and removes it, until the list is empty.
            for (int i = 0; i < markers.Count; i--, i++)
            {
                markers[i].Opacity = 0;
                markers.RemoveAt(i);
            }

            Actualize(ActualizationType.BoardClearing);
        }

        // DO NOT CALL IF IN PUZZLE MODE
        public void NewBoard(bool repeatRound)
        {
            if (!IsInPuzzleMode)
            {
                this.boardPieceFactory.NewBoard(repeatRound);
            }
        }

        /// <summary>
        /// Bypasses the pending list: the piece is on the board at once and is also queued for
        /// PopNewBoardPiecesAdded.
        /// </summary>
        private void AddBoardPieceImmediate(IBoardPiece boardPiece)
        {
            this.boardPieces.Add(boardPiece);
            this.newBoardPieces.Enqueue(boardPiece);
        }

        /// <summary>
        /// Additions are deferred to boardPiecesToAdd, but missiles count as active from this call
        /// on.
        /// </summary>
        public void Add(IBoardPiece boardPiece)
        {
            boardPiecesToAdd.Add(boardPiece);
            if (boardPiece.PieceType.IsMissile())
            {
                this.numberOfActiveMissiles++;
            }
        }

        /// <summary>
        /// Removals are deferred to RemovePendingPieces. The almost-full cache is reset when a
        /// block in the bottom three rows leaves, or when a missile whose destroyed piece was in
        /// those rows does; with 16 rows that means row 13 or more.
        /// </summary>
        public void Remove(IBoardPiece boardPiece)
        {
            boardPiecesToRemove.Add(boardPiece);
            if (boardPiece.PieceType == PieceType.Block && boardPiece.Row >= NumberOfRows - 3)
            {
                isAlmostFull = null;
            }
            else if (boardPiece.PieceType.IsMissile())
            {
                IMissile missile = boardPiece as IMissile;
                if (missile.BoardPieceDestroyed != null)
                {
                    IBlock block = missile.BoardPieceDestroyed as IBlock;
                    if (block.Row >= NumberOfRows - 3)
                    {
                        isAlmostFull = null;
                    }
                }
            }
        }

        /// <summary>
        /// Counts column entries of the given type; it does not test IsAlive.
        /// </summary>
        public int GetAliveBlockCount(BlockType blockType)
        {
            int count = 0;
            for (int i = 0; i < Columns.Length; i++)
            {
                for (int j = 0; j < Columns[i].Count; j++)
                {
                    if (Columns[i][j].BlockType == blockType)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Looks for the type within maxDepthFromTop rows of the column's top. The reference row is
        /// 0, or the first entry's Row when that is negative. Example: a depth of 3 with the top at
        /// row 0 checks rows 0 to 2. Wildcards match too when considerWildcardsAsSame is set.
        /// </summary>
        public bool HasAliveBlockTypeInColumn(BlockType blockType, int column, int maxDepthFromTop, bool considerWildcardsAsSame)
        {
            List<IBlock> myColumn = Columns[column];
            int firstRowWithMetal = 0;
            if (myColumn.Count > 0)
            {
                firstRowWithMetal = Math.Min(myColumn[0].Row, firstRowWithMetal);
            }

            for (int i = 0; i < myColumn.Count; i++)
            {
                if (myColumn[i].Row - firstRowWithMetal < maxDepthFromTop)
                {
                    if (myColumn[i].BlockType == blockType || (considerWildcardsAsSame && myColumn[i].BlockType == BlockType.Wildcard))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Called after a shot is resolved; a ship must exist, since its target is recalculated.
        /// The deferred piece tied to the shot block's Id is released (only the first match),
        /// shot-blocker neighbour counts are refreshed, the board is checked for an empty state,
        /// and the event flags set by OnRemovingFromColumn are acted on.
        /// </summary>
        public void OnBlockShot(ISimulation simulation, IBoardPiece destroyedBlock)
        {
            for(int i = 0; i < boardPiecesToAddWhenASpecificBlockHasBeenShot.Count; i++)
            {
                if(boardPiecesToAddWhenASpecificBlockHasBeenShot[i].ID == destroyedBlock.Id)
                {
                    if(ShouldBoardPieceBeAddedFromPendingToQueued(boardPiecesToAddWhenASpecificBlockHasBeenShot[i].BoardPiece))
                    {
                        boardPiecesToAdd.Add(boardPiecesToAddWhenASpecificBlockHasBeenShot[i].BoardPiece);
                    }
                    boardPiecesToAddWhenASpecificBlockHasBeenShot.RemoveAt(i);
                    break;
                }
            }

            SetShotBlockerHorizontalNeighborCounts();
            ship.RecalculateTargetedBlock();

            bool hasBlocks = false;
            for (int i = 0; i < Columns.Length && !hasBlocks; i++)
            {
                for (int j = 0; j < Columns[i].Count; j++)
                {
                    if (Columns[i][j].BlockType.IsSmashable())
                    {
                        hasBlocks = true;
                        break;
                    }
                }
            }
            // With no smashable block in the columns, live, active smashable blocks on the board
            // list still count.
            if (!hasBlocks)
            {
                // Check for pending rows that could add blocks... if they contain blocks that aren't shot blockers
                foreach (IBoardPiece piece in Pieces)
                {
                    if (piece.IsAlive && piece.IsActive && piece.PieceType == PieceType.Block)
                    {
                        IBlock block = piece as IBlock;
                        if (block.BlockType.IsSmashable())
                        {
                            hasBlocks = true;
                            break;
                        }
                    }
                }

                // If there are no pieces to add either, we can move on to puzzle mode, etc...
                if (!hasBlocks)
                {
                    // In the burst styles (the until-limit one only while below ScoreToWin), the
                    // board is refilled instead of being reported empty.
                    if (this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || (this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit && this.segmentsAdded < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin))
                    {
                        // Because of a bug where we were taking blocks from the n+1 segment instead of the nth segment.
                        bool nonShotBlockerFound = false;
                        // When exactly one row is queued, the queue is rotated through once, which
                        // keeps its order, to check whether it holds anything other than shot
                        // blockers. A row of only shot blockers and empty slots is dropped.
                        if (rowsToAdd.Count == NumberOfColumns)
                        {
                            for (int i = 0; i < NumberOfColumns; i++)
                            {
                                IBoardPiece peaked = this.rowsToAdd.Dequeue();
                                if (peaked != null && peaked.PieceType == PieceType.Block && (peaked as IBlock).BlockType != BlockType.ShotBlocker)
                                {
                                    nonShotBlockerFound = true;
                                }
                                this.rowsToAdd.Enqueue(peaked);
                            }

                            if (!nonShotBlockerFound)
                            {
                                rowsToAdd.Clear();
                            }
                        }

                        // Because of a bug where we were removing board pieces that were actually before the n-1 segment, because we were incorrectly "adding" the ship's position as a block
                        nonShotBlockerFound = false;
                        // If no column's bottom entry is anything other than a shot blocker, the
                        // bottom entry of each non-empty column is taken off its list. Empty
                        // columns do not count against this check.
                        for (int i = 0; i < this.NumberOfColumns; i++)
                        {
                            if (Columns[i].Count > 0)
                            {
                                if (Columns[i][Columns[i].Count - 1].BlockType != BlockType.ShotBlocker)
                                {
                                    nonShotBlockerFound = true;
                                    break;
                                }
                            }
                        }

                        // Same as above
                        if (!nonShotBlockerFound)
                        {
                            for (int i = 0; i < this.NumberOfColumns; i++)
                            {
                                if (this.Columns[i].Count > 0)
                                {
                                    this.Columns[i].RemoveAt(this.Columns[i].Count - 1);
                                }
                            }
                        }

                        // When the final segment is added, it will change the state of HasSmashableBlockInColumns() in the if statement above to true...
                        if (rowsToAdd.Count == 0)
                        {
                            // Remaining segments are added only when no row is queued, and without
                            // wildcard bonus rows.
                            this.AddRemainingPuzzleSegments(simulation, false);
                        }
                    }
                    else
                    {
                        // Outside the refilling styles, an empty board raises Emptied.
                        if (Emptied != null)
                        {
                            this.Emptied.Invoke(this, EventArgs.Empty);
                        }
                    }
                }
            }

            // Acts on the deferred shot-blocker flag: every stored floating blocker is moved into
            // place, and ShotBlockerRemoved is raised once.
            if(fireShotBlockerRemovedEventWhenNextBlockRemoved)
            {
                this.fireShotBlockerRemovedEventWhenNextBlockRemoved = false;
                
                for (int i = 0; i < this.FloatingBlockers.Length; i++)
                {
                    if (this.FloatingBlockers[i] != null)
                    {
                        MoveFloatingBlockersIn(i);
                    }
                }

                if (this.ShotBlockerRemoved != null)
                {
                    this.ShotBlockerRemoved(this, EventArgs.Empty);
                }
            }

            // Acts on the deferred divider flag in the same way, plays a segment-cleared sound in
            // the infinite puzzle modes, and raises PuzzleSegmentRemoved.
            if (this.firePuzzleDividerRemovedEventWhenNextBlockRemoved)
            {
                this.firePuzzleDividerRemovedEventWhenNextBlockRemoved = false;

                for (int i = 0; i < this.FloatingBlockers.Length; i++)
                {
                    if (this.FloatingBlockers[i] != null)
                    {
                        MoveFloatingBlockersIn(i);
                    }
                }

                if (this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle || this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
                {
                    SoundPlayer.Play(SoundEffect.SegmentCleared);
                }

                if (this.PuzzleSegmentRemoved != null)
                {
                    this.PuzzleSegmentRemoved(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Hides or shows active or dropping blocks on the board, active pending blocks and active
        /// queued blocks. The queue is rotated through once, so its order and null slots are kept.
        /// </summary>
        public void MarkAsHidden(bool isHidden)
        {
            foreach (IBoardPiece piece in boardPieces)
            {
                if (piece.PieceType == PieceType.Block && (piece.IsActive || ((IBlock)piece).IsDropping))
                {
                    ((IBlock)piece).MarkAsHidden(isHidden);
                }
            }

            foreach (IBoardPiece piece in boardPiecesToAdd)
            {
                if (piece.PieceType == PieceType.Block && piece.IsActive)
                {
                    ((IBlock)piece).MarkAsHidden(isHidden);
                }
            }

            int numberOfRows = rowsToAdd.Count;
            for (int i = 0; i < numberOfRows; i++)
            {
                IBoardPiece piece = rowsToAdd.Dequeue();
                if (piece != null && piece.PieceType == PieceType.Block && piece.IsActive)
                {
                    ((IBlock)piece).MarkAsHidden(isHidden);
                }
                rowsToAdd.Enqueue(piece);
            }
        }

        /// <summary>
        /// Forwards the actualization to every board piece. On AnyBlockRemoved, countdown blockers
        /// in the columns are actualized as well.
        /// </summary>
        public void Actualize(ActualizationType actualizationType)
        {
            for (int i = 0; i < Pieces.Count; i++)
            {
                IBoardPiece piece = Pieces[i];
                piece.Actualize(actualizationType);
            }

            if (actualizationType == ActualizationType.AnyBlockRemoved)
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int r = 0; r < Columns[c].Count; r++)
                    {
                        if (Columns[c][r].BlockType == BlockType.FloatingBlockerCountdown)
                        {
                            Columns[c][r].Actualize(actualizationType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only pieces in the given column whose Row is at least maxRow are actualized.
        /// </summary>
        public void Actualize(ActualizationType actualizationType, int column, int maxRow)
        {
            foreach (IBoardPiece piece in Pieces)
            {
                if (piece.Column == column && piece.Row >= maxRow)
                {
                    piece.Actualize(actualizationType);
                }
            }
        }

        // column is for use in guide search... default is -1
        private bool RecursiveSearchForBlocks(BlockType blockType, int specificColumn, PatternMatch patternMatch, int blocksToRemove, int recursiveDepth, bool isDoubleShotSecondShot)
        {
            // Answers whether blocksToRemove more shots can each hit a block matching blockType.
            // In each allowed column, the first non-pass-through block from the bottom is the hit,
            // and a locked one makes the column unusable. With more than one shot left, the hit is
            // removed in a lean run with a temporary log, the search recurses with one fewer, and
            // the log is undone before returning, so the board is left unchanged. Example: needing
            // 3 checks 3, then 2, and at 1 any matching column returns true.
            List<BoardAlteration> tempAlterationList = new List<BoardAlteration>();

            int columnCount = NumberOfColumns;
            for (int c = 0; c < columnCount; c++)
            {
                if (specificColumn < 0 || specificColumn == c)
                {
                    IBlock topBlock = null;
                    for (int j = Columns[c].Count - 1; j >= 0; j--)
                    {
                        if (!this.Columns[c][j].IsPassThrough)
                        {
                            if (!this.Columns[c][j].CanBeDestroyed)
                            {
                                break;
                            }
                            topBlock = Columns[c][j];
                            break;
                        }
                    }

                    if (topBlock != null)
                    {
                        // Ignore Shot Blockers
                        if (BlockTypeCollisionMaskHelper.CollidesWith(topBlock.BlockTypeCollisionMask, blockType))
                        {
                            if (blocksToRemove > 1)
                            {
                                BlockType? previousVirtualBlockType = null;
                                int mistakesRemaining = 0;
                                IBlock removedBlock = null;
                                this.OnRemovingFromColumn(true, null, c, ref patternMatch, ref previousVirtualBlockType, ref mistakesRemaining, tempAlterationList, ref removedBlock);

                                // With DoubleShot, a removal at an even depth is the first half of
                                // a double shot, so the next shot is searched only in the same
                                // column. If that column then has no hittable block, the search
                                // retries across all columns with the same count.
                                bool isDoubleShot = recursiveDepth % 2 == 0 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot);

                                int nextDoubleShotCol = isDoubleShot ? c : -1;

                                bool found = RecursiveSearchForBlocks(blockType, nextDoubleShotCol, patternMatch, blocksToRemove - 1, recursiveDepth + 1, isDoubleShot);

                                this.ReverseBoardAlterations(patternMatch, tempAlterationList);

                                if (found)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else if (isDoubleShotSecondShot)
                    {
                        return RecursiveSearchForBlocks(blockType, -1, patternMatch, blocksToRemove, recursiveDepth + 1, false);
                    }
                }
            }

            return false;
        }

        // This is basically a copy of the code to add a wildcard in budget mode, with a couple subtle differences.
        // 1) It happens directly after adding something to the new pattern match.
        // 2) It can happen when revealing the bottom segment... this is incorrect in budget mode, but given that it could be totally outside the user's control on the bottom, in puzzle mode, and they could conceivably remove never see it prior to segment 1, it needs to work.
        private void TrySetWildcardSpecificColorStates(PatternMatch pattern, List<BoardAlteration> alterations, bool considerBottomSegment)
        {
            // Only puzzle mode uses wildcard color masks.
            if (!this.IsInPuzzleMode)
            {
                return;
            }

            // The rows considered are list indices. With considerBottomSegment they are those
            // after the bottom-most divider of the first column; otherwise they are those before
            // its top-most divider, or up to 100 entries when it has none. Other columns are read
            // with the same index range.
            int bottomRowIndex = 0;
            int maxTopRowIndex = 100;
            if (considerBottomSegment)
            {
                for (int i = Columns[0].Count - 1; i >= 0; i--)
                {
                    if (this.Columns[0][i].IsPuzzleSegmentDivider)
                    {
                        bottomRowIndex = i + 1;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < Columns[0].Count; i++)
                {
                    if (this.Columns[0][i].IsPuzzleSegmentDivider)
                    {
                        maxTopRowIndex = i;
                        break;
                    }
                }
            }

            bool wildcardFound = false;

            for (int c = 0; c < Columns.Length && !wildcardFound; c++)
            {
                for (int r = bottomRowIndex; r < Math.Min(maxTopRowIndex, Columns[c].Count); r++)
                {
                    if (Columns[c][r].BlockType == BlockType.Wildcard && !Columns[c][r].IsBonusBlock)
                    {
                        wildcardFound = true;
                        break;
                    }
                }
            }

            if (!wildcardFound)
            {
                return;
            }

            // Counts the smashable types already in the pattern by BlockType value;
            // wouldBeAddingWildcard notes a non-bonus wildcard among them.
            for(int i = 0; i < this.tempBlockTypeCountArray.Length; i++)
            {
                this.tempBlockTypeCountArray[i] = 0;
            }
            bool wouldBeAddingWildcard = false;
            foreach (IBlock block in pattern.Pattern)
            {
                if (block.BlockType.IsSmashable())
                {
                    this.tempBlockTypeCountArray[(int)block.BlockType] += 1;
                    if (block.BlockType == BlockType.Wildcard && !block.IsBonusBlock)
                    {
                        wouldBeAddingWildcard = true; // but has not yet added!
                    }
                }
            }

            // Blocks of a color per budget: 3, or 2 with Sprouts, which matches the 3 or 2
            // wildcard rows that AddRemainingPuzzleSegments adds. With Sprouts the pattern color
            // also counts: once, or once per pattern block when the pattern holds a wildcard.
            int numberOfBlocksPerSegmentInBudget = 3;
            {
                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
                {
                    numberOfBlocksPerSegmentInBudget = 2;
                    if (pattern.Color.HasValue && pattern.Color.Value.IsStandardColor())
                    {
                        if (wouldBeAddingWildcard)
                        {
                            this.tempBlockTypeCountArray[(int)pattern.Color.Value] += pattern.Pattern.Count;
                        }
                        else
                        {
                            this.tempBlockTypeCountArray[(int)pattern.Color.Value]++;
                        }
                    }
                }
            }
            
            // True with Sprouts when the pattern starts with a single non-bonus wildcard: the
            // first block is one, and there is no second block or the second is not a non-bonus
            // wildcard.
            bool isCurrentlySproutModeAndPatternStartsWithWildcard = ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) && pattern.Pattern.Count > 0 && pattern.Pattern[0].BlockType == BlockType.Wildcard && !pattern.Pattern[0].IsBonusBlock && (pattern.Pattern.Count == 1 || pattern.Pattern[1].BlockType != BlockType.Wildcard || pattern.Pattern[1].IsBonusBlock);

            // If we are on the first wildcard block, we can base our wildcard off the color
            if (pattern.Color != null && (pattern.Color.Value.IsStandardColor() || isCurrentlySproutModeAndPatternStartsWithWildcard) && wouldBeAddingWildcard)
            {
                // Case 1: the pattern has a standard color, or starts with that single wildcard,
                // and holds a wildcard. Column counts are added to the pattern counts, and the
                // mask gets bit i for each type 0 to 5 whose total is positive and not a multiple
                // of the budget. The pattern color is left out unless the pattern starts with the
                // wildcard. Example: a budget of 3 and a total of 4 gives 4 % 3 = 1, so bit i is
                // set.
                byte newMask = 0;
                SetTempBlockTypeCountArrayFromColumns(bottomRowIndex, maxTopRowIndex);

                // We do not have to consider the ship
                for (int i = 0; i < 6; i++)
                {
                    if(this.tempBlockTypeCountArray[i] > 0 && this.tempBlockTypeCountArray[i] % numberOfBlocksPerSegmentInBudget != 0)
                    {
                        if(i != (int)pattern.Color.Value || isCurrentlySproutModeAndPatternStartsWithWildcard)
                        {
                            newMask |= (byte)(1 << i);
                        }
                    }
                }

                SetAllRemainingWildcardsToSpecificMask(newMask, bottomRowIndex, maxTopRowIndex, alterations);
            }
            // If we've changed the color already, we should be able to change it again if necessary
            else if(pattern.Color != null && pattern.Color.Value == BlockType.Wildcard)
            {
                // Case 2: a pattern colored Wildcard clears every remaining non-bonus wildcard
                // mask to 0, logging the old mask so it can be restored.
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int r = bottomRowIndex; r < Math.Min(maxTopRowIndex, Columns[c].Count); r++)
                    {
                        if (Columns[c][r].BlockType == BlockType.Wildcard && !Columns[c][r].IsBonusBlock && Columns[c][r].BlockTypeCollisionMask != 0)
                        {
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.WildcardBlockTypeMaskChanged, Columns[c][r].BlockTypeCollisionMask, r, Columns[c][r]));
                            }
                            Columns[c][r].BlockTypeCollisionMask = 0;
                        }
                    }
                }
            }
            else
            {
                // Case 3: the same counting as case 1, without leaving out the pattern color.
                SetTempBlockTypeCountArrayFromColumns(bottomRowIndex, maxTopRowIndex);

                // We do not have to consider the ship
                byte newMask = 0;
                for (int i = 0; i < 6; i++)
                {
                    if (this.tempBlockTypeCountArray[i] > 0 && this.tempBlockTypeCountArray[i] % numberOfBlocksPerSegmentInBudget != 0)
                    {
                        newMask |= (byte)(1 << i);
                    }
                }
                SetAllRemainingWildcardsToSpecificMask(newMask, bottomRowIndex, maxTopRowIndex, alterations);
            }
        }

        /// <summary>
        /// Adds the smashable blocks in the given list-index range to the existing counts; it does
        /// not reset them.
        /// </summary>
        private void SetTempBlockTypeCountArrayFromColumns(int bottomRowIndex, int maxTopRowIndex)
        {
            for (int c = 0; c < Columns.Length; c++)
            {
                for (int r = bottomRowIndex; r < Math.Min(maxTopRowIndex, Columns[c].Count); r++)
                {
                    if (Columns[c][r].BlockType.IsSmashable())
                    {
                        this.tempBlockTypeCountArray[(int)Columns[c][r].BlockType]++;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds rowsToAdd so each floating blocker sits in the slot just before the next block
        /// of its column in queue order. A slot's column is its index modulo NumberOfColumns. The
        /// target slot, one row earlier, is either the blocker's own emptied slot or an empty one,
        /// since the scan found no block of that column in between.
        /// </summary>
        private void MoveFloatingBlockersUpInBoardSet()
        {
            List<IBoardPiece> looseBoardPieces = new List<IBoardPiece>();
            while(rowsToAdd.Count > 0)
            {
                looseBoardPieces.Add(rowsToAdd.Dequeue());
            }

            // Blockers waiting for their column's next block; the 7 slots cover at most seven
            // columns.
            IBlock[] columnBlock = new IBlock[7];

            for (int i = 0; i < looseBoardPieces.Count; i++)
            {
                if (looseBoardPieces[i] != null && looseBoardPieces[i].PieceType == PieceType.Block)
                {
                    int column = i % this.NumberOfColumns;
                    IBlock actualBlock = looseBoardPieces[i] as IBlock;
                    if (actualBlock.BlockType.IsFloatingBlocker())
                    {
                        columnBlock[column] = actualBlock;
                        looseBoardPieces[i] = null;
                    }
                    else if (columnBlock[column] != null)
                    {
                        int rowLocation = i - this.NumberOfColumns;
                        looseBoardPieces[rowLocation] = columnBlock[column];
                        columnBlock[column] = null;
                    }
                }
            }

            for(int i = 0; i < looseBoardPieces.Count; i++)
            {
                this.rowsToAdd.Enqueue(looseBoardPieces[i]);
            }
        }

        public void RecalculateShipTarget()
        {
            if (this.ship != null)
            {
                ship.RecalculateTargetedBlock();
            }
        }

        /// <summary>
        /// Sets the mask on every non-bonus wildcard in the list-index range whose mask differs.
        /// The old mask is logged in the Column field and the list index in Row, so the undo can
        /// restore it.
        /// </summary>
        public void SetAllRemainingWildcardsToSpecificMask(byte blockTypeMask, int bottomRowIndex, int maxTopRowIndex, List<BoardAlteration> alterations)
        {
            for (int c = 0; c < Columns.Length; c++)
            {
                for (int r = bottomRowIndex; r < Math.Min(maxTopRowIndex, Columns[c].Count); r++)
                {
                    if (Columns[c][r].BlockType == BlockType.Wildcard && !Columns[c][r].IsBonusBlock && blockTypeMask != Columns[c][r].BlockTypeCollisionMask)
                    {
                        if (alterations != null)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.WildcardBlockTypeMaskChanged, Columns[c][r].BlockTypeCollisionMask, r, Columns[c][r]));
                        }
                        Columns[c][r].BlockTypeCollisionMask = blockTypeMask;
                    }
                }
            }
        }

        /// <summary>
        /// 255 lets every color through; CanStartOrCompleteTriplet treats the same value as no
        /// restriction.
        /// </summary>
        public byte GetShipGuideColorMask(bool forDoubleShotSecondShotHighlight)
        {
            if(this.ship == null)
            {
                return 255;
            }
            else
            {
                return forDoubleShotSecondShotHighlight ? ship.ShipGuide.DoubleShotSecondaryGuideColorMask : ship.ShipGuide.GuideColorMask;
            }
        }

        public bool HasSmashableBlockInColumns()
        {
            for (int i = 0; i < Columns.Length; i++)
            {
                for (int j = 0; j < Columns[i].Count; j++)
                {
                    if (Columns[i][j].BlockType.IsSmashable())
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Queues the remaining puzzle segments. With wildcard bonus rows, 2 rows (with Sprouts) or
        /// 3 are added first. They have a shot blocker in the middle column under
        /// StaggeredBlockLock or when a floating blocker is stored, and staggered offsets
        /// alternating by row index; a full shot-blocker row follows.
        /// </summary>
        public void AddRemainingPuzzleSegments(ISimulation simulation, bool addWildcardBonusBlocks)
        {
            if (addWildcardBonusBlocks)
            {
                int numberOfWildcardAddsNeeded = ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) ? 2 : 3;

                bool addedFloatingBlockerCountdown = false;

                for(int i = 0; i < FloatingBlockers.Length; i++)
                {
                    if(FloatingBlockers[i] != null)
                    {
                        addedFloatingBlockerCountdown = true;
                        break;
                    }
                }

                for (int i = 0; i < numberOfWildcardAddsNeeded; i++)
                {
                    this.AddRow(BlockType.Wildcard, 255, ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || addedFloatingBlockerCountdown, ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) ? i : -1, RubberBandingType.None);
                }
                AddRow(BlockType.ShotBlocker, BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.ShotBlocker), false, -1, RubberBandingType.None);

                SoundPlayer.Play(SoundEffect.BonusSegmentAdded);
            }

            int counter = 0;
            // Segments keep coming while the factory has rows pending or, in the rubber-banding
            // styles, no non-bonus smashable block is left. A row with only shot blockers stops
            // the loop, and more than one pass marks a row as pending for the initial
            // configuration.
            bool remainingSegmentsShouldBeRubberBanded = this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || (this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit && this.segmentsAdded < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin);

            while (boardPieceFactory.ContainsPendingPuzzleRows() || (remainingSegmentsShouldBeRubberBanded && !this.HasSmashableNonBonusBlockInColumns()))
            {
                counter++;
                if(!AddNextPuzzleSegment(simulation, this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit))
                {
                    break;
                }
            }

            if(counter > 1)
            {
                this.HasPendingRowToAddForInitialConfiguration = true;
            }
        }

        /// <summary>
        /// Flags each row index from 0 to NumberOfRows - 1 that holds a block other than a floating
        /// blocker in any column.
        /// </summary>
        public bool[] GetOccupiedRows()
        {
            bool[] occupiedRows = new bool[NumberOfRows];
            for (int c = 0; c < Columns.Length; c++)
            {
                for (int r = 0; r < Columns[c].Count; r++)
                {
                    IBlock block = Columns[c][r];
                    if (!block.BlockType.IsFloatingBlocker() && block.Row >= 0 && block.Row < NumberOfRows)
                    {
                        occupiedRows[block.Row] = true;
                    }
                }
            }

            return occupiedRows;
        }

        /// <summary>
        /// Undoes a lean removal by walking the log backwards, so each step sees the state just
        /// after its own change. Colors and masks travel in the Column field, with -1 meaning no
        /// pattern color. Added pieces are released only after all steps, once they are out of the
        /// columns, and the log is then cleared for reuse.
        /// </summary>
        public void ReverseBoardAlterations(PatternMatch patternMatch, List<BoardAlteration> alterations)
        {
            for (int i = alterations.Count - 1; i >= 0; i--)
            {
                BoardAlteration alteration = alterations[i];
                switch (alteration.AlterationType)
                {
                    case AlterationType.RemoveBlock:
                        // Re-inserts at the logged list index, which matches because later changes
                        // to the column have already been undone.
                        Columns[alteration.Column].Insert(alteration.Row, alteration.Block);
                        break;
                    case AlterationType.AddBlock:
                    case AlterationType.AddFloatingBlock:
                        Columns[alteration.Column].RemoveAt(alteration.Row);
                        break;
                    case AlterationType.ColumnFlip:
                        // Flipping a second time restores the column; the call is lean, so no
                        // sound plays.
                        FlipColumn(true, alteration.Column);
                        break;
                    case AlterationType.RowShift:
                        bool careAboutOddRowFix = this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit || this.settings.MatchModeSettings.UsesSegmentsWithOddRowCount;
                        // Runs the shift in reverse with the same odd-row setting the forward
                        // shift used.
                        this.RowShiftManager.ShiftColumns(true, careAboutOddRowFix, true, false);
                        break;
                    case AlterationType.ToggleBlockPassThroughState:
                        alteration.Block.IsPassThrough = !alteration.Block.IsPassThrough;
                        break;
                    case AlterationType.ToggleBlockCanBeDestroyedState:
                        alteration.Block.CanBeDestroyed = !alteration.Block.CanBeDestroyed;
                        break;
                    case AlterationType.ToggleStaggeredState:
                        alteration.Block.StaggeredOffset = !alteration.Block.StaggeredOffset;
                        break;
                    case AlterationType.DecrementRow:
                        alteration.Block.Row++;
                        break;
                    case AlterationType.IncrementRow:
                        alteration.Block.Row--;
                        break;
                    case AlterationType.DecrementCountdownBlockerNumber:
                        alteration.Block.CountdownBlockerNumber++;
                        break;
                    case AlterationType.IncrementNumberOfBlocksShot:
                        this.numberOfBlocksShot--;
                        break;
                    case AlterationType.AddBlockToPattern:
                        patternMatch.RemoveLastBlockFromPattern();
                        break;
                    case AlterationType.PatternColorChanged:
                        if (alteration.Column == -1)
                        {
                            patternMatch.Color = null;
                        }
                        else
                        {
                            patternMatch.Color = (BlockType)alteration.Column;
                        }
                        break;
                    case AlterationType.RepeatedColorLockPreviousColorChanged:
                        this.previousRepeatedColorLockColor = (BlockType)alteration.Column;
                        break;
                    case AlterationType.WildcardBlockTypeMaskChanged:
                        alteration.Block.BlockTypeCollisionMask = (byte)alteration.Column;
                        break;
                }
            }

            // Floating blockers added with AddFloatingBlock are not released here.
            for (int i = alterations.Count - 1; i >= 0; i--)
            {
                BoardAlteration alteration = alterations[i];
                if (alteration.AlterationType == AlterationType.AddBlock && alteration.Block != null)
                {
                    alteration.Block.OnRemoved();
                }
            }

            alterations.Clear();
        }

        /// <summary>
        /// Builds a new board set from puzzle data in puzzle mode, or from the factory's generated
        /// board otherwise, and prepares it to enter through rowsToAdd. The column lists get the
        /// new blocks at index 0, above whatever is already there.
        /// </summary>
        public void AddNewBoardSet(int startingNumberOfColors, int startingNumberOfRows, RubberBandingType rubberBandingType, PuzzleSettings puzzleSettings, bool forColumnsOnly, bool forInitialSegmentOnly)
        {
            List<BlockType?>[] columnTypes;
            PuzzleData? puzzleData = null;
            int[] rubberBandingColumns = null;
            if (IsInPuzzleMode)
            {
                puzzleData = puzzleModeFactory.GetPuzzle(puzzleSettings, this.ConfigurationModifierSettings);
                columnTypes = boardPieceFactory.CreateStartingBoardFromPuzzleData(puzzleData.Value, startingNumberOfRows, ref rubberBandingColumns);
            }
            else
            {
                columnTypes = boardPieceFactory.CreateStartingBoard(NumberOfColumns, startingNumberOfColors, startingNumberOfRows);
            }

            // numberOfRows starts as the length of the longest column.
            int numberOfRows = 0;
            for (int c = 0; c < columnTypes.Length; c++)
            {
                if (columnTypes[c].Count > numberOfRows)
                {
                    numberOfRows = columnTypes[c].Count;
                }
            }

            // Only add up to and including the first shot blocker row
            if (forInitialSegmentOnly)
            {
                // Cuts the set after its first all-shot-blocker row. Example: 10 rows with row 4
                // all shot blockers keeps rows 0 to 4, so numberOfRows becomes 5. A column too
                // short for a row stops that row from counting as a shot-blocker row.
                for (int r = 0; r < numberOfRows; r++)
                {
                    bool isShotBlockerRow = true;
                    for (int c = 0; c < columnTypes.Length; c++)
                    {
                        if (r < columnTypes[c].Count && columnTypes[c][r] == BlockType.ShotBlocker)
                        {
                            continue;
                        }

                        isShotBlockerRow = false;
                        break;
                    }

                    if (isShotBlockerRow)
                    {
                        numberOfRows = r + 1;
                        break;
                    }
                }
            }

            // Both row counters restart from this set's row count.
            this.realRowsAdded = numberOfRows;
            this.infinipuzzleRowsAddedSinceLastSegment = numberOfRows;

            // Floating blockers come only from puzzle data and only for an initial segment. An
            // even one goes into its column at the top of the list; an odd one is kept only in
            // FloatingBlockers.
            bool hasFloatingBlockers = puzzleData.HasValue && puzzleData.Value.HasFloatingBlocker() && forInitialSegmentOnly;
            if (hasFloatingBlockers)
            {
                for (int c = 0; c < NumberOfColumns; c++)
                {
                    IBlock floatingBlocker = null;
                    if (puzzleData.Value.FloatingBlockersEven[c])
                    {
                        floatingBlocker = PoolManager.GetNewBlock(settings, profile.Profile, c, -1, this, this.ParticleContainer, BlockType.FloatingBlockerEven, false, false, true, this.IsThumbnail, false);
                    }
                    else if (puzzleData.Value.FloatingBlockersOdd[c])
                    {
                        floatingBlocker = PoolManager.GetNewBlock(settings, profile.Profile, c, -1, this, this.ParticleContainer, BlockType.FloatingBlockerOdd, false, true, true, this.IsThumbnail, false);
                    }

                    FloatingBlockers[c] = floatingBlocker;
                    if (floatingBlocker != null && floatingBlocker.BlockType == BlockType.FloatingBlockerEven)
                    {
                        Columns[c].Insert(0, floatingBlocker);
                    }
                }
            }

            // Rows are built from the last one down to 0, each inserted at index 0, so each column
            // list ends up in row order with row 0 first. Block.Row holds the data row for now and
            // gets its board position further below.
            int highestRow = -1;
            int topRow = GetTopRow() - 1;
            for (int r = numberOfRows - 1; r >= 0; r--)
            {
                bool isShotBlockerRow = true;
                for (int c = 0; c < columnTypes.Length; c++)
                {
                    if (r < columnTypes[c].Count && columnTypes[c][r] == BlockType.ShotBlocker)
                    {
                        continue;
                    }

                    isShotBlockerRow = false;
                    break;
                }

                for (int c = 0; c < columnTypes.Length; c++)
                {
                    // The staggered flags flip for every cell, including empty ones, so
                    // neighbouring cells in a row alternate, and with an odd column count each row
                    // starts opposite to the one before it.
                    this.staggeredOffsetInitial = !this.staggeredOffsetInitial;
                    this.staggeredOffsetInitialForLattice = !this.staggeredOffsetInitialForLattice;

                    if (r < columnTypes[c].Count)
                    {
                        BlockType? blockType = columnTypes[c][r];
                        if (blockType.HasValue)
                        {
                            IBlock block = PoolManager.GetNewBlock(settings, profile.Profile, c, -1, this, this.ParticleContainer, blockType.Value, isShotBlockerRow, false, true, this.IsThumbnail, false);
                            block.Row = r;
                            if (r > highestRow)
                            {
                                highestRow = r;
                            }

                            block.StaggeredOffset = this.staggeredOffsetInitial;

                            // RowShift tags blocks by data row against StandardRowShiftIndex:
                            // equal is the shifting row, lower rows are above it and higher rows
                            // below it.
                            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                            {
                                if (r == RowShiftManager.StandardRowShiftIndex)
                                {
                                    block.RowShiftingType = RowShiftingType.RowShiftingPiece;
                                }
                                else if (r < RowShiftManager.StandardRowShiftIndex)
                                {
                                    block.RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
                                }
                                else
                                {
                                    block.RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
                                }
                            }

                            Columns[c].Insert(0, block);
                        }
                    }
                }
            }

            // Later puzzle segments continue the staggered pattern from where this set ended.
            this.staggeredOffsetForInfinipuzzleSegments = this.staggeredOffsetInitial;

            // Under StaggeredBlockLock, smashable blocks among the first numberOfRows list entries
            // of each column stay destroyable only when their offset equals the final
            // staggeredOffsetInitial.
            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int r = 0; r < Math.Min(Columns[c].Count, numberOfRows); r++)
                    {
                        if (Columns[c][r].BlockType.IsSmashable())
                        {
                            Columns[c][r].CanBeDestroyed = Columns[c][r].StaggeredOffset == this.staggeredOffsetInitial;
                        }
                    }
                }
            }

            // Remove the blocks the puzzle asks for when rubber banding
            if (rubberBandingColumns != null)
            {
                // Rubber banding removes a configured number of blocks from the columns listed in
                // the puzzle data. Each removal is a lean, unlogged OnRemovingFromColumn call with
                // a throwaway pattern, and removed blocks are released at once.
                // rubberBandingColumns must list at least that many entries.
                PatternMatch rubberBandingPattern = new PatternMatch(this, false, null, null, new RandomHelper());
                BlockType? previousVirtualBlockType = null;
                IBlock removedBlock = null;
                int mistakesRemaining = 0;
                int numberOfBlocksToRemove = ConfigurationModifierSettings.GetNumberOfBlocksToRemoveForRubberBanding(rubberBandingType);
                for (int i = 0; i < numberOfBlocksToRemove; i++)
                {
                    this.staggeredOffsetInitialForLattice = !this.staggeredOffsetInitialForLattice;
                    OnRemovingFromColumn(true, null, rubberBandingColumns[i], ref rubberBandingPattern, ref previousVirtualBlockType, ref mistakesRemaining, null, ref removedBlock);
                    if (removedBlock != null)
                    {
                        removedBlock.OnRemoved();
                    }
                }

                // Countdown blockers created by those removals are taken out: in each column, the
                // first one found below the lowest smashable block is removed and released.
                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                {
                    for (int c = 0; c < Columns.Length; c++)
                    {
                        for (int r = Columns[c].Count - 1; r >= 0; r--)
                        {
                            if (Columns[c][r].BlockType == BlockType.FloatingBlockerCountdown)
                            {
                                IBlock countdownBlocker = Columns[c][r];
                                Columns[c].RemoveAt(r);
                                countdownBlocker.OnRemoved();
                                break;
                            }

                            if (Columns[c][r].BlockType.IsSmashable())
                            {
                                break;
                            }
                        }
                    }
                }

                // The color lock left by those removals is reset and all blocks unlocked, with
                // staggered locks reapplied when enabled.
                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                {
                    this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
                    UnlockAllBlocks(null, BlockType.ShotBlocker);
                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        SetStaggeredBlockLockStates(null);
                    }
                }
            }

            // noRepeatedColumnBlockerRow ends two rows below the lowest smashable block in any
            // column. Example: a lowest smashable block at row 7 gives 9.
            int rowBelowLowestSmashableBlock = 0;
            for (int c = 0; c < Columns.Length; c++)
            {
                for (int r = Columns[c].Count - 1; r >= 0; r--)
                {
                    if (Columns[c][r].BlockType.IsSmashable())
                    {
                        rowBelowLowestSmashableBlock = Math.Max(rowBelowLowestSmashableBlock, Columns[c][r].Row + 1);
                        break;
                    }
                }
            }

            this.noRepeatedColumnBlockerRow = rowBelowLowestSmashableBlock + 1;

            // Floating blockers enter first as a full row of slots, with null for columns without
            // one, keeping the queue aligned with the columns.
            if (hasFloatingBlockers && !forColumnsOnly)
            {
                for (int c = 0; c < NumberOfColumns; c++)
                {
                    if (FloatingBlockers[c] != null)
                    {
                        FloatingBlockers[c].Actualize(ActualizationType.TotalRefresh);
                    }
                    this.rowsToAdd.Enqueue(FloatingBlockers[c]);
                }
            }

            if (!forColumnsOnly)
            {
                // Queues rows from the highest data row up to row 0, one slot per column. In each
                // column only entries before the first divider in its list are matched, and a
                // match gets its final Row, topRow - (highestRow - r). Example: on an empty board
                // topRow is -1, so with highestRow 4, data row 4 lands at -1 and row 0 at -5. A
                // column without a block at that row gets a null slot.
                for (int r = highestRow; r >= 0; r--)
                {
                    for (int c = 0; c < Columns.Length; c++)
                    {
                        int dividerIndex = Columns[c].Count;
                        for (int i = 0; i < Columns[c].Count; i++)
                        {
                            if (Columns[c][i].IsPuzzleSegmentDivider)
                            {
                                dividerIndex = i;
                                break;
                            }
                        }

                        IBlock block = null;
                        for (int i = dividerIndex - 1; i >= 0; i--)
                        {
                            if (Columns[c][i].Row == r)
                            {
                                block = Columns[c][i];
                                block.Row = topRow - (highestRow - r);
                                block.Actualize(ActualizationType.TotalRefresh);
                                break;
                            }
                        }

                        this.rowsToAdd.Enqueue(block);
                    }
                }
            }

            // Wildcard masks are set from an empty pattern, floating blockers are moved beside
            // their column's first block in the queue, and with RowShift every column entry
            // applies its shift immediately.
            PatternMatch emptyPattern = new PatternMatch(this, false, null, null, null);
            TrySetWildcardSpecificColorStates(emptyPattern, null, forInitialSegmentOnly);
            MoveFloatingBlockersUpInBoardSet();

            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int r = 0; r < Columns[c].Count; r++)
                    {
                        if (Columns[c][r] != null)
                        {
                            Columns[c][r].ImmediatelyApplyShifting();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the given number of wildcard rows with the mask, then a shot-blocker row, then a
        /// fresh 4-color set cut at its first shot-blocker row. Arcade modes also request confetti
        /// from the top.
        /// </summary>
        public void AddBonus(int numberOfWildcardRows, byte wildcardMask, int numberOfMainRows, PuzzleSettings puzzleSettings)
        {
            for (int i = 0; i < numberOfWildcardRows; i++)
            {
                AddRow(BlockType.Wildcard, wildcardMask, false, -1, RubberBandingType.None);
            }

            SoundPlayer.Play(SoundEffect.BonusSegmentAdded);
            AddRow(BlockType.ShotBlocker, 255, false, -1, RubberBandingType.None);
            AddNewBoardSet(4, numberOfMainRows, RubberBandingType.None, puzzleSettings, false, true);

            if (settings.MatchModeSettings.ModeType.IsArcade())
            {
                EmitConfettiFromTop = true;
            }
        }

        /// <summary>
        /// A decoration enters the board at once and is destroyed with Destroy(true) straight away.
        /// </summary>
        public void AddDecorationBlock(IBlock block)
        {
            AddBoardPieceImmediate(block);
            block.Destroy(true);
        }

        /// <summary>
        /// Compares only the recorded movement total, without the ship's current distance that
        /// HorizontalMovements adds.
        /// </summary>
        public bool IsNumberOfMovesUnder(int value)
        {
            return this.totalHorizontalMovements < value;
        }

        /// <summary>
        /// Y offset for drawing a block. It is the global falling offset, plus the sprout raise of
        /// the block's column when the block is not a divider and lies at or below the bottom-most
        /// divider row of the ship's column (-1 when there is no ship or no divider), plus 0.5 for
        /// floating blockers. Example: a global offset of -0.2, a raise of 0.5 and a floating
        /// blocker give 0.8.
        /// </summary>
        public float GetYOffsetFor(IBlock block)
        {
            int lowestRow = -1;
            int lowestRowIndex = -1;
            if (this.ship != null)
            {
                GetLowestRowAfterDivider(this.ship.Column, out lowestRow, out lowestRowIndex);
            }

            float yOffset = this.globalYOffset;
            if (block.Column >= 0 && block.Row >= lowestRow && !block.IsPuzzleSegmentDivider)
            {
                yOffset += this.blockYOffsets[block.Column];
            }

            if (block.BlockType.IsFloatingBlocker())
            {
                yOffset += 0.5f;
            }

            return yOffset;
        }

        /// <summary>
        /// Smallest Row at the top of any column, capped at 0. Example: tops at rows 2 and -3 give
        /// -3, so a new row goes to -4.
        /// </summary>
        private int GetTopRow()
        {
            int topRow = 0;
            for (int i = 0; i < Columns.Length; i++)
            {
                if (Columns[i].Count > 0)
                {
                    topRow = Math.Min(Columns[i][0].Row, topRow);
                }
            }
            return topRow;
        }

        /// <summary>
        /// Maps a twelve-segment infinipuzzle segment number to a single modifier: segments 2 to 12
        /// each get one, and anything else gets None. Segment 3 also creates a floating blocker in
        /// column 2 at the largest divider row and queues it, and segment 4 destroys that blocker,
        /// so segment 4 relies on segment 3 having run. Segments 6 and 8 unlock every smashable
        /// block. All modifiers and props are turned off before the chosen one is enabled.
        /// </summary>
        private ConfigurationModifier UpdateConfigurationModifierForTwelvePieceInfinipuzzleSegment(ConfigurationModifierSettings configurationModifierSettings, int currentSegmentNumber)
        {
            ConfigurationModifier modifier = ConfigurationModifier.None;
            switch (currentSegmentNumber)
            {
                case 2:
                    modifier = ConfigurationModifier.ShotBlockers;
                    break;
                case 3:
                    modifier = ConfigurationModifier.FloatingBlockers;
                    int maxRow = 0;
                    foreach (IBoardPiece piece in this.Pieces)
                    {
                        if (piece.PieceType == PieceType.Block && piece.Row > maxRow && piece.IsActive && piece.IsAlive)
                        {
                            IBlock block = piece as IBlock;
                            if (block.IsPuzzleSegmentDivider)
                            {
                                maxRow = piece.Row;
                            }
                        }
                    }
                    FloatingBlockers[2] = PoolManager.GetNewBlock(this.settings, this.profile.Profile, 2, maxRow, this, this.ParticleContainer, BlockType.FloatingBlockerEven, false, false, true, this.IsThumbnail, false);
                    boardPiecesToAdd.Add(FloatingBlockers[2]);
                    break;
                case 4:
                    modifier = ConfigurationModifier.Wildcards;
                    FloatingBlockers[2].Destroy(false);
                    FloatingBlockers[2] = null;
                    break;
                case 5:
                    modifier = ConfigurationModifier.RepeatedColorLock;
                    break;
                case 6:
                    modifier = ConfigurationModifier.Sprouts;
                    UnlockAllBlocks(null, BlockType.ShotBlocker);
                    break;
                case 7:
                    modifier = ConfigurationModifier.StaggeredBlockLock;
                    break;
                case 8:
                    modifier = ConfigurationModifier.RowShift;
                    UnlockAllBlocks(null, BlockType.ShotBlocker);
                    break;
                case 9:
                    modifier = ConfigurationModifier.DoubleShot;
                    break;
                case 10:
                    modifier = ConfigurationModifier.ColumnFlip;
                    break;
                case 11:
                    modifier = ConfigurationModifier.SecondShotPassThrough;
                    break;
                case 12:
                    modifier = ConfigurationModifier.NoRepeatedColumns3;
                    break;
            }
            configurationModifierSettings.TurnOffAllModifiersAndProps();
            configurationModifierSettings.SetModifier(modifier, ConfigurationModifierAvailability.Enabled);
            return modifier;
        }

        /// <summary>
        /// Moves a column's stored floating blocker to one row below the column's lowest block.
        /// Without RowShift that is the largest Row among the column's active non-floating entries.
        /// With RowShift, shifting pieces in any column, and ShiftFallsWhereBlockFell pieces
        /// counted one row up, can also push the target down. Example: a lowest block at row 9
        /// sends the blocker to row 10. The blocker must be stored; both callers check this.
        /// </summary>
        private void MoveFloatingBlockersIn(int columnIndex)
        {
            int max = 0;
            bool hasMovableBlock = false;
            if (!this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                for (int i = 0; i < this.Columns[columnIndex].Count; i++)
                {
                    if (this.Columns[columnIndex][i] != null && this.Columns[columnIndex][i].IsActive && !this.Columns[columnIndex][i].BlockType.IsFloatingBlocker())
                    {
                        hasMovableBlock = true;
                        max = Math.Max(max, this.Columns[columnIndex][i].Row);
                    }
                }
            }
            else
            {
                int maxShiftingRow = -1;
                int minNonShiftingRow = int.MaxValue;
                for (int c = 0; c < this.NumberOfColumns; c++)
                {
                    for (int r = 0; r < this.Columns[c].Count; r++)
                    {
                        if (this.Columns[c][r] != null && !this.Columns[c][r].BlockType.IsFloatingBlocker())
                        {
                            if (c == columnIndex)
                            {
                                hasMovableBlock = true;
                                max = Math.Max(max, this.Columns[c][r].Row);
                            }

                            if (this.Columns[c][r].RowShiftingType == RowShiftingType.RowShiftingPiece)
                            {
                                hasMovableBlock = true;
                                maxShiftingRow = Math.Max(maxShiftingRow, this.Columns[c][r].Row);
                            }
                            else if (this.Columns[c][r].RowShiftingType == RowShiftingType.ShiftFallsWhereBlockFell)
                            {
                                minNonShiftingRow = Math.Min(minNonShiftingRow, this.Columns[c][r].Row - 1);
                            }
                        }
                    }
                }

                // Find the first row that has a piece that is active & not a floating blocker & where the rowshiftingtype is rowshift
                // Find the first row that has a piece that is active & not a floating blocker & where the rowshiftingtype is -none-... this is no piece and or a piece on every column (invalid causing exception)
                max = Math.Max(max, maxShiftingRow);

                if (minNonShiftingRow < int.MaxValue)
                {
                    max = Math.Max(max, minNonShiftingRow);
                }
            }

            // The blocker moves only when its row changes, and the move is reported with the
            // previous row.
            if (hasMovableBlock)
            {
                int countdownBlockerRow = FloatingBlockers[columnIndex].Row;
                int ourRow = max + 1;
                if (countdownBlockerRow != ourRow)
                {
                    FloatingBlockers[columnIndex].Row = ourRow;
                    FloatingBlockers[columnIndex].OnModifierSwitchingRows(countdownBlockerRow, this.Columns[columnIndex].Count, false);
                }
            }
            else if (this.settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzle && this.settings.MatchModeSettings.ModeType != ModeType.InfinitePuzzleStory && this.settings.MatchModeSettings.ModeType != ModeType.TugOfWar)
            {
                // With nothing to sit under, outside the infinite puzzle and tug-of-war modes, the
                // blocker flies away and its slot is cleared.
                FloatingBlockers[columnIndex].Fly();
                FloatingBlockers[columnIndex].Actualize(ActualizationType.TotalRefresh);
                FloatingBlockers[columnIndex] = null;
            }
        }

        /// <summary>
        /// Row for a new countdown blocker: one below the stored floating blocker when there is
        /// one, otherwise one below the lowest entry of the column, or 0 for an empty column. With
        /// RowShift, the same shifting and ShiftFallsWhereBlockFell pieces as in
        /// MoveFloatingBlockersIn can push it further down. Example: a floating blocker at row 10
        /// gives row 11.
        /// </summary>
        private int GetRowForCountdownBlocker(int columnIndex)
        {
            int ourRow = 0;

            if (!this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                if (FloatingBlockers[columnIndex] != null)
                {
                    ourRow = FloatingBlockers[columnIndex].Row + 1;
                }
                else
                {
                    for (int i = 0; i < this.Columns[columnIndex].Count; i++)
                    {
                        if (this.Columns[columnIndex][i] != null)
                        {
                            ourRow = Math.Max(ourRow, this.Columns[columnIndex][i].Row + 1);
                        }
                    }
                }
            }
            else
            {
                if (FloatingBlockers[columnIndex] != null)
                {
                    ourRow = FloatingBlockers[columnIndex].Row + 1;
                }
                else
                {
                    int maxShiftingRow = -1;
                    int minNonShiftingRow = int.MaxValue;
                    for (int c = 0; c < this.NumberOfColumns; c++)
                    {
                        for (int r = 0; r < this.Columns[c].Count; r++)
                        {
                            if (this.Columns[c][r] != null && !this.Columns[c][r].BlockType.IsFloatingBlocker())
                            {
                                if (c == columnIndex)
                                {
                                    ourRow = Math.Max(ourRow, this.Columns[c][r].Row + 1);
                                }

                                if (this.Columns[c][r].RowShiftingType == RowShiftingType.RowShiftingPiece)
                                {
                                    maxShiftingRow = Math.Max(maxShiftingRow, this.Columns[c][r].Row + 1);
                                }
                                else if (this.Columns[c][r].RowShiftingType == RowShiftingType.ShiftFallsWhereBlockFell)
                                {
                                    minNonShiftingRow = Math.Min(minNonShiftingRow, this.Columns[c][r].Row);
                                }
                            }
                        }
                    }

                    // Find the first row that has a piece that is active & not a floating blocker & where the rowshiftingtype is rowshift
                    // Find the first row that has a piece that is active & not a floating blocker & where the rowshiftingtype is -none-... this is no piece and or a piece on every column (invalid causing exception)
                    ourRow = Math.Max(ourRow, maxShiftingRow);

                    if (minNonShiftingRow < int.MaxValue)
                    {
                        ourRow = Math.Max(ourRow, minNonShiftingRow);
                    }
                }
            }

            return ourRow;
        }
    }
}
