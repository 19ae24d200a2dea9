/*
 * Event data for an added row, carrying whether the last row is occupied, fixed at construction.
 */
using System;

namespace Bellalin.Common.Models.Boards
{
    public sealed class RowAddedEventArgs : EventArgs
        {
            public readonly bool IsLastRowOccupied;

            public RowAddedEventArgs(bool isLastRowOccupied)
            {
                this.IsLastRowOccupied = isLastRowOccupied;
            }
        }
}
