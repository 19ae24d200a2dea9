/*
 * Carries per-player updates whose payload depends on the message type: a data change (an optional
 * new name and an optional RGBA image with its size), a presence change, a disconnect naming a
 * host, or a connect naming a machine id. The reading constructor fills only the fields of its
 * type and leaves the rest at their defaults. Serialize writes the same branch in the same order
 * after the type byte. Any other type carries nothing between the type byte and the trailing
 * guard.
 */
using System.IO;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages {

    public class NetworkPlayerNetworkMessage : NetworkMessage {

        public readonly PlayerId Host;
        public readonly ulong MachineId;
        public readonly PresenceData Presence;
        public readonly string PlayerName;
        public readonly uint Width;
        public readonly uint Height;
        public readonly byte[] Rgba;

        public NetworkPlayerNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader, IPresenceFactory presenceFactory) : base(messageType, sender) {
            if (NetworkMessageType.NetworkPlayerDataChange == messageType) {
                // The flag is read before the name. Serialize sends false for a null or empty
                // name, so on read such a name comes back as null rather than empty.
                bool changePlayerName = reader.ReadBoolean();
                if (changePlayerName) {
                    this.PlayerName = reader.ReadString();
                }
                // A zero size means no image, and no width or height follow. Otherwise the bytes
                // come first, then width and height as 16-bit values. Example: a 2x2 image has 16
                // RGBA bytes, so the reader gets 16, then the 16 bytes, then 2 and 2.
                ushort rgbaSize = reader.ReadUInt16();
                if (rgbaSize != 0) {
                    this.Rgba = reader.ReadBytes(rgbaSize);
                    this.Width = reader.ReadUInt16();
                    this.Height = reader.ReadUInt16();
                }
            } else if (NetworkMessageType.NetworkPresenceChange == messageType) {
                // Arguments are evaluated left to right, so this order is the wire order, and it
                // has to match what Presence.WriteData produces in Serialize.
                this.Presence = presenceFactory.CreatePresenceData(
                    this.Sender,
                    (PresenceType) reader.ReadByte(),
                    (ModeType) reader.ReadByte(),
                    reader.ReadInt32(),
                    (SessionState) reader.ReadByte(),
                    (GameStateType) reader.ReadByte(),
                    reader.ReadInt16(),
                    reader.ReadByte(),
                    (SessionPrivacy) reader.ReadByte(),
                    reader.ReadByte()
                );
            } else if (NetworkMessageType.NetworkPlayerDisconnected == messageType) {
                this.Host = new PlayerId(reader);
            } else if (NetworkMessageType.NetworkPlayerConnected == messageType) {
                this.MachineId = reader.ReadUInt64();
            }
            VerifyTrailingGuard(reader);
        }

        public NetworkPlayerNetworkMessage(NetworkMessageType messageType, PlayerId sender, PlayerId host, ulong machineId, string playerName, PresenceData presence, uint width, uint height, byte[] rgba) : base(messageType, sender) {
            this.Host = host;
            this.MachineId = machineId;
            this.PlayerName = playerName;
            this.Presence = presence;
            this.Width = width;
            this.Height = height;
            this.Rgba = rgba;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            if (NetworkMessageType.NetworkPlayerDataChange == this.MessageType) {
                if (string.IsNullOrEmpty(this.PlayerName)) {
                    writer.Write(false);
                } else {
                    writer.Write(true);
                    writer.Write(this.PlayerName);
                }
                if (this.Rgba != null) {
                    writer.Write((ushort) this.Rgba.Length);
                    writer.Write(this.Rgba);
                    // Width and height are sent as 16-bit values, so only dimensions up to 65535
                    // survive the round trip; the image length has the same limit.
                    writer.Write((ushort) this.Width);
                    writer.Write((ushort) this.Height);
                } else {
                    writer.Write((ushort) 0);
                }
            } else if (NetworkMessageType.NetworkPresenceChange == this.MessageType) {
                this.Presence.WriteData(writer);
            } else if (NetworkMessageType.NetworkPlayerDisconnected == this.MessageType) {
                this.Host.Serialize(writer);
            } else if (NetworkMessageType.NetworkPlayerConnected == this.MessageType) {
                writer.Write(this.MachineId);
            }
            AddTrailingGuard(writer);
        }
    }

}
