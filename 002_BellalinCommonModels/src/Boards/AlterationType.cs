/*
 * Kinds of change made to a board, numbered implicitly in declaration order. Several come in
 * pairs, such as DecrementRow and IncrementRow.
 */
using Bellalin.Common.Models.Boards;

namespace Bellalin.Common.Models.Boards
{
    public enum AlterationType
    {
        RemoveBlock,
        AddBlock,
        AddFloatingBlock,
        ColumnFlip,
        RowShift,
        ToggleBlockPassThroughState,
        ToggleBlockCanBeDestroyedState,
        ToggleStaggeredState,
        DecrementRow,
        /// <summary>
        /// Inserting a member shifts every later value, so stored numbers would no longer match.
        /// </summary>
        IncrementRow,
        DecrementCountdownBlockerNumber,
        IncrementNumberOfBlocksShot,
        AddBlockToPattern,
        PatternColorChanged,
        RepeatedColorLockPreviousColorChanged,
        WildcardBlockTypeMaskChanged
    }
}
