/*
 * A missile tagged PieceType.Dud that destroys itself on its first collision.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;


namespace Bellalin.Common.Models.BoardPieces
{
    class Dud : Missile
    {
        public Dud(ISettings settings, int col, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, IBoard pieces, int targetedBlockRow, ISoundPlayer soundPlayer)
            : base(settings, col, row, missileColorMask, pieces, boardPieceToDestroy, targetedBlockRow, PieceType.Dud, soundPlayer)
        {
        }
        

        /// <summary>
        /// Records what was hit in BoardPieceDestroyed, then destroys the dud itself rather than
        /// the other piece, and returns true.
        /// </summary>
        public override bool OnCollision(IBoardPiece other)
        {
            this.BoardPieceDestroyed = other;
            this.Destroy(true);
            return true;
        }
    }
}
