/*
 * Stat-based medal with no identity of its own: the base receives ChallengeAndMedalId.Null,
 * StringId.Null and two nulls, so only the stat, target value, comparison and exclusivity shape
 * its behaviour.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Medals
{
    class AnonymousStatBasedMedal : StatBasedMedal
    {
        /// <summary>
        /// Defaults to an Equals comparison and a non-exclusive medal.
        /// </summary>
        public AnonymousStatBasedMedal(StatType stat, int targetValue, ComparisonType comparison = ComparisonType.Equals) : this(stat, targetValue, comparison, false){}

        public AnonymousStatBasedMedal(StatType stat, int targetValue, ComparisonType comparison, bool isExclusive)
            : base(ChallengeAndMedalId.Null, StringId.Null, null, null, isExclusive, stat, targetValue, comparison)
        {
        }
    
    }
}
