/*
 * One recorded match event: its type, its tick, a game state byte snapshot, the scores, the source
 * and target players, and two integers that default to zero. The fields are readonly, but
 * GameState and Scores keep the caller's array references, so later changes to those arrays also
 * change what this action holds.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Matches
{
    public class MatchAction
    {
        public readonly MatchActionType MatchActionType;
        public readonly uint Tick;
        public readonly byte[] GameState;
        public readonly int[] Scores;
        public readonly IPlayer SourcePlayer;
        public readonly IPlayer TargetPlayer;
        public readonly int AdditionalInfo1;
        public readonly int AdditionalInfo2;

        public MatchAction(MatchActionType matchActionType, uint tick, byte[] gameState, int[] scores, IPlayer sourcePlayer, IPlayer targetPlayer, int additionalInfo1 = 0, int additionalInfo2 = 0)
        {
            this.MatchActionType = matchActionType;
            this.Tick = tick;
            this.GameState = gameState;
            this.Scores = scores;
            this.SourcePlayer = sourcePlayer;
            this.TargetPlayer = targetPlayer;
            this.AdditionalInfo1 = additionalInfo1;
            this.AdditionalInfo2 = additionalInfo2;
        }
    }
}
