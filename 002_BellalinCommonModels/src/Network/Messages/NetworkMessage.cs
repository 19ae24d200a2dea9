/*
 * Base for every network message: it stamps the local clock time at construction, fixes the
 * message type and sender, and leaves writing to each subclass's Serialize. Subclasses put a guard
 * byte after their body when writing and check it after reading the body back.
 */
using System;
using Bellalin.Common.Models.Players;
using System.IO;

namespace Bellalin.Common.Models.Network.Messages
{
    public abstract class NetworkMessage
    {
        #region Class Members

        public static readonly int MaxMessageLength = 1024;
        public static readonly NetworkMessageSerializationSettings DefaultSerializationSettings = new NetworkMessageSerializationSettings(MaxMessageLength);

        #endregion

        #region Instance Members

        public readonly DateTime LocalTimeReceived;
        public readonly NetworkMessageType MessageType;
        public readonly PlayerId Sender;

        public abstract void Serialize( BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings );

        #endregion

        #region Constructors

        protected NetworkMessage( NetworkMessageType messageType, PlayerId sender )
        {
            LocalTimeReceived = DateTime.Now;
            MessageType = messageType;
            Sender = sender;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// This adds a shifted copy of the message type at the end of stream to help
        /// find decoding/encodoing mistakes earlier.
        /// </summary>
        protected void AddTrailingGuard( BinaryWriter writer )
        {
            // Writes the type value plus one as a byte, so a type of 5 becomes 6; in an unchecked
            // context a type of 255 wraps to 0.
            writer.Write((byte)((byte)MessageType + 1));
        }

        protected void VerifyTrailingGuard(BinaryReader reader)
        {
            // Undoes the shift, so 6 reads back as 5 and 0 as 255. Reading more or fewer body
            // bytes than were written usually lands on a different byte, and the mismatch throws
            // here.
            var messageType = (NetworkMessageType)(byte)(reader.ReadByte() - 1);
            
            if (messageType != MessageType)
            {
                throw new MissingFieldException(string.Format("Expected: {0} Actual:{1}", MessageType, messageType));
            }
        }

        #endregion
    }
}
