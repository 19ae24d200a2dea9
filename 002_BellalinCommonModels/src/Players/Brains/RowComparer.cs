/*
 * Orders blocks by column, then by row within a column; the two shared instances give ascending or
 * descending order.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Players.Brains
{
    internal class RowComparer : IComparer<IBlock>
    {
        public static readonly RowComparer DescendingComparer = new RowComparer(false);
        public static readonly RowComparer AscendingComparer = new RowComparer(true);

        private readonly bool isAscending;

        private RowComparer(bool isAscending)
        {
            this.isAscending = isAscending;
        }

        public int Compare(IBlock x, IBlock y)
        {
            // Choosing operands flips the sign: ascending, x at row 4 and y at row 2 in one column
            // returns 2, so x sorts after y; descending returns -2.
            IBlock descendingValue = isAscending ? x : y;
            IBlock ascendingValue = isAscending ? y : x;

            if (x.Column != y.Column)
            {
                return descendingValue.Column - ascendingValue.Column;
            }

            return descendingValue.Row - ascendingValue.Row;
        }
    }
}
