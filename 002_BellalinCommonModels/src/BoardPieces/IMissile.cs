namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// A shot in flight, linked to the block it is meant to destroy.
    /// </summary>
    public interface IMissile : IBoardPiece
    {
        /// <summary>
        ///     Represents the block this missile will eventually destroy
        /// </summary>
        IBoardPiece BoardPieceToDestroy { get; }
        /// <summary>
        /// Set to the piece actually destroyed, which need not match BoardPieceToDestroy when
        /// something is in the way.
        /// </summary>
        IBoardPiece BoardPieceDestroyed { get; }
        byte MissileColorMask { get; }
        bool HitObstacle { get; }
    }
}
