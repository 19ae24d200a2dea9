/*
 * Holds one scoreboard entry: the player, a character number, rank, score, platform and scoreboard
 * id. Serialize writes them after the type byte in the order the reading constructor reads them;
 * the reading constructor expects the type byte to be consumed already.
 */
using System.IO;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages {

    public class NetworkScoreNetworkMessage : NetworkMessage {

        public readonly PlayerId Player;
        public readonly int Character;
        public readonly int Rank;
        public readonly int Score;
        public readonly PlatformServicesType PlatformType;
        public readonly ScoreboardId ScoreboardId;

        public NetworkScoreNetworkMessage(BinaryReader reader) : base(NetworkMessageType.NetworkScoreAdd, PlayerId.Empty) {
            this.Player = new PlayerId(reader);
            this.Character = reader.ReadInt32();
            this.Rank = reader.ReadInt32();
            this.Score = reader.ReadInt32();
            // Platform and scoreboard id travel as 16-bit values here, unlike the one-byte
            // scoreboard id in the list and query messages, so these reads must match the short
            // casts in Serialize.
            this.PlatformType = (PlatformServicesType) reader.ReadInt16();
            this.ScoreboardId = (ScoreboardId) reader.ReadInt16();
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// The argument order differs from the wire order: rank and score come last here but come
        /// before platform and scoreboard id in Serialize.
        /// </summary>
        public NetworkScoreNetworkMessage(PlayerId player, int character, PlatformServicesType platformType, ScoreboardId scoreboardId, int rank, int score) : base (NetworkMessageType.NetworkScoreAdd, PlayerId.Empty) {
            this.Player = player;
            this.Character = character;
            this.PlatformType = platformType;
            this.ScoreboardId = scoreboardId;
            this.Rank = rank;
            this.Score = score;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            this.Player.Serialize(writer);
            writer.Write(this.Character);
            writer.Write(this.Rank);
            writer.Write(this.Score);
            writer.Write((short)this.PlatformType);
            writer.Write((short)this.ScoreboardId);
            AddTrailingGuard(writer);
        }
    }

}
