/*
 * Kinds of block highlight, implicitly numbered from None as 0.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public enum BlockHighlightType
    {
        None,
        Standard,
        ConnectedWithAboveBlock,
        ConnectedWithBelowBlock
    }
}
