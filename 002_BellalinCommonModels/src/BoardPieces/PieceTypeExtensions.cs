/*
 * Both Missile and Dud count as missiles, since Dud derives from Missile.
 */
using System;


namespace Bellalin.Common.Models.BoardPieces
{
    public static class PieceTypeExtensions
    {
        public static Boolean IsMissile(this PieceType pieceType)
        {
            return pieceType == PieceType.Missile || pieceType == PieceType.Dud;
        }
    }
}
