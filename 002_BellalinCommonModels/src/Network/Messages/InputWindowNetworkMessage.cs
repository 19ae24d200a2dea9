/*
 * Reads and writes the binary form of a per-player input window message. It carries history
 * acknowledgements, history windows, row requests and an optional embedded message queue, plus
 * scores, a game-state blob or compressed voice data depending on the message type. The caller has
 * already consumed the type byte, and the reading constructor then takes the fields in exactly the
 * order Serialize writes them. The building constructor picks the message type from which optional
 * parts are present. Optional sections are signalled either by a count or length on the wire or by
 * the message type itself, so reader and writer must keep their orders identical, and both end
 * with the base class's trailing guard.
 */
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Network.Presence;

namespace Bellalin.Common.Models.Network.Messages
{
    public class InputWindowNetworkMessage : NetworkMessage
    {
        // Binary compatibility constraints: generally, members cannot be removed once defined, additional
        //  messages cannot have the same messageType

        public readonly PlayerId Player;
        public readonly int RoundId;
        public readonly uint AckAck;
        /// <summary>
        /// Sent only when at least one history ack is present; it reads back as 0 otherwise.
        /// </summary>
        public readonly uint AckTick;
        /// <summary>
        /// Sent only when at least one history window is present; it reads back as 0 otherwise.
        /// </summary>
        public readonly uint HistoryTick;
        public readonly HistoryAck[] HistoryAcks;
        public readonly HistoryWindow[] HistoryWindows;
        public readonly RowRequest[] RowRequests;
        /// <summary>
        /// Number of bytes of CompressedData to send; it goes out as a 16-bit length and is 0 for
        /// any type without voice data.
        /// </summary>
        public readonly uint CompressedDataSize;
        public readonly byte[] CompressedData;

        /// <summary>
        /// Set only for the two game-state types with a nonzero length on the wire; otherwise it is
        /// PlayerId.Empty and GameState is null.
        /// </summary>
        public readonly PlayerId GameStatePlayer;
        public readonly byte[] GameState;

        /// <summary>
        /// Null after reading when the message count byte was 0, and StateHistoryTick is then left
        /// at 0.
        /// </summary>
        public readonly MessageQueue MessageQueue;
        /// <summary>
        /// Non-null only for InputWindowWithStats.
        /// </summary>
        public readonly int[] Scores;

        public readonly uint StateAckAck;
        public readonly uint StateAckTick;
        public readonly uint StateHistoryTick;

        /// <summary>
        /// Shared zero-length arrays returned for empty sections, so code using the fields can loop
        /// over Length without null checks and no new array is allocated per message.
        /// </summary>
        private static readonly byte[] EmptyByteArray = new byte[0];
        private static readonly HistoryAck[] EmptyHistoryAckArray = new HistoryAck[0];
        private static readonly HistoryWindow[] EmptyHistoryWindowArray = new HistoryWindow[0];
        private static readonly RowRequest[] EmptyRowRequestArray = new RowRequest[0];

        /// <summary>
        /// The message type arrives as a parameter because the type byte was read before this
        /// constructor runs; every read below must mirror the write order in Serialize.
        /// </summary>
        public InputWindowNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory) :
            base(messageType, sender)
        {
            Player = new PlayerId(reader);
            RoundId = reader.ReadInt32();
            AckAck = reader.ReadUInt32();
            StateAckAck = reader.ReadUInt32();
            StateAckTick = reader.ReadUInt32();

            // One byte packs two counts: the low four bits give the history ack count and the high
            // four bits the history window count, so 0x23 yields 3 acks and 2 windows.
            byte propCounts = reader.ReadByte();
            byte numAcks = (byte)(propCounts & 0xf);
            if (numAcks > 0)
            {
                // The shared ack tick comes before the ack entries and is present only when there
                // is at least one.
                AckTick = reader.ReadUInt32();
                HistoryAcks = new HistoryAck[numAcks];
                for (int i = 0; i < numAcks; i++)
                {
                    HistoryAck ack = new HistoryAck(new PlayerId(reader));
                    ack.HistoryEntry = reader.ReadByte();
                    ack.HistoryPosition = reader.ReadUInt32();
                    HistoryAcks[i] = ack;
                }
            }
            else
            {
                AckTick = 0;
                HistoryAcks = EmptyHistoryAckArray;
            }

            byte numHistoryWindows = (byte)(propCounts >> 4);
            if (numHistoryWindows > 0)
            {
                HistoryTick = reader.ReadUInt32();
                HistoryWindows = new HistoryWindow[numHistoryWindows];
                for (int i = 0; i < numHistoryWindows; i++)
                {
                    // Each window is decoded against Player, matching Serialize, which passes
                    // Player when writing each window.
                    HistoryWindows[i] = new HistoryWindow(Player, reader);
                }
            }
            else
            {
                HistoryTick = 0;
                HistoryWindows = EmptyHistoryWindowArray;
            }

            byte numRowRequests = reader.ReadByte();
            if (numRowRequests > 0)
            {
                RowRequests = new RowRequest[numRowRequests];
                for (int i = 0; i < numRowRequests; i++)
                {
                    RowRequests[i] = new RowRequest(new PlayerId(reader));
                    RowRequests[i].RowsToAdd = reader.ReadUInt32();
                }
            }
            else
            {
                RowRequests = EmptyRowRequestArray;
            }

            // Only the stats type carries scores, and that type never carries game state or voice
            // data, as the type checks below show.
            if (NetworkMessageType.InputWindowWithStats == MessageType)
            {
                byte numPoints = reader.ReadByte();
                Scores = new int[numPoints];
                for (int i = 0; i < numPoints; i++)
                {
                    Scores[i] = reader.ReadInt32();
                }
            }
            else { Scores = null; }

            byte numMessages = reader.ReadByte();
            if (numMessages > 0)
            {
                // The queue reads its numMessages entries itself; the StateHistoryTick after it is
                // on the wire only when the count is nonzero.
                MessageQueue = new MessageQueue(numMessages, sender, reader, messageFactory, presenceFactory);
                StateHistoryTick = reader.ReadUInt32();
            }

            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == MessageType ||
                NetworkMessageType.InputWindowWithGameState == MessageType)
            {
                // A zero length means the writer dropped the game state for size, so no player id
                // or bytes follow.
                ushort gameStateLength = reader.ReadUInt16();
                if (gameStateLength > 0)
                {
                    // Decoded with Player as reference, mirroring the two-argument Serialize call
                    // on the writing side.
                    GameStatePlayer = new PlayerId(reader, Player);
                    GameState = reader.ReadBytes(gameStateLength);
                }
                else
                {
                    GameStatePlayer = PlayerId.Empty;
                    GameState = null;
                }
            }
            else
            {
                GameStatePlayer = PlayerId.Empty;
                GameState = null;
            }

            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == MessageType ||
                NetworkMessageType.InputWindowWithVoiceData == MessageType)
            {
                // Length prefix of the voice payload; zero means no payload bytes follow.
                CompressedDataSize = reader.ReadUInt16();
                if (CompressedDataSize > 0)
                {
                    CompressedData = reader.ReadBytes((int)CompressedDataSize);
                }
                else
                {
                    CompressedData = EmptyByteArray;
                }
            }
            else
            {
                CompressedDataSize = 0;
                CompressedData = EmptyByteArray;
            }

            // Checks the base class's trailing guard, which Serialize appends last.
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Scores take precedence and select InputWindowWithStats; otherwise compressedDataSize
        /// &gt; 0 and a non-null gameState choose among the other four types. For example, null
        /// scores, size 120 and a game state give InputWindowWithVoiceDataAndGameState. With
        /// non-null scores, neither game state nor voice data is written.
        /// </summary>
        public InputWindowNetworkMessage(PlayerId sender, PlayerId player, int roundId,
            uint ackAck, uint ackTick, uint historyTick, HistoryAck[] historyAcks, HistoryWindow[] historyWindows,
            RowRequest[] rowRequests, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData,
            PlayerId gameStatePlayer, byte[] gameState, int[] scores,
            uint stateAckAck, uint stateAckTick, uint stateHistoryTick) :
            base(
                scores != null ? NetworkMessageType.InputWindowWithStats
                : compressedDataSize > 0 ? (gameState != null ? NetworkMessageType.InputWindowWithVoiceDataAndGameState : NetworkMessageType.InputWindowWithVoiceData)
                : (gameState != null ? NetworkMessageType.InputWindowWithGameState : NetworkMessageType.InputWindow),
                sender)
        {
            Player = player;
            RoundId = roundId;
            AckAck = ackAck;
            AckTick = ackTick;
            HistoryTick = historyTick;
            // historyAcks and historyWindows must be non-null because Serialize reads their
            // Length; only rowRequests is replaced by the empty array when null.
            HistoryAcks = historyAcks;
            HistoryWindows = historyWindows;
            RowRequests = rowRequests ?? EmptyRowRequestArray;
            // compressedData must hold at least compressedDataSize bytes, because Serialize writes
            // that many from it.
            CompressedData = compressedData;
            CompressedDataSize = compressedDataSize;
            MessageQueue = messageQueue;
            GameStatePlayer = gameStatePlayer;
            GameState = gameState;
            Scores = scores;
            StateAckAck = stateAckAck;
            StateAckTick = stateAckTick;
            StateHistoryTick = stateHistoryTick;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            // Recorded so the size checks below can measure how many bytes this message has
            // written so far.
            long startingPosition = writer.BaseStream.Position;

            writer.Write((byte)MessageType);

            Player.Serialize(writer);
            writer.Write(RoundId);
            writer.Write(AckAck);
            writer.Write(StateAckAck);
            writer.Write(StateAckTick);
            // Each count must be between 0 and 15 for the packed byte to split back correctly; for
            // example, 3 acks and 2 windows give 3 + 32 = 35.
            byte propCounts = (byte)(HistoryAcks.Length + (HistoryWindows.Length << 4));
            writer.Write(propCounts);

            if (HistoryAcks.Length > 0)
            {
                writer.Write(AckTick);
            }
            for (int i = 0; i < HistoryAcks.Length; i++)
            {
                HistoryAck ack = HistoryAcks[i];
                ack.PlayerId.Serialize(writer);
                writer.Write(ack.HistoryEntry);
                writer.Write(ack.HistoryPosition);
            }

            if (HistoryWindows.Length > 0)
            {
                writer.Write(HistoryTick);
            }
            for (int i = 0; i < HistoryWindows.Length; i++)
            {
                HistoryWindows[i].Serialize(Player, writer);
            }

            writer.Write((byte)RowRequests.Length);
            for (int i = 0; i < RowRequests.Length; i++)
            {
                RowRequest rowRequest = RowRequests[i];
                rowRequest.PlayerId.Serialize(writer);
                writer.Write(rowRequest.RowsToAdd);
            }

            if (NetworkMessageType.InputWindowWithStats == MessageType)
            {
                // The score count is one byte, so at most 255 scores round-trip.
                writer.Write((byte)Scores.Length);
                foreach (int score in Scores) { writer.Write(score); }
            }

            // A null or empty queue is written as a lone zero count byte, which makes the reader
            // skip both the queue and StateHistoryTick.
            if (MessageQueue != null && !MessageQueue.IsEmpty)
            {
                MessageQueue.Serialize(writer, serializationSettings);
                writer.Write(StateHistoryTick);
            }
            else
            {
                writer.Write((byte)0);
            }

            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == MessageType ||
                NetworkMessageType.InputWindowWithGameState == MessageType)
            {
                long endPosition = writer.BaseStream.Position;
                // If the game state would push the message past MaxMessageLength, a zero length is
                // written instead and the reader treats it as no game state. For example, 900
                // bytes so far plus 80 bytes of state plus the 14-byte allowance is 994, which
                // fits a limit of 1000 but not 990.
                if (endPosition - startingPosition + GameState.Length + 2 + 4 + 4 + 4 > serializationSettings.MaxMessageLength)
                {
                    writer.Write((ushort)0);
                }
                else
                {
                    writer.Write((ushort)GameState.Length);
                    // The player id is written relative to Player, matching the reader's
                    // two-argument PlayerId constructor.
                    GameStatePlayer.Serialize(writer, Player);
                    writer.Write(GameState, 0, GameState.Length);
                }
            }

            if (NetworkMessageType.InputWindowWithVoiceDataAndGameState == MessageType ||
                NetworkMessageType.InputWindowWithVoiceData == MessageType)
            {
                long endPosition = writer.BaseStream.Position;
                // The same size rule applies to voice data with a 3-byte allowance, measured after
                // any game state, so a game state already written reduces the room left for voice
                // data.
                if (endPosition - startingPosition + CompressedDataSize + 3 > serializationSettings.MaxMessageLength)
                {
                    writer.Write((ushort)0);
                }
                else
                {
                    // The length prefix is 16 bits, so CompressedDataSize must stay below 65536 to
                    // round-trip.
                    writer.Write((ushort)CompressedDataSize);
                    writer.Write(CompressedData, 0, (int)CompressedDataSize);
                }
            }

            AddTrailingGuard(writer);
        }
    }
}
