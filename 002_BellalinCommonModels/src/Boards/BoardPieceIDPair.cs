/*
 * Bundles an integer ID with a board piece in one value type, visible only within this assembly.
 */
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
    struct BoardPieceIDPair
    {
        public int ID;
        public IBoardPiece BoardPiece;

        public BoardPieceIDPair( int id, IBoardPiece boardPiece )
        {
            ID = id;
            BoardPiece = boardPiece;
        }
    }
}
