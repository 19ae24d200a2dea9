/*
 * Creates missiles and duds.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.BoardPieces
{
    public interface IMissileFactory
    {
        IMissile CreateMissile(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow, bool isThumbnail, IPlayer player, bool isFinalShot);
        /// <summary>
        /// A dud needs no thumbnail flag, player or final-shot flag, and it comes back only as a
        /// plain IBoardPiece.
        /// </summary>
        IBoardPiece CreateDud(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow);
    }
}
