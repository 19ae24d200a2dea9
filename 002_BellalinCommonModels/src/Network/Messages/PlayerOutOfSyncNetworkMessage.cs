/*
 * Reports a desync for one player at a given round and tick: either a mismatching byte at some
 * position, with its local and network values, or a length problem. The reading constructor
 * expects the type byte to be consumed already and reads in the order Serialize writes.
 */
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages {

    public class PlayerOutOfSyncNetworkMessage : NetworkMessage {

        public readonly PlayerId Player;
        public readonly int RoundId;
        public readonly uint Tick;
        public readonly bool IsLengthProblem;
        public readonly byte Position;
        public readonly byte LocalValue;
        public readonly byte NetworkValue;

        public PlayerOutOfSyncNetworkMessage(PlayerId sender, BinaryReader reader) : base(NetworkMessageType.PlayerOutOfSync, sender) {
            this.Player = new PlayerId(reader);
            this.RoundId = reader.ReadInt32();
            this.Tick = reader.ReadUInt32();
            this.Position = reader.ReadByte();
            // Position 0xFF doubles as the length-problem flag, so the flag needs no extra byte
            // and 255 never means a real position.
            this.IsLengthProblem = this.Position == 0xFF;
            this.LocalValue = reader.ReadByte();
            this.NetworkValue = reader.ReadByte();
            VerifyTrailingGuard(reader);
        }

        public PlayerOutOfSyncNetworkMessage(PlayerId sender, PlayerId player, uint tick, int roundId, bool isLengthProblem, byte position, byte localValue, byte networkValue) : base(NetworkMessageType.PlayerOutOfSync, sender) {
            this.Player = player;
            this.RoundId = roundId;
            this.Tick = tick;
            this.IsLengthProblem = isLengthProblem;
            this.Position = position;
            this.LocalValue = localValue;
            this.NetworkValue = networkValue;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            this.Player.Serialize(writer);
            writer.Write(this.RoundId);
            writer.Write(this.Tick);
            // Example: IsLengthProblem true with Position 3 writes 0xFF, and the receiver reads
            // Position 255 and IsLengthProblem true. Position 12 with the flag false round-trips
            // unchanged.
            writer.Write(this.IsLengthProblem ? (byte) 0xFF : this.Position);
            writer.Write(this.LocalValue);
            writer.Write(this.NetworkValue);
            AddTrailingGuard(writer);
        }
    }

}
