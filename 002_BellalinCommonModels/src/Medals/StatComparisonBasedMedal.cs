/*
 * A stat medal whose target is another of the same player's stats instead of a fixed number. The
 * base's target of -1 is never read, because GetTarget is overridden. Xp is computed from the
 * margin between the two stats.
 */
using System;

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Medals
{
    internal class StatComparisonBasedMedal : StatBasedMedal
    {
        private readonly StatType comparer;

        public StatComparisonBasedMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, CalculateXp xp, ModeType[] supportedModes, bool isExclusive, StatType stat, ComparisonType comparison, StatType comparer)
            : base(challengeAndMedalId, name, xp, supportedModes, isExclusive, stat, -1, comparison)
        {
            this.comparer = comparer;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            int currentScoreForStat = 0;
            int currentPlayerScore = player.Stats.Get(Stat);
            if (this.Comparison == ComparisonType.GreaterThan)
            {
                // Example: GreaterThan with a stat of 10 and a comparer of 6 gives a margin of 4;
                // every other comparison uses comparer minus stat, so LessThan with 3 against 8
                // gives 5.
                currentScoreForStat = currentPlayerScore - GetTarget(player);
            }
            else
            {
                currentScoreForStat = GetTarget(player) - currentPlayerScore;
            }

            // Unlike the base, Xp receives the raw stat first and the margin second, and the
            // result is scaled by the multiplier and rounded up.
            return (int)Math.Ceiling(this.Xp(currentPlayerScore, currentScoreForStat) * multiplier);
        }

        protected override int GetTarget(IPlayer player)
        {
            return player.Stats.Get(this.comparer);
        }
    }
}
