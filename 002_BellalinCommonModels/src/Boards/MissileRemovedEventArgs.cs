/*
 * Carries a removed missile to event handlers and reports whether it destroyed a board piece.
 */
using System;
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
	public sealed class MissileRemovedEventArgs : EventArgs
	{
		public readonly IMissile Missile;

		public MissileRemovedEventArgs(IMissile missile)
		{
			Missile = missile;
		}

		public bool DestroyedBoardPiece
		{
			// Read from the missile on each access.
			get { return Missile.BoardPieceDestroyed != null; }
		}
	}
}
