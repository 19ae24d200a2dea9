/*
 * Builds the Challenge object for one of twenty Marathon challenge ids. While the challenge is
 * open it returns a fully wired variant, and once it is completed it returns a reduced one.
 * GetMarathon554To573Challenge switches on the id, and every case calls the Challenge constructor
 * twice, once for each value of isCompleted. Both calls share the same display values: the id, two
 * background images, the Marathon foreground, a number from 2100 to 2675, a StringId with its
 * ContentString arguments, the Marathon bucket and -1. Only the open variant also gets a statsD
 * member, an enhancer (noEnhancer or a CountdownTimer) and a trailing TestStat or
 * TestStatAfterScore condition built from the same numbers its ContentStrings show. Any other id
 * falls to a final null return.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;


namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Maps one id and its completion flag to a new Challenge. Each call allocates fresh
        /// Challenge, ContentString and enhancer objects. The only other state read is the shared
        /// statsD and noEnhancer members that the open variants pass in. Any id not handled by a
        /// case below returns null.
        /// </summary>
        private static Challenge GetMarathon554To573Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases are listed by the ascending fifth constructor argument, from 2100 up to 2675,
            // not by the D-number in each name. Some values are shared by two ids (2100, 2450,
            // 2525, 2600, 2675). Along that order the big background moves from
            // BackgroundBigSilver01 to BackgroundBigSilver02 and then to BackgroundBigGold01.
            switch(challengeId)
            {
                // D41 passes no ContentString at all because its string is singular and its count
                // is fixed at 1 inside the test. All five content slots after the StringId are
                // null here.
                case(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0):
                    // isCompleted chooses between two constructor calls. The open call passes 18
                    // arguments, ending in the test. The completed call passes 17, with null in
                    // the statsD and enhancer positions and no test at all.
                    if (!isCompleted)
                    {
                        // Open D41 uses statsDMarathonBlocksCleared with noEnhancer, so no
                        // countdown is attached. The condition is
                        // TestStat(MarathonAllBlocksClearedBeforeMismatch, 1): a target of 1 on
                        // that stat.
                        return new Challenge(
                            ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2100,
                            StringId.QuestMarathonBlocksClearedNoMismatchSingular,
                            null,
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksCleared,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 1));
                    }
                    else
                    {
                        // Completed D41 keeps the same images, 2100, StringId and bucket as the
                        // open call, so its display values match. Without a stats member, an
                        // enhancer or a test, nothing is left to evaluate.
                        return new Challenge(
                            ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2100,
                            StringId.QuestMarathonBlocksClearedNoMismatchSingular,
                            null,
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D53's ContentString "300" is the same number as the score threshold in
                // TestStatAfterScore below. The text and the check stay in step only if both
                // literals are edited together, in both branches.
                case(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1):
                    if (!isCompleted)
                    {
                        // Open D53 shows statsDMarathonBlocksShotWildcardTriplet, one of the
                        // BlocksShot-prefixed members that every AfterScore case here uses. The
                        // test passes MarathonWildcardTriplets with target 1 and
                        // MarathonScoreInRound with 300.
                        return new Challenge(
                            ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2100,
                            StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                            new ContentString("300"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotWildcardTriplet,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonWildcardTriplets, 1, StatType.MarathonScoreInRound, 300));
                    }
                    else
                    {
                        // Completed D53 keeps ContentString "300" beside the same StringId, so
                        // both variants supply identical text arguments. Only the stats, enhancer
                        // and test positions differ.
                        return new Challenge(
                            ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2100,
                            StringId.QuestMarathonWildcardTripletAfterScoreSingular,
                            new ContentString("300"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D43_0 has the same AfterScore shape as D53, with MarathonAllBlocksCleared as the
                // counted stat. The 300 threshold appears once as ContentString text and once in
                // the test.
                case (ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0):
                    if (!isCompleted)
                    {
                        // Open D43_0 ranks at 2125, right after the two 2100 cases. It uses
                        // statsDMarathonBlocksShotBlocksCleared with noEnhancer, and its test is
                        // TestStatAfterScore(MarathonAllBlocksCleared, 1, MarathonScoreInRound,
                        // 300).
                        return new Challenge(
                            ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            2125,
                            StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                            new ContentString("300"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotBlocksCleared,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonAllBlocksCleared, 1, StatType.MarathonScoreInRound, 300));
                    }
                    else
                    {
                        // Completed D43_0 drops the stats member, the enhancer and the test. The
                        // later D43_1 case reuses this StringId with 500 and different images.
                        return new Challenge(
                            ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            2125,
                            StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                            new ContentString("300"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D54 is the first case on BackgroundBigSilver02. It combines the AfterScore form
                // with a BeforeMismatch stat, and its threshold is 150 in both the ContentString
                // and the test.
                case (ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0):
                    if (!isCompleted)
                    {
                        // Open D54 counts MarathonWildcardTripletsBeforeMismatch to 1 and checks
                        // MarathonScoreInRound against 150. Its stats go through
                        // statsDMarathonBlocksShotWildcardTriplet, the same member D53 uses.
                        return new Challenge(
                            ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            2175,
                            StringId.QuestMarathonWildcardTripletAfterScoreNoMismatchSingular,
                            new ContentString("150"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotWildcardTriplet,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonWildcardTripletsBeforeMismatch, 1, StatType.MarathonScoreInRound, 150));
                    }
                    else
                    {
                        // Completed D54 keeps BackgroundSmallCopper07, 2175 and ContentString
                        // "150". It differs from the open call only in the stats, enhancer and
                        // test positions.
                        return new Challenge(
                            ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            2175,
                            StringId.QuestMarathonWildcardTripletAfterScoreNoMismatchSingular,
                            new ContentString("150"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D42 is the first timer case. Its only ContentString, "90", is the timer value
                // rather than a count, because the test target is the fixed 1 of the singular
                // string.
                case (ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0):
                    if (!isCompleted)
                    {
                        // Open D42 builds a CountdownTimer enhancer for ModeType.Marathon whose
                        // last argument, 90, repeats the ContentString. Its fourth argument is
                        // false, as in every NoMismatch timer case here (D42, D32, D01, D52); the
                        // plain timer cases pass true.
                        return new Challenge(
                            ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            2225,
                            StringId.QuestMarathonBlocksClearedTimerNoMismatchSingular,
                            new ContentString("90"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonAllBlocksClearedBeforeMismatch, 1));
                    }
                    else
                    {
                        // Completed D42 still lists ContentString "90" but passes null for the
                        // enhancer, so no countdown is attached to the completed variant.
                        return new Challenge(
                            ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            2225,
                            StringId.QuestMarathonBlocksClearedTimerNoMismatchSingular,
                            new ContentString("90"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }      
                // D51 uses a plural string with ContentString "2", matching
                // TestStat(MarathonWildcardTripletsBeforeMismatch, 2). Changing the target means
                // updating the ContentString in both branches and the TestStat literal.
                case (ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1):
                    if (!isCompleted)
                    {
                        // Open D51 uses statsDMarathonWildcardTriplet without the BlocksShot
                        // prefix, as do the non-AfterScore wildcard cases D50 and D52. It attaches
                        // noEnhancer, so this BeforeMismatch case has no timer.
                        return new Challenge(
                            ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            2250,
                            StringId.QuestMarathonWildcardTripletNoMismatchPlural,
                            new ContentString("2"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonWildcardTriplet,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 2));
                    }
                    else
                    {
                        // Completed D51 keeps 2250 and BackgroundSmallSilver08 and passes null for
                        // the stats, the enhancer and the test.
                        return new Challenge(
                            ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            2250,
                            StringId.QuestMarathonWildcardTripletNoMismatchPlural,
                            new ContentString("2"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D0 fills two ContentString slots in a fixed order: "200" is the score target and
                // "80" is the timer value. The test uses 200 and the enhancer's last argument uses
                // 80, so swapping the slots would mismatch text and behaviour.
                case (ChallengeAndMedalId.D0_MarathonTimer_1):
                    if (!isCompleted)
                    {
                        // Open D0 checks TestStat(MarathonScoreInRound, 200) and shows
                        // statsDMarathonBlocksShot, the same member D01 uses. As a plain timer
                        // case, its CountdownTimer fourth argument is true.
                        return new Challenge(
                            ChallengeAndMedalId.D0_MarathonTimer_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            2300,
                            StringId.QuestMarathonScoreTimer,
                            new ContentString("200"),
                            new ContentString("80"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShot,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 80),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonScoreInRound, 200));
                    }
                    else
                    {
                        // Completed D0 keeps both ContentStrings, "200" and "80", in the same
                        // slots, so its text arguments match the open variant while the countdown
                        // is dropped.
                        return new Challenge(
                            ChallengeAndMedalId.D0_MarathonTimer_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            2300,
                            StringId.QuestMarathonScoreTimer,
                            new ContentString("200"),
                            new ContentString("80"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D3 shows its count, 20 on MarathonGlassRaised, as ContentString "20" with the
                // plural string. There is neither a timer nor a score threshold.
                case (ChallengeAndMedalId.D3_MarathonGlassRaised_2):
                    if (!isCompleted)
                    {
                        // Open D3 uses statsDMarathonGlassRaised and noEnhancer. Unlike D30 and
                        // D32 it adds no countdown, and unlike D33 and D34 it has no score
                        // threshold.
                        return new Challenge(
                            ChallengeAndMedalId.D3_MarathonGlassRaised_2,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2325,
                            StringId.QuestMarathonRaiseGlassPlural,
                            new ContentString("20"), 
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonGlassRaised,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonGlassRaised, 20));
                    }
                    else
                    {
                        // Completed D3 leaves 2325, BackgroundSmallGold09 and "20" unchanged and
                        // passes null for the stats, enhancer and test positions.
                        return new Challenge(
                            ChallengeAndMedalId.D3_MarathonGlassRaised_2,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2325,
                            StringId.QuestMarathonRaiseGlassPlural,
                            new ContentString("20"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D1 uses a StringId with neither a Singular nor a Plural suffix. Its
                // ContentString "130" is the target that the test checks on MarathonTripletStreak,
                // the largest count target in this method.
                case (ChallengeAndMedalId.D1_MarathonTripletStreak_1):
                    if (!isCompleted)
                    {
                        // Open D1 shows statsDMarathonTriplets, attaches noEnhancer, and checks
                        // TestStat(MarathonTripletStreak, 130).
                        return new Challenge(
                            ChallengeAndMedalId.D1_MarathonTripletStreak_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2375,
                            StringId.QuestMarathonTripletStreak,
                            new ContentString("130"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonTriplets,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonTripletStreak, 130));
                    }
                    else
                    {
                        // Completed D1 mirrors the open call apart from the stats, enhancer and
                        // test positions.
                        return new Challenge(
                            ChallengeAndMedalId.D1_MarathonTripletStreak_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2375,
                            StringId.QuestMarathonTripletStreak,
                            new ContentString("130"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D30 pairs a count with a timer: "5" is the MarathonGlassRaised target and "60"
                // is the enhancer's last argument, in that slot order.
                case (ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1):
                    if (!isCompleted)
                    {
                        // Open D30 is a plain timer case, so its CountdownTimer fourth argument is
                        // true. It shows statsDMarathonGlassRaised and checks
                        // TestStat(MarathonGlassRaised, 5).
                        return new Challenge(
                            ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2400,
                            StringId.QuestMarathonRaiseGlassTimerPlural,
                            new ContentString("5"),
                            new ContentString("60"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonGlassRaised,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonGlassRaised, 5));
                    }
                    else
                    {
                        // Completed D30 keeps both ContentStrings, "5" and "60", and drops the
                        // countdown enhancer together with the test.
                        return new Challenge(
                            ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2400,
                            StringId.QuestMarathonRaiseGlassTimerPlural,
                            new ContentString("5"),
                            new ContentString("60"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // In D50, "2" is the MarathonWildcardTriplets target and "90" is the timer value.
                // It shares 2450 with D32, the next case.
                case (ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2):
                    if (!isCompleted)
                    {
                        // Open D50 attaches a true-flagged CountdownTimer with 90 and checks
                        // TestStat(MarathonWildcardTriplets, 2), which uses the stat without the
                        // BeforeMismatch suffix.
                        return new Challenge(
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2450,
                            StringId.QuestMarathonWildcardTripletTimerPlural,
                            new ContentString("2"),
                            new ContentString("90"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonWildcardTriplet,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonWildcardTriplets, 2));
                    }
                    else
                    {
                        // Completed D50 uses the same BackgroundSmallRainbow05 as D53 and omits
                        // the stats, the enhancer and the test.
                        return new Challenge(
                            ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2450,
                            StringId.QuestMarathonWildcardTripletTimerPlural,
                            new ContentString("2"),
                            new ContentString("90"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D32 has the shortest timer in this method, 15, paired with a target of 2 on
                // MarathonGlassRaisedBeforeMismatch.
                case (ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1):
                    if (!isCompleted)
                    {
                        // Open D32 is a NoMismatch timer case, so the enhancer's fourth argument
                        // is false. ContentString "2" matches the test target and "15" matches the
                        // enhancer's last argument.
                        return new Challenge(
                            ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            2450,
                            StringId.QuestMarathonRaiseGlassTimerNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("15"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonGlassRaised,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 15),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonGlassRaisedBeforeMismatch, 2));
                    }
                    else
                    {
                        // Completed D32 keeps both ContentStrings and BackgroundSmallRainbow11 and
                        // drops the countdown and the test.
                        return new Challenge(
                            ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMarathon,
                            2450,
                            StringId.QuestMarathonRaiseGlassTimerNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("15"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D01 is the first case on BackgroundBigGold01. "200" is the
                // MarathonScoreBeforeMismatch target and "90" is the timer value.
                case (ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1):
                    if (!isCompleted)
                    {
                        // Open D01 shows the same statsDMarathonBlocksShot as D0. Its test reads
                        // MarathonScoreBeforeMismatch instead of MarathonScoreInRound, and its
                        // enhancer flag is false rather than true.
                        return new Challenge(
                            ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            2500,
                            StringId.QuestMarathonScoreTimerNoMismatch,
                            new ContentString("200"),
                            new ContentString("90"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShot,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 90),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonScoreBeforeMismatch, 200));
                    }
                    else
                    {
                        // Completed D01 keeps 2500, both ContentStrings and the images unchanged
                        // and passes null for the stats, enhancer and test.
                        return new Challenge(
                            ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMarathon,
                            2500,
                            StringId.QuestMarathonScoreTimerNoMismatch,
                            new ContentString("200"),
                            new ContentString("90"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D33 uses the highest score threshold in this method, 500, which only D43_1
                // shares. The number appears as ContentString "500" and as the last test argument.
                case (ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2):
                    if (!isCompleted)
                    {
                        // Open D33 checks TestStatAfterScore(MarathonGlassRaised, 1,
                        // MarathonScoreInRound, 500) and shows
                        // statsDMarathonBlocksShotGlassRaised, which D34_1 and D34_2 also use.
                        return new Challenge(
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            2525,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("500"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotGlassRaised,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonGlassRaised, 1, StatType.MarathonScoreInRound, 500));
                    }
                    else
                    {
                        // Completed D33 shares 2525 with D4, the next case, and keeps
                        // BackgroundSmallSilver02 and "500".
                        return new Challenge(
                            ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMarathon,
                            2525,
                            StringId.QuestMarathonRaiseGlassAfterScoreSingular,
                            new ContentString("500"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D4's ContentString "2" equals the target in TestStat(MarathonAllBlocksCleared,
                // 2), the plural counterpart of the single clear that D40 asks for.
                case (ChallengeAndMedalId.D4_MarathonBlocksCleared_1):
                    if (!isCompleted)
                    {
                        // Open D4 shows statsDMarathonBlocksCleared, which D41, D42 and D40 also
                        // use, and attaches noEnhancer.
                        return new Challenge(
                            ChallengeAndMedalId.D4_MarathonBlocksCleared_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            2525,
                            StringId.QuestMarathonBlocksClearedPlural,
                            new ContentString("2"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksCleared,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonAllBlocksCleared, 2));
                    }
                    else
                    {
                        // Completed D4 keeps the plural StringId and "2" and drops the stats,
                        // enhancer and test.
                        return new Challenge(
                            ChallengeAndMedalId.D4_MarathonBlocksCleared_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallSilver08,
                            ChallengeImage.ForegroundMarathon,
                            2525,
                            StringId.QuestMarathonBlocksClearedPlural,
                            new ContentString("2"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D34_1 is the only AfterScore case with two ContentStrings. "2" is the count and
                // "200" is the score threshold, matching the second and fourth TestStatAfterScore
                // arguments in that order.
                case (ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1):
                    if (!isCompleted)
                    {
                        // Open D34_1 requires MarathonGlassRaisedBeforeMismatch to reach 2
                        // together with MarathonScoreInRound against 200, and has no enhancer.
                        return new Challenge(
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            2600,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("200"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotGlassRaised,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 2, StatType.MarathonScoreInRound, 200));
                    }
                    else
                    {
                        // Completed D34_1 keeps both ContentStrings, 2600 and
                        // BackgroundSmallGold03.
                        return new Challenge(
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundMarathon,
                            2600,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchPlural,
                            new ContentString("2"),
                            new ContentString("200"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D52 uses a singular timer string whose only ContentString, "30", is the timer
                // value. The test target is fixed at 1 on MarathonWildcardTripletsBeforeMismatch.
                case (ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1):
                    if (!isCompleted)
                    {
                        // Open D52 attaches a false-flagged CountdownTimer whose last argument,
                        // 30, repeats the ContentString, and shows statsDMarathonWildcardTriplet.
                        return new Challenge(
                            ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2600,
                            StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                            new ContentString("30"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonWildcardTriplet,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 30),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonWildcardTripletsBeforeMismatch, 1));
                    }
                    else
                    {
                        // Completed D52 shares 2600 with D34_1 and drops the countdown and the
                        // test.
                        return new Challenge(
                            ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundMarathon,
                            2600,
                            StringId.QuestMarathonWildcardTripletTimerNoMismatchSingular,
                            new ContentString("30"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // In D40, "60" is the timer value and the MarathonAllBlocksCleared target is fixed
                // at 1 by the singular string.
                case (ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1):
                    if (!isCompleted)
                    {
                        // Open D40 is a plain timer case, so its CountdownTimer fourth argument is
                        // true and its last argument is 60. The test is
                        // TestStat(MarathonAllBlocksCleared, 1).
                        return new Challenge(
                            ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2625,
                            StringId.QuestMarathonBlocksClearedTimerSingular,
                            new ContentString("60"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksCleared,
                            new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.Marathon, -1, true, 0, 0, 0, false, PlayerType.None, false, 0, 60),
                            StatType.Null,
                            null,
                            TestStat(StatType.MarathonAllBlocksCleared, 1));
                    }
                    else
                    {
                        // Completed D40 keeps "60", 2625 and BackgroundSmallPlatinum04.
                        return new Challenge(
                            ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundMarathon,
                            2625,
                            StringId.QuestMarathonBlocksClearedTimerSingular,
                            new ContentString("60"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D34_2 shares its name stem with D34_1 but is a separate enum value. It uses a
                // singular string, a single ContentString "350" and a target of 1.
                case (ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2):
                    if (!isCompleted)
                    {
                        // Open D34_2 checks TestStatAfterScore(MarathonGlassRaisedBeforeMismatch,
                        // 1, MarathonScoreInRound, 350). Its 350 must be kept equal to the
                        // ContentString above it.
                        return new Challenge(
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2675,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                            new ContentString("350"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotGlassRaised,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonGlassRaisedBeforeMismatch, 1, StatType.MarathonScoreInRound, 350));
                    }
                    else
                    {
                        // Completed D34_2 shares 2675 with D43_1 and keeps
                        // BackgroundSmallPlatinum10 and "350".
                        return new Challenge(
                            ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundMarathon,
                            2675,
                            StringId.QuestMarathonRaiseGlassAfterScoreNoMismatchSingular,
                            new ContentString("350"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
                // D43_1 uses the same StringId and counted stat as D43_0. It raises the threshold
                // from 300 to 500, ranks at 2675 instead of 2125, and uses BackgroundBigGold01
                // instead of BackgroundBigSilver01.
                case (ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1):
                    if (!isCompleted)
                    {
                        // Open D43_1 checks TestStatAfterScore(MarathonAllBlocksCleared, 1,
                        // MarathonScoreInRound, 500) and shows
                        // statsDMarathonBlocksShotBlocksCleared.
                        return new Challenge(
                            ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2675,
                            StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                            new ContentString("500"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            statsDMarathonBlocksShotBlocksCleared,
                            noEnhancer,
                            StatType.Null,
                            null,
                            TestStatAfterScore(StatType.MarathonAllBlocksCleared, 1, StatType.MarathonScoreInRound, 500));
                    }
                    else
                    {
                        // Completed D43_1 keeps "500" and BackgroundSmallRainbow05 and drops the
                        // stats, enhancer and test.
                        return new Challenge(
                            ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundMarathon,
                            2675,
                            StringId.QuestMarathonBlocksClearedAfterScoreSingular,
                            new ContentString("500"),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.MarathonBucket,
                            -1,
                            null,
                            null,
                            StatType.Null,
                            null);
                    }
            }
            // This line is reached only for ids that no case above handles. Callers then get null
            // rather than an exception, so the result has to be checked before use.
            return null;
        }
    }
}
