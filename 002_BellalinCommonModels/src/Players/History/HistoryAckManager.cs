/*
 * Holds one HistoryAck per added player, alongside tick and flag fields for history
 * acknowledgements, state acknowledgements and pending added rows. AddPlayer and RemovePlayer
 * maintain the per-player list. UpdateAcks merges acks received from elsewhere and raises IsDirty.
 * ClearAcks resets the history-side fields and every ack without removing any player.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Players.History
{
    public class HistoryAckManager : IHistoryAckManager
    {
        /// <summary>
        /// There is no duplicate check: adding a player twice gives two entries, and GetHistoryAck
        /// returns and RemovePlayer removes only the first of them.
        /// </summary>
        private readonly List<HistoryAck> acks;

        public HistoryAckManager()
        {
            this.acks = new List<HistoryAck>(4);
        }

        public IEnumerable<HistoryAck> Acks { get { return this.acks; } }
        public bool IsAckAckNeeded { get; set; }
        public bool IsDirty { get; set; }
        public bool NeedsStats { get; set; }
        public UInt32 AckAck { get; set; }
        public UInt32 AckTick { get; set; }
        public UInt32 HistoryTick { get; set; }

        public bool IsStateAckAckNeeded { get; set; }
        public int UnsolicitedAckAcks { get; set; }
        public UInt32 StateAckAck { get; set; }
        public UInt32 StateAckTick { get; set; }
        public UInt32 StateHistoryTick { get; set; }

        public UInt32 RowsToAdd { get; set; }
        public UInt32 RowsTick { get; set; }
        public PlayerId RowsFromPlayer { get; set; }

        public HistoryAck GetHistoryAck(PlayerId playerId)
        {
            for (int i = 0; i < this.acks.Count; ++i)
                if (this.acks[i].PlayerId == playerId)
                    return this.acks[i];
            return null;
        }

        public void AddPlayer(PlayerId playerId)
        {
            this.acks.Add(new HistoryAck(playerId));
        }

        public void RemovePlayer(PlayerId playerId)
        {
            for (int i = 0; i < this.acks.Count; ++i)
            {
                if (this.acks[i].PlayerId == playerId)
                {
                    this.acks.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// The state-ack fields, UnsolicitedAckAcks and RowsFromPlayer are left as they are.
        /// </summary>
        public void ClearAcks()
        {
            this.IsAckAckNeeded = false;
            this.IsDirty = false;
            this.NeedsStats = false;

            this.AckAck = 0;
            this.AckTick = 0;
            this.HistoryTick = 0;

            this.RowsToAdd = 0;
            this.RowsTick = 0;

            foreach (var ack in this.acks)
            {
                ack.HistoryEntry = 0;
                ack.HistoryPosition = 0;
                ack.HistorySeen = false;
            }
        }

        /// <summary>
        /// Each local ack is matched against every incoming ack, so the incoming sequence is
        /// enumerated once per player, and for a repeated id the last match wins; IsDirty is only
        /// ever raised here, never cleared.
        /// </summary>
        public void UpdateAcks(IEnumerable<HistoryAck> acks)
        {
            foreach (var localAck in this.acks)
            {
                foreach (var remoteAck in acks)
                {
                    this.IsDirty |= localAck.UpdateTo(remoteAck);
                }
            }

            // NeedsStats survives only while IsDirty is false, and that includes dirtiness left
            // over from earlier calls.
            this.NeedsStats = this.NeedsStats && !this.IsDirty;
        }
    }
}
