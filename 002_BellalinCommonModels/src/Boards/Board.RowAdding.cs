/*
 * Moves queued rows onto the board. AddRowInternal dequeues up to one entry per column from
 * rowsToAdd into boardPiecesToAdd, noting dividers, row-shift pieces and the lattice stagger, then
 * pushes every pending, live and waiting piece and every marker down one row, raises RowAdded and
 * places any row markers. AddPendingPieces later drains boardPiecesToAdd into the board. Because
 * the pieces dequeued by AddRowInternal are pushed along with the rest, each one lands a row lower
 * than it was queued. SetEvenOddBlockStates flips floating-blocker pass-through and staggered-lock
 * destroyability by the parity of numberOfBlocksShot plus oddRowCountSegmentBlockShotOffset.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Boards
{
    partial class Board
    {
        /// <summary>
        /// Drains boardPiecesToAdd into the board. A piece is skipped when it is the sprouted block
        /// already in its column (negative columns skip that lookup), or when it is a sprout peek
        /// already in boardPieces. Every drained piece is still actualized, whether or not it was
        /// added.
        /// </summary>
        private void AddPendingPieces()
        {
            // Set for any drained piece in the ship's column, even a skipped one, so the ship
            // retargets at most once, after the loop.
            bool piecesAdded = false;
            while (this.boardPiecesToAdd.Count > 0)
            {
                // Pending pieces are taken from the end of the list, so they are added in reverse
                // order.
                IBoardPiece piece = this.boardPiecesToAdd[this.boardPiecesToAdd.Count - 1];
                this.boardPiecesToAdd.RemoveAt(this.boardPiecesToAdd.Count - 1);

                // A sprout preview already live is not added twice.
                if (piece.Column < 0 || this.sproutedBlocks[piece.Column] != piece)
                {
                    // Check if it is already there.
                    bool exists = false;
                    // The linear scan of boardPieces runs only for sprout peek blocks while the
                    // Sprouts modifier is on; all other pieces go straight to
                    // AddBoardPieceImmediate.
                    if (piece.PieceType == PieceType.Block && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) && ((IBlock)piece).IsSproutPeek)
                    {
                        for (int i = 0; i < this.boardPieces.Count; i++)
                        {
                            if (this.boardPieces[i] == piece)
                            {
                                exists = true;
                                break;
                            }
                        }
                    }

                    if (!exists)
                    {
                        this.AddBoardPieceImmediate(piece);
                    }
                }

                if (this.ship != null && piece.Column == this.ship.Column)
                {
                    piecesAdded = true;
                }

                // SelfBlockAdded goes to every piece; the board's AnyBlockAdded, with the piece's
                // column, only follows blocks.
                piece.Actualize(ActualizationType.SelfBlockAdded);
                if (piece.PieceType == PieceType.Block)
                {
                    this.Actualize(ActualizationType.AnyBlockAdded, piece.Column, 0);
                }
            }

            if (piecesAdded && this.ship != null)
            {
                this.ship.RecalculateTargetedBlock();
            }
        }

        /// <summary>
        /// Takes at most NumberOfColumns entries, and a null entry still uses up its column as an
        /// empty slot. With 7 columns and 10 queued entries, 7 are taken and the 3 left are moved
        /// down a row below.
        /// </summary>
        private void AddRowInternal(ISimulation simulation)
        {
            // Get RowMarker data if it's a divider
            float lastActiveBlockYPosition = 0f;
            int lastActiveBlockRow = 0;
            bool addDivider = false;

            // Pop and add
            bool isRowShiftRow = false;

            // Stays true until the first non-null block of the row is seen, so only that block
            // sets the stagger.
            bool isWildcardRow = true;
            // The lattice stagger is read from the first non-null block of the row, with odd
            // columns inverted.
            bool wildcardStaggerOffset = this.staggeredOffsetInitialForLattice;
            // Example: with staggeredOffsetInitialForLattice false and the first block in column 3
            // having StaggeredOffset true, the stagger becomes false, then true because column 3
            // is odd.
            for (int i = 0; i < this.NumberOfColumns; i++)
            {
                if (this.rowsToAdd.Count > 0)
                {
                    IBoardPiece addedPiece = this.rowsToAdd.Dequeue();
                    if (addedPiece != null)
                    {
                        this.boardPiecesToAdd.Add(addedPiece);

                        if (addedPiece.PieceType == PieceType.Block)
                        {
                            IBlock block = (IBlock)addedPiece;
                            if (block.IsPuzzleSegmentDivider)
                            {
                                // With several dividers in one row, the last one read gives the
                                // marker's row and Y position.
                                lastActiveBlockYPosition = block.Y;
                                lastActiveBlockRow = block.Row;

                                addDivider = true;
                            }

                            if(block.RowShiftingType == RowShiftingType.RowShiftingPiece)
                            {
                                isRowShiftRow = true;
                            }

                            if (isWildcardRow)
                            {
                                isWildcardRow = false;
                                if (this.staggeredOffsetInitialForLattice)
                                {
                                    wildcardStaggerOffset = block.StaggeredOffset;
                                }
                                else
                                {
                                    wildcardStaggerOffset = !block.StaggeredOffset;
                                }

                                if (block.Column % 2 == 1)
                                {
                                    wildcardStaggerOffset = !wildcardStaggerOffset;
                                }
                            }
                        }

                    }
                }
            }

            // Once the queue is empty the initial board is finished. Otherwise queued blocks above
            // -1 move down one row to keep up with the push.
            if (this.rowsToAdd.Count == 0)
            {
                this.HasPendingRowToAddForInitialConfiguration = false;
                this.addInitialBoardImmediately = false;
            }
            else
            {
                // Only blocks above row -1 move, so a block queued at row -3 becomes -2 while one
                // at -1 stays; null entries and non-blocks keep their rows.
                foreach (IBoardPiece boardPiece in this.rowsToAdd)
                {
                    if (boardPiece != null && boardPiece.PieceType == PieceType.Block && boardPiece.Row < -1)
                    {
                        boardPiece.Row += 1;
                    }
                }

                if(lastActiveBlockRow < -1)
                {
                    lastActiveBlockRow++;
                }
            }

            if(!this.HasPendingRowToAddForInitialConfiguration)
            {
                if (this.ship != null && !this.ship.ShipGuide.ShowGuide && this.timeToShowGuide <= 0)
                {
                    // Shows the guide after a short delay once rows stop arriving.
                    this.timeToShowGuide = 0.2f; // 6 frames... var low. 
                }
            }

            // The board jumps down a row and globalYOffset slides it back into place.
            globalYOffset -= 1;

            // Row shifting effects
            if(isRowShiftRow)
            {
                // Placed at row -1. Its segment is the divider count before this row's divider,
                // since dividerRowsAdded is increased further down.
                RowMarker rowShiftMarker = new RowMarker(this.settings.BlockSettings, 0, -1, -1f, this.NumberOfColumns > 5, this, false, this.SoundPlayer);
                rowShiftMarker.IsRowShift = true;
                rowShiftMarker.Segment = this.dividerRowsAdded;
                rowShiftMarker.Opacity = 1;
                this.markers.Add(rowShiftMarker);
                this.markersToAdd.Add(rowShiftMarker);
            }
            // Cleared to null whenever a row arrives.
            this.isAlmostFull = null;

            // Push all the pieces down by one row
            int maxRow = PushPiecesDown();

            // Restarts the countdown to the next row only after the push, so the timer measures
            // from this row's arrival.
            this.rowTimer = this.settings.BoardSettings.TimeToAddRow;

            // Notify it happened
            if (this.RowAdded != null)
            {
                // The event flags whether any pushed piece reached the last row.
                this.RowAdded(this, new RowAddedEventArgs((maxRow >= this.NumberOfRows - 1)));
            }

            // Increased after RowAdded is raised, so handlers still see the previous count; the
            // marker checks below use the new one.
            this.rowsAddedInternally++;

            if(addDivider)
            {
                this.dividerRowsAdded++;
            }

            if(this.settings.MatchModeSettings.ShowMarkerAfterInterval)
            {
                // Add a marker if necessary
                if (this.rowsAddedInternally % 10 == 0)
                {
                    // Example: on the 10th and 20th rows of a 7-column board, the first argument
                    // is 70 and then 140.
                    RowMarker marker = new RowMarker(this.settings.BlockSettings, this.rowsAddedInternally * this.NumberOfColumns, -1, -1f, this.NumberOfColumns > 5, this, false, this.SoundPlayer);
                    this.markers.Add(marker);
                    this.markersToAdd.Add(marker);
                }
            }
            else if (this.settings.MatchModeSettings.ShowMarkerBeforeSegments)
            {
                // A ScoreToWin of 0 puts no limit on segments; otherwise markers stop once
                // segmentsAdded reaches it.
                if(this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin == 0 || this.segmentsAdded < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin)
                {
                    // The segment marker is placed with the first row only, when that row holds
                    // a divider; the later ones come as each divider is removed.
                    if (this.rowsAddedInternally == 1 && addDivider)
                    {
                        // Moves one row down to match the divider, which PushPiecesDown has
                        // already moved.
                        lastActiveBlockRow++;

                        // Add a marker if necessary
                        RowMarker marker = new RowMarker(this.settings.BlockSettings, 1, lastActiveBlockRow, lastActiveBlockYPosition, this.NumberOfColumns > 5, this, true, this.SoundPlayer);
                        this.markers.Add(marker);
                        this.markersToAdd.Add(marker);
                    }
                }
            }

            // Called without a column, after all pushing and marker placement.
            this.Actualize(ActualizationType.AnyBlockAdded);
        }

        /// <summary>
        /// Pending pieces are pushed before live ones, and so are the pieces waiting for a
        /// particular block to be shot. Markers always move down one row, with no checks. Returns
        /// the highest row any pushed piece reaches, or 0 when nothing moves.
        /// </summary>
        private int PushPiecesDown()
        {
            int maxRow = 0;

            // Have to do this or the all clear animation can get shown prematurely, because you can have a moving piece in the queue
            foreach (IBoardPiece pieceToAdd in this.boardPiecesToAdd)
            {
                this.PushPieceDown(pieceToAdd, ref maxRow);
            }

            foreach (IBoardPiece piece in this.boardPieces)
            {
                this.PushPieceDown(piece, ref maxRow);
            }

            foreach (RowMarker marker in this.markers)
            {
                marker.Row++;
            }

            foreach(BoardPieceIDPair a in this.boardPiecesToAddWhenASpecificBlockHasBeenShot)
            {
                this.PushPieceDown(a.BoardPiece, ref maxRow);
            }

            return maxRow;
        }

        /// <summary>
        /// Inactive pieces and those that cannot be pushed keep their rows and leave maxRow alone.
        /// </summary>
        private void PushPieceDown(IBoardPiece piece, ref int maxRow)
        {
            if (piece.CanPushDown && piece.IsActive)
            {
                IBlock block = piece as IBlock;
                // A floating blocker at row 12 or lower in a column of 13 or fewer entries stays
                // put and does not move down.
                if (block == null || !block.BlockType.IsFloatingBlocker() || !(piece.Row >= 12 && Columns[piece.Column].Count <= 13))
                {
                    // Example: a floating blocker at row 12 in a column holding 10 entries stays
                    // put; at row 11 it moves to row 12.
                    if(block != null)
                    {
                        // The block's MoveDown runs before its Row is increased.
                        block.MoveDown();
                    }
                    piece.Row++;
                    maxRow = Math.Max(maxRow, piece.Row);
                }
            }
        }

        /// <summary>
        /// When alterations is null the states are only set; otherwise each change is also
        /// recorded, with the floating blocker's array index as the column and -1 as the row.
        /// Example: with numberOfBlocksShot 3 and an offset of 0, even blockers become pass-through
        /// and odd ones do not.
        /// </summary>
        private void SetEvenOddBlockStates(List<BoardAlteration> alterations)
        {
            for (int i = 0; i < FloatingBlockers.Length; i++)
            {
                if (FloatingBlockers[i] != null)
                {
                    if (FloatingBlockers[i].BlockType == BlockType.FloatingBlockerEven)
                    {
                        // Even floating blockers let shots through on odd shot counts and odd ones
                        // on even counts, after the odd-row offset.
                        bool t = ((this.numberOfBlocksShot + oddRowCountSegmentBlockShotOffset) % 2) != 0; // Offset is just false if we are not doing oddRowCountSegmentBlockShotOffset

                        if (FloatingBlockers[i].IsPassThrough != t)
                        {
                            FloatingBlockers[i].IsPassThrough = t;
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, -1, FloatingBlockers[i]));
                            }
                        }
                    }
                    else if (FloatingBlockers[i].BlockType == BlockType.FloatingBlockerOdd)
                    {
                        bool t = ((this.numberOfBlocksShot + oddRowCountSegmentBlockShotOffset) % 2) == 0; // Offset is just false if we are not doing oddRowCountSegmentBlockShotOffset

                        if (FloatingBlockers[i].IsPassThrough != t)
                        {
                            FloatingBlockers[i].IsPassThrough = t;
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, i, -1, FloatingBlockers[i]));
                            }
                        }
                    }
                }
            }

            // A smashable block can be destroyed when (StaggeredOffset equals whether the shot
            // count plus offset is even) equals staggeredOffsetInitial. Example: 2 shots,
            // StaggeredOffset true and staggeredOffsetInitial true give true. Blocks of
            // previousRepeatedColorLockColor are left as they are.
            if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                // Both branches use the same rule; only the second one compares against the old
                // value and records the changes.
                if(alterations == null)
                {
                    for (int c = 0; c < this.Columns.Length; c++)
                    {
                        for (int r = 0; r < this.Columns[c].Count; r++)
                        {
                            if (this.Columns[c][r].PieceType == PieceType.Block && this.Columns[c][r].BlockType.IsSmashable() && this.Columns[c][r].BlockType != this.previousRepeatedColorLockColor)
                            {
                                this.Columns[c][r].CanBeDestroyed = (this.Columns[c][r].StaggeredOffset == ((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 0)) == this.staggeredOffsetInitial; // just false if we are not doing oddRowCountSegmentBlockShotOffset
                            }
                        }
                    }
                }
                else
                {
                    for (int c = 0; c < this.Columns.Length; c++)
                    {
                        for (int r = 0; r < this.Columns[c].Count; r++)
                        {
                            if (this.Columns[c][r].PieceType == PieceType.Block && this.Columns[c][r].BlockType.IsSmashable() && this.Columns[c][r].BlockType != this.previousRepeatedColorLockColor)
                            {
                                bool t = (this.Columns[c][r].StaggeredOffset == ((this.numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 0)) == this.staggeredOffsetInitial;
                                if (t != this.Columns[c][r].CanBeDestroyed)
                                {
                                    this.Columns[c][r].CanBeDestroyed = t;
                                    alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, c, r, this.Columns[c][r]));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every non-block piece passes; of blocks, only a countdown blocker at 0 or below is
        /// rejected.
        /// </summary>
        private bool ShouldBoardPieceBeAddedFromPendingToQueued(IBoardPiece boardPiece)
        {
            if (boardPiece.PieceType != PieceType.Block)
            {
                return true;
            }

            IBlock block = boardPiece as IBlock;
            // A countdown blocker that has already counted down to 0 is never added.
            if (block.BlockType == BlockType.FloatingBlockerCountdown && block.CountdownBlockerNumber <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes the count on every shot blocker, in every column, from the current Columns
        /// contents.
        /// </summary>
        private void SetShotBlockerHorizontalNeighborCounts()
        {
            for (int c = 0; c < this.Columns.Length; c++)
            {
                for (int r = 0; r < this.Columns[c].Count; r++)
                {
                    if (this.Columns[c][r].BlockType == BlockType.ShotBlocker)
                    {
                        this.Columns[c][r].NumberOfOtherBlocksInRowForShotBlocker = this.GetCountOfOtherNonShotBlockerBlocksInRow(this.Columns[c][r]);
                    }
                }
            }
        }

        /// <summary>
        /// Counts other columns with a non-blocker block in the same row; each column counts at
        /// most once.
        /// </summary>
        private int GetCountOfOtherNonShotBlockerBlocksInRow(IBlock block)
        {
            int count = 0;
            for (int c = 0; c < this.Columns.Length; c++)
            {
                if (block.Column != c)
                {
                    for (int r = 0; r < this.Columns[c].Count; r++)
                    {
                        // Example: a shot blocker in column 1 whose row also holds non-blockers in
                        // columns 0 and 2 and a blocker in column 3 gets a count of 2.
                        if (this.Columns[c][r].Row == block.Row && !this.Columns[c][r].BlockType.IsBlocker())
                        {
                            count++;
                            break;
                        }
                    }
                }
            }
            return count;
        }
    }
}
