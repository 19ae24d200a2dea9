/*
 * Builds the Challenge for each of a set of Infinipuzzle challenge ids. Each id has one switch
 * case holding two constructor calls, which differ only in their progress-tracking arguments.
 * While a challenge is open, its call supplies a stat list, a gameplay enhancer (or noEnhancer),
 * an optional starting-value stat and a completion test made by factory helpers such as TestStat
 * and TestStatAgainstInfinipuzzleModifierBits. Once it is completed, the same images, integer,
 * text and bucket are kept, and those progress arguments become null or StatType.Null. Several
 * values appear twice in a case, once as display text in a ContentString and once as a number
 * given to the test or enhancer, so the two copies must be kept in step.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Each call constructs a new Challenge and nothing is cached, so repeated calls with the
        /// same id give distinct objects with equal arguments. isCompleted only picks which of the
        /// two constructor calls in a case runs; it never changes which case is chosen.
        /// </summary>
        private static Challenge GetInfinipuzzle701To723Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases are ordered by the integer that follows the three images, which climbs from
            // 950 to 2125 with 1900 appearing twice. The first ten cases use BackgroundBigCopper01
            // and the remaining thirteen use BackgroundBigCopper02.
            switch (challengeId)
            {
                // One clear with shot blockers: the count 1 and modifier bit 2 go to
                // TestStatAgainstInfinipuzzleModifierBits. The 129 after the bucket id is shared
                // by all four shot-blocker cases here, just as 209, 309 and 409 are shared by the
                // toggling-blocker, wildcard and repeated-color-lock groups.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB:
                    {
                        // The open branch fills all four progress slots.
                        // statsFInfinipuzzleAllBlocksCleared pairs with the
                        // StatType.InfinipuzzleAllBlocksCleared that the test reads, and the
                        // segment cases pair statsFInfinipuzzleSegmentCleared with
                        // InfinipuzzleSegmentsCleared in the same way.
                        if (!isCompleted)
                        {
                            // noEnhancer fills the enhancer slot where the timed cases build a
                            // ChallengeGameplayEnhancer. StatType.Null and null leave the
                            // starting-value slot empty, as in every case except the story one.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 950, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 129, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 2));
                        }
                        else
                        {
                            // The completed branch repeats each display argument of the open
                            // branch and nulls the stat list, enhancer, starting value and test. A
                            // change to an image, the integer, the text or the bucket number must
                            // therefore be made in both returns, or the two states will disagree.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 950, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 129, null, null, StatType.Null, null, null);
                        }
                    }
                // Toggling blockers use modifier bit 4 and the number 209. Compared with the
                // shot-blocker case above, only the small background, the integer, the modifier
                // text, that number and the bit differ.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB:
                    {
                        if (!isCompleted)
                        {
                            // Count 1 pairs with the Singular quest string. Cases with count 3
                            // switch to the Plural string and add a ContentString("3") ahead of
                            // the modifier name, which moves the modifier text one argument slot
                            // to the right.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 1050, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 209, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 4));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 1050, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 209, null, null, StatType.Null, null, null);
                        }
                    }
                // Wildcards use modifier bit 1 and the number 309. The modifier bits passed in
                // this switch (1, 2, 4, 16, 32, 64 and 1024) are each a single power of two, and
                // each belongs to exactly one modifier name.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W:
                    {
                        if (!isCompleted)
                        {
                            // The modifier name in the ContentString and the bit 1 in the test are
                            // given separately, so changing one does not change the other; they
                            // have to name the same modifier by hand.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 1125, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1));
                        }
                        else
                        {
                            // Kept identical to the open return apart from the four progress
                            // arguments.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 1125, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, null, null, StatType.Null, null, null);
                        }
                    }
                // Timed segment challenge under shot blockers. The text values "3" and "30" repeat
                // the test count 3 and the enhancer's last argument 30, so each number is written
                // twice in the open branch.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB:
                    {
                        if (!isCompleted)
                        {
                            // The CountdownTimer enhancer's fifth argument, 2, equals the modifier
                            // bit given to the test. Every modifier timer case in this switch
                            // keeps these two equal, while the unmodified timer cases pass 0
                            // there.
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 1200, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 129, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 2, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 2));
                        }
                        else
                        {
                            // The completed form drops the enhancer, so no countdown settings are
                            // carried once the challenge is done, though "3" and "30" stay in the
                            // text.
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 1200, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 129, null, null, StatType.Null, null, null);
                        }
                    }
                // Three clears with shot blockers: the same bit 2 and number 129 as the
                // single-clear case, but with count 3 in the test, the Plural string and an extra
                // "3" text argument.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB:
                    {
                        if (!isCompleted)
                        {
                            // The test receives count 3 while the text shows "3". Raising the
                            // target means editing the count and both ContentStrings, the one here
                            // and the one in the completed return.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 1225, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 129, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 2));
                        }
                        else
                        {
                            // The completed branch still carries ContentString("3") and the Plural
                            // string, because display text is kept in both states.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 1225, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 129, null, null, StatType.Null, null, null);
                        }
                    }
                // A single clear under a countdown whose last enhancer argument is 10, shown as
                // the "10" text. It uses the TimerSingular string, so only the time is filled in
                // before the modifier name.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB:
                    {
                        if (!isCompleted)
                        {
                            // The enhancer's fifth argument 2 matches the test bit 2. Its third
                            // argument is -1, as in every timer case here; only the story case
                            // passes a different value there, the same value it gives
                            // TestLevelCompleted.
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 1300, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 129, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 2, 0, 0, false, PlayerType.None, false, 0, 10), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 2));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 1300, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierShotBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 129, null, null, StatType.Null, null, null);
                        }
                    }
                // Repeated color lock uses bit 16 and the number 409. Bit 8 does not appear
                // anywhere in this switch.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL:
                    {
                        if (!isCompleted)
                        {
                            // Single-clear test with bit 16. The integer 1375 places this case
                            // after the shot-blocker timer case and before the toggling-blocker
                            // segment timer.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 1375, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 16));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 1375, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // Toggling-blocker segment timer: three segments with a 30 countdown and bit 4. It
                // mirrors the shot-blocker segment timer except for the bit, the small background,
                // the integer, the text and the number 209.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB:
                    {
                        if (!isCompleted)
                        {
                            // The enhancer's fifth argument 4 equals the test bit 4, following the
                            // rule every modifier timer in this switch keeps.
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 1425, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 209, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 4, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 4));
                        }
                        else
                        {
                            // Completed form, with the enhancer and segment stat list removed.
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 1425, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.InfinipuzzleBucket, 209, null, null, StatType.Null, null, null);
                        }
                    }
                // Three clears with toggling blockers: count 3, bit 4 and the Plural string.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB:
                    {
                        if (!isCompleted)
                        {
                            // The "3" in the text and the 3 in the test must be edited together.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 1500, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 209, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 4));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 1500, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 209, null, null, StatType.Null, null, null);
                        }
                    }
                // A single clear with toggling blockers under the 10 countdown; the enhancer and
                // the test both use bit 4.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB:
                    {
                        if (!isCompleted)
                        {
                            // Fifth enhancer argument 4 and test bit 4 agree, and the last
                            // enhancer argument 10 matches the "10" text.
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundInfinipuzzle, 1525, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 209, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 4, 0, 0, false, PlayerType.None, false, 0, 10), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 4));
                        }
                        else
                        {
                            // Display-only completed form.
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundInfinipuzzle, 1525, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 209, null, null, StatType.Null, null, null);
                        }
                    }
                // Plain five-clear challenge with no modifier. TestStat takes only the stat and
                // the count 5, and the number after the bucket id is -1, as in the other two
                // unmodified cases.
                case ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2:
                    {
                        if (!isCompleted)
                        {
                            // The "5" text and the 5 passed to TestStat must agree so that the
                            // goal shown matches the goal tested.
                            return new Challenge(ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundInfinipuzzle, 1600, StringId.QuestInfinipuzzleBlocksClearedPlural, new ContentString("5"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, -1, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStat(StatType.InfinipuzzleAllBlocksCleared, 5));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundInfinipuzzle, 1600, StringId.QuestInfinipuzzleBlocksClearedPlural, new ContentString("5"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, -1, null, null, StatType.Null, null, null);
                        }
                    }
                // Two clears within a 20 countdown and no modifier. The enhancer's fifth argument
                // is 0 here, where the modifier timers pass their bit.
                case ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1:
                    {
                        if (!isCompleted)
                        {
                            // The text fills "2" and "20" into
                            // QuestInfinipuzzleBlocksClearedTimerPlural, matching the test count 2
                            // and the enhancer's last argument 20.
                            return new Challenge(ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundInfinipuzzle, 1625, StringId.QuestInfinipuzzleBlocksClearedTimerPlural, new ContentString("2"), new ContentString("20"), null, null, null, ChallengeBucketId.InfinipuzzleBucket, -1, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 20), StatType.Null, null, TestStat(StatType.InfinipuzzleAllBlocksCleared, 2));
                        }
                        else
                        {
                            // Completed form keeps both text values but no enhancer.
                            return new Challenge(ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundInfinipuzzle, 1625, StringId.QuestInfinipuzzleBlocksClearedTimerPlural, new ContentString("2"), new ContentString("20"), null, null, null, ChallengeBucketId.InfinipuzzleBucket, -1, null, null, StatType.Null, null, null);
                        }
                    }
                // Five segments within a 45 countdown and no modifier. The stat list
                // statsFInfinipuzzleSegmentCleared pairs with StatType.InfinipuzzleSegmentsCleared
                // in TestStat.
                case ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1:
                    {
                        if (!isCompleted)
                        {
                            // "5" and "45" mirror the test count 5 and the enhancer's last
                            // argument 45.
                            return new Challenge(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundInfinipuzzle, 1700, StringId.QuestInfinipuzzleSegmentsClearedTimerPlural, new ContentString("5"), new ContentString("45"), null, null, null, ChallengeBucketId.InfinipuzzleBucket, -1, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0, 0, 0, false, PlayerType.None, false, 0, 45), StatType.Null, null, TestStat(StatType.InfinipuzzleSegmentsCleared, 5));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundInfinipuzzle, 1700, StringId.QuestInfinipuzzleSegmentsClearedTimerPlural, new ContentString("5"), new ContentString("45"), null, null, null, ChallengeBucketId.InfinipuzzleBucket, -1, null, null, StatType.Null, null, null);
                        }
                    }
                // Sprouts: a single clear with bit 32 and the number 509. This is the only sprouts
                // case here.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S:
                    {
                        if (!isCompleted)
                        {
                            // The modifier name sits in the first text slot because the Singular
                            // string takes no count.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 1750, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 509, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 32));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundInfinipuzzle, 1750, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierSprouts), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 509, null, null, StatType.Null, null, null);
                        }
                    }
                // Wildcard segment timer: count 3, a 30 countdown, bit 1 in both the enhancer and
                // the test, and the number 309.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W:
                    {
                        if (!isCompleted)
                        {
                            // The enhancer's fifth argument 1 equals the test bit 1.
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 1775, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, ChallengeBucketId.InfinipuzzleBucket, 309, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 1, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundInfinipuzzle, 1775, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, ChallengeBucketId.InfinipuzzleBucket, 309, null, null, StatType.Null, null, null);
                        }
                    }
                // Three clears with wildcards: the Plural string, count 3 and bit 1.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W:
                    {
                        if (!isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 1825, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundInfinipuzzle, 1825, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, null, null, StatType.Null, null, null);
                        }
                    }
                // A single wildcard clear under a 10 countdown. Its integer 1900 equals that of
                // the next case.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W:
                    {
                        if (!isCompleted)
                        {
                            // Bit 1 is given to both the enhancer and the test, and the last
                            // enhancer argument 10 matches the "10" text.
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 1900, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 1, 0, 0, false, PlayerType.None, false, 0, 10), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundInfinipuzzle, 1900, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 309, null, null, StatType.Null, null, null);
                        }
                    }
                // Staggered block lock: a single clear with bit 64 and the number 609, sharing the
                // integer 1900 with the case above.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL:
                    {
                        if (!isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 1900, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 609, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 64));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundInfinipuzzle, 1900, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 609, null, null, StatType.Null, null, null);
                        }
                    }
                // Repeated-color-lock segment timer: count 3, a 30 countdown, and bit 16 in both
                // the enhancer and the test.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL:
                    {
                        if (!isCompleted)
                        {
                            // The fifth enhancer argument 16 and the test bit 16 agree, as the
                            // modifier timer cases require.
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 1975, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleSegmentCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 16, 0, 0, false, PlayerType.None, false, 0, 30), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 3, 16));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundInfinipuzzle, 1975, StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural, new ContentString("3"), new ContentString("30"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // Three clears with repeated color lock: count 3, bit 16 and the Plural string.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL:
                    {
                        if (!isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 2000, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 3, 16));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundInfinipuzzle, 2000, StringId.QuestInfinipuzzleBlocksClearedModifierPlural, new ContentString("3"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // A single repeated-color-lock clear under a 10 countdown; the enhancer and the
                // test both take bit 16.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL:
                    {
                        if (!isCompleted)
                        {
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 2025, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, statsFInfinipuzzleAllBlocksCleared, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 16, 0, 0, false, PlayerType.None, false, 0, 10), StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 16));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundInfinipuzzle, 2025, StringId.QuestInfinipuzzleBlocksClearedModifierTimerSingular, new ContentString("10"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, null, ChallengeBucketId.InfinipuzzleBucket, 409, null, null, StatType.Null, null, null);
                        }
                    }
                // This is the only case that uses ModeType.InfinitePuzzleStory, the
                // BlockFallInSpeedup enhancer and TestLevelCompleted. The value 109 appears three
                // times: after the bucket id, as the enhancer's third argument, and as the value
                // given to TestLevelCompleted. The enhancer's fourth argument is true here, while
                // every other enhancer in this switch passes false.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_0:
                    {
                        if (!isCompleted)
                        {
                            // This is the only open branch that fills the starting-value slot.
                            // StartingValueFromStat reads the same
                            // TotalMatchVictoriesStoryInfinipuzzle stat that TestLevelCompleted
                            // checks. The enhancer's last argument 6 has no matching text value,
                            // unlike the timer cases.
                            return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 2100, StringId.QuestStoryModeLevel, new ContentString("1-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 109, statsFInfinipuzzleFastStory, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 109, true, 0, 0, 0, false, PlayerType.None, false, 0, 6), StatType.TotalMatchVictoriesStoryInfinipuzzle, StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle), TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 109));
                        }
                        else
                        {
                            // The completed form also replaces the story stat with StatType.Null,
                            // like every other completed branch, and keeps the "1-10" text.
                            return new Challenge(ChallengeAndMedalId.F2_InfinipuzzleFastStory_0, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundInfinipuzzle, 2100, StringId.QuestStoryModeLevel, new ContentString("1-10"), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 109, null, null, StatType.Null, null, null);
                        }
                    }
                // Row shift: a single clear with bit 1024 and the number 709, at the highest
                // integer in this switch.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS:
                    {
                        if (!isCompleted)
                        {
                            // The bit 1024 in the test is the only place this case ties the
                            // challenge to row shift, apart from the displayed modifier name.
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundInfinipuzzle, 2125, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 709, statsFInfinipuzzleAllBlocksCleared, noEnhancer, StatType.Null, null, TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 1, 1024));
                        }
                        else
                        {
                            return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundInfinipuzzle, 2125, StringId.QuestInfinipuzzleBlocksClearedModifierSingular, new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.InfinipuzzleBucket, 709, null, null, StatType.Null, null, null);
                        }
                    }
                // Any id not listed above falls through to here.
                default:
                    // Returns null rather than throwing, so callers must check the result before
                    // using it.
                    return null;
            }
        }
    }
}
