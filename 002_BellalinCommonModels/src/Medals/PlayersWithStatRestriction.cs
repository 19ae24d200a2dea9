/*
 * Stat medal that is all-or-nothing for the whole group. It counts how many players meet the stat
 * condition checked by the base class, then awards every player or none depending on whether that
 * count reaches a target.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Medals
{
    class PlayersWithStatRestriction : StatBasedMedal
    {
        /// <summary>
        /// Inclusive threshold; a target of 0 or less awards every player even when nobody meets
        /// the stat.
        /// </summary>
        private readonly int targetNumberOfPlayers;
        public PlayersWithStatRestriction(ChallengeAndMedalId challengeAndMedalId, StatType stat, int targetValue,
            ComparisonType comparison, int targetNumberOfPlayers) : this(challengeAndMedalId, stat, targetValue, comparison, false, targetNumberOfPlayers){ }

        public PlayersWithStatRestriction(ChallengeAndMedalId challengeAndMedalId, StatType stat, int targetValue,
            ComparisonType comparison, bool isExclusive, int targetNumberOfPlayers)
            : base(challengeAndMedalId, StringId.Null, null, null, isExclusive, stat, targetValue, comparison)
        {
            this.targetNumberOfPlayers = targetNumberOfPlayers;
        }

        /// <summary>
        /// Example: with a target of 2 and base results [true, false, true], the count is 2, so all
        /// three entries become true, including the player who missed the stat; with a target of 3
        /// all become false.
        /// </summary>
        public override bool[] ShouldAward(IPlayer[] players)
        {
            var totalPlayersInvolved = 0;
            var awardMedalForThisPlayer = base.ShouldAward(players);

            for (var i = 0; i < awardMedalForThisPlayer.Length; i++)
            {
                if (awardMedalForThisPlayer[i])
                {
                    totalPlayersInvolved++;
                }
            }

            var result = new bool[awardMedalForThisPlayer.Length];
            for (var i = 0; i < awardMedalForThisPlayer.Length; i++)
            {
                result[i] = totalPlayersInvolved >= targetNumberOfPlayers;
            }
            return result;
        }
    }
}
