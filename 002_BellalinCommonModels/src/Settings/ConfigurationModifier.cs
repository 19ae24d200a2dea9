using System;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// Modifications that can be applied over the top of a game mode. Each enum
    /// value represents a unique bit which can be OR'ed with other values.
    /// </summary>
    [Flags]
    public enum ConfigurationModifier
    {
        None = 0,
        Wildcards = 0x00000001,
        ShotBlockers = 0x00000002,
        FloatingBlockers = 0x00000004,
        DoubleShot = 0x00000008,
        RepeatedColorLock = 0x00000010,
        Sprouts = 0x00000020,
        StaggeredBlockLock = 0x00000040,
        ColumnFlip = 0x00000080,
        SecondShotPassThrough = 0x00000100,
        NoRepeatedColumns3 = 0x00000200,
        RowShift = 0x00000400,
    }

    /// <summary>
    /// How a modifier may be offered for a match.
    /// </summary>
    public enum ConfigurationModifierAvailability
    {
        Enabled,
        Disabled,
        Random,
        Locked,
        NotCompatible,
    }
}
