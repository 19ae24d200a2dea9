/*
 * Pairs a network message with the tick it belongs to. The tick is written before the message, and
 * on read the message factory parses whatever message follows the tick.
 */
using System.IO;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages {

    public struct QueuedMessage {

        public readonly uint Tick;
        public readonly NetworkMessage Message;

        /// <summary>
        /// True only for a MatchAction message whose action is MoveFall or AddRow. The cast relies
        /// on the type check just before it.
        /// </summary>
        public bool IsInGameMessage {
            get {
                if (this.Message.MessageType == NetworkMessageType.MatchAction) {
                    MatchActionType actionType = ((MatchActionNetworkMessage) this.Message).MatchActionType;
                    return actionType == MatchActionType.MoveFall || actionType == MatchActionType.AddRow;
                }
                return false;
            }
        }

        public QueuedMessage(PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory) {
            this.Tick = reader.ReadUInt32();
            // The factory reads from the same stream, so the next queued entry starts where this
            // message's read ends.
            this.Message = messageFactory.Create(sender, reader, presenceFactory);
        }

        public QueuedMessage(uint tick, NetworkMessage message) {
            this.Tick = tick;
            this.Message = message;
        }

        public void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write(this.Tick);
            this.Message.Serialize(writer, serializationSettings);
        }
    }

}
