/*
 * Keeps a player's game history as a compact byte log in a fixed buffer and turns received copies
 * of that log back into HistoryAction values. Most entries are one byte, with the kind in the
 * upper bits and a column, row count or score in the low four. Checkpoint, initial-info and
 * puzzle-segment entries carry little-endian integers written by EncodeInt and read back by
 * DecodeInt. Record methods append locally, often overwriting a trailing placeholder byte, while
 * ApplyRemoteData stores received bytes and yields one action per changed byte.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Players.History
{
    public sealed class PlayerHistory : IPlayerHistory
    {
        private static readonly int PlayerDefeatedScoreScale = 5;

        public PlayerHistory()
        {
            this.roundId = 0;
            // Capacity is fixed: the Record methods index straight into this array and never grow
            // it, while ApplyRemoteData clips incoming data to its length.
            this.HistoryData = new byte[4096];
            this.HistoryData[0] = 0;
            this.ResetPuzzleResetsBoard = true;
        }

        public byte[] HistoryData { get; private set; }
        public UInt32 HistoryDataUsed { get; private set; }
        public UInt32 HistoryTick { get; set; }
        public UInt32 LastResetPosition { get; private set; }
        public bool IsDirty { get; set; }

        public int RoundId
        {
            get { return this.roundId; }
            set
            {
                // A different round id wipes the history before the new id is stored; assigning
                // the current id keeps the log.
                if (this.roundId != value)
                {
                    ClearHistory();
                    this.roundId = value;
                }
            }
        }

        public bool IsOutOfSync { get; set; }

        public bool ResetPuzzleResetsBoard { get; set; }

        /// <summary>
        /// Only the counters and byte 0 are reset; stale bytes past HistoryDataUsed remain, but
        /// ApplyRemoteData reads them as zero.
        /// </summary>
        public void ClearHistory()
        {
            this.IsDirty = false;
            this.IsOutOfSync = false;
            this.HistoryDataUsed = 0;
            this.HistoryData[0] = 0;
            this.HistoryTick = 0;
            this.LastResetPosition = 0;

            this.inputSeen = false;
            this.playingActionSeen = false;
            this.ResetPuzzleResetsBoard = true;
        }

        public void RecordAction(ActionType action)
        {
            var historyType = HistoryType.None;
            // The first of FireAndMiss, FireAndWhiff and Fire that matches picks the variant;
            // otherwise the action is recorded as a plain move.
            var historyFireType = action.Matches(ActionType.FireAndMiss) ? HistoryType.MoveAndMiss :
                (action.Matches(ActionType.FireAndWhiff) ? HistoryType.MoveAndWhiff :
                (action.Matches(ActionType.Fire) ? HistoryType.MoveAndFire : HistoryType.Move));
            // Exactly one column flag or ResetPuzzle must survive the mask to hit a case; no flag
            // or a combination of flags leaves None, and nothing is recorded.
            switch (action & (ActionType.ActOnColumn1 | ActionType.ActOnColumn2 | ActionType.ActOnColumn3 | ActionType.ActOnColumn4 | ActionType.ActOnColumn5 | ActionType.ActOnColumn6 | ActionType.ActOnColumn7 | ActionType.ResetPuzzle))
            {
                case ActionType.ActOnColumn1:
                    // The low bits hold the zero-based column, so column 5 with a miss gives
                    // MoveAndMiss + 4.
                    historyType = (HistoryType)((byte)historyFireType + 0);
                    break;
                case ActionType.ActOnColumn2:
                    historyType = (HistoryType)((byte)historyFireType + 1);
                    break;
                case ActionType.ActOnColumn3:
                    historyType = (HistoryType)((byte)historyFireType + 2);
                    break;
                case ActionType.ActOnColumn4:
                    historyType = (HistoryType)((byte)historyFireType + 3);
                    break;
                case ActionType.ActOnColumn5:
                    historyType = (HistoryType)((byte)historyFireType + 4);
                    break;
                case ActionType.ActOnColumn6:
                    historyType = (HistoryType)((byte)historyFireType + 5);
                    break;
                case ActionType.ActOnColumn7:
                    historyType = (HistoryType)((byte)historyFireType + 6);
                    break;
                case ActionType.ResetPuzzle:
                    historyType = HistoryType.ResetPuzzle;
                    break;
            }

            if (historyType != HistoryType.None)
            {
                // A trailing plain move or None byte is overwritten, so consecutive moves collapse
                // to the latest one and a move followed by a fire is stored as the fire byte
                // alone; a board-resetting ResetPuzzle marks the slot it lands in.
                UInt32 historyInSpot = this.HistoryDataUsed;
                if (historyInSpot > 0)
                {
                    var lastHistoryData = (HistoryType)this.HistoryData[historyInSpot - 1];
                    if ((lastHistoryData & HistoryType.UpperBits) == HistoryType.Move ||
                        lastHistoryData == HistoryType.None)
                        --historyInSpot;
                }
                if (historyType == HistoryType.ResetPuzzle && this.ResetPuzzleResetsBoard)
                    this.LastResetPosition = historyInSpot;

                this.HistoryData[historyInSpot] = (byte)historyType;
                this.HistoryDataUsed = historyInSpot + 1;

                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Unless the type is None, the record opens with a header of 128 plus the virtual flag,
        /// then the two slot bytes and a four-byte seed. The 16 + playerPosition byte always ends
        /// the record, which starts at LastResetPosition.
        /// </summary>
        public void RecordCheckpoint(int playerPosition, CheckpointInfo info)
        {
            UInt32 historyInSpot = this.HistoryDataUsed;
            this.LastResetPosition = historyInSpot;

            if (info.CheckpointType != CheckpointType.None)
            {
                // 10xxxxxx
                this.HistoryData[historyInSpot++] = (byte)(128 + ((info.IsPatternVirtual ? 1 : 0)));
                this.HistoryData[historyInSpot++] = info.FirstPatternSlot;
                this.HistoryData[historyInSpot++] = info.SecondPatternSlot;
                this.HistoryDataUsed = historyInSpot;
                this.EncodeInt(info.RandomSeed, 4);
                historyInSpot = this.HistoryDataUsed;
            }

            this.HistoryData[historyInSpot] = (byte)(16 + (byte)playerPosition);

            this.HistoryDataUsed = historyInSpot + 1;

            this.IsDirty = true;
        }

        public void RecordDefeat(int scoreGreaterThanLowestScore)
        {
            // The defeat byte is always appended and never replaces a trailing byte; its own index
            // becomes the reset point.
            UInt32 historyInSpot = this.HistoryDataUsed;
            this.LastResetPosition = historyInSpot;

            // Negative scores clamp to 0, then score / 5 is capped at 15: a score of 37 gives
            // 0x67, which reads back as 35, and 200 gives 0x6F.
            byte encodedScore = (byte)Math.Min(Math.Max(0, scoreGreaterThanLowestScore) / PlayerDefeatedScoreScale, 15);
            this.HistoryData[historyInSpot] = (byte)(0x60 | encodedScore);
            this.HistoryDataUsed = historyInSpot + 1;

            this.IsDirty = true;
        }
        
        public void RecordEmpty()
        {
            UInt32 historyInSpot = this.HistoryDataUsed;
            // On an empty log the byte is always written; the single trailing None is what later
            // Record calls overwrite.
            if (historyInSpot == 0 ||
                this.HistoryData[historyInSpot - 1] != (byte)HistoryType.None)
            {
                // Don't add empty if empty already exists in history
                this.HistoryData[historyInSpot] = (byte)HistoryType.None;
                this.HistoryDataUsed = historyInSpot + 1;
                this.IsDirty = true;
            }
        }
        
        public void RecordInitialInfo(int info1)
        {
            UInt32 historyInSpot = this.HistoryDataUsed;
            if (historyInSpot > 0)
            {
                var lastHistoryData = (HistoryType)this.HistoryData[historyInSpot - 1];
                if (lastHistoryData == 0)
                    --historyInSpot;
            }

            // 10xxxxxx
            this.HistoryData[historyInSpot] = 128 + 32;
            this.HistoryDataUsed = historyInSpot + 1;
            ++historyInSpot;

            // The record is header 160 (128 + 32), then four bytes of info1, then a closing zero
            // byte that the next Record call overwrites.
            this.EncodeInt(info1, 4);
            this.HistoryData[this.HistoryDataUsed] = 0;
            this.HistoryDataUsed += 1;
        }
        
        public void RecordAddPuzzleSegment(int segmentPosition, PuzzleSettings puzzleSettings)
        {
            UInt32 historyInSpot = this.HistoryDataUsed;
            if (historyInSpot > 0)
            {
                var lastHistoryData = (HistoryType)this.HistoryData[historyInSpot - 1];
                if (lastHistoryData == 0)
                    --historyInSpot;
            }

            this.HistoryData[historyInSpot] = 64 + 16;
            this.HistoryDataUsed = historyInSpot + 1;
            ++historyInSpot;

            this.EncodeInt(segmentPosition, 3);
            // segmentPosition must be at least PuzzleFloor and, once offset, must index
            // AllPuzzleIds; for example, floor 10 and position 12 read entry 2. The nine-byte
            // record is header 80, three position bytes, four id bytes and a None byte.
            this.EncodeInt(puzzleSettings.AllPuzzleIds[segmentPosition - puzzleSettings.PuzzleFloor], 4);
            this.HistoryData[this.HistoryDataUsed] = (byte)HistoryType.None;
            this.HistoryDataUsed += 1;
            this.IsDirty = true;
        }

        public void RecordAddRows(UInt32 rows)
        {
            UInt32 historyInSpot = this.HistoryDataUsed;
            Int32 rowsRight = (int)rows;
            if (historyInSpot > 0)
            {
                var lastHistoryData = (HistoryType)this.HistoryData[historyInSpot - 1];
                // A trailing AddRows or None byte is popped and its count folded in: adding 7
                // after a byte holding 12 rewrites that byte as 15 and appends a byte holding 4.
                if ((lastHistoryData & HistoryType.UpperBits) == HistoryType.AddRows ||
                    lastHistoryData == HistoryType.None)
                {
                    --historyInSpot;
                    rowsRight += (this.HistoryData[historyInSpot] & 0x0f);
                }
            }

            // Each byte holds at most 15 rows; with rows 0 and nothing popped, nothing is written.
            while (rowsRight > 0)
            {
                // 01xxxxxx
                this.HistoryData[historyInSpot] = (byte)(64 + Math.Min(rowsRight, 15));
                this.HistoryDataUsed = historyInSpot + 1;
                ++historyInSpot;
                rowsRight -= 15;
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Lazy: nothing is written until the result is enumerated, and HistoryDataUsed grows only
        /// after the last item, so stopping early leaves copied bytes past the recorded length.
        /// </summary>
        public IEnumerable<HistoryAction> ApplyRemoteData(byte[] historyData, UInt32 historyPositionStart, UInt32 historyDataLength)
        {
            UInt32 capacity = (UInt32)this.HistoryData.Length;
            // Clips to the buffer: a start of 4090 with 20 bytes applies 6, and a start at or past
            // capacity applies none.
            UInt32 roomAtPosition = historyPositionStart < capacity ? capacity - historyPositionStart : 0;
            historyDataLength = Math.Min(historyDataLength, Math.Min((UInt32)historyData.Length, roomAtPosition));

            for (int historyOffset = 0; historyOffset < historyDataLength; ++historyOffset)
            {
                HistoryType newType = (HistoryType)historyData[historyOffset];
                HistoryType oldType = (HistoryType)(byte)(historyPositionStart + historyOffset >= this.HistoryDataUsed ? 0 : this.HistoryData[historyPositionStart + historyOffset]);

                this.HistoryData[historyPositionStart + historyOffset] = (byte)newType;

                // Bytes equal to the stored ones yield nothing, with unused positions counting as
                // zero, so resent identical data produces no actions for those positions.
                if (newType == oldType)
                    continue;

                // True only for the first byte of a call on an empty log, because HistoryDataUsed
                // is updated only after the loop.
                bool beginning = (historyOffset == 0 && this.HistoryDataUsed == 0);
                var action = ActionType.None;
                bool playerDefeated = false;
                bool checkpoint = false;
                bool usesPlayingAction = false;
                int additionalInfo1 = 0;
                int additionalInfo2 = 0;
                var type = newType & HistoryType.UpperBits;
                if (newType == HistoryType.ResetPuzzle)
                {
                    action = ActionType.ResetPuzzle;
                }
                else
                {
                    byte encodedValue = (byte)((byte)newType & 0x0f);
                    switch (type)
                    {
                        case HistoryType.Move:
                            // Rebuilds the column flag from the low bits as (1 << n) << 16,
                            // reversing RecordAction's column offset.
                            action = (ActionType)((1 << encodedValue) << 16);
                            break;
                        case HistoryType.MoveAndFire:
                            action = (ActionType)((1 << encodedValue) << 16) | ActionType.Fire;
                            usesPlayingAction = true;
                            break;
                        case HistoryType.MoveAndMiss:
                            action = (ActionType)((1 << encodedValue) << 16) | ActionType.Fire | ActionType.FireAndMiss;
                            usesPlayingAction = true;
                            break;
                        case HistoryType.MoveAndWhiff:
                            action = (ActionType)((1 << encodedValue) << 16) | ActionType.Fire | ActionType.FireAndWhiff;
                            usesPlayingAction = true;
                            break;
                        case HistoryType.AddRows:
                            // Reports only the rows added since the stored byte: a byte rewritten
                            // from 12 to 15 reports 3.
                            additionalInfo1 = encodedValue - ((byte)oldType & 0x0f);
                            usesPlayingAction = true;
                            break;
                        case HistoryType.PlayerDefeated:
                            playerDefeated = true;
                            additionalInfo1 = encodedValue * PlayerDefeatedScoreScale;
                            break;
                        case HistoryType.BonusCheckpoint:
                            // Two payload bytes form the low 16 bits, with the header's low bits
                            // placed above them, and four more bytes form AdditionalInfo2; these
                            // are the sizes RecordCheckpoint writes after its header.
                            additionalInfo1 = this.DecodeInt(ref historyOffset, historyData, historyPositionStart, historyDataLength, 2);
                            additionalInfo1 += encodedValue << 16;
                            additionalInfo2 = this.DecodeInt(ref historyOffset, historyData, historyPositionStart, historyDataLength, 4);
                            checkpoint = true;
                            usesPlayingAction = true;
                            break;
                        case HistoryType.AddPuzzleSegment:
                            additionalInfo1 = this.DecodeInt(ref historyOffset, historyData, historyPositionStart, historyDataLength, 3);
                            additionalInfo2 = this.DecodeInt(ref historyOffset, historyData, historyPositionStart, historyDataLength, 4);
                            usesPlayingAction = true;
                            break;
                        case HistoryType.InitialInfo:
                            additionalInfo1 = this.DecodeInt(ref historyOffset, historyData, historyPositionStart, historyDataLength, 4);
                            // Past the very start of the log, an initial-info entry yields nothing
                            // and leaves inputSeen unchanged.
                            if (!beginning)
                                continue;
                            break;
                        default:
                            break;
                    }
                }

                this.inputSeen = true;

                // A defeat, a board-resetting reset or a checkpoint moves LastResetPosition here;
                // at the very beginning a defeat or reset is reported as an empty action, while a
                // checkpoint keeps its data.
                if (playerDefeated || (newType == HistoryType.ResetPuzzle && this.ResetPuzzleResetsBoard) || checkpoint)
                {
                    this.LastResetPosition = (UInt32)historyOffset + historyPositionStart;
                    if (beginning && !checkpoint)
                    {
                        type = HistoryType.None;
                        action = ActionType.None;
                        additionalInfo1 = 0;
                        additionalInfo2 = 0;
                    }
                }

                bool firstPlayingAction = false;
                // Only the first playing action since ClearHistory is flagged, counted across
                // calls.
                if (!this.playingActionSeen && usesPlayingAction)
                {
                    firstPlayingAction = true;
                    this.playingActionSeen = true;
                }
                yield return new HistoryAction(type, action, beginning, firstPlayingAction, additionalInfo1, additionalInfo2);
            }
            this.HistoryDataUsed = Math.Max(this.HistoryDataUsed, historyPositionStart + historyDataLength);

            // Runs once per history: if no changed byte has been yielded since ClearHistory, one
            // empty action marked as started is produced.
            if (!this.inputSeen)
            {
                // Special case - we didn't see any input so have hit the end of the history.
                this.inputSeen = true;
                yield return new HistoryAction(HistoryType.None, ActionType.None, true, false, 0, 0);
            }
        }

        /// <summary>
        /// Reads up to numberOfBytes little-endian bytes after position, copying each into
        /// HistoryData and advancing position so the main loop skips the payload. It stops at the
        /// chunk's end, so a payload split across calls keeps only its low bytes. For example,
        /// bytes 0x34 then 0x12 give 0x1234.
        /// </summary>
        private int DecodeInt(ref int position, byte[] historyData, UInt32 historyPositionStart, UInt32 historyDataLength, int numberOfBytes)
        {
            int val = 0;
            for (int i = 0; i < numberOfBytes && position + 1 < historyDataLength; ++i)
            {
                ++position;
                byte newByte = historyData[position];
                this.HistoryData[position + historyPositionStart] = newByte;
                val |= newByte << (8 * i);
            }
            return val;
        }

        /// <summary>
        /// Writes the low numberOfBytes bytes, lowest first, at HistoryDataUsed and advances it;
        /// 0x01020304 written in three bytes stores 04 03 02.
        /// </summary>
        private void EncodeInt(int valueToEncode, int numberOfBytes)
        {
            while (--numberOfBytes >= 0)
            {
                this.HistoryData[this.HistoryDataUsed] = (byte)(valueToEncode & 0xFF);
                ++this.HistoryDataUsed;
                valueToEncode = valueToEncode >> 8;
            }
        }

        private int roundId;
        private bool inputSeen;
        private bool playingActionSeen;
    }
}
