/*
 * Carries one peer's compressed voice bytes: a 16-bit size followed by that many bytes, between
 * the type byte and the trailing guard.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages {

    public class VoiceDataNetworkMessage : NetworkMessage {

        public readonly uint CompressedDataSize;
        public readonly byte[] CompressedData;

        public VoiceDataNetworkMessage(PlayerId sender, BinaryReader reader) : base(NetworkMessageType.VoiceData, sender) {
            this.CompressedDataSize = reader.ReadUInt16();
            // The size is 16 bits on the wire, so a message holds up to 65535 bytes.
            this.CompressedData = reader.ReadBytes((int) this.CompressedDataSize);
            VerifyTrailingGuard(reader);
        }

        public VoiceDataNetworkMessage(PlayerId sender, uint compressedDataSize, Byte[] compressedData) : base(NetworkMessageType.VoiceData, sender) {
            this.CompressedDataSize = compressedDataSize;
            this.CompressedData = compressedData;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte)this.MessageType);
            writer.Write((UInt16)this.CompressedDataSize);
            // Only the first CompressedDataSize bytes of the array are sent, so the array may be
            // longer than that size but not shorter.
            writer.Write(this.CompressedData, 0, (int)this.CompressedDataSize);
            AddTrailingGuard(writer);
        }
    }

}
