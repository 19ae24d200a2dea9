/*
 * Combines several medals into one that a player earns only when every inner medal would award it.
 * Experience comes from a supplied function scaled by a multiplier, and display arguments are
 * taken from one chosen inner medal.
 */
using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    class CompoundMedal : MedalBase
    {
        /// <summary>
        /// Kept as a function, so the value is read again on every GetXpFor call rather than fixed
        /// at construction.
        /// </summary>
        private readonly Func<float> xp;
        /// <summary>
        /// Must be a valid index into medals, or GetArgsFor throws IndexOutOfRangeException.
        /// </summary>
        private readonly int indexOfMedalForArgs;
        private readonly IMedal[] medals;
        public CompoundMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, Func<float> xp,
            ModeType[] supportedModes, bool isExclusive, int indexOfMedalForArgs, int minimumRoundCount, params IMedal[] medals)
            : base(challengeAndMedalId, name, isExclusive, supportedModes, minimumRoundCount)
        {
            this.xp = xp;
            this.medals = medals;
            this.indexOfMedalForArgs = indexOfMedalForArgs;
        }

        /// <summary>
        /// Fixed-experience form.
        /// </summary>
        public CompoundMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, int xp,
            ModeType[] supportedModes, bool isExclusive, int indexOfMedalForArgs, int minimumRoundCount, params IMedal[] medals)
            : this(challengeAndMedalId, name, () => xp, supportedModes, isExclusive, indexOfMedalForArgs, minimumRoundCount, medals)
        {
        }

        /// <summary>
        /// Logical AND across inner medals per player: each entry starts true and any inner false
        /// clears it for good. With no inner medals every player is awarded. Each inner result is
        /// indexed up to players.Length, so it needs at least that many entries.
        /// </summary>
        public override bool[] ShouldAward(IPlayer[] players)
        {
            var result = new bool[players.Length];
            for (var i = 0; i < result.Length; i++)
            {
                result[i] = true;
            }
            for (var i = 0; i < this.medals.Length; i++)
            {
                var j = this.medals[i].ShouldAward(players);
                for (var k = 0; k < result.Length; k++)
                {
                    result[k] &= j[k];
                }
            }
            return result;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            // Ceiling rounds any fraction up: 30 XP with multiplier 1.25 gives 37.5, returned as
            // 38; a negative product rounds toward zero.
            return (int)Math.Ceiling(this.xp() * multiplier);
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            return this.medals[indexOfMedalForArgs].GetArgsFor(player, multiplier);
        }
    }
}
