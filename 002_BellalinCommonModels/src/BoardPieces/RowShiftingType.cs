/*
 * How a block moves with a row shift, implicitly numbered from BelowRowShiftingPiece as 0.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public enum RowShiftingType
    {
        BelowRowShiftingPiece,
        RowShiftingPiece,
        AboveRowShiftingPiece,
        DoesNotShiftWithRow,
        ShiftFallsWhereBlockFell,
    }
}
