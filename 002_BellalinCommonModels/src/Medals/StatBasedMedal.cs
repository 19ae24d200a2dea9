/*
 * Decides medals by comparing one tracked stat per player with a target. A non-exclusive medal
 * tests each player alone using the chosen comparison. An exclusive medal goes to the single
 * player with the strictly highest (GreaterThan) or lowest (LessThan) nonzero stat, and to nobody
 * on a tie. Xp is the Xp delegate's result for the player's stat, scaled by the multiplier and
 * rounded up. GetTarget is virtual, so subclasses can choose a target per player.
 */
using System;

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Medals
{
    internal class StatBasedMedal : MedalBase
    {
        internal enum ComparisonType
        {
            Equals,
            LessThan,
            GreaterThan,
            GreaterThanAndPrime
        }

        /// <summary>
        /// The second argument is an extra value for subclasses; this class always passes 0.
        /// </summary>
        public delegate float CalculateXp(int currentPlayerScore, int arg);

        protected readonly StatType Stat;
        protected readonly CalculateXp Xp;
        protected readonly ComparisonType Comparison;
        private readonly int targetValue;

        public StatBasedMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, CalculateXp xp, ModeType[] supportedModes, bool isExclusive, StatType stat, int targetValue, ComparisonType comparison = ComparisonType.Equals)
            : base(challengeAndMedalId, name, isExclusive, supportedModes, 0)
        {
            this.Xp = xp;
            this.Stat = stat;
            this.targetValue = targetValue;
            this.Comparison = comparison;
        }

        public override bool[] ShouldAward(IPlayer[] players)
        {
            if (!this.IsExclusive)
            {
                return AwardMedalsWhenNotExclusive(players);
            }

            return AwardMedalsWhenExclusive(players);
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            int currentScoreForStat = player.Stats.Get(this.Stat);

            // Example: Xp returning 3.2 with a multiplier of 1.5 gives 4.8, which rounds up to 5.
            return (int)Math.Ceiling(this.Xp(currentScoreForStat, 0) * multiplier);
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            int currentScoreForStat = player.Stats.Get(this.Stat);

            // The player's current stat value is the only formatting argument.
            return new object[] { currentScoreForStat };
        }

        protected virtual int GetTarget(IPlayer player)
        {
            return this.targetValue;
        }

        private bool[] AwardMedalsWhenExclusive(IPlayer[] players)
        {
            bool[] shouldAwardForPlayer = new bool[players.Length];

            int greatestPlayerIndex = -1;
            // The seed is the worst value for the comparison, so a first nonzero stat above
            // int.MinValue (GreaterThan) or below int.MaxValue (LessThan) takes the lead.
            int greatestScore = this.Comparison == ComparisonType.GreaterThan ? int.MinValue : int.MaxValue;

            for (int i = 0; i < players.Length; i++)
            {
                IStatTracker stats = players[i].Stats;
                int playerScore = stats.Get(this.Stat);
                // Only GreaterThan and LessThan can set a leader here, so an exclusive medal with
                // any other comparison awards no one.
                bool isBetterScore = (this.Comparison == ComparisonType.GreaterThan && playerScore > greatestScore)
                    || (this.Comparison == ComparisonType.LessThan && playerScore < greatestScore);

                // A zero stat is skipped, so it can neither win nor break a tie.
                if (playerScore != 0)
                {
                    if (isBetterScore)
                    {
                        greatestPlayerIndex = i;
                        greatestScore = playerScore;
                    }
                    else if (playerScore == greatestScore)
                    {
                        // A tie clears the leader but keeps the best score, so a later strictly
                        // better score can still claim the medal. For GreaterThan, scores 5, 5, 7
                        // award the third player, while 7, 5, 7 award no one.
                        greatestPlayerIndex = -1;
                    }
                }
            }

            if (greatestPlayerIndex >= 0)
            {
                shouldAwardForPlayer[greatestPlayerIndex] = true;
            }

            return shouldAwardForPlayer;
        }

        private bool IsPrime(int value)
        {
            // Trial division runs up to the square root: 21 fails at 3, and 13 tests 2 and 3 and
            // passes. For 0, 1 and negative values no divisor is tested, so they return true.
            float squareRootValue = (float)Math.Sqrt(value);

            for (int i = 2; i <= squareRootValue; i++)
            {
                if (value % i == 0)
                {
                    return false;
                }
            }

            return true;
        }

        private bool[] AwardMedalsWhenNotExclusive(IPlayer[] players)
        {
            bool[] shouldAwardForPlayer = new bool[players.Length];

            for (int i = 0; i < players.Length; i++)
            {
                IPlayer player = players[i];
                IStatTracker stats = player.Stats;

                switch (this.Comparison)
                {
                    case ComparisonType.Equals:
                        {
                            // The target is fetched per player so that a subclass can compare
                            // against that player's own stats.
                            shouldAwardForPlayer[i] = stats.Get(this.Stat) == GetTarget(player);
                            break;
                        }

                    case ComparisonType.LessThan:
                        {
                            shouldAwardForPlayer[i] = stats.Get(this.Stat) < GetTarget(player);
                            break;
                        }

                    case ComparisonType.GreaterThan:
                        {
                            shouldAwardForPlayer[i] = stats.Get(this.Stat) > GetTarget(player);
                            break;
                        }

                    case ComparisonType.GreaterThanAndPrime:
                        {
                            int playerScore = stats.Get(this.Stat);
                            // Because && short-circuits, the prime test runs only after the target
                            // check passes.
                            shouldAwardForPlayer[i] = playerScore > GetTarget(player) && IsPrime(playerScore);
                            break;
                        }

                    default:
                        // A comparison outside the named values, such as an integer cast to the
                        // enum, throws here.
                        throw new ArgumentOutOfRangeException("comparison", "Comparison not supported");
                }
            }

            return shouldAwardForPlayer;
        }
    }
}
