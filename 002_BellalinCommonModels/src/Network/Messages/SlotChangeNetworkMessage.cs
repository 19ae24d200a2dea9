using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// This message exists because I think fundamentally slot switching is a kind of server-client
    /// event, since everyone needs to be able to tell who a character belongs to, and their
    /// simulations may need to be reassigned to a new slot, etc.
    /// It was convenient to hang this on slot a little bit because of the context which the server 
    /// already has set up to figure out which client---noted by a playerId should be assigned to which 
    /// slot, not, for example a general client->server input/actiontype command coming from the client 
    /// where it could also be profileable, since the client wouldn't even be in charge of the connection.
    ///
    /// It's not as fantastic to throw it into the network session, because this is rarely used.
    ///
    /// Then, this is sent at all cost, from the host to all other peoples at all times the
    /// slots get moved around, until the last person acknowledges the change.
    ///
    /// After that, the players will just run with it.
    /// </summary>
    public class SlotChangeNetworkMessage : NetworkMessage
    {
        public readonly PlayerId[] PlayerIds;

        public readonly int[] Characters;

        public readonly int[] RoundJoined;

        public SlotChangeNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.SlotChange, sender)
        {
            // The first byte is the number of slots.
            byte i = reader.ReadByte();

            PlayerIds = new PlayerId[i];
            Characters = new int[i];
            RoundJoined = new int[i];

            // And each message and slot just follows right along until the end.
            for (int pos = 0; pos < i; ++pos)
            {
                PlayerIds[pos] = new PlayerId(reader);
                // Each character is sent as one byte, so values above 255 or below 0 don't
                // survive.
                Characters[pos] = reader.ReadByte();
                RoundJoined[pos] = reader.ReadInt32();
            }

            // Checks the guard written by AddTrailingGuard so a misread record is caught.
            VerifyTrailingGuard(reader);
        }

        public SlotChangeNetworkMessage(PlayerId sender, PlayerId[] playerIds, int[] characters, int[] roundJoined)
            : base(NetworkMessageType.SlotChange, sender)
        {
            // The arrays are stored as given. The three must be the same length for Serialize to
            // work.
            PlayerIds = playerIds;
            Characters = characters;
            RoundJoined = roundJoined;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            // The type byte comes first. The reading constructor expects it to have been read
            // already.
            writer.Write((byte)MessageType);
            // map whole struct onto byte.
            byte j = (byte)PlayerIds.Length;
            writer.Write(j);

            for (int i = 0; i < j; ++i)
            {
                PlayerIds[i].Serialize(writer);
                writer.Write((byte)Characters[i]);
                writer.Write(RoundJoined[i]);
            }

            AddTrailingGuard(writer);
        }
    }
}
