/*
 * Reads and writes the introduction message that describes one player: character, slot and
 * readiness, platform services type, round joined, experience, handicap, unlocked avatars and, for
 * the IntroductionWithData type, a short extra byte payload. The reading constructor consumes
 * fields after the type byte in the same order Serialize writes them, and the building constructor
 * chooses the type from whether additionalData is null.
 */
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PlatformServices;

namespace Bellalin.Common.Models.Network.Messages
{
    public class IntroductionNetworkMessage : NetworkMessage
    {
        // Binary compatibility constraints: generally, members cannot be removed once defined, additional
        //  messages cannot have the same messageType

        public readonly PlayerId Player;
        public readonly bool HasSlot;
        public readonly bool IsReady;
        public readonly int RoundJoined;
        public readonly PlatformServicesType PlatformServicesType;
        public readonly int Slot;
        public readonly int Character;
        public readonly int Experience;
        public readonly int Handicap;
        public readonly int UnlockedAvatars;
        /// <summary>
        /// Null after reading unless the message type is IntroductionWithData.
        /// </summary>
        public readonly byte[] AdditionalData;

        /// <summary>
        /// The caller has already read the type byte; the read order below is the wire order, which
        /// differs from the order the fields are declared in.
        /// </summary>
        public IntroductionNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader) :
            base(messageType, sender)
        {
            // Character, Slot and Handicap travel as single bytes, so only values 0 to 255
            // round-trip.
            Character = reader.ReadByte();
            HasSlot = reader.ReadBoolean();
            IsReady = reader.ReadBoolean();
            PlatformServicesType = (PlatformServicesType)reader.ReadByte();
            Slot = reader.ReadByte();
            RoundJoined = reader.ReadInt32();
            Player = new PlayerId(reader);
            Experience = reader.ReadInt32();
            Handicap = reader.ReadByte();
            UnlockedAvatars = reader.ReadInt32();
            if (messageType == NetworkMessageType.IntroductionWithData)
            {
                // A one-byte length limits the extra payload to 255 bytes.
                byte additionalDataLength = reader.ReadByte();
                AdditionalData = reader.ReadBytes(additionalDataLength);
            }


            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Null additionalData selects plain Introduction, while any non-null array, even an empty
        /// one, selects IntroductionWithData.
        /// </summary>
        public IntroductionNetworkMessage(PlayerId sender, PlayerId player, int character, bool hasSlot, bool isReady,
            int roundJoined, PlatformServicesType platformServicesType,
            int slot, int experience, int handicap, int unlockedAvatars, byte[] additionalData) :
            base(additionalData == null ? NetworkMessageType.Introduction : NetworkMessageType.IntroductionWithData, sender)
        {
            Player = player;
            Character = character;
            Experience = experience;
            Handicap = handicap;
            HasSlot = hasSlot;
            IsReady = isReady;
            RoundJoined = roundJoined;
            PlatformServicesType = platformServicesType;
            Slot = slot;
            UnlockedAvatars = unlockedAvatars;
            AdditionalData = additionalData;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write((byte)Character);
            writer.Write(HasSlot);
            writer.Write(IsReady);
            writer.Write((byte)PlatformServicesType);
            writer.Write((byte)Slot);
            writer.Write(RoundJoined);
            Player.Serialize(writer);
            writer.Write(Experience);
            writer.Write((byte)Handicap);
            writer.Write(UnlockedAvatars);
            if (MessageType == NetworkMessageType.IntroductionWithData)
            {
                writer.Write((byte)AdditionalData.Length);
                writer.Write(AdditionalData);
            }

            AddTrailingGuard(writer);
        }
    }
}
