/*
 * Manages row-shifting pieces on the board. It finds the exposed row-shifting block for a guide,
 * relabels blocks around the row-shifting row when a new infinipuzzle segment appears, and rotates
 * that row one column left or right. Every position is a list index into IBoard.Columns: the
 * topmost segment divider (or -1 when there is none) plus StandardRowShiftIndex plus one.
 * StandardRowShiftIndex is static, so each new manager overwrites it for every instance.
 */
using System;
using System.Linq;
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
	public class RowShiftManager
	{
		#region Private Variables

		private IBoard board;

		#endregion Private Variables

		#region Public Properties

		/// <summary>
		/// Index of the row shifting piece for the initial start of the puzzle; all subsequent row shifting pieces are relative to this index.
		/// </summary>
		public static int StandardRowShiftIndex { get; set; }

		/// <summary>
		/// Index of the current row shifting piece; first row shifting piece should be StandardRowShiftIndex + 1
		/// </summary>
		public int RowShiftingIndex { get; private set; }

		#endregion Public Properties

		#region Constructors/Destructors

		public RowShiftManager(IBoard board, int rowShiftIndex)
		{
			StandardRowShiftIndex = rowShiftIndex;
			RowShiftingIndex = -1; // default value
			this.board = board;
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Get where the next to-be-exposed block will appear.
		/// </summary>
		public float GetRowShiftGuideYPosition()
		{
			// Detect the exposed row shift puzzle block by starting from the topmost indices and going through all columns.
			IBlock exposedRowShiftBlock = null;
			// Each column is scanned from its last entry down to the first divider. The first
			// row-shifting piece found wins only if its index beats those from earlier columns, so
			// on a tie the leftmost column keeps the win.
			int highestIndex = -1;

			for (int column = 0; column < board.Columns.Length; column++)
			{
				for (int row = board.Columns[column].Count - 1; row >= 0; row--)
				{
					if (board.Columns[column][row].IsPuzzleSegmentDivider)
					{
						break;
					}

					if (board.Columns[column][row].RowShiftingType == RowShiftingType.RowShiftingPiece)
					{
						if (row <= highestIndex)
						{
							break;
						}

						highestIndex = row;
						exposedRowShiftBlock = board.Columns[column][row];
						break;
					}
				}
			}

			if (exposedRowShiftBlock == null)
			{
				// Returns 0 when no column has a row-shifting piece above a divider.
				return 0;
			}

			return exposedRowShiftBlock.Y;
		}


		internal void ShiftColumns(bool runLean, bool forInfinipuzzle, bool runInReverse, bool hasRemovedPuzzleSegmentDivider)
		{
			// Stays -1 outside infinipuzzle, so the target row becomes StandardRowShiftIndex.
			// Otherwise it is the topmost divider in the first column that has one.
			var segmentNum = -1;

			if (forInfinipuzzle)
			{
				for (int col = 0; col < board.Columns.Length; col++)
				{
					for (int row = board.Columns[col].Count - 1; row >= 0; row--)
					{
						if (board.Columns[col][row].IsPuzzleSegmentDivider)
						{
							segmentNum = row;
							break;
						}
					}

					if (segmentNum >= 0)
					{
						break;
					}
				}
			}

			// Example: StandardRowShiftIndex 3 with a divider at index 5 gives target row 9.
			var newRowShiftingIndex = StandardRowShiftIndex + segmentNum + 1;

			if (!runLean)
			{
				RowShiftingIndex = newRowShiftingIndex;
			}

			var didFindRowShifting = false;
			for (int col = 0; col < board.Columns.Length; col++)
			{
				for (int row = board.Columns[col].Count - 1; row > segmentNum; row--)
				{
					if (board.Columns[col][row].RowShiftingType == RowShiftingType.RowShiftingPiece)
					{
						didFindRowShifting = true;
						break;
					}
				}
				if (didFindRowShifting)
				{
					break;
				}
			}

			if (didFindRowShifting && !hasRemovedPuzzleSegmentDivider)
			{
				for (int columnIndex = 0; columnIndex < board.Columns.Length; columnIndex++)
				{
					var puzzleBlockIndexForColumn = -1;

					for (int rowIndex = board.Columns[columnIndex].Count - 1; rowIndex > segmentNum; rowIndex--)
					{
						if (board.Columns[columnIndex][rowIndex].RowShiftingType == RowShiftingType.RowShiftingPiece)
						{
							puzzleBlockIndexForColumn = rowIndex;
							break;
						}
					}

					if (puzzleBlockIndexForColumn == -1)
					{
						// Columns without a piece are padded so their content moves past the
						// target row. With target 9 and the first ShiftFallsWhereBlockFell block
						// at 7, three nulls push that block to 10. Otherwise nulls are appended
						// until the column has target + 1 entries, and none are added if it
						// already has that many.
						var firstLaunchBlockIndex = -1;

						// to find the first launched block that is after a softblocker that always goes below the puzzle block
						for (int rowIndex = segmentNum + 1; rowIndex < board.Columns[columnIndex].Count; rowIndex++)
						{
							if (board.Columns[columnIndex][rowIndex].RowShiftingType == RowShiftingType.ShiftFallsWhereBlockFell)
							{
								firstLaunchBlockIndex = rowIndex;
								break;
							}
						}

						if (firstLaunchBlockIndex != -1)
						{
							var totalNumberOfNeededRows = newRowShiftingIndex - firstLaunchBlockIndex + 1;
							for (int i = 0; i < totalNumberOfNeededRows; i++)
							{
								board.Columns[columnIndex].Insert(firstLaunchBlockIndex, null);
							}
						}
						else
						{
							var totalNumberOfNeededRows = newRowShiftingIndex - board.Columns[columnIndex].Count + 1;
							for (int i = 0; i < totalNumberOfNeededRows; i++)
							{
								board.Columns[columnIndex].Add(null);
							}
						}

						continue;
					}

					// Counts the unbroken run of AboveRowShiftingPiece blocks that starts just
					// above the divider. The piece then gets StandardRowShiftIndex minus that
					// count of nulls inserted before it, for example 3 - 1 = 2.
					var numberOfSoftblockers = 0;
					for (int rowIndex = segmentNum + 1; rowIndex < board.Columns[columnIndex].Count; rowIndex++)
					{
						if (board.Columns[columnIndex][rowIndex].RowShiftingType != RowShiftingType.AboveRowShiftingPiece)
						{
							break;
						}
						numberOfSoftblockers++;
					}

					var insertSpaceIndex = StandardRowShiftIndex - numberOfSoftblockers;

					for (int softBlockerIndex = 0; softBlockerIndex < insertSpaceIndex; softBlockerIndex++)
					{
						board.Columns[columnIndex].Insert(puzzleBlockIndexForColumn, null);
					}
				}
				// Reverse swaps from left to right, so A B C at the target row becomes B C A, and
				// the first entry wraps to the last column.
				if (runInReverse)
				{
					for (int col = 0; col < board.Columns.Length - 1; col++)
					{
						var save = board.Columns[col][newRowShiftingIndex];
						board.Columns[col][newRowShiftingIndex] = board.Columns[col + 1][newRowShiftingIndex];
						board.Columns[col + 1][newRowShiftingIndex] = save;
					}

					// Update the columns now
					for (int col = 0; col < board.Columns.Length; col++)
					{
						// Only real blocks get their Column updated to match their new position;
						// null entries are skipped.
						if (board.Columns[col][newRowShiftingIndex] != null)
						{
							UpdateColumnValue(board.Columns[col][newRowShiftingIndex], this.board.NumberOfColumns, false);
						}
					}
				}
				else
				{
					// Forward swaps from right to left, so A B C becomes C A B: each entry moves
					// one column right and the last wraps to column 0.
					for (int col = board.Columns.Length - 2; col >= 0; col--)
					{
						var save = board.Columns[col][newRowShiftingIndex];
						board.Columns[col][newRowShiftingIndex] = board.Columns[col + 1][newRowShiftingIndex];
						board.Columns[col + 1][newRowShiftingIndex] = save;
					}

					// Update the columns now
					for (int col = 0; col < board.Columns.Length; col++)
					{
						if (board.Columns[col][newRowShiftingIndex] != null)
						{
							UpdateColumnValue(board.Columns[col][newRowShiftingIndex], this.board.NumberOfColumns, true);
						}
					}
				}

				// All nulls, including the padding just inserted, are removed afterward, so no
				// column keeps gaps after the shift.
				for (int col = 0; col < board.Columns.Length; col++)
				{
					for (int row = board.Columns[col].Count - 1; row >= 0; row--)
					{
						if (board.Columns[col][row] == null)
						{
							board.Columns[col].RemoveAt(row);
						}
					}
				}
			}
		}

		internal void OnNewInfinipuzzleSegmentExposed()
		{
			var segmentNum = -1;

			// Only column 0 is searched for the divider here. When none is found, the target row
			// is StandardRowShiftIndex.
			for (int row = board.Columns[0].Count - 1; row >= 0; row--)
			{
				if (board.Columns[0][row].IsPuzzleSegmentDivider)
				{
					segmentNum = row;
					break;
				}
			}

			int newRowShiftingIndex = StandardRowShiftIndex + segmentNum + 1;

			// mark new RowShiftingPiece and above and below RowShiftingPiece
			for (int col = 0; col < board.Columns.Length; col++)
			{
				// Every block above the divider is relabelled by index. Indices below the target
				// get AboveRowShiftingPiece, the target gets RowShiftingPiece, and higher indices
				// get BelowRowShiftingPiece. With target 9 and divider 5, that is rows 6–8, row 9,
				// and rows 10 onward.
				for (int row = segmentNum + 1; row < board.Columns[col].Count; row++)
				{
					// if this block is above a different RowShiftingPiece
					if (row < newRowShiftingIndex)
					{
						board.Columns[col][row].RowShiftingType = RowShiftingType.AboveRowShiftingPiece;
					}
					// if this block is the new RowShiftingPiece
					else if (row == newRowShiftingIndex)
					{
						board.Columns[col][row].RowShiftingType = RowShiftingType.RowShiftingPiece;
					}
					// it's below the current row shifting piece
					else
					{
						board.Columns[col][row].RowShiftingType = RowShiftingType.BelowRowShiftingPiece;
					}
				}
			}
		}

		private static void UpdateColumnValue(IBlock block, int numberOfTotalColumns, bool forwardShift)
		{
			// Forward moves the block one column up and wraps the last column to 0. Backward moves
			// it one column down and wraps 0 to the last column. StaggeredOffset flips on every
			// ordinary step but not on a wrap.
			if (forwardShift)
			{
				if (block.Column == numberOfTotalColumns - 1)
				{
					block.Column = 0;
				}
				else
				{
					block.Column += 1;

					block.StaggeredOffset = !block.StaggeredOffset;
				}
			}
			else
			{
				if (block.Column == 0)
				{
					block.Column = numberOfTotalColumns - 1;
				}
				else
				{
					block.Column -= 1;

					block.StaggeredOffset = !block.StaggeredOffset;
				}
			}
		}

		#endregion Public Methods
	}
}
