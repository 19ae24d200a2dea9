/*
 * Holds a slice of one player's history bytes and the history position where the slice starts. The
 * second constructor keeps the whole history buffer, and Serialize writes only the slice from it;
 * the reading constructor holds just the slice's own bytes.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Players.History {

    public struct HistoryWindow {

        public readonly PlayerId Player;
        public readonly byte[] HistoryData;
        public readonly uint HistoryPositionStart;
        public readonly uint HistoryDataLength;
        private readonly uint historyDataStart;

        public HistoryWindow(PlayerId parentPlayerId, BinaryReader reader) {
            // The player is read with the enclosing parent id, and Serialize also takes a parent
            // id, so both sides must pass the same one.
            this.Player = new PlayerId(reader, parentPlayerId);
            // Read data starts at index 0 of its own array, so serializing a received window
            // writes it unchanged.
            this.historyDataStart = 0;
            this.HistoryPositionStart = reader.ReadUInt32();
            this.HistoryDataLength = reader.ReadUInt16();
            if (this.HistoryDataLength > 0) {
                this.HistoryData = reader.ReadBytes((int) this.HistoryDataLength);
            } else {
                // A zero length (the sender's end, resent until seen) gives empty data, which
                // the receiver's history merges as nothing new.
                this.HistoryData = new byte[0];
            }
        }

        public HistoryWindow(PlayerId player, uint historyPositionStart, uint historyDataLength, byte[] playerHistory) {
            this.Player = player;
            // Example: a start of 100 and a length of 20 write bytes 100 to 119 of the history,
            // and the receiver gets a 20-byte array with HistoryPositionStart 100.
            this.historyDataStart = historyPositionStart;
            this.HistoryPositionStart = historyPositionStart;
            this.HistoryDataLength = historyDataLength;
            this.HistoryData = playerHistory;
        }

        public void Serialize(PlayerId parentPlayerId, BinaryWriter writer) {
            this.Player.Serialize(writer, parentPlayerId);
            writer.Write(this.HistoryPositionStart);
            writer.Write((UInt16) this.HistoryDataLength);
            if (this.HistoryData != null && this.HistoryDataLength > 0) {
                writer.Write(this.HistoryData, (int) this.historyDataStart, (int) this.HistoryDataLength);
            }
        }
    }

}
