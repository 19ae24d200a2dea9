/*
 * Wraps a list of found sessions. The reading constructor builds a SessionList straight from the
 * stream and then checks the trailing guard. Serialize writes the type byte and hands the list to
 * SessionList's static writer, so SessionList's own read and write define the wire layout.
 */
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages {

    public class NetworkSessionListNetworkMessage : NetworkMessage {

        public readonly ISessionList SessionsFound;

        public NetworkSessionListNetworkMessage(BinaryReader reader) : base(NetworkMessageType.NetworkSessionList, PlayerId.Empty) {
            this.SessionsFound = new SessionList(reader);
            VerifyTrailingGuard(reader);
        }

        public NetworkSessionListNetworkMessage(ISessionList sessionsFound) : base(NetworkMessageType.NetworkSessionList, PlayerId.Empty) {
            this.SessionsFound = sessionsFound;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            SessionList.Serialize(this.SessionsFound, writer);
            AddTrailingGuard(writer);
        }
    }

}
