using System.Linq;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using Xunit;

namespace Bellalin.Tests
{
    public class ChallengesTests
    {
        /// <summary>
        /// The full tier, set by the test itself.
        /// </summary>
        private sealed class FullEntitlementManager : EntitlementManager
        {
            public override Entitlement GetEntitlementFor(PlayerId playerId)
            {
                return Entitlement.FullEntitlement;
            }

            public override EntitlementRequest AttemptToUpgrade(PlayerId playerId)
            {
                return new EntitlementRequest { IsFinished = true };
            }
        }

        private static NetworkProfile NewProfile()
        {
            new ExpoSettings(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
                false, false, false, false, false, true, false, false, false, false, false);
            return new NetworkProfile(new PlayerId(PlayerType.Local, 1, 0), "P1", new NullPlayerRepository(), null, PlatformServicesType.Other, new FullEntitlementManager());
        }

        [Fact]
        public void StoryQuestCompletesWhenItsLevelIsReachedAndAwardsItsExperience()
        {
            NetworkProfile profile = NewProfile();
            profile.Challenges.RecalculateActiveChallenges();
            Challenge quest = profile.Challenges.ActiveChallenges.Single(c => c != null && c.Id == ChallengeAndMedalId.A_Story_0);

            profile.Stats.Add(StatType.FurthestStoryLevelCompleted, 108);
            Assert.False(quest.HasBeenCompleted);

            profile.Stats.Increment(StatType.FurthestStoryLevelCompleted);

            Assert.True(quest.HasBeenCompleted);
            Assert.Equal(new[] { ChallengeAndMedalId.A_Story_0 }, profile.Challenges.CompletedChallengeIds);
            Assert.Equal(1350, profile.Stats.Get(StatType.Experience));
            ChallengeAndMedalId awarded;
            int xp;
            Assert.True(profile.Challenges.Progress.GetPendingAnimation(out awarded, out xp));
            Assert.Equal(ChallengeAndMedalId.A_Story_0, awarded);
            Assert.Equal(1350, xp);
        }

        [Fact]
        public void ProgressCountsFromTheStartingValueAndAFailedQueryMovesIt()
        {
            NetworkProfile profile = NewProfile();
            // Two wins over easy bots or harder, measured from the value when the quest started.
            Challenge quest = ChallengeFactory.GetChallenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1, new Challenge[1954], false);
            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 5);
            quest.CalculateStartingValue(quest, profile);

            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 1);
            Assert.False(quest.TestCompleted(quest, profile));
            Assert.Equal(6, quest.StartingValue);

            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 1);
            Assert.False(quest.TestCompleted(quest, profile));
            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 2);
            Assert.True(quest.TestCompleted(quest, profile));
        }

        [Fact]
        public void TheStoryBucketGoesFirstAndGivesOneQuestAtATime()
        {
            NetworkProfile profile = NewProfile();
            var buckets = new ChallengeBucketManager();
            var active = new Challenge[4];

            active[0] = buckets.GetRandomChallenge(profile, new RandomHelper(), active, 0);
            active[1] = buckets.GetRandomChallenge(profile, new RandomHelper(), active, 0);

            Assert.Equal(ChallengeAndMedalId.A_Story_0, active[0].Id);
            Assert.NotEqual(ChallengeBucketId.StoryBucket, active[1].ChallengeBucketId);
        }
    }
}
