/*
 * Names the AI scoring weights, which comments group into shots, columns, blocks, colors, rows and
 * multiple.
 */
namespace Bellalin.Common.Models.Players
{
    /// <summary>
    /// All values are implicit and start at 0, so each weight's number follows its position:
    /// ColumnContainingOnlyOneColorWeight is 8, and ShotBlockerColumnAvoidenceWeight is 18.
    /// </summary>
    public enum AIWeightType
    {
        // Shots
        AboveBlockDifferentWeight,
        SecondShotPassThroughGapWeight,

        // Columns
        CountdownBlockerSameColorInColumnWeight,
        GappedColumnWeight,
        SproutsWellWeightForFirstShot,
        SproutsNonwellWeightForNextShots,

        // Blocks
        StaggeredBlockLockAboveBlockSameWeight,
        ShootThroughFloatingBlockerWeight,

        // Colors        
        ColumnContainingOnlyOneColorWeight,
        RepeatedColorLockColorProportionWeight,
        AllBlocksOfOneColorAlongBottomWeight,
        /// <summary>
        /// Three wildcard weights, one for each color count of 2, 3 or 4.
        /// </summary>
        WildcardPriorityWeight2Colors,
        WildcardPriorityWeight3Colors,
        WildcardPriorityWeight4Colors,

        // Rows
        RowShiftingRowPriorityWeight,

        // Multiple
        StaggeredBlockLockMajorityBlockWeight,
        NumberOfColorGapsWeight,
        ColorCumulativeDifferentialWeight,
        ShotBlockerColumnAvoidenceWeight
    }
}
