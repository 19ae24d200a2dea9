/*
 * Carries one page of scoreboard results: three one-byte header values for the scoreboard id, its
 * result state and its type, then a count and that many score entries, each handled by
 * NetworkScoreNetworkMessage. The reading constructor expects the type byte to be consumed already
 * and checks the trailing guard after the last entry.
 */
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages {

    public class NetworkScoreListNetworkMessage : NetworkMessage {

        public readonly ScoreboardId ScoreboardId;
        public readonly ScoreboardResultState ScoreboardResultState;
        public readonly ScoreboardType ScoreboardType;
        public readonly List<NetworkScoreNetworkMessage> Scores;

        public NetworkScoreListNetworkMessage(BinaryReader reader) : base(NetworkMessageType.NetworkScoreList, PlayerId.Empty) {
            this.ScoreboardId = (ScoreboardId) reader.ReadByte();
            this.ScoreboardResultState = (ScoreboardResultState) reader.ReadByte();
            this.ScoreboardType = (ScoreboardType) reader.ReadByte();
            // The count is a full 32-bit int on the wire. A negative value is rejected before any
            // entry is read, and zero gives an empty, non-null Scores list.
            int numScores = reader.ReadInt32();
            if (numScores < 0) {
                throw new InvalidDataException("Invalid score count: " + numScores);
            }
            this.Scores = new List<NetworkScoreNetworkMessage>();
            for (int i = 0; i < numScores; ++i) {
                this.Scores.Add(new NetworkScoreNetworkMessage(reader));
            }
            VerifyTrailingGuard(reader);
        }

        public NetworkScoreListNetworkMessage(ScoreboardResultState scoreboardResultState, List<NetworkScoreNetworkMessage> scores, ScoreboardId scoreboardId, ScoreboardType scoreboardType) : base(NetworkMessageType.NetworkScoreList, PlayerId.Empty) {
            // Keeps the caller's list itself, not a copy, and Serialize reads its Count, so scores
            // must be set.
            this.Scores = scores;
            this.ScoreboardId = scoreboardId;
            this.ScoreboardResultState = scoreboardResultState;
            this.ScoreboardType = scoreboardType;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte) this.MessageType);
            writer.Write((byte) this.ScoreboardId);
            writer.Write((byte) this.ScoreboardResultState);
            writer.Write((byte) this.ScoreboardType);
            writer.Write(this.Scores.Count);
            foreach (NetworkScoreNetworkMessage networkScoreNetworkMessage in this.Scores) {
                networkScoreNetworkMessage.Serialize(writer, serializationSettings);
            }
            AddTrailingGuard(writer);
        }
    }

}
