/*
 * Declares the player's ship as a board piece. It targets a block, and a second block for double
 * shots, fires or misfires at pieces, moves sideways and owns a guide.
 */
using System;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.BoardPieces
{
    public interface IShip : IBoardPiece
    {
        Boolean IsVisible { get; }
        Boolean CanMove { get; }
        Boolean CanFire { get; }
        IBlock TargetedBlock { get; }
        /// <summary>
        /// Only one of two targets; RecalculateTargetedBlock refreshes the targets when the board
        /// changes.
        /// </summary>
        IBlock DoubleShotTargetedBlock { get; }
        float TargetedBlockY { get; }
        IShipGuide ShipGuide { get; }
        CharacterAnimationState AnimationState { get; set; }
        Int32 CharacterIndex { get; }
        Boolean HideGuide { get; set; }
        /// <summary>
        /// Declared as a float, not an integer, and settable.
        /// </summary>
        float NumberOfShotsPerFire { get; set; }
        float ReloadTime { get; }
        Boolean ShowPuzzleGuide { get; }
        SoundEffect FireSound { get; }
        Boolean IsDancing { get; }
        Boolean HasFiredFinalShot { get; set; }
        /// <summary>
        /// FireWeapon and MisfireWeapon both take the piece aimed at, and only FireWeapon has a
        /// final-shot flag.
        /// </summary>
        void FireWeapon(IBoardPiece boardPieceToDestroy, bool isFinalShot);
        void MisfireWeapon(IBoardPiece boardPieceToDestroy);
        void Dance(Int32 numberOfColumns, Int32 numberOfRows);
        void SlideLeft();
        void SlideRight();
        void RecalculateTargetedBlock();
        void Stun();
        void PulseGuide();
    }
}
