/*
 * Shared base for medals. It stores the id, name and exclusivity, the game modes a medal applies
 * in and a minimum round count, and leaves the award decision, experience and display arguments to
 * subclasses.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    abstract class MedalBase : IMedal
    {
        private readonly ModeType[] supportedModes;
        private readonly int minimumRoundCount;
        public ChallengeAndMedalId Id { get; private set; }

        public StringId Name { get; private set; }

        public bool IsExclusive { get; private set; }

        /// <summary>
        /// Implementations here return one flag per player, indexed like the input array.
        /// </summary>
        public abstract bool[] ShouldAward(IPlayer[] players);
        public abstract int GetXpFor(IPlayer player, float multiplier);
        public abstract object[] GetArgsFor(IPlayer player, float multiplier);

        protected MedalBase(ChallengeAndMedalId id, StringId name, bool isExclusive, ModeType[] supportedModes, int minimumRoundCount)
        {
            this.Id = id;
            this.supportedModes = supportedModes;
            this.IsExclusive = isExclusive;
            this.Name = name;
            this.minimumRoundCount = minimumRoundCount;
        }

        /// <summary>
        /// Linear scan of the configured modes; an empty array means the medal applies in no mode.
        /// </summary>
        public bool IsSupportedIn(ModeType modeType)
        {
            for (var i = 0; i < supportedModes.Length; i++)
            {
                if (supportedModes[i] == modeType) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Inclusive check: with a minimum of 3, winning 3 rounds satisfies it and 2 does not; a
        /// minimum of 0 accepts any non-negative count.
        /// </summary>
        public bool IsMinimumRoundCountSatisfied(int totalRoundsWon)
        {
            return totalRoundsWon >= this.minimumRoundCount;
        }

        /// <summary>
        /// Formats Name through string.Format, so the text depends on how StringId renders itself.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Medal {0}", Name);
        }
    }
}
