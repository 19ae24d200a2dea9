/*
 * Bundles one peer's per-tick state update: a round id, three acknowledgement ticks, a list of
 * state messages, a queue of history messages and, for the voice variant, compressed voice bytes.
 * When building, the message type is chosen from the voice size; on read, the type decides whether
 * a voice block follows. Serialize writes the reader's order after the type byte. It sends an
 * empty voice block instead when the whole message would exceed the configured maximum length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;

namespace Bellalin.Common.Models.Network.Messages {

    public class StateWindowNetworkMessage : NetworkMessage {

        public readonly uint StateAckAck;
        public readonly uint StateAckTick;
        public readonly uint StateHistoryTick;
        public readonly int RoundId;
        public readonly List<NetworkMessage> StateMessages;
        public readonly MessageQueue MessageQueue;
        public readonly uint CompressedDataSize;
        public readonly byte[] CompressedData;
        private static readonly byte[] EmptyByteArray = new byte[0];

        public StateWindowNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory) : base(messageType, sender) {
            this.RoundId = reader.ReadInt32();
            this.StateAckAck = reader.ReadUInt32();
            this.StateAckTick = reader.ReadUInt32();
            this.StateHistoryTick = reader.ReadUInt32();
            // The state message count is one byte, so there are up to 255 messages. Zero leaves
            // StateMessages null rather than empty, and Serialize writes null as a count of zero.
            byte stateMessageCount = reader.ReadByte();
            if (stateMessageCount > 0) {
                this.StateMessages = new List<NetworkMessage>(stateMessageCount);
                for (uint i = 0; i < stateMessageCount; ++i) {
                    this.StateMessages.Add(messageFactory.Create(sender, reader, presenceFactory));
                }
            } else {
                this.StateMessages = null;
            }
            // A zero history count leaves MessageQueue null. A nonzero count is passed in so the
            // queue reads that many entries.
            byte historyWindowMessageCount = reader.ReadByte();
            if (historyWindowMessageCount > 0) {
                this.MessageQueue = new MessageQueue(historyWindowMessageCount, sender, reader, messageFactory, presenceFactory);
            }
            if (NetworkMessageType.StateWindowWithVoiceData == messageType) {
                this.CompressedDataSize = reader.ReadUInt16();
                if (this.CompressedDataSize > 0) {
                    this.CompressedData = reader.ReadBytes((int) this.CompressedDataSize);
                } else {
                    this.CompressedData = EmptyByteArray;
                }
            } else {
                this.CompressedDataSize = 0;
                this.CompressedData = EmptyByteArray;
            }
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Any positive voice size selects StateWindowWithVoiceData, and zero selects plain
        /// StateWindow.
        /// </summary>
        public StateWindowNetworkMessage(PlayerId sender, uint stateAckAck, uint stateAckTick, uint stateHistoryTick, int roundId, List<NetworkMessage> stateMessages, MessageQueue messageQueue, uint compressedDataSize, Byte[] compressedData) : base(compressedDataSize > 0 ? NetworkMessageType.StateWindowWithVoiceData : NetworkMessageType.StateWindow, sender) {
            this.RoundId = roundId;
            this.StateAckAck = stateAckAck;
            this.StateAckTick = stateAckTick;
            this.StateHistoryTick = stateHistoryTick;
            this.StateMessages = stateMessages;
            this.CompressedData = compressedData;
            this.CompressedDataSize = compressedDataSize;
            this.MessageQueue = messageQueue;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            // The start position is taken before the type byte, so the length check below covers
            // the whole message.
            long messageTypeStart = writer.BaseStream.Position;
            writer.Write((byte)this.MessageType);
            writer.Write(this.RoundId);
            writer.Write(this.StateAckAck);
            writer.Write(this.StateAckTick);
            writer.Write(this.StateHistoryTick);
            writer.Write((byte)(this.StateMessages != null ? this.StateMessages.Count : 0));
            if (this.StateMessages != null) {
                foreach (NetworkMessage networkMessage in this.StateMessages) {
                    networkMessage.Serialize(writer, serializationSettings);
                }
            }
            // The reader expects a count byte here, so a non-empty queue's Serialize has to begin
            // with one, and a null or empty queue writes a single 0.
            if (this.MessageQueue != null && !this.MessageQueue.IsEmpty) {
                this.MessageQueue.Serialize(writer, serializationSettings);
            } else {
                writer.Write((byte)0);
            }
            if (NetworkMessageType.StateWindowWithVoiceData == this.MessageType) {
                long currentPosition = writer.BaseStream.Position;
                // Example: 40 bytes written so far and 200 voice bytes give 243. If
                // MaxMessageLength is lower, size 0 goes out with no data, and the receiver gets
                // an empty array while the type still says voice.
                long totalMessageLength = currentPosition - messageTypeStart + this.CompressedDataSize + 3;
                if (totalMessageLength > serializationSettings.MaxMessageLength) {
                    writer.Write((UInt16) 0);
                } else {
                    writer.Write((UInt16) this.CompressedDataSize);
                    writer.Write(this.CompressedData, 0, (int) this.CompressedDataSize);
                }
            } 
            AddTrailingGuard(writer);
        }
    }

}
