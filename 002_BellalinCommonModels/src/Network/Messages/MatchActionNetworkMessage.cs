/*
 * Reads and writes a match action message. It names an action type, the tick and round it applies
 * to, source and target players and a target slot, with an optional game-state blob, optional
 * scores and up to two extra integers whose presence depends on the action type. The message type
 * is always MatchAction, so the reading constructor takes no type argument. It consumes fields
 * after the type byte in the same order Serialize writes them.
 */
using System.IO;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    public class MatchActionNetworkMessage : NetworkMessage
    {
        // Binary compatibility constraints: generally, members cannot be removed once defined, additional
        //  messages cannot have the same messageType

        public readonly MatchActionType MatchActionType;
        public readonly PlayerId SourcePlayer;
        public readonly PlayerId TargetPlayer;
        public readonly int TargetSlot;
        public readonly uint Tick;
        /// <summary>
        /// Null after reading when the length byte is 0, so an empty array written by a sender
        /// reads back as null.
        /// </summary>
        public readonly byte[] GameState;
        /// <summary>
        /// Follows the same null-for-zero rule as GameState.
        /// </summary>
        public readonly int[] Scores;
        public readonly int RoundId;
        /// <summary>
        /// Carried only for StartGame and AddRow, while AdditionalInfo2 is carried only for
        /// StartGame; each reads back as 0 for other actions.
        /// </summary>
        public readonly int AdditionalInfo1;
        public readonly int AdditionalInfo2;

        public MatchActionNetworkMessage(PlayerId sender, BinaryReader reader) :
            base(NetworkMessageType.MatchAction, sender)
        {
            MatchActionType = (MatchActionType)reader.ReadByte();
            Tick = reader.ReadUInt32();
            RoundId = reader.ReadInt32();
            SourcePlayer = new PlayerId(reader);
            TargetPlayer = new PlayerId(reader);
            TargetSlot = reader.ReadByte();

            // The game state length is one byte, so at most 255 bytes round-trip.
            byte gameStateSize = reader.ReadByte();
            if (gameStateSize > 0)
            {
                GameState = reader.ReadBytes(gameStateSize);
            }

            byte numScores = reader.ReadByte();
            if (numScores > 0)
            {
                Scores = new int[numScores];
                for (int i = 0; i < numScores; i++)
                {
                    Scores[i] = reader.ReadInt32();
                }
            }

            // These action checks must match the ones in Serialize exactly, or the reader would
            // misread the bytes that follow.
            if (MatchActionType.StartGame == MatchActionType || MatchActionType.AddRow == MatchActionType)
            {
                AdditionalInfo1 = reader.ReadInt32();
            }
            else
            {
                AdditionalInfo1 = 0;
            }

            if (MatchActionType.StartGame == MatchActionType)
            {
                AdditionalInfo2 = reader.ReadInt32();
            }
            else
            {
                AdditionalInfo2 = 0;
            }


            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Values are stored as given, but the extra integers are not sent for action types that do
        /// not carry them; for example, an AddRow message keeps AdditionalInfo1 but reads back with
        /// AdditionalInfo2 as 0.
        /// </summary>
        public MatchActionNetworkMessage(PlayerId sender, PlayerId sourcePlayer, PlayerId targetPlayer, int targetSlot, uint tick,
            MatchActionType matchActionType, byte[] gameState, int[] scores, int roundId,
            int additionalInfo1, int additionalInfo2) :
            base(NetworkMessageType.MatchAction, sender)
        {
            MatchActionType = matchActionType;
            Tick = tick;
            RoundId = roundId;
            SourcePlayer = sourcePlayer;
            TargetPlayer = targetPlayer;
            TargetSlot = targetSlot;
            GameState = gameState;
            Scores = scores;
            AdditionalInfo1 = additionalInfo1;
            AdditionalInfo2 = additionalInfo2;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)MessageType);
            writer.Write((byte)MatchActionType);
            writer.Write(Tick);
            writer.Write(RoundId);
            SourcePlayer.Serialize(writer);
            TargetPlayer.Serialize(writer);
            writer.Write((byte)TargetSlot);

            // A null game state is written as a zero length, which the reader turns back into
            // null.
            if (GameState != null)
            {
                writer.Write((byte)GameState.Length);
                writer.Write(GameState);
            }
            else
            {
                writer.Write((byte)0);
            }

            if (Scores != null)
            {
                writer.Write((byte)Scores.Length);
                foreach (int score in Scores)
                {
                    writer.Write(score);
                }
            }
            else
            {
                writer.Write((byte)0);
            }

            if (MatchActionType.StartGame == MatchActionType || MatchActionType.AddRow == MatchActionType)
            {
                writer.Write(AdditionalInfo1);
            }

            if (MatchActionType.StartGame == MatchActionType)
            {
                writer.Write(AdditionalInfo2);
            }

            AddTrailingGuard(writer);
        }
    }
}
