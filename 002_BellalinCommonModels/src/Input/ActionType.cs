/*
 * Encodes player actions as bit flags in a 64-bit value, so several actions can be combined in one
 * mask and tested together.
 */
using System;

namespace Bellalin.Common.Models.Input
{
    [Flags]
    public enum ActionType : ulong
    {
        None = 0,
        Fire = 1 << 0,
        SetReady = 1 << 1,
        StartDropout = 1 << 2,
        StopDropout = 1 << 3,
        Pause = 1 << 4,
        MoveShipRight = 1 << 5,
        MoveShipLeft = 1 << 6,
        MenuUp = 1 << 7,
        MenuDown = 1 << 8,
        MenuRight = 1 << 9,
        MenuLeft = 1 << 10,
        SelectOption = 1 << 11,
        CloseMenu = 1 << 12,
        SnapRight = 1 << 13,
        SnapLeft = 1 << 14,
        StopLongPause = 1 << 15,

        /// <summary>
        /// A combination rather than a bit: HasFlag(JumpToTitle) is true only when Fire, SetReady
        /// and StartDropout are all set.
        /// </summary>
        JumpToTitle = Fire | SetReady | StartDropout,

        ActOnColumn1 = 1 << 16,
        ActOnColumn2 = 1 << 17,
        ActOnColumn3 = 1 << 18,
        ActOnColumn4 = 1 << 19,
        ActOnColumn5 = 1 << 20,
        ActOnColumn6 = 1 << 21,
        ActOnColumn7 = 1 << 22,
        /// <summary>
        /// Covers bits 16 through 22, so (action &amp; ActOnColumn) != 0 tests for any column at
        /// once.
        /// </summary>
        ActOnColumn = ActOnColumn1 | ActOnColumn2 | ActOnColumn3 | ActOnColumn4 | ActOnColumn5 | ActOnColumn6 | ActOnColumn7,
        Change = 1 << 23,
        ResetPuzzle = 1 << 24,
        FireAndMiss = 1 << 25,
        NextWorld = 1 << 26,
        PreviousWorld = 1 << 27,

        KeyboardCloseMenu = 1 << 28,
        ChangeHandicap = 1 << 29,
        OpenProfile = 1 << 30,
        /// <summary>
        /// From bit 31 up, the shift uses 1UL. As an int, 1 &lt;&lt; 31 is negative and would set
        /// every high bit when widened to ulong, and 1 &lt;&lt; 32 would wrap back to 1.
        /// </summary>
        KeyboardEnter = 1UL << 31,
        ChangeModifierKeyboard = 1UL << 32,
        PageUp = 1UL << 33,
        PageDown = 1UL << 34,
        PageHome = 1UL << 35,
        PageEnd = 1UL << 36,
        
        /// <summary>
        /// Bit 37, the highest bit used.
        /// </summary>
        FireAndWhiff = 1UL << 37,
    }
}
