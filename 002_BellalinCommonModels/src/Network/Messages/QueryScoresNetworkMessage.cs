/*
 * Requests one page of a scoreboard: the scoreboard id and list type, the page size and offset,
 * and a player for any type other than Global. The reading constructor expects the type byte to be
 * consumed already and reads the fields in the order Serialize writes them.
 */
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages {

    public class QueryScoresNetworkMessage : NetworkMessage {

        public readonly PlayerId Player;
        public readonly ScoreboardId ScoreboardId;
        public readonly ScoreboardType ScoreboardType;
        public readonly int PageOffset;
        public readonly int PageSize;

        public QueryScoresNetworkMessage(NetworkMessageType messageType, BinaryReader reader) : base(messageType, PlayerId.Empty) {
            this.ScoreboardId = (ScoreboardId) reader.ReadByte();
            this.ScoreboardType = (ScoreboardType) reader.ReadByte();
            // Page size comes before offset and travels as a 16-bit value, so sizes above 32767
            // don't survive the round trip.
            this.PageSize = reader.ReadInt16();
            this.PageOffset = reader.ReadInt32();
            // A Global query carries no player, and on read Player then stays at its default.
            if (this.ScoreboardType != ScoreboardType.Global) {
                this.Player = new PlayerId(reader);
            }
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// The sender is always Empty here; the player argument is sent only for non-Global types.
        /// </summary>
        public QueryScoresNetworkMessage(NetworkMessageType messageType, PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize) : base(messageType, PlayerId.Empty) {
            this.Player = player;
            this.ScoreboardId = scoreboardId;
            this.ScoreboardType = scoreboardType;
            this.PageOffset = pageOffset;
            this.PageSize = pageSize;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            writer.Write((byte) this.ScoreboardId);
            writer.Write((byte) this.ScoreboardType);
            writer.Write((short) this.PageSize);
            writer.Write(this.PageOffset);
            if (this.ScoreboardType != ScoreboardType.Global) {
                this.Player.Serialize(writer);
            }
            AddTrailingGuard(writer);
        }
    }
}
