using System;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// The modifiers a practice-puzzle challenge requires, as the bits of
    /// Settings.ConfigurationModifier.
    /// </summary>
    [Flags]
    public enum PatternMatrix : ushort
    {
        Wildcard = 0x0001,
        ShotBlocker = 0x0002,
        FrontierBlocker = 0x0004,
        DoubleShot = 0x0008,
        RepeatedColorLock = 0x0010,
        Sprout = 0x0020,
        StaggeredBlockLock = 0x0040,
        ColumnFlip = 0x0080,
        SecondShotHalfPassThrough = 0x0100,
        NoRepeatedColumns = 0x0200,
        RowShift = 0x0400,
    }
}
