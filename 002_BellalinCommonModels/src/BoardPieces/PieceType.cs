/*
 * The four kinds of board piece, implicitly numbered from Ship as 0.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public enum PieceType
    {
        Ship,
        Block,
        Missile,
        Dud
    }
}
