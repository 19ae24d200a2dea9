/*
 * Declares the common contract for anything placed on the board: ship, block, missile or dud. It
 * carries identity, grid position, liveness, pass-through and destruction flags, and collision and
 * removal hooks.
 */
using System;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Pieces can be compared to each other through IEquatable, and position and Update come from
    /// ISpatial.
    /// </summary>
    public interface IBoardPiece : ISpatial, IEquatable<IBoardPiece>
    {
        int Id { get; }
        PieceType PieceType { get; }
        /// <summary>
        /// Read-only and distinct from the settable Column, so the column shown can differ from the
        /// logical one.
        /// </summary>
        Int32 DisplayColumn { get; }
        Int32 Column { get; set; }
        Int32 Row { get; set; }
        Boolean IsActive { get; }
        Boolean IsAlive { get; }
        Boolean CanPushDown { get; }
        Boolean CanBeDestroyed { get; set; }
        Boolean IsPassThrough { get; set; }
        /// <summary>
        /// RenderAsPassThrough is read-only, while the pending WillRenderAsPassThrough can be set.
        /// </summary>
        Boolean RenderAsPassThrough { get; }
        Boolean WillRenderAsPassThrough { get; set; }
        Boolean IsScheduledToBeRemovedByMissile { get; set; }
        Boolean ActualizeRowPositionWhenTripletRemoved { get; set; }
        Boolean ActualizeRowPositionWhenAboveBlockRemoved { get; set; }
        Boolean IsThumbnail { get; set; }
        void Actualize(ActualizationType actualizationType);
        /// <summary>
        /// Returns a Boolean result from handling the contact with the other piece.
        /// </summary>
        Boolean OnCollision(IBoardPiece other);
        void OnRemoved();
        void Destroy(Boolean destroyedFromShot);
        void RecalculateBoardsShipTarget();
        byte GetBoardsShipGuideColorMask(bool forDoubleShotSecondShotHighlight);
    }
}
