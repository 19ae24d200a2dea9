/*
 * Resolves a single shot into a column. It finds the block the shot reaches and removes it when it
 * can be destroyed. It then applies, in a fixed order, every enabled configuration modifier that
 * reacts to a removal, and finally feeds the block into the pattern match as a triplet step or a
 * mismatch. The shot counter numberOfBlocksShot is read modulo 3 before it is incremented at the
 * end, and that value decides which modifiers fire, so the order of the steps matters. The same
 * code serves play (a full run with stats, sounds, events and visuals) and what-if searches
 * (runLean), where each board change is appended to an alterations list that
 * ReverseBoardAlterations replays backwards to undo it.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Boards
{
    partial class Board
    {
        /// <summary>
        /// Handles one shot into columnIndex and returns true only when a block was taken out of
        /// the column. removedBlock receives the block that stopped the shot even when it stays in
        /// place, such as a locked block or a blocker, and stays null when nothing was reached.
        /// pattern may be replaced with a fresh PatternMatch after a completed triplet, and
        /// mistakesRemaining drops by one per mismatch when mistakes are limited. With runLean the
        /// visual, sound and stat work is skipped and simulation may be null. When alterations is
        /// not null, every board change is appended to it so it can be undone.
        /// </summary>
        public bool OnRemovingFromColumn(bool runLean, ISimulation simulation, int columnIndex, ref PatternMatch pattern, ref BlockType? previousVirtualBlockType, ref int mistakesRemaining, List<BoardAlteration> alterations, ref IBlock removedBlock)
        {
            // Each column list runs from the top of the board at index 0 to the block nearest the
            // ship at the last index, because new rows are inserted at index 0 with smaller Row
            // values.
            List<IBlock> column = Columns[columnIndex];
            // An empty column has nothing to hit. A full run clears the last-shot record, and the
            // board is left unchanged.
            if (column.Count == 0)
            {
                if (!runLean)
                {
                    this.BlockShotAtLastFrame = null;
                }
                return false;
            }

            // A floating blocker at the bottom of the column absorbs the shot. It is recorded as
            // the block shot this frame, but nothing is removed and the result is false.
            if (column[column.Count - 1].BlockType.IsFloatingBlocker())
            {
                if (!runLean)
                {
                    this.BlockShotAtLastFrame = column[column.Count - 1];
                }
                return false;
            }

            // Get actual block
            IBlock actualBlock = null;
            int removedBlockRow = -1;
            // Walks upward from the bottom of the column. Pass-through blocks are skipped, a
            // locked block or a blocker stops the shot without being removed, and the first other
            // block is removed. removedBlockRow receives the column index; it stays -1 when
            // nothing was removed, which later steps and the return value test.
            for (int i = column.Count - 1; i >= 0; i--)
            {
                IBlock currentBlock = column[i];
                // A block that cannot be destroyed and does not let shots through ends the walk.
                // It is reported as actualBlock but stays in the column.
                if (!currentBlock.CanBeDestroyed && !currentBlock.IsPassThrough)
                {
                    actualBlock = currentBlock;
                    break;
                }
                else
                {
                    if (!currentBlock.IsPassThrough)
                    {
                        if (currentBlock.BlockType.IsBlocker())
                        {
                            actualBlock = currentBlock;
                            break;
                        }
                        else
                        {
                            actualBlock = currentBlock;
                            if(!runLean)
                            {
                                actualBlock.BlockHighlightType = BlockHighlightType.None;
                            }
                            removedBlockRow = columnIndex;
                            column.RemoveAt(i);
                            if (alterations != null)
                            {
                                // The list index i is logged rather than the Row, so an undo
                                // re-inserts the block at the same position in the column list.
                                alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, columnIndex, i, actualBlock));
                            }
                            break;
                        }
                    }
                }
            }

            // All of the following modifier, pattern and stat work runs only when a block was
            // actually removed.
            if (removedBlockRow != -1)
            {
                // These per-column flags mark which columns lose a floating blocker during this
                // shot. They are read near the end, when floating blockers are put back.
                for (int c = 0; c < this.tempColumnsFloatingBlockerRemovalArray.Length; c++)
                {
                    this.tempColumnsFloatingBlockerRemovalArray[c] = false;
                }

                if (!runLean)
                {
                    // Adds the column distance from the previous removal to this one. Example:
                    // with the previous removal in column 2 and this shot in column 5, 3 is added
                    // and column 5 becomes the new reference.
                    this.totalHorizontalMovements += System.Math.Abs(columnIndex - this.previousColumnIndexForHorizontalMovements);
                    this.previousColumnIndexForHorizontalMovements = columnIndex;
                }

                // numberOfBlocksShot still holds the count from before this shot, so count % 3
                // gives the position in the current triplet: 0 is the first shot, 1 the second and
                // 2 the third. ColumnFlip mirrors the shot column on the third shot;
                // removedBlockRow is passed because it holds that column index.
                if (this.numberOfBlocksShot % 3 == 2 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
                {
                    FlipColumn(runLean, removedBlockRow);
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.ColumnFlip, removedBlockRow, -1, null));
                    }
                }

                // On the second shot of a triplet with SecondShotPassThrough, the column's bottom
                // block moves up a row if the row-shift rules leave room.
                if (this.numberOfBlocksShot % 3 == 1 && ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                {
                    this.MoveBottomBlockUpOneRowForSecondShotPassThrough(runLean, actualBlock, alterations);
                }

                // On the first shot of a triplet with Sprouts, a copy of the removed block is
                // inserted under the bottom-most segment divider of the shot column.
                if (this.numberOfBlocksShot % 3 == 0 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
                {
                    AddSprout(runLean, removedBlockRow, actualBlock, alterations);
                }

                // Looks for shot blockers that now sit below every smashable block. In each
                // column, only entries below that column's lowest smashable block are examined.
                // Such a shot blocker is removed only when, in every other column, the lowest
                // smashable block lies above it (a smaller Row); columns with no smashable block
                // do not hold it back. Example: a shot blocker at row 9 stays while another column
                // still has a smashable block at row 9 or any greater Row.
                bool fireShotBlockerRemovedEvent = false;
                for (int c = 0; c < this.Columns.Length; c++)
                {
                    List<IBlock> lookInColumn = this.Columns[c];
                    for (int i = lookInColumn.Count - 1; i >= 0; i--)
                    {
                        IBlock block = lookInColumn[i];
                        if (block.BlockType.IsSmashable())
                        {
                            break;
                        }
                        else if (block.BlockType == BlockType.ShotBlocker)
                        {
                            bool shotBlockerNotActivated = false;
                            for (int c2 = 0; c2 < this.Columns.Length; c2++)
                            {
                                if (c2 != c)
                                {
                                    List<IBlock> lookInColumn2 = this.Columns[c2];
                                    for (int j = lookInColumn2.Count - 1; j >= 0; j--)
                                    {
                                        IBlock block2 = lookInColumn2[j];
                                        if (block2.BlockType.IsSmashable())
                                        {
                                            if (block2.Row < block.Row)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                shotBlockerNotActivated = true;
                                                break;
                                            }
                                        }
                                    }

                                    if (shotBlockerNotActivated)
                                    {
                                        break;
                                    }
                                }
                            }

                            if (!shotBlockerNotActivated)
                            {
                                // Removing a shot blocker that is a segment divider sets the flag
                                // that drives the segment stats, markers and modifier changes
                                // below.
                                if (block.IsPuzzleSegmentDivider)
                                {
                                    fireShotBlockerRemovedEvent = true;
                                }

                                if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                                {
                                    // Refreshes pass-through states for the new bottom of the
                                    // board, passing whether this removal happens on the second
                                    // shot of a triplet.
                                    SetSecondShotPassThroughStates(runLean, block, (this.numberOfBlocksShot % 3 == 1), alterations);
                                }

                                if (!runLean)
                                {
                                    // In a full run the ShotBlockerRemoved event is deferred:
                                    // OnBlockShot reads this flag, moves floating blockers into
                                    // place and raises the event. The block is marked to be
                                    // destroyed when another board piece is removed, instead of
                                    // being released here.
                                    this.fireShotBlockerRemovedEventWhenNextBlockRemoved = true;
                                    block.DestroyWhenAnyOtherBoardPieceIsRemoved = true;
                                }
                                if (alterations != null)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, c, i, block));
                                }
                                lookInColumn.RemoveAt(i);

                                // A lean run without an alterations log cannot be undone, so the
                                // block is released at once. With a log, the undo re-inserts it,
                                // so it must stay alive.
                                if(runLean && alterations == null)
                                {
                                    block.OnRemoved();
                                }
                            }
                        }
                    }
                }

                // In a full run the shot column's floating blocker is moved to sit one row below
                // the lowest remaining block in that column.
                if(!runLean)
                {
                    if(this.FloatingBlockers[columnIndex] != null)
                    {
                        MoveFloatingBlockersIn(columnIndex);
                    }
                }

                
                if (fireShotBlockerRemovedEvent) // This indicates no more smashable blocks are in the column where the last shot blocker was found, so we are removing the segment divider...
                {
                    if (!runLean)
                    {
                        // When a ScoreToWin limit is set, the segments-cleared stat counts only
                        // while the current segment is below the limit, except in TugOfWar, where
                        // it counts every time. With no limit it counts every time.
                        if (this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0)
                        {
                            int currentSegment = simulation.Player.Stats.Get(StatType.CurrentSegmentInRound);
                            if (currentSegment < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin || this.settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
                            {
                                simulation.Player.Stats.Increment(StatType.SegmentsClearedInRound, this.settings.MatchModeSettings.MatchStatSettings.SegmentsClearedInRound, this.settings.MatchModeSettings.MatchStatSettings.TotalSegmentsCleared);
                            }
                        }
                        else
                        {
                            simulation.Player.Stats.Increment(StatType.SegmentsClearedInRound, this.settings.MatchModeSettings.MatchStatSettings.SegmentsClearedInRound, this.settings.MatchModeSettings.MatchStatSettings.TotalSegmentsCleared);
                        }
                        
                    }

                    // Clearing a divider ends any repeated-color lock by resetting the remembered
                    // color to ShotBlocker, which this code uses as the no-color value. The change
                    // is logged only when the color really changes, so an undo restores the old
                    // one.
                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                    {
                        if (alterations != null)
                        {
                            if (this.previousRepeatedColorLockColor != BlockType.ShotBlocker)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.RepeatedColorLockPreviousColorChanged, (int)this.previousRepeatedColorLockColor, -1, null));
                            }
                        }

                        this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
                    }
                }
                else if(!runLean) // More blocks will be added...
                {
                    // In the burst-of-small-puzzles styles, a segment also counts as cleared when
                    // no smashable block is left in any column, even without a divider removal.
                    if (this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit)
                    {
                        if(!this.HasSmashableBlockInColumns())
                        {
                            simulation.Player.Stats.Increment(StatType.SegmentsClearedInRound, this.settings.MatchModeSettings.MatchStatSettings.SegmentsClearedInRound, this.settings.MatchModeSettings.MatchStatSettings.TotalSegmentsCleared);

                            int currentSegment = simulation.Player.Stats.Get(StatType.CurrentSegmentInRound);
                            if (this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0)
                            {
                                currentSegment = System.Math.Min(currentSegment, this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin);
                            }
                        }
                    }
                }

                // Row shifting and the floating-blocker toggle run by default. They are skipped on
                // the shot that clears a divider in modes whose segments have an odd row count.
                bool shouldRowShift = true;

                if(!runLean)
                {
                    // These values feed the new RowMarker: the block count of the first column,
                    // and the Y of that column's bottom block, or -1 when the column is empty.
                    // They are read before any pieces are shifted.
                    int numberOfColumnsWithRemovedRow = Columns[0].Count;
                    float yPositionForRowShift = numberOfColumnsWithRemovedRow == 0 ? -1 : Columns[0][numberOfColumnsWithRemovedRow - 1].Y;

                    if (this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit)
                    {
                        bool boardEmpty = !HasSmashableBlockInColumns();

                        if (boardEmpty)
                        {
                            // Emptying the board counts toward the all-blocks-cleared stats for
                            // the session and overall.
                            simulation.Player.Stats.Increment(StatType.BoardEmptiedInSession, this.settings.MatchModeSettings.MatchStatSettings.AllBlocksCleared, this.settings.MatchModeSettings.MatchStatSettings.TotalAllBlocksCleared);
                        }

                        // When a divider was cleared or the board is empty, and no divider remains
                        // in the first column, the next segments are queued at once. A FallTime of
                        // 0.1 makes Update raise the board's global Y offset by 1 / 0.1 = 10 units
                        // per second. Wildcard bonus rows are added only when the board was
                        // emptied in the infinite burst style.
                        if ((fireShotBlockerRemovedEvent || boardEmpty) && !this.ContainsPuzzleSegmentDivider())
                        {
                            this.firePuzzleDividerRemovedEventWhenNextBlockRemoved = true;
                            this.settings.BlockSettings.FallTime = 0.1f;

                            this.AddRemainingPuzzleSegments(simulation, boardEmpty && this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite);
                        }
                    }
                    
                    // Either a divider was removed on this shot or a divider-removed event is
                    // already pending. The flag is set so that OnBlockShot raises
                    // PuzzleSegmentRemoved. Twelve-segment infinipuzzle levels also switch to the
                    // modifier for the current segment and announce it unless it is None; the
                    // level index is range-checked first.
                    if (fireShotBlockerRemovedEvent || this.firePuzzleDividerRemovedEventWhenNextBlockRemoved)
                    {
                        this.firePuzzleDividerRemovedEventWhenNextBlockRemoved = true;
                        if(settings.PuzzleSettings.SelectedWorld != null && this.settings.PuzzleSettings.SelectedLevelIndex < this.settings.PuzzleSettings.SelectedWorld.Levels.Length)
                        {
                            if (this.settings.PuzzleSettings.SelectedWorld.Levels[this.settings.PuzzleSettings.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments)
                            {
                                ConfigurationModifier newModifier = UpdateConfigurationModifierForTwelvePieceInfinipuzzleSegment(ConfigurationModifierSettings, simulation.Player.Stats.Get(StatType.CurrentSegmentInRound));

                                if (newModifier != ConfigurationModifier.None)
                                {
                                    simulation.MessageQueue.Show(new ModifierNotificationMessage(newModifier));
                                }
                            }
                        }

                        // Odd-row-count segments skip the row shift on this shot. They also add
                        // one to the offset that SetStaggeredBlockLockStates adds to the shot
                        // count, which flips the staggered-lock parity from here on. Example: with
                        // 6 blocks shot and an offset of 1, the parity sum is 7, which is odd.
                        if (this.settings.MatchModeSettings.UsesSegmentsWithOddRowCount)
                        {
                            shouldRowShift = false;
                            this.oddRowCountSegmentBlockShotOffset++;
                        }

                        // We only update once the segment divider is removed.
                        if(this.settings.MatchModeSettings.ShowMarkerBeforeSegments)
                        {
                            // A marker for the next segment is added when there is no segment
                            // limit (ScoreToWin 0) or the limit has not been reached. It is placed
                            // one unit below the Y read above and kept in both markers and
                            // markersToAdd.
                            if(this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin == 0 || this.segmentsAdded < this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin)
                            {
                                this.segmentsAdded++;
                                RowMarker marker = new RowMarker(this.settings.BlockSettings, this.segmentsAdded, numberOfColumnsWithRemovedRow, yPositionForRowShift + 1, NumberOfColumns > 5, this, true, this.SoundPlayer);
                                this.markers.Add(marker);
                                this.markersToAdd.Add(marker);
                            }
                        }
                    }
                }

                // Even and odd floating blockers are taken out of every column and flagged, and a
                // later step puts back the stored ones that were not flagged. Together, the two
                // steps make each column with a stored floating blocker alternate between holding
                // it and not holding it on each row-shifting shot.
                if (shouldRowShift)
                {
                    for (int c = 0; c < this.Columns.Length; c++)
                    {
                        List<IBlock> lookInColumn = this.Columns[c];
                        for (int i = lookInColumn.Count - 1; i >= 0; i--)
                        {
                            IBlock block = lookInColumn[i];
                            if (block.BlockType == BlockType.FloatingBlockerEven || block.BlockType == BlockType.FloatingBlockerOdd)
                            {
                                if (alterations != null)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, c, i, block));
                                }
                                lookInColumn.RemoveAt(i);
                                this.tempColumnsFloatingBlockerRemovalArray[c] = true;
                            }
                        }
                    }
                }

                if (!runLean)
                {
                    // On the third shot the triplet's color is recorded. It is the removed block's
                    // type if that is a standard color, otherwise the pattern color if that is
                    // standard, otherwise ShotBlocker as the no-color value.
                    if (this.numberOfBlocksShot % 3 == 2)
                    {
                        this.PreviousTripletColor = BlockType.ShotBlocker;
                        if (actualBlock.BlockType.IsStandardColor())
                        {
                            this.PreviousTripletColor = actualBlock.BlockType;
                        }
                        else if (pattern.Color.HasValue)
                        {
                            if (pattern.Color.Value.IsStandardColor())
                            {
                                this.PreviousTripletColor = pattern.Color.Value;
                            }
                        }
                    }
                }
                
                // On the third shot with RepeatedColorLock, every smashable block is unlocked.
                // Then, unless a divider was just cleared, every smashable block of the finished
                // triplet's color is locked, so the next triplet cannot use that color. The color
                // is chosen the same way as PreviousTripletColor above.
                if(this.numberOfBlocksShot % 3 == 2 && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                {
                    UnlockAllBlocks(alterations, BlockType.ShotBlocker);

                    if (!fireShotBlockerRemovedEvent)
                    {
                        BlockType? newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock = null;
                        if (actualBlock.BlockType.IsStandardColor())
                        {
                            newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock = actualBlock.BlockType;
                        }
                        else if (pattern.Color.HasValue)
                        {
                            if (pattern.Color.Value.IsStandardColor())
                            {
                                newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock = pattern.Color.Value;
                            }
                        }

                        if (newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock != null)
                        {
                            if (alterations != null)
                            {
                                // The old color is stored in the Column field so the undo can cast
                                // it back to a BlockType.
                                if (newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock != this.previousRepeatedColorLockColor)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RepeatedColorLockPreviousColorChanged, (int)this.previousRepeatedColorLockColor, -1, null));
                                }

                                // Locking only ever clears CanBeDestroyed, because the new value
                                // is the old one combined with a type test. Each real change is
                                // logged as a toggle, so reversing the log flips exactly those
                                // blocks back.
                                for (int c = 0; c < this.Columns.Length; c++)
                                {
                                    List<IBlock> lookInColumn = Columns[c];
                                    for (int r = 0; r < lookInColumn.Count; r++)
                                    {
                                        IBlock block = Columns[c][r];
                                        if (block.BlockType.IsSmashable())
                                        {
                                            bool t = block.CanBeDestroyed && block.BlockType != newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock;
                                            if (block.CanBeDestroyed != t)
                                            {
                                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, c, r, block));
                                                block.CanBeDestroyed = t;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int c = 0; c < this.Columns.Length; c++)
                                {
                                    List<IBlock> lookInColumn = Columns[c];
                                    for (int r = 0; r < lookInColumn.Count; r++)
                                    {
                                        IBlock block = Columns[c][r];
                                        if (block.BlockType.IsSmashable())
                                        {
                                            this.Columns[c][r].CanBeDestroyed = this.Columns[c][r].CanBeDestroyed && (this.Columns[c][r].BlockType != newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock);
                                        }
                                    }
                                }
                            }

                            // UnlockAllBlocks and SetStaggeredBlockLockStates skip this color,
                            // which keeps it locked until the next third shot unlocks everything.
                            this.previousRepeatedColorLockColor = newBlockCollectedOnThreeShotInSequenceBlockTypeForColorLock.Value;
                        }
                        else
                        {
                            // With no standard color to lock, the lock is released by resetting to
                            // the no-color value, logging the change only when there was a color
                            // before.
                            if (alterations != null)
                            {
                                if (this.previousRepeatedColorLockColor != BlockType.ShotBlocker)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.RepeatedColorLockPreviousColorChanged, (int)this.previousRepeatedColorLockColor, -1, null));
                                }
                            }

                            this.previousRepeatedColorLockColor = BlockType.ShotBlocker;
                        }
                    }
                }

                // StaggeredBlockLock recomputes locks after each row-shifting shot. Blocks are
                // first unlocked, except those of the repeated-color lock color, and then locked
                // again by the parity of their staggered offset.
                if(shouldRowShift && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                {
                    UnlockAllBlocks(alterations, this.previousRepeatedColorLockColor);
                    this.SetStaggeredBlockLockStates(alterations);
                }

                // NoRepeatedColumns3 ticks countdown blockers. In each column the walk goes up
                // from the bottom and stops at the lowest smashable block; the first countdown
                // blocker met loses one from its counter, and the walk moves on to the next
                // column. A counter at zero or below, or a cleared divider, makes the blocker
                // pass-through and takes it out of the column.
                if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                {
                    for (int c = 0; c < Columns.Length; c++)
                    {
                        List<IBlock> lookInColumn = Columns[c];
                        for (int i = lookInColumn.Count - 1; i >= 0; i--)
                        {
                            IBlock block = lookInColumn[i];
                            if(block.BlockType.IsSmashable())
                            {
                                break;
                            }

                            if(block.BlockType == BlockType.FloatingBlockerCountdown)
                            {
                                IBlock blocker = block;
                                blocker.CountdownBlockerNumber--;

                                if (alterations != null)
                                {
                                    alterations.Add(new BoardAlteration(AlterationType.DecrementCountdownBlockerNumber, c, i, block));
                                }
                                // Example: a blocker created with 3 goes 3 → 2 → 1 → 0 over three
                                // later ticks and is removed on the tick that reaches 0.
                                if (blocker.CountdownBlockerNumber <= 0 || fireShotBlockerRemovedEvent)
                                {
                                    if (alterations != null)
                                    {
                                        if (!block.IsPassThrough)
                                        {
                                            alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, c, i, block));
                                        }

                                        alterations.Add(new BoardAlteration(AlterationType.RemoveBlock, c, i, block));
                                    }

                                    // In a full run the blocker is left to be destroyed when
                                    // another piece is removed. A lean run without a log releases
                                    // it at once, as with shot blockers above.
                                    if (!runLean)
                                    {
                                        block.DestroyWhenAnyOtherBoardPieceIsRemoved = true;
                                    }

                                    block.IsPassThrough = true;
                                    this.Columns[c].RemoveAt(i);
                                    if (runLean && alterations == null)
                                    {
                                        block.OnRemoved();
                                    }
                                    break;
                                }
                                break;
                            }
                        }
                    }

                    // Unless a divider was cleared, a new countdown blocker with counter 3 is
                    // placed in the shot column, at the row chosen by GetRowForCountdownBlocker.
                    // It is created after the tick loop, so the shot that creates it does not tick
                    // it. In a full run it is registered to join the board once OnBlockShot
                    // handles the shot block's Id.
                    if (!fireShotBlockerRemovedEvent)
                    {
                        int rowForNewCountdownBlocker = GetRowForCountdownBlocker(columnIndex);
                        IBlock countdownBlocker = PoolManager.GetNewBlock(this.settings, this.profile.Profile, removedBlockRow, rowForNewCountdownBlocker, this, this.ParticleContainer, BlockType.FloatingBlockerCountdown, false, false, this.IsInPuzzleMode, this.IsThumbnail, false);
                        countdownBlocker.CountdownBlockerNumber = 3;
                        countdownBlocker.DisplayNumber = 3;
                        this.Columns[countdownBlocker.Column].Add(countdownBlocker);

                        if (alterations != null)
                        {
                            // The logged index is the last position, where Add placed the blocker,
                            // so the undo removes exactly that entry.
                            alterations.Add(new BoardAlteration(AlterationType.AddBlock, countdownBlocker.Column, this.Columns[countdownBlocker.Column].Count - 1, countdownBlocker));
                        }

                        if (!runLean)
                        {
                            boardPiecesToAddWhenASpecificBlockHasBeenShot.Add(new BoardPieceIDPair(actualBlock.Id, countdownBlocker));
                        }
                    }
                }

                // Second half of the floating-blocker toggle: each stored floating blocker whose
                // column did not lose one this shot is appended at the bottom of that column and
                // logged as AddFloatingBlock.
                if (shouldRowShift)
                {
                    for (int i = 0; i < FloatingBlockers.Length; i++)
                    {
                        if (FloatingBlockers[i] != null && !this.tempColumnsFloatingBlockerRemovalArray[i])
                        {
                            this.Columns[i].Add(FloatingBlockers[i]);
                            if (alterations != null)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.AddFloatingBlock, i, this.Columns[i].Count - 1, FloatingBlockers[i]));
                            }
                        }
                    }
                }

                // RowShift moves the columns after every removal. The odd-row flag is true for the
                // burst styles and for odd-row-count segments, and ReverseBoardAlterations
                // rebuilds the same value when it undoes the single RowShift entry logged here.
                if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                {
                    bool careAboutOddRowFix = this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite || this.settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit || this.settings.MatchModeSettings.UsesSegmentsWithOddRowCount;

                    if (!runLean)
                    {
                        SoundPlayer.Play(SoundEffect.RowShifted);
                    }
                    this.RowShiftManager.ShiftColumns(runLean, careAboutOddRowFix, false, fireShotBlockerRemovedEvent);

                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.RowShift, -1, -1, null));
                    }
                }

                // The removed block either extends the current pattern or counts as a mismatch.
                if (pattern.Matches(actualBlock))
                {
                    pattern.Add(runLean, actualBlock, ref previousVirtualBlockType, alterations);

                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        // Here count % 3 == 0 marks the first shot of a triplet. A matching first
                        // shot turns the new bottom blocks pass-through for the second shot; any
                        // other matching shot clears pass-through.
                        SetSecondShotPassThroughStates(runLean, actualBlock, (this.numberOfBlocksShot % 3 == 0), alterations);
                    }

                    // A completed triplet. A lean run releases the pattern's blocks directly. A
                    // full run hands the pattern to the simulation, updates the streak and match
                    // stats, and stores removal information on the block.
                    if (pattern.IsComplete)
                    {
                        if (runLean)
                        {
                            foreach (var virtualBlock in pattern.Pattern)
                            {
                                virtualBlock.OnRemoved();
                            }
                        }
                        else
                        {
                            simulation.CollectPattern(pattern);
                            if (!simulation.HasMadeMismatch)
                            {
                                simulation.Player.Stats.Increment(this.settings.MatchModeSettings.MatchStatSettings.TripletStreakBeforeMismatch);
                            }
                            if (pattern.IsComplete)
                            {
                                actualBlock.ShouldEmitSparkles = true;
                            }
                            simulation.Player.Stats.Increment(this.settings.MatchModeSettings.MatchStatSettings.TripletMade, StatType.MatchesInRound, StatType.MatchesInSession, StatType.ConsecutiveMatchesInRound, StatType.CurrentConsecutiveMatchesInSession, this.settings.MatchModeSettings.MatchStatSettings.TripletStreak);
                            simulation.Player.Stats.TrySetMax(StatType.ConsecutiveMatchesInSession, simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession));

                            actualBlock.RemovalInformation = new BlockRemovalInformation(BlockRemovalType.SuccessfulRemovalAndEndOfTriplet, pattern.GetRepresentativeBlockTypeCollisionMask(), pattern.CurrentBlocksShotInSequence, simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession), pattern.ContainsBonusBlock());
                        }

                        // A new, empty pattern replaces the finished one through the ref
                        // parameter. Without a simulation it is built without ship or stalemate
                        // references.
                        if (simulation == null)
                        {
                            pattern = new PatternMatch(this, false, null, null, new RandomHelper());
                        }
                        else
                        {
                            pattern = new PatternMatch(this, true, simulation.Ship, simulation.SimulationStalemate, new RandomHelper());
                        }
                    }
                    else if(!runLean)
                    {
                        actualBlock.RemovalInformation = new BlockRemovalInformation(BlockRemovalType.SuccessfulRemovalButNotEndOfTriplet, pattern.GetRepresentativeBlockTypeCollisionMask(), pattern.CurrentBlocksShotInSequence, simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession), pattern.ContainsBonusBlock());
                    }
                }
                else
                {
                    // Mismatch: with SecondShotPassThrough, pass-through states are cleared on
                    // every smashable block and shot blocker.
                    if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        SetNoBlocksToPassThrough(alterations);
                    }

                    if (!runLean)
                    {
                        // The mismatch raises the mismatch stats, resets the streak and
                        // consecutive-match stats, and the pattern is dispersed.
                        simulation.HasMadeMismatch = true;
                        simulation.Player.Stats.Increment(this.settings.MatchModeSettings.MatchStatSettings.TripletMissed, StatType.MismatchesInRound, StatType.MismatchesInSession);
                        simulation.Player.Stats.Reset(StatType.ConsecutiveMatchesInRound, StatType.CurrentConsecutiveMatchesInSession, this.settings.MatchModeSettings.MatchStatSettings.TripletStreakBeforeMismatch, this.settings.MatchModeSettings.MatchStatSettings.TripletStreak);

                        actualBlock.RemovalInformation = new BlockRemovalInformation(BlockRemovalType.Mismatch, pattern.GetRepresentativeBlockTypeCollisionMask(), pattern.CurrentBlocksShotInSequence, simulation.Player.Stats.Get(StatType.CurrentConsecutiveMatchesInSession), pattern.ContainsBonusBlock());

                        pattern.Disperse();

                        bool shouldLoseTheBall = false;
                        // A negative NumberOfMistakesAllowed means mistakes are not counted.
                        // Otherwise one mistake is spent, and reaching zero loses the ball.
                        // Example: with mistakesRemaining at 1, this shot brings it to 0 and the
                        // ball is lost.
                        if (this.settings.MatchModeSettings.NumberOfMistakesAllowed >= 0)
                        {
                            mistakesRemaining = mistakesRemaining - 1;
                            shouldLoseTheBall = mistakesRemaining <= 0;
                        }

                        // Add a virtual block to mark loss of triplet
                        if (!shouldLoseTheBall)
                        {
                            // The virtual copy has the mismatched block's type. It is destroyed
                            // right away and joins the dispersed pattern, so the pattern holds
                            // that type while the real block drops.
                            IBlock dummyBlock = PoolManager.GetNewBlock(this.settings, this.profile.Profile, -1, -1, this, this.ParticleContainer, actualBlock.BlockType, false, false, this.IsInPuzzleMode, this.IsThumbnail, false);
                            dummyBlock.IsVirtualBlock = true;
                            dummyBlock.Destroy(true);

                            Add(dummyBlock);
                            pattern.Add(runLean, dummyBlock, ref previousVirtualBlockType, alterations);
                        }

                        // Lost your life
                        if (shouldLoseTheBall)
                        {
                            // Losing the ball sends the block flying. In puzzle mode it counts as
                            // a reset, and also as a reset before solving while the current level
                            // is not yet cleared.
                            actualBlock.Fly();

                            // This isn't counted as a reset in budget mode. 
                            if (simulation.IsPuzzleMode)
                            {
                                simulation.Player.Stats.Increment(this.settings.MatchModeSettings.MatchStatSettings.ResetsInRound, this.settings.MatchModeSettings.MatchStatSettings.ResetsInSession, this.settings.MatchModeSettings.MatchStatSettings.TotalResets);

                                if(!simulation.Player.Profile.GetCurrentLevelStatus().IsCleared())
                                {
                                    simulation.Player.Stats.Increment(this.settings.MatchModeSettings.MatchStatSettings.TotalResetsBeforeSolving);
                                }
                            }
                        }
                        else
                        {
                            actualBlock.Drop();
                        }
                    }
                }

                // Update number blocks shot... Keep this after addition of pieces, because that code dictates when the repeated color lock modifier makes things unshot-able
                this.numberOfBlocksShot++;
                // Logged after the increment above, so an undo decrements the counter back.
                if (alterations != null)
                {
                    alterations.Add(new BoardAlteration(AlterationType.IncrementNumberOfBlocksShot, -1, -1, null));
                }

                // Even/odd floating-blocker states are refreshed only on shots where the row shift
                // and toggle ran.
                if(shouldRowShift)
                {
                    this.SetEvenOddBlockStates(alterations);
                }
                // Wildcard masks are recomputed against the bottom segment now that the pattern
                // has changed.
                this.TrySetWildcardSpecificColorStates(pattern, alterations, true);

                if (!runLean && ship != null)
                {
                    this.ship.RecalculateTargetedBlock();
                }

                // Marker notification runs in full runs and in lean runs without a log, such as
                // the rubber-banding removals in AddNewBoardSet, but not in logged what-if
                // searches.
                if (!runLean || alterations == null)
                {
                    // With StaggeredBlockLock and no divider cleared, each marker of the current
                    // segment is told that the player removed a block.
                    if(fireShotBlockerRemovedEvent == false && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        int currentSegment = this.CurrentSegment;
                        for(int i = 0; i < this.markers.Count; i++)
                        {
                            if(this.markers[i].Segment == currentSegment)
                            {
                                this.markers[i].PlayerRemovedBlock();
                            }
                        }
                    }
                }
            }

            // In a full run the block that stopped or took the shot is recorded, and the ship's
            // guide pulses only when a block was actually removed.
            if (!runLean)
            {
                this.BlockShotAtLastFrame = actualBlock;

                if(removedBlockRow != -1 && actualBlock != null && this.ship != null)
                {
                    this.ship.PulseGuide();
                }
            }

            // removedBlock receives the block even when it stayed in place; the boolean result
            // tells the two cases apart.
            removedBlock = actualBlock;
            return !(removedBlockRow == -1);
        }

        /// <summary>
        /// Chooses between marking the bottom blocks pass-through and clearing all pass-through
        /// states, based on isOnSecondShot.
        /// </summary>
        private void SetSecondShotPassThroughStates(bool runLean, IBlock destroyedBlock, bool isOnSecondShot, List<BoardAlteration> alterations)
        {
            if (isOnSecondShot)
            {
                this.SetBottomBlocksToPassThrough(alterations);
            }
            else
            {
                this.SetNoBlocksToPassThrough(alterations);
            }
        }

        /// <summary>
        /// In each column, the bottom-most block that is not a floating blocker becomes
        /// pass-through. If that block is a segment divider, the column is left alone. A toggle is
        /// logged only when the state actually changes, which keeps the undo exact.
        /// </summary>
        private void SetBottomBlocksToPassThrough(List<BoardAlteration> alterations)
        {
            for (int c = 0; c < this.Columns.Length; c++)
            {
                for (int j = this.Columns[c].Count - 1; j >= 0; j--)
                {
                    if (!this.Columns[c][j].BlockType.IsFloatingBlocker())
                    {
                        if (this.Columns[c][j].IsPuzzleSegmentDivider)
                        {
                            break;
                        }

                        if (alterations != null)
                        {
                            if (!this.Columns[c][j].IsPassThrough)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, c, j, this.Columns[c][j]));
                            }
                        }

                        this.Columns[c][j].IsPassThrough = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears pass-through on every smashable block and shot blocker in every column; other
        /// block types keep their state. Only blocks that were pass-through produce a logged
        /// toggle.
        /// </summary>
        private void SetNoBlocksToPassThrough(List<BoardAlteration> alterations)
        {
            for (int c = 0; c < Columns.Length; c++)
            {
                for (int j = 0; j < Columns[c].Count; j++)
                {
                    if (Columns[c][j].BlockType.IsSmashable() || Columns[c][j].BlockType == BlockType.ShotBlocker)
                    {
                        if (alterations != null)
                        {
                            if (Columns[c][j].IsPassThrough)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockPassThroughState, c, j, Columns[c][j]));
                            }
                        }

                        this.Columns[c][j].IsPassThrough = false;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the shot column's bottom block may move up a row. Without RowShift the
        /// limit of 1000 acts as no limit and the block moves. With RowShift, a removed block above
        /// the shift row limits the search to rows above that row. The bottom-most non-floating
        /// block within the limit must then lie at or below the removed block's row, and not on the
        /// shift row or the row after it; if no such block exists, there is still room. Example:
        /// with a shift index of 6 and a removed block at row 4, only rows up to 5 are considered.
        /// </summary>
        private void MoveBottomBlockUpOneRowForSecondShotPassThrough(bool runLean, IBlock destroyedBlock, List<BoardAlteration> alterations)
        {
            bool hasRoom = true;
            int maxRowForBlockMoveDownCheck = 1000;
            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                if(destroyedBlock.Row < RowShiftManager.StandardRowShiftIndex)
                {
                    maxRowForBlockMoveDownCheck = RowShiftManager.StandardRowShiftIndex - 1;
                }

                for (int i = Columns[destroyedBlock.Column].Count - 1; i >= 0; i--)
                {
                    if (!Columns[destroyedBlock.Column][i].BlockType.IsFloatingBlocker() && Columns[destroyedBlock.Column][i].Row <= maxRowForBlockMoveDownCheck)
                    {
                        if(Columns[destroyedBlock.Column][i].Row != RowShiftManager.StandardRowShiftIndex && Columns[destroyedBlock.Column][i].Row != (RowShiftManager.StandardRowShiftIndex + 1) && Columns[destroyedBlock.Column][i].Row >= destroyedBlock.Row)
                        {
                            break;
                        }
                        
                        hasRoom = false;
                        break;
                    }
                }
            }
            
            if (hasRoom)
            {
                MoveBottomBlockUpOneRow(runLean, destroyedBlock.Column, maxRowForBlockMoveDownCheck, alterations);
            }
        }

        /// <summary>
        /// Moves only the bottom-most non-floating block at or above the row limit: its Row drops
        /// by one, which is one row up. A full run with SecondShotPassThrough bounces it. Under
        /// StaggeredBlockLock its staggered offset flips, since a one-row move changes its row
        /// parity. A full run also flags the block to take its new row position; a lean run stops
        /// before that.
        /// </summary>
        private void MoveBottomBlockUpOneRow(bool runLean, int column, int maxRowForBlockMoveDownCheck, List<BoardAlteration> alterations)
        {
            for (int j = Columns[column].Count - 1; j >= 0; j--)
            {
                if (!Columns[column][j].BlockType.IsFloatingBlocker() && Columns[column][j].Row <= maxRowForBlockMoveDownCheck)
                {
                    Columns[column][j].Row--;
                    if (!runLean && this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                    {
                        Columns[column][j].Bounce();
                    }
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.DecrementRow, column, j, Columns[column][j]));
                    }
                    if (this.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                    {
                        Columns[column][j].StaggeredOffset = !Columns[column][j].StaggeredOffset;
                        if (alterations != null)
                        {
                            alterations.Add(new BoardAlteration(AlterationType.ToggleStaggeredState, column, j, Columns[column][j]));
                        }
                    }

                    if (runLean)
                    {
                        break;
                    }
                    Columns[column][j].ActualizeRowPositionWhenAboveBlockRemoved = true;

                    break;
                }
            }
        }

        /// <summary>
        /// Inserts a block of the removed block's type just below the column's bottom-most segment
        /// divider, at the top of the bottom segment, and pushes the blocks under it down one row.
        /// </summary>
        private void AddSprout(bool runLean, int column, IBlock removedBlock, List<BoardAlteration> alterations)
        {
            int lowestRow;
            int lowestRowIndex;
            // Both outputs are -1 when the column has no divider, so the sprout goes to list index
            // 0 and ends at row 0.
            this.GetLowestRowAfterDivider(column, out lowestRow, out lowestRowIndex);

            IBlock peekingBlock;
            // A full run reuses the preview block that Update may already show for this column, or
            // makes a fresh copy. The preview slot is cleared and the block is marked as sprung,
            // so Update no longer removes it as a preview.
            if (!runLean)
            {
                peekingBlock = this.sproutedBlocks[column];

                if (peekingBlock == null)
                {
                    // Copy the block for added after sprouting
                    peekingBlock = PoolManager.GetNewBlock(this.settings, this.profile.Profile, column, lowestRow, this, this.ParticleContainer, removedBlock.BlockType, removedBlock.BlockType == BlockType.ShotBlocker, false, this.IsInPuzzleMode, this.IsThumbnail, removedBlock.IsBonusBlock);
                    peekingBlock.IsSproutPeek = true;
                    peekingBlock.StartingYRotation = removedBlock.StartingYRotation;
                    peekingBlock.YRotation = removedBlock.StartingYRotation;
                }
                this.sproutedBlocks[column] = null;
                peekingBlock.IsSproutSprung = true;
            }
            else
            {
                peekingBlock = PoolManager.GetNewBlock(this.settings, this.profile.Profile, column, lowestRow, this, this.ParticleContainer, removedBlock.BlockType, removedBlock.BlockType == BlockType.ShotBlocker, false, this.IsInPuzzleMode, this.IsThumbnail, removedBlock.IsBonusBlock);
            }

            // Add it to the newly revealed row
            if (!runLean)
            {
                // In a full run the sprout joins the board only when OnBlockShot handles the
                // removed block's Id.
                this.boardPiecesToAddWhenASpecificBlockHasBeenShot.Add(new BoardPieceIDPair(removedBlock.Id, peekingBlock));
            }
            Columns[column].Insert(lowestRowIndex + 1, peekingBlock);
            if (alterations != null)
            {
                alterations.Add(new BoardAlteration(AlterationType.AddBlock, column, lowestRowIndex + 1, peekingBlock));
                // Two entries are logged, the insert and the Row increment on the next line, and
                // the undo reverses them in the opposite order.
                alterations.Add(new BoardAlteration(AlterationType.IncrementRow, column, lowestRowIndex + 1, peekingBlock));
            }
            // The sprout is created at the divider's row and now sits one row below it. Example: a
            // divider at row 3 gives a sprout at row 4.
            peekingBlock.Row++;
            if(!runLean)
            {
                peekingBlock.OnModifierSwitchingRows(lowestRow, this.Columns[peekingBlock.Column].Count, false);
            }

            // Shift the blocks above it down one
            for (int r = lowestRowIndex + 2; r < Columns[column].Count; r++)
            {
                // Every entry after the sprout in the list moves one row down, except floating
                // blockers. Each move is logged and, in a full run, reported along with its
                // previous row.
                if (!Columns[column][r].BlockType.IsFloatingBlocker())
                {
                    Columns[column][r].Row++;
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.IncrementRow, column, r, Columns[column][r]));
                    }
                    if (!runLean)
                    {

                        Columns[column][r].OnModifierSwitchingRows(Columns[column][r].Row - 1, this.Columns[column].Count, false);
                    }
                }
            }

            if (!runLean)
            {
                // The column's sprout raise is reset to 0 in a full run.
                this.blockYOffsets[peekingBlock.Column] = 0;
            }

            // Offset locking if enabled
            if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                // The sprout's staggered offset follows the parity of the shot count, the removed
                // block's offset and the column. Example: with 3 blocks shot, a removed offset of
                // false (adding 1) and column 2, the sum is 3 + 1 + 2 = 6, which is even, so the
                // offset is set true.
                if (((numberOfBlocksShot + (removedBlock.StaggeredOffset ? 0 : 1) + peekingBlock.Column) % 2) == 0)
                {
                    peekingBlock.StaggeredOffset = true;
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.ToggleStaggeredState, column, lowestRowIndex + 1, peekingBlock));
                    }
                }
                // Every other entry in the column has its offset flipped, whether it moved or not,
                // and each flip is logged.
                for (int r = 0; r < Columns[column].Count; r++)
                {
                    if (r == lowestRowIndex + 1)
                    {
                        continue;
                    }
                    Columns[column][r].StaggeredOffset = !Columns[column][r].StaggeredOffset;
                    if (alterations != null)
                    {
                        alterations.Add(new BoardAlteration(AlterationType.ToggleStaggeredState, column, r, Columns[column][r]));
                    }
                }
            }
        }

        /// <summary>
        /// Finds the segment divider with the highest list index, which is the one nearest the
        /// bottom, and returns its Row and index. Both are -1 when the column has no divider.
        /// </summary>
        private void GetLowestRowAfterDivider(int column, out int startingRow, out int startingRowIndex)
        {
            startingRow = -1;
            startingRowIndex = -1;
            float lowestYPosition = -1;
            for (int r = 0; r < Columns[column].Count; r++)
            {
                if (r > startingRowIndex)
                {
                    if (Columns[column][r].IsPuzzleSegmentDivider)
                    {
                        startingRow = Columns[column][r].Row;
                        startingRowIndex = r;
                        lowestYPosition = Columns[column][r].Y;
                    }
                }
            }
        }

        /// <summary>
        /// Unlocks every smashable block whose type differs from blockTypeToNotUnlock; passing the
        /// repeated-color lock color keeps that color locked. With a log, only blocks that were
        /// locked produce a toggle entry.
        /// </summary>
        private void UnlockAllBlocks(List<BoardAlteration> alterations, BlockType blockTypeToNotUnlock)
        {
            if (alterations == null)
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int j = 0; j < Columns[c].Count; j++)
                    {
                        if (Columns[c][j].BlockType.IsSmashable() && Columns[c][j].BlockType != blockTypeToNotUnlock)
                        {
                            Columns[c][j].CanBeDestroyed = true;
                        }
                    }
                }
            }
            else
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int j = 0; j < Columns[c].Count; j++)
                    {
                        if (Columns[c][j].BlockType.IsSmashable() && Columns[c][j].BlockType != blockTypeToNotUnlock)
                        {
                            if (!Columns[c][j].CanBeDestroyed)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, c, j, Columns[c][j]));
                            }

                            Columns[c][j].CanBeDestroyed = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Locks smashable blocks whose staggered offset does not match the current parity,
        /// skipping the repeated-color lock color. A block stays destroyable only when its
        /// StaggeredOffset equals whether numberOfBlocksShot plus oddRowCountSegmentBlockShotOffset
        /// is odd. Example: with 4 blocks shot and an offset of 0 the sum is even, so only blocks
        /// with offset false keep CanBeDestroyed. Locks are only added here, never removed, so
        /// UnlockAllBlocks runs first.
        /// </summary>
        private void SetStaggeredBlockLockStates(List<BoardAlteration> alterations)
        {
            if (alterations == null)
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int j = 0; j < Columns[c].Count; j++)
                    {
                        if (Columns[c][j].BlockType.IsSmashable() && Columns[c][j].BlockType != this.previousRepeatedColorLockColor)
                        {
                            Columns[c][j].CanBeDestroyed &= (Columns[c][j].StaggeredOffset == ((numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 1));
                        }
                    }
                }
            }
            else
            {
                for (int c = 0; c < Columns.Length; c++)
                {
                    for (int j = 0; j < Columns[c].Count; j++)
                    {
                        if (Columns[c][j].BlockType.IsSmashable() && Columns[c][j].BlockType != this.previousRepeatedColorLockColor)
                        {
                            bool t = Columns[c][j].CanBeDestroyed && (Columns[c][j].StaggeredOffset == ((numberOfBlocksShot + this.oddRowCountSegmentBlockShotOffset) % 2 == 1));
                            if (Columns[c][j].CanBeDestroyed != t)
                            {
                                alterations.Add(new BoardAlteration(AlterationType.ToggleBlockCanBeDestroyedState, c, j, Columns[c][j]));
                                Columns[c][j].CanBeDestroyed = t;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the bottom segment of a column, the part below its bottom-most divider, in both
        /// Row values and list order. A full run also plays a sound.
        /// </summary>
        private void FlipColumn(bool runLean, int columnToFlip)
        {
            if (!runLean)
            {
                SoundPlayer.Play(SoundEffect.ColumnFlipped);
            }

            // A column with a single block, or one whose bottom entry is a divider, is not
            // flipped.
            if (Columns[columnToFlip].Count > 1 && !Columns[columnToFlip][Columns[columnToFlip].Count - 1].IsPuzzleSegmentDivider)
            {
                int columnStartIndex = 0;
                int maxRow = 100;
                // Walking up to the divider, maxRow ends as the smallest Row in the segment (its
                // top) and columnStartIndex as the first list index after the divider, or 0 when
                // there is none. minRow then ends as the largest Row in the segment (its bottom).
                for (int r = Columns[columnToFlip].Count - 1; r >= 0; r--)
                {
                    if (Columns[columnToFlip][r].IsPuzzleSegmentDivider)
                    {
                        columnStartIndex = r + 1;
                        break;
                    }
                    else
                    {
                        if (Columns[columnToFlip][r].Row < maxRow)
                        {
                            maxRow = Columns[columnToFlip][r].Row;
                        }
                    }
                }
                int minRow = maxRow;

                for (int r = columnStartIndex; r < Columns[columnToFlip].Count; r++)
                {
                    if (Columns[columnToFlip][r].Row > minRow)
                    {
                        minRow = Columns[columnToFlip][r].Row;
                    }
                }

                // The segment needs at least two entries to be flipped.
                if (columnStartIndex < Columns[columnToFlip].Count - 1)
                {
                    int moveAmountForward = minRow - maxRow;

                    for (int c = columnStartIndex; c < Columns[columnToFlip].Count; c++)
                    {
                        IBlock currentBlock = Columns[columnToFlip][c];
                        if (currentBlock.IsActive && currentBlock.IsAlive)
                        {
                            if (!currentBlock.BlockType.IsFloatingBlocker() && currentBlock.BlockType != BlockType.FloatingBlockerCountdown)
                            {
                                int rowBeforeFlip = currentBlock.Row;
                                // The new Row is minRow + maxRow - Row, a mirror about the middle
                                // of the segment. Example: rows 5 to 8 map 5 → 8, 6 → 7, 7 → 6 and
                                // 8 → 5. Inactive or dead blocks, floating blockers and countdown
                                // blockers keep their rows.
                                currentBlock.Row = moveAmountForward - currentBlock.Row + 2 * maxRow;

                                // When the mirrored row has the other parity, the staggered offset
                                // flips with it. With rows 5 to 8, every row changes parity
                                // because 5 + 8 is odd.
                                if (rowBeforeFlip % 2 != currentBlock.Row % 2)
                                {
                                    currentBlock.StaggeredOffset = !currentBlock.StaggeredOffset;
                                }

                                if (!runLean)
                                {
                                    currentBlock.ActualizeRowPositionWhenTripletRemoved = true;
                                    currentBlock.OnModifierSwitchingRows(rowBeforeFlip, this.Columns[currentBlock.Column].Count, true);
                                }
                            }
                        }
                    }

                    // Reverses the list entries from columnStartIndex to the end in place, so list
                    // order again follows Row order; newIndex mirrors r in that range. Example:
                    // with start 2 and 6 entries, 2 swaps with 5 and 3 with 4, and the loop stops
                    // at 4. Applying the whole flip twice restores the column, which is how
                    // ReverseBoardAlterations undoes it.
                    int moveAmountBackward = Columns[columnToFlip].Count - 1 - columnStartIndex;
                    for (int r = columnStartIndex; r < Columns[columnToFlip].Count; r++)
                    {
                        int newIndex = moveAmountBackward - r + 2 * columnStartIndex;
                        if (r >= newIndex)
                        {
                            break;
                        }

                        IBlock temp = Columns[columnToFlip][r];
                        Columns[columnToFlip][r] = Columns[columnToFlip][newIndex];
                        Columns[columnToFlip][newIndex] = temp;
                    }
                }
            }
        }
    }
}
