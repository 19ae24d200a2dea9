/*
 * Orders board pieces by column from left to right, then by row, with Id breaking ties between
 * pieces on the same cell.
 */
using System.Collections.Generic;


namespace Bellalin.Common.Models.BoardPieces
{
    public class BoardPiecesByColumnThenRow : IComparer<IBoardPiece>
    {
        private readonly bool isAscending;


        public BoardPiecesByColumnThenRow(bool isAscending)
        {
            this.isAscending = isAscending;
        }


        public int Compare(IBoardPiece x, IBoardPiece y)
        {
            if (x.Column == y.Column && x.Row == y.Row)
            {
                return x.Id - y.Id;
            }
            if (x.Column < y.Column)
            {
                return -1;
            }
            if (x.Column > y.Column)
            {
                return 1;
            }
            // Within a column, isAscending false sorts lower rows first; true reverses that,
            // putting higher rows first.
            if (!this.isAscending)
            {
                return x.Row - y.Row;
            }
            return y.Row - x.Row;
        }
    }
}
