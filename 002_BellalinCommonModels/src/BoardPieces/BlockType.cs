/*
 * Kinds of block on the board. Six colours come first, then special blocks, numbered implicitly
 * from Red as 0, so inserting a member shifts all later values.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public enum BlockType
    {
        Red,
        Yellow,
        Blue,
        Green,
        Purple,
        Gray,
        Wildcard,
        ShotBlocker,
        FloatingBlockerEven,
        FloatingBlockerOdd,
        FloatingBlockerCountdown,
        TitleDot
    }
}
