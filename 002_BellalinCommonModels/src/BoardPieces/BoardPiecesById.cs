/*
 * Orders board pieces by Id, smaller first, by subtracting one Id from the other.
 */
using System.Collections.Generic;


namespace Bellalin.Common.Models.BoardPieces
{
    public class BoardPiecesById : IComparer<IBoardPiece>
    {
        public BoardPiecesById()
        {
        }


        public int Compare(IBoardPiece x, IBoardPiece y)
        {
            return x.Id - y.Id;
        }
    }
}
