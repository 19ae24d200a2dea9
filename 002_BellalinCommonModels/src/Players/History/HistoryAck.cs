/*
 * Tracks the last acknowledged history entry and position for one player; UpdateTo copies them
 * from another ack for the same player and marks this one as seen.
 */
using System;

namespace Bellalin.Common.Models.Players.History
{
    public class HistoryAck
    {
        public HistoryAck(PlayerId playerId)
        {
            this.PlayerId = playerId;
            this.HistoryEntry = 0;
            this.HistoryPosition = 0;
            this.HistorySeen = false;
        }

        public PlayerId PlayerId { get; private set; }

        public byte HistoryEntry { get; set; }
        public UInt32 HistoryPosition { get; set; }
        public bool HistorySeen { get; set; }
        /// <summary>
        /// Returns true on any id match, even when the copied values are unchanged; an ack for a
        /// different player leaves this one untouched.
        /// </summary>
        public bool UpdateTo(HistoryAck other)
        {
            bool updated = false;

            if (other.PlayerId == this.PlayerId)
            {
                this.HistoryEntry = other.HistoryEntry;
                this.HistoryPosition = other.HistoryPosition;
                this.HistorySeen = true;
                updated = true;
            }

            return updated;
        }
    }
}
