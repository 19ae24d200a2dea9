/*
 * Describes one change to a board cell as a value type: the kind of alteration, the cell's column
 * and row, and the block involved.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Boards
{
    public struct BoardAlteration
    {
        public AlterationType AlterationType;
        public int Column;
        public int Row;
        public IBlock Block;

        public BoardAlteration( AlterationType alterationType, int column, int row, IBlock block )
        {
            this.AlterationType = alterationType;
            this.Column = column;
            this.Row = row;
            this.Block = block;
        }
    }
}
