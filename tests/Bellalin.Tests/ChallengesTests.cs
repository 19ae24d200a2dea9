using System.Linq;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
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
        internal sealed class FullEntitlementManager : EntitlementManager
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

        internal static NetworkProfile NewProfile()
        {
            new ExpoSettings(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false,
                false, false, false, false, false, true, false, false, false, false, false);
            return new NetworkProfile(new PlayerId(PlayerType.Local, 1, 0), "P1", new NullPlayerRepository(), null, PlatformServicesType.Other, new FullEntitlementManager());
        }

        [Fact]
        public void StoryQuestCompletesWhenItsLevelIsReachedAndAwardsItsExperience()
        {
            NetworkProfile profile = NewProfile();
            // A maker of its own: the profile's maker reports completions to the achievement
            // tracker, which only the platform services build.
            var quests = new ChallengeMaker(new RandomHelper(), profile, new ChallengeBucketManager());
            quests.RecalculateActiveChallenges();
            Challenge quest = quests.ActiveChallenges.Single(c => c != null && c.Id == ChallengeAndMedalId.A_Story_0);

            // One level short. The assertion after the increment shows A_Story_0 completes at
            // level 109 and not at 108.
            profile.Stats.Add(StatType.FurthestStoryLevelCompleted, 108);
            Assert.False(quest.HasBeenCompleted);

            profile.Stats.Increment(StatType.FurthestStoryLevelCompleted);

            Assert.True(quest.HasBeenCompleted);
            Assert.Equal(new[] { ChallengeAndMedalId.A_Story_0 }, quests.CompletedChallengeIds);
            // The stat and the pending animation both hold 1350, so the quest's experience is
            // added once.
            Assert.Equal(1350, profile.Stats.Get(StatType.Experience));
            ChallengeAndMedalId awarded;
            int xp;
            Assert.True(quests.Progress.GetPendingAnimation(out awarded, out xp));
            Assert.Equal(ChallengeAndMedalId.A_Story_0, awarded);
            Assert.Equal(1350, xp);
        }

        [Fact]
        public void TheWinnerAndTheRunnerUpGetTheirMedalsAndTheWinnersIsCounted()
        {
            var first = new Player(null, null, NewProfile(), PlayerType.Local, null, 0);
            var second = new Player(null, null, NewProfile(), PlayerType.Local, null, 1);
            first.Stats.Set(StatType.PlaceInSession, 1);
            first.Stats.Set(StatType.WinsInSession, 1);
            second.Stats.Set(StatType.PlaceInSession, 2);

            var awarded = new MedalMaker().AwardMedals(ModeType.Freeplay, 1, new IPlayer[] { first, second });

            IMedal winner = awarded[0].Two.Single();
            Assert.Equal(ChallengeAndMedalId.Medal_Winner, winner.Id);
            // The winner's medal gives 300 XP at a factor of 1.
            Assert.Equal(300, winner.GetXpFor(first, 1f));
            Assert.Equal(ChallengeAndMedalId.Medal_SecondPlace, awarded[1].Two.Single().Id);
            // Only the first player's Medal_Winner_Awarded count is checked; the runner-up's medal
            // is not counted here.
            Assert.Equal(1, first.Stats.Get(StatType.Medal_Winner_Awarded));
        }

        [Fact]
        public void EveryBucketsQuestIdLiesInThatBucketsSavedIdRange()
        {
            var buckets = new ChallengeBucketManager();
            // The arrays handed to GetChallenge in the tests below hold 1954 slots, one more than
            // this count.
            Assert.Equal(1953, buckets.TotalChallengeCount);
            foreach (ChallengeAndMedalId id in buckets.AllChallenges)
            {
                Challenge quest = ChallengeFactory.GetChallenge(id, buckets.AllChallengesById, false);
                Assert.Equal(ChallengeFactory.ToBucketId(id), quest.ChallengeBucketId);
                Assert.NotNull(quest.TestCompleted);
            }
        }

        [Fact]
        public void ProgressCountsFromTheStartingValueAndAFailedQueryMovesIt()
        {
            NetworkProfile profile = NewProfile();
            // Two tug-of-war wins over easy bots or harder between two queries.
            Challenge quest = ChallengeFactory.GetChallenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1, new Challenge[1954], false);
            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotTugOfWar, 5);
            // The start is taken at 5 wins.
            quest.CalculateStartingValue(quest, profile);

            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotTugOfWar, 1);
            Assert.False(quest.TestCompleted(quest, profile));
            // The failed query moved the start from 5 up to the current 6 wins.
            Assert.Equal(6, quest.StartingValue);

            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotTugOfWar, 1);
            // One win above the moved start is not enough.
            Assert.False(quest.TestCompleted(quest, profile));
            profile.Stats.Add(StatType.TotalMatchVictoriesOverEasyBotTugOfWar, 2);
            // A further two wins complete the quest.
            Assert.True(quest.TestCompleted(quest, profile));
        }

        [Fact]
        public void AMarathonQuestForTwoBoardsClearedWithoutAMismatchNeedsTheSecondBoard()
        {
            NetworkProfile profile = NewProfile();
            Challenge quest = ChallengeFactory.GetChallenge(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_1, new Challenge[1954], false);

            // No starting value is calculated here, so these checks go only by the increments
            // made.
            profile.Stats.Increment(StatType.MarathonAllBlocksClearedBeforeMismatch);
            Assert.False(quest.TestCompleted(quest, profile));

            profile.Stats.Increment(StatType.MarathonAllBlocksClearedBeforeMismatch);
            Assert.True(quest.TestCompleted(quest, profile));
        }

        [Fact]
        public void APuzzleRaceQuestOverTwoNightmareRobotsIsNotCompletedByAWinOverOne()
        {
            NetworkProfile profile = NewProfile();
            // Two nightmare-bot wins between two queries, with 4 or more random modifiers and
            // rubber banding.
            Challenge quest = ChallengeFactory.GetChallenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22, new Challenge[1954], false);
            profile.Stats.Add(StatType.ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers, 1);
            profile.Stats.Add(StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1);
            // Both modifier stats are set before the start is taken.
            quest.CalculateStartingValue(quest, profile);

            profile.Stats.Add(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 1);
            // One nightmare-bot win does not complete the quest.
            Assert.False(quest.TestCompleted(quest, profile));

            profile.Stats.Add(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2);
            Assert.True(quest.TestCompleted(quest, profile));
        }

        [Fact]
        public void TheStoryBucketGoesFirstAndGivesOneQuestAtATime()
        {
            NetworkProfile profile = NewProfile();
            var buckets = new ChallengeBucketManager();
            // Four slots are filled by drawing one quest at a time into the same array.
            var active = new Challenge[4];

            active[0] = buckets.GetRandomChallenge(profile, new RandomHelper(), active, 0);
            active[1] = buckets.GetRandomChallenge(profile, new RandomHelper(), active, 0);

            Assert.Equal(ChallengeAndMedalId.A_Story_0, active[0].Id);
            // While slot 0 already holds the story quest, the next draw comes from another bucket.
            Assert.NotEqual(ChallengeBucketId.StoryBucket, active[1].ChallengeBucketId);
        }
    }
}
