/*
 * Tells the other side to remove one player's profile, carrying only that player's id.
 */
using System.IO;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// A NetworkMessage that indicates a remote party to remove profile info.
    /// </summary>
    public class RemoveProfileNetworkMessage : NetworkMessage
    {
        #region Instance Members

        public readonly PlayerId Player;

        #endregion

        #region Constructors

        /// <summary>
        /// Reads the body only, because the factory has already consumed the type byte: first the
        /// id, then the guard check.
        /// </summary>
        public RemoveProfileNetworkMessage(PlayerId sender, BinaryReader reader)
            : base(NetworkMessageType.RemoveProfile, sender)
        {
            Player = new PlayerId(reader);

            VerifyTrailingGuard( reader );
        }

        public RemoveProfileNetworkMessage(PlayerId sender, PlayerId player)
            : base(NetworkMessageType.RemoveProfile, sender)
        {
            Player = player;
        }

        #endregion

        #region NetworkMessage

        //Serialize/Deserialize are inverses.

        public override void Serialize( BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings )
        {
            // The type byte goes first so NetworkMessageFactory.Create can pick this class; the id
            // and the guard checked by the reading constructor follow.
            writer.Write((byte)MessageType);
            Player.Serialize(writer);

            AddTrailingGuard(writer);
        }

        #endregion
    }
}
