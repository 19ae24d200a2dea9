/*
 * Declares a block as a board piece with extra state for colour, hiding, dropping, row shifting,
 * countdown numbers and rendering. It also declares the animated actions a block can be told to
 * perform.
 */
using System;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.BoardPieces
{
    public interface IBlock : IBoardPiece
    {
        BlockType BlockType { get; }
        /// <summary>
        /// Unlike BlockType, which is read-only, this byte mask can be reassigned after the block
        /// exists.
        /// </summary>
        byte BlockTypeCollisionMask { get; set; }
        BlockState BlockState { get; set; }
        BlockHighlightType BlockHighlightType { get; set; }
        /// <summary>
        /// Read-only here; callers change it through MarkAsHidden instead of a setter.
        /// </summary>
        Boolean IsHidden { get; }
        /// <summary>
        /// Read-only; callers start dropping through Drop rather than by setting this.
        /// </summary>
        Boolean IsDropping { get; }
        Boolean StaggeredOffset { get; set; }
        Int32 NumberOfOtherBlocksInRowForShotBlocker { get; set; }
        int CountdownBlockerNumber { get; set; }
        int DisplayNumber { get; set; }
        bool IsPuzzleSegmentDivider { get; }
        RowShiftingType RowShiftingType { get; set; }
        Boolean IsVirtualBlock { get; set; }
        Boolean RenderLocked { get; }
        Boolean ShowMotionBlur { get; set; }
        Boolean DestroyWhenAnyOtherBoardPieceIsRemoved { get; set; }
        BlockRemovalInformation RemovalInformation { get; set; }
        Boolean IsHeldByView { get; set; }
        Boolean IsBonusBlock { get; }
        Boolean ShouldAnimate { get; }
        ColorMode ColorMode { get; }
        float BaseY { get; set; }
        float StartingYRotation { get; set; }
        Boolean IsSproutPeek { get; set; }
        Boolean IsSproutSprung { get; set; }
        Boolean IsFlipping { get; }
        Boolean IsExpanded { get; }
        Boolean IsBeingWrapped { get; }
        Boolean ShouldRender { get; }
        float RowShiftingSpeed { get; }
        Boolean HasJustBeenStruck { get; set; }
        bool ShouldEmitSparkles { get; set; }
        void MoveDown();
        void MoveUp();
        /// <summary>
        /// Receives both the previous row and the column's block count, plus whether the change is
        /// a column flip.
        /// </summary>
        void OnModifierSwitchingRows(int previousRow, int numberOfBlocksInColumn, Boolean isColumnFlip);
        /// <summary>
        /// Completion is reported through the callback, which receives the piece, rather than by a
        /// return value. Callers must continue their work there.
        /// </summary>
        void Store(int order, Action<IBoardPiece> storeComplete);
        /// <summary>
        /// The direction is chosen by the flag, and completion arrives through the callback, as
        /// with Store.
        /// </summary>
        void Collect(Boolean toTheRight, Action<IBoardPiece> collectComplete);
        void Disperse(int order);
        void Fly();
        void Drop();
        void Sparkle(int order, bool isFinalShot);
        void MarkAsHidden(Boolean isHidden);
        void CancelSparkle();
        /// <summary>
        /// A separate update path for when the game is paused, alongside the ISpatial Update
        /// inherited through IBoardPiece.
        /// </summary>
        void UpdateWhenPaused(float elapsedTime);
        void Stutter();
        void Bounce();
        /// <summary>
        /// Expand and Collapse both take a row count for the column.
        /// </summary>
        void Expand(int numberOfRowsInColumn);
        void Collapse(int numberOfRowsInColumns);
        void ImmediatelyApplyShifting();
    }
}
