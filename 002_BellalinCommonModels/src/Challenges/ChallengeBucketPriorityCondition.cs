/*
 * Holds one priority condition for a bucket: the bucket id to check, a flag and the priority to
 * apply. The type only stores these three values, and its constructor copies each argument into
 * the matching field.
 */
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    public struct ChallengeBucketPriorityCondition
    {
        public ChallengeBucketId ChallengeBucketIdToCheck;

        public bool IsActiveElseJustUsed;
        public int ConditionalPriority;

        public ChallengeBucketPriorityCondition(ChallengeBucketId challengeBucketIdToCheck, bool isActiveElseJustUsed, int conditionalPriority)
        {
            ChallengeBucketIdToCheck = challengeBucketIdToCheck;
            IsActiveElseJustUsed = isActiveElseJustUsed;
            ConditionalPriority = conditionalPriority;
        }
    }
}
