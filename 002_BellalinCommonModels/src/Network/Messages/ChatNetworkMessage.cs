/*
 * Carries chat-session membership between peers: a NetworkChatStart message holds the list of
 * participating players, and every other message type carries a single player. The reading
 * constructor mirrors Serialize field for field, expects the type byte to be consumed before it is
 * called, and both sides end with the trailing guard.
 */
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages {

    public class ChatNetworkMessage : NetworkMessage {

        public readonly PlayerId Player;
        public readonly PlayerId[] Players;
        /// <summary>
        /// Shared zero-length array, so the reading and single-player constructors leave Players
        /// non-null without allocating.
        /// </summary>
        private static readonly PlayerId[] EmptyPlayers = new PlayerId[0];

        public ChatNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader) : base(messageType, sender) {
            if (messageType == NetworkMessageType.NetworkChatStart) {
                // The player count is one byte, so a chat start carries 0 to 255 players, and
                // Serialize writes the count the same way.
                int numPlayers = reader.ReadByte();
                this.Player = PlayerId.Empty;
                this.Players = new PlayerId[numPlayers];
                for (int i = 0; i < numPlayers; ++i) {
                    this.Players[i] = new PlayerId(reader);
                }
            } else {
                this.Players = EmptyPlayers;
                this.Player = new PlayerId(reader);
            }
            VerifyTrailingGuard(reader);
        }

        public ChatNetworkMessage(PlayerId[] players) : base(NetworkMessageType.NetworkChatStart, PlayerId.Empty) {
            this.Players = players;
            this.Player = PlayerId.Empty;
        }

        public ChatNetworkMessage(NetworkMessageType messageType, PlayerId player) : base(messageType, player) {
            this.Players = EmptyPlayers;
            this.Player = player;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            if (this.MessageType == NetworkMessageType.NetworkChatStart) {
                int numPlayers = this.Players.Length;
                writer.Write((byte) numPlayers);
                for (int i = 0; i < numPlayers; ++i) {
                    this.Players[i].Serialize(writer);
                }
            } else {
                this.Player.Serialize(writer);
            }
            AddTrailingGuard(writer);
        }
    }

}
