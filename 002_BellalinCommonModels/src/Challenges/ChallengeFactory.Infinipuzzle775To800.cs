/*
 * Turns one ChallengeAndMedalId from a fixed set of twenty-six Infinipuzzle challenges into a
 * newly built Challenge, and returns null for any other id. Each case builds one of two variants
 * that share the same display data. The open variant also carries a progress stat set, a gameplay
 * enhancer and a completion test. The completed variant sets those to null and its required stat
 * to StatType.Null. Three shapes recur: block clears under a modifier, timed block or segment
 * clears under a modifier, and sped-up story levels gated on story victories. The method keeps no
 * state between calls.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// isCompleted chooses between the playable variant and the display-only variant of the
        /// challenge named by challengeId. Every call builds a new Challenge and new ContentString
        /// objects, so two calls with the same arguments never return the same reference. The
        /// helpers TestStatAgainstInfinipuzzleModifierBits, TestLevelCompleted and
        /// StartingValueFromStat are called only on the not-completed path, because their arguments
        /// are evaluated only when that return statement runs. An id with no case here gives null
        /// whatever isCompleted is.
        /// </summary>
        private static Challenge GetInfinipuzzle775To800Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Matching does not depend on the order of the cases. The cases are listed in
            // nondecreasing priorityRating, from 3500 (0xdac) to 3875 (0xf23) in steps of 25. The
            // challengeId constructor argument is not unique across cases: 0x2c5 appears in the
            // three row-shift cases and in F2_InfinipuzzleFastStory_12. Nine different modifier
            // masks appear, 1, 8, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200 and 0x400, and each is
            // paired with exactly one modifier name string.
            switch (challengeId)
            {
                // This is the first of three row-shift cases that share challengeId 0x2c5 (709)
                // and modifier mask 0x400 (1024). It is the untimed one. Its open variant passes
                // noEnhancer instead of a CountdownTimer, and its quest,
                // QuestInfinipuzzleBlocksClearedModifierPlural, takes only two parameters: a count
                // and a modifier name.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS:
                    // isCompleted false means the challenge is still open. Only this branch
                    // supplies statsProgress, an enhancer and testChallengeComplete; the
                    // fall-through return below leaves all three null.
                    if (!isCompleted)
                    {
                        // The count shown to the player, param0 "5", is a separate literal from
                        // the 5 passed to TestStatAgainstInfinipuzzleModifierBits, so changing one
                        // without the other makes the text and the check disagree. param1 only
                        // names the modifier for display; the check itself receives mask 0x400.
                        // priorityRating is written as decimal 3500 here, the same value as 0xdac
                        // in the segment case below.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS, savedImageBgBig: ChallengeImage.BackgroundBigGold02, savedImageBg: ChallengeImage.BackgroundSmallRainbow11, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 3500, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierRowShift), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x2c5, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: noEnhancer, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 0x400));
                    }
                    // The completed variant keeps the images, rating, quest and parameters, so it
                    // reads the same as the open one. statsProgress, enhancer and
                    // testChallengeComplete are null and reqStat is StatType.Null. The open branch
                    // passes noEnhancer, but this branch passes a plain null for the enhancer.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS, savedImageBgBig: ChallengeImage.BackgroundBigGold02, savedImageBg: ChallengeImage.BackgroundSmallRainbow11, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 3500, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierRowShift), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x2c5, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Timed block clear under row shift, with the same challengeId 0x2c5 and mask
                // 0x400 as the case above. The timer quest takes three parameters: the count, the
                // number of seconds and the modifier name. param2 therefore carries the modifier
                // name, not param1 as in the untimed case.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS:
                    if (!isCompleted)
                    {
                        // Worked numbers: param0 "2" matches the count 2 in the test, and param1
                        // "25" matches the enhancer's last argument 0x19, which is 25. The
                        // enhancer also carries mask 0x400, the same value the test checks, and
                        // passes -1 as its third argument where the story cases pass their
                        // challengeId. Both the time and the mask appear twice in this statement,
                        // so each pair has to change together.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallCopper05, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 3500, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("25"), param2: new ContentString(StringId.ConfigurationModifierRowShift), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x2c5, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x400, 0, 0, false, PlayerType.None, false, 0, 0x19), reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 0x400));
                    }
                    // Completed timed row-shift entry. The three display parameters stay the same,
                    // while the CountdownTimer enhancer and the test are dropped.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallCopper05, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 3500, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("25"), param2: new ContentString(StringId.ConfigurationModifierRowShift), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x2c5, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Segment version of the row-shift timer. Progress comes from
                // statsFInfinipuzzleSegmentCleared, and the test reads
                // StatType.InfinipuzzleSegmentsCleared instead of
                // StatType.InfinipuzzleAllBlocksCleared. priorityRating 0xdac is 3500, the same as
                // the two cases above, so all three row-shift cases share one rating.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS:
                    if (!isCompleted)
                    {
                        // Worked numbers: "5" segments matches the test count 5, and "50" seconds
                        // matches the enhancer's last argument 50, written in decimal here. Mask
                        // 0x400 appears in both the enhancer and the test. The background is
                        // BackgroundSmallCopper09, unlike Copper05 in the timed block case, while
                        // the big background BackgroundBigPlatinum01 is the same.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallCopper09,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xdac,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("5"),
                            param1: new ContentString("50"),
                            param2: new ContentString(StringId.ConfigurationModifierRowShift),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x2c5,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x400, 0, 0, false, PlayerType.None, false, 0, 50),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 0x400));
                    }
                    // The completed form keeps the display fields and challengeId 0x2c5 and sets
                    // every gameplay field to null, as in the other completed branches.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallCopper09,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xdac,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("5"),
                        param1: new ContentString("50"),
                        param2: new ContentString(StringId.ConfigurationModifierRowShift),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x2c5,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // First story case. Instead of a countdown it attaches a BlockFallInSpeedup
                // enhancer for ModeType.InfinitePuzzleStory, and it is gated on a required stat.
                // In the open variant, challengeId 0x261 (609) is written three times: as
                // challengeId, as the enhancer's third argument and as the second argument to
                // TestLevelCompleted. The three are equal in every story case here.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_10:
                    // Only the open story variant sets reqStat to
                    // StatType.TotalMatchVictoriesStoryInfinipuzzle; the completed variant goes
                    // back to StatType.Null.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat runs when this object is built, so its value is
                        // taken at construction time, not when the completion test later runs.
                        // param0 "6-10" is a literal passed with QuestStoryModeLevel; nothing in
                        // this method checks it against 0x261. The enhancer's fourth argument is
                        // true, while every timer case passes false, and its last argument is 4.
                        // priorityRating 0xdde is 3550.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_10,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallSilver02,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xdde,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("6-10"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x261,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0x261, true, 0, 0, 0, false, PlayerType.None, false, 0, 4),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0x261));
                    }
                    // Completed story entry. reqStat is StatType.Null and reqStatValueMinimum is
                    // null, so StartingValueFromStat is never called on this path.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_10,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallSilver02,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xdde,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("6-10"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x261,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Wildcards timer with challengeId 0x135 (309) and mask 1, the smallest mask in
                // this method. Unlike the row-shift group, no other case here uses 0x135.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W:
                    if (!isCompleted)
                    {
                        // Worked numbers: ten segments ("10" and the test count 10) within 60
                        // seconds ("60" and the enhancer's last argument 60). Mask 1 appears in
                        // both the enhancer and the test. Its rating 0xdde is 3550, the same as
                        // F2_InfinipuzzleFastStory_10.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallSilver06,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xdde,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("10"),
                            param1: new ContentString("60"),
                            param2: new ContentString(StringId.ConfigurationModifierWildcards),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x135,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 1, 0, 0, false, PlayerType.None, false, 0, 60),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 1));
                    }
                    // Completed wildcards entry, with the same display fields and every gameplay
                    // field null.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallSilver06,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xdde,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("10"),
                        param1: new ContentString("60"),
                        param2: new ContentString(StringId.ConfigurationModifierWildcards),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x135,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Start of the double-shot group, whose three cases all use challengeId 0x329
                // (809) and mask 8. Like the untimed row-shift case, the open variant uses
                // noEnhancer and the two-parameter quest. F2_InfinipuzzleFastStory_14 also uses
                // 0x329.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS:
                    if (!isCompleted)
                    {
                        // Five blocks: param0 "5" and the test count 5. param1 names DoubleShot
                        // for display only; the check receives mask 8. Rating 0xdf7 is 3575, 25
                        // above the two cases before it.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallSilver11, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xdf7, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierDoubleShot), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x329, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: noEnhancer, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 8));
                    }
                    // Completed untimed double-shot entry, with the enhancer null rather than
                    // noEnhancer.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallSilver11, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xdf7, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierDoubleShot), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x329, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Timed double-shot block clear, rating 0xe10 (3600), with the same challengeId
                // 0x329 as the untimed case.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS:
                    if (!isCompleted)
                    {
                        // Worked numbers: two blocks ("2", count 2) in twenty seconds ("20", the
                        // enhancer's last argument 20), with mask 8 in both the enhancer and the
                        // test. The small background is BackgroundSmallGold04, while the untimed
                        // case uses Silver11.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallGold04, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xe10, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("20"), param2: new ContentString(StringId.ConfigurationModifierDoubleShot), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x329, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 8, 0, 0, false, PlayerType.None, false, 0, 20), reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 8));
                    }
                    // In the completed branch, the timed and untimed double-shot entries differ
                    // only in quest, parameters, images and rating, because every gameplay field
                    // is null.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallGold04, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xe10, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("20"), param2: new ContentString(StringId.ConfigurationModifierDoubleShot), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x329, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Segment double-shot timer. It has the same challengeId 0x329 and the same rating
                // 0xe10 (3600) as the block timer above.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS:
                    if (!isCompleted)
                    {
                        // Five segments in 0x2d seconds. 0x2d is 45 and matches param1 "45". The
                        // enhancer gives the time in hex and the text gives it in decimal, so a
                        // change to either needs the converted value in the other. Mask 8 is
                        // repeated in the enhancer and the test.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallGold08,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe10,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("5"),
                            param1: new ContentString("45"),
                            param2: new ContentString(StringId.ConfigurationModifierDoubleShot),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x329,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 8, 0, 0, false, PlayerType.None, false, 0, 0x2d),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 8));
                    }
                    // Completed segment double-shot entry. It keeps "5", "45" and the DoubleShot
                    // name for display.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallGold08,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe10,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("5"),
                        param1: new ContentString("45"),
                        param2: new ContentString(StringId.ConfigurationModifierDoubleShot),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x329,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Story case using challengeId 0x2c5, the same value as the row-shift group. In
                // the open variant the value is repeated as the enhancer's third argument and in
                // TestLevelCompleted. Its enhancer's last argument is 6, where
                // F2_InfinipuzzleFastStory_10 passes 4.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_12:
                    if (!isCompleted)
                    {
                        // priorityRating 0xe29 is 3625. param0 "7-10" is display text only. Like
                        // every story case, it uses BackgroundBigPlatinum01 or Platinum02 for the
                        // big background and ForegroundInfinipuzzle for the foreground.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_12,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallPlatinum01,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe29,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("7-10"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x2c5,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0x2c5, true, 0, 0, 0, false, PlayerType.None, false, 0, 6),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0x2c5));
                    }
                    // Completed story entry for 0x2c5. The quest text stays and the level gate is
                    // dropped.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_12,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallPlatinum01,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe29,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("7-10"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x2c5,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Repeated-color-lock timer with challengeId 0x199 (409) and mask 0x10 (16). No
                // other case here uses 0x199.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL:
                    if (!isCompleted)
                    {
                        // Worked numbers: ten segments within 60 seconds. param0 "10" matches
                        // count 10 and param1 "60" matches the enhancer's 60. Mask 0x10 appears in
                        // both the enhancer and the test. Rating 0xe42 is 3650.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallPlatinum06,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe42,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("10"),
                            param1: new ContentString("60"),
                            param2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x199,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x10, 0, 0, false, PlayerType.None, false, 0, 60),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 0x10));
                    }
                    // Completed repeated-color-lock entry, with gameplay fields null.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallPlatinum06,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe42,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("10"),
                        param1: new ContentString("60"),
                        param2: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x199,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Column-flip group: three cases sharing challengeId 0x38d (909) and mask 0x80
                // (128). F2_InfinipuzzleFastStory_16 also uses 0x38d.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF:
                    if (!isCompleted)
                    {
                        // Untimed: five blocks ("5" and count 5), with noEnhancer and mask 0x80
                        // passed to the test. Rating 0xe5b is 3675.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallPlatinum10, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xe5b, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierColumnFlip), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x38d, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: noEnhancer, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 0x80));
                    }
                    // Completed untimed column-flip entry.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallPlatinum10, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xe5b, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierColumnFlip), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x38d, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Timed column-flip block clear. Its rating 0xe5b (3675) is the same as the
                // untimed case, so the two are not ordered by rating.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF:
                    if (!isCompleted)
                    {
                        // Worked numbers: two blocks in 30 seconds, "2" against count 2 and "30"
                        // against the enhancer's 30. Mask 0x80 appears in both the enhancer and
                        // the test.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallRainbow03, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xe5b, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("30"), param2: new ContentString(StringId.ConfigurationModifierColumnFlip), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x38d, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x80, 0, 0, false, PlayerType.None, false, 0, 30), reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 0x80));
                    }
                    // Completed timed column-flip entry.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01, savedImageBg: ChallengeImage.BackgroundSmallRainbow03, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xe5b, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("30"), param2: new ContentString(StringId.ConfigurationModifierColumnFlip), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x38d, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Segment column-flip timer, rating 0xe74 (3700), 25 above the two column-flip
                // block cases.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF:
                    if (!isCompleted)
                    {
                        // Worked numbers: five segments in 60 seconds, "5" against count 5 and
                        // "60" against the enhancer's 60. Mask 0x80 appears in both.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallRainbow07,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe74,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("5"),
                            param1: new ContentString("60"),
                            param2: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x38d,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x80, 0, 0, false, PlayerType.None, false, 0, 60),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 0x80));
                    }
                    // Completed segment column-flip entry.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallRainbow07,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe74,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("5"),
                        param1: new ContentString("60"),
                        param2: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x38d,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Story case using challengeId 0x329, which it shares with the double-shot group.
                // Its enhancer's last argument is 6, the same as F2_InfinipuzzleFastStory_12.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_14:
                    if (!isCompleted)
                    {
                        // param0 "8-10" is display text only. Rating 0xe74 is 3700, equal to the
                        // segment column-flip case just above.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_14,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                            savedImageBg: ChallengeImage.BackgroundSmallRainbow11,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe74,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("8-10"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x329,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0x329, true, 0, 0, 0, false, PlayerType.None, false, 0, 6),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0x329));
                    }
                    // Completed story entry for 0x329.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_14,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum01,
                        savedImageBg: ChallengeImage.BackgroundSmallRainbow11,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe74,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("8-10"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x329,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Sprouts timer with challengeId 0x1fd (509) and mask 0x20 (32). From this case to
                // the end, every case uses BackgroundBigPlatinum02 instead of Platinum01.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S:
                    if (!isCompleted)
                    {
                        // Worked numbers: ten segments in 80 seconds, "10" against count 10 and
                        // "80" against the enhancer's 80. Mask 0x20 appears in both. Rating 0xe8d
                        // is 3725.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallCopper05,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe8d,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("10"),
                            param1: new ContentString("80"),
                            param2: new ContentString(StringId.ConfigurationModifierSprouts),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x1fd,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x20, 0, 0, false, PlayerType.None, false, 0, 80),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 0x20));
                    }
                    // Completed sprouts entry.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallCopper05,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe8d,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("10"),
                        param1: new ContentString("80"),
                        param2: new ContentString(StringId.ConfigurationModifierSprouts),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x1fd,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Story case with challengeId 0xdb (219), the smallest challengeId in this method,
                // repeated in the enhancer and in TestLevelCompleted. Its enhancer's last argument
                // is 4.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_3:
                    if (!isCompleted)
                    {
                        // param0 "2-20" is display text only. Rating 0xe8d is 3725, the same as
                        // the sprouts case.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_3,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallCopper09,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xe8d,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("2-20"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0xdb,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0xdb, true, 0, 0, 0, false, PlayerType.None, false, 0, 4),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0xdb));
                    }
                    // Completed story entry for 0xdb.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_3,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallCopper09,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xe8d,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("2-20"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0xdb,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Second-shot pass-through group: three cases using challengeId 0x3f1 (1009) and
                // mask 0x100 (256). F2_InfinipuzzleFastStory_18 also uses 0x3f1.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT:
                    if (!isCompleted)
                    {
                        // Untimed: five blocks with noEnhancer. The test receives mask 0x100 and
                        // count 5, matching param0 "5". Rating 0xea6 is 3750.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallSilver02, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xea6, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x3f1, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: noEnhancer, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 0x100));
                    }
                    // Completed untimed pass-through entry.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallSilver02, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xea6, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x3f1, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Timed pass-through block clear, rating 0xebf (3775).
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT:
                    if (!isCompleted)
                    {
                        // Worked numbers: two blocks in 30 seconds, "2" against count 2 and "30"
                        // against the enhancer's 30. Mask 0x100 appears in both the enhancer and
                        // the test.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallSilver06, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xebf, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("30"), param2: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x3f1, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x100, 0, 0, false, PlayerType.None, false, 0, 30), reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 0x100));
                    }
                    // Completed timed pass-through entry.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallSilver06, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xebf, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("30"), param2: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x3f1, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Segment pass-through timer. It has rating 0xed8 (3800), as do the next three
                // cases.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT:
                    if (!isCompleted)
                    {
                        // Worked numbers: five segments in 60 seconds, "5" against count 5 and
                        // "60" against the enhancer's 60. Mask 0x100 appears in both.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallSilver11,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xed8,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("5"),
                            param1: new ContentString("60"),
                            param2: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x3f1,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x100, 0, 0, false, PlayerType.None, false, 0, 60),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 0x100));
                    }
                    // Completed segment pass-through entry.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallSilver11,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xed8,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("5"),
                        param1: new ContentString("60"),
                        param2: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x3f1,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Story case using challengeId 0x38d, which it shares with the column-flip group.
                // The value is repeated as the enhancer's level argument and in
                // TestLevelCompleted, and the enhancer's last argument is 4.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_16:
                    if (!isCompleted)
                    {
                        // param0 "9-10" is display text only. Rating 0xed8 is 3800.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_16,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallGold04,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xed8,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("9-10"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x38d,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0x38d, true, 0, 0, 0, false, PlayerType.None, false, 0, 4),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0x38d));
                    }
                    // Completed story entry for 0x38d.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_16,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallGold04,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xed8,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("9-10"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x38d,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Staggered-block-lock timer with mask 0x40 (64). Its challengeId 0x261 is the
                // same as F2_InfinipuzzleFastStory_10, even though that case is a story challenge
                // and not a modifier one.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL:
                    if (!isCompleted)
                    {
                        // Worked numbers: ten segments in 120 seconds, "10" against count 10 and
                        // "120" against the enhancer's 120. Mask 0x40 appears in both. 120 seconds
                        // is the longest timer here, matched only by
                        // F10_InfinipuzzleSegmentsClearedModifierTimer_1CB.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallGold08,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xed8,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("10"),
                            param1: new ContentString("120"),
                            param2: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x261,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x40, 0, 0, false, PlayerType.None, false, 0, 120),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 10, 0x40));
                    }
                    // Completed staggered-block-lock entry.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallGold08,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xed8,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("10"),
                        param1: new ContentString("120"),
                        param2: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x261,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Story case with challengeId 0x13f (319). Its enhancer's last argument is 5; no
                // other story case here passes 5.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_5:
                    if (!isCompleted)
                    {
                        // param0 "3-20" is display text only. Rating 0xed8 is 3800, shared with
                        // the three cases before it.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_5,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallPlatinum01,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xed8,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("3-20"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x13f,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0x13f, true, 0, 0, 0, false, PlayerType.None, false, 0, 5),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0x13f));
                    }
                    // Completed story entry for 0x13f.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_5,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallPlatinum01,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xed8,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("3-20"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x13f,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // No-repeated-columns group: three cases using challengeId 0x455 (1109), the
                // largest challengeId in this method, and mask 0x200 (512). No story case here
                // uses 0x455.
                case ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB:
                    if (!isCompleted)
                    {
                        // Untimed: five blocks with noEnhancer. The test receives count 5 and mask
                        // 0x200. Rating 0xef1 is 3825.
                        return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallPlatinum06, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xef1, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x455, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: noEnhancer, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 5, 0x200));
                    }
                    // Completed untimed no-repeated-columns entry.
                    return new Challenge(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallPlatinum06, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xef1, quest: StringId.QuestInfinipuzzleBlocksClearedModifierPlural, param0: new ContentString("5"), param1: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), param2: null, param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x455, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Timed no-repeated-columns block clear, rating 0xf0a (3850). At 60 seconds it has
                // the longest block-clear timer here; the others are 25, 20, 30 and 30.
                case ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB:
                    if (!isCompleted)
                    {
                        // Worked numbers: two blocks in 60 seconds, "2" against count 2 and "60"
                        // against the enhancer's 60. Mask 0x200 appears in both the enhancer and
                        // the test.
                        return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallPlatinum10, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xf0a, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("60"), param2: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x455, statsProgress: statsFInfinipuzzleAllBlocksCleared, enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x200, 0, 0, false, PlayerType.None, false, 0, 60), reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleAllBlocksCleared, 2, 0x200));
                    }
                    // Completed timed no-repeated-columns entry.
                    return new Challenge(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB, savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02, savedImageBg: ChallengeImage.BackgroundSmallPlatinum10, savedImageFg: ChallengeImage.ForegroundInfinipuzzle, priorityRating: 0xf0a, quest: StringId.QuestInfinipuzzleBlocksClearedModifierTimerPlural, param0: new ContentString("2"), param1: new ContentString("60"), param2: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), param3: null, param4: null, challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket, challengeId: 0x455, statsProgress: null, enhancer: null, reqStat: StatType.Null, reqStatValueMinimum: null, testChallengeComplete: null);

                // Segment no-repeated-columns timer. Its rating 0xf23 (3875) is the highest in
                // this method, shared only with the last story case.
                case ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB:
                    if (!isCompleted)
                    {
                        // Worked numbers: five segments in 120 seconds, "5" against count 5 and
                        // "120" against the enhancer's 120. Mask 0x200 appears in both.
                        return new Challenge(
                            ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallRainbow03,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xf23,
                            quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                            param0: new ContentString("5"),
                            param1: new ContentString("120"),
                            param2: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x455,
                            statsProgress: statsFInfinipuzzleSegmentCleared,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.InfinitePuzzle, -1, false, 0x200, 0, 0, false, PlayerType.None, false, 0, 120),
                            reqStat: StatType.Null,
                            reqStatValueMinimum: null,
                            testChallengeComplete: TestStatAgainstInfinipuzzleModifierBits(StatType.InfinipuzzleSegmentsCleared, 5, 0x200));
                    }
                    // Completed segment no-repeated-columns entry.
                    return new Challenge(
                        ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallRainbow03,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xf23,
                        quest: StringId.QuestInfinipuzzleSegmentsClearedModifierTimerPlural,
                        param0: new ContentString("5"),
                        param1: new ContentString("120"),
                        param2: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x455,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);

                // Last story case, with challengeId 0x3f1, which it shares with the pass-through
                // group. The enhancer's last argument is 4.
                case ChallengeAndMedalId.F2_InfinipuzzleFastStory_18:
                    if (!isCompleted)
                    {
                        // param0 "10-10" is display text only. Rating 0xf23 (3875) matches the
                        // case above.
                        return new Challenge(
                            ChallengeAndMedalId.F2_InfinipuzzleFastStory_18,
                            savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                            savedImageBg: ChallengeImage.BackgroundSmallRainbow07,
                            savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                            priorityRating: 0xf23,
                            quest: StringId.QuestStoryModeLevel,
                            param0: new ContentString("10-10"),
                            param1: null,
                            param2: null,
                            param3: null,
                            param4: null,
                            challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                            challengeId: 0x3f1,
                            statsProgress: statsFInfinipuzzleFastStory,
                            enhancer: new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.BlockFallInSpeedup, ModeType.InfinitePuzzleStory, 0x3f1, true, 0, 0, 0, false, PlayerType.None, false, 0, 4),
                            reqStat: StatType.TotalMatchVictoriesStoryInfinipuzzle,
                            reqStatValueMinimum: StartingValueFromStat(StatType.TotalMatchVictoriesStoryInfinipuzzle),
                            testChallengeComplete: TestLevelCompleted(StatType.TotalMatchVictoriesStoryInfinipuzzle, 0x3f1));
                    }
                    // Completed story entry for 0x3f1.
                    return new Challenge(
                        ChallengeAndMedalId.F2_InfinipuzzleFastStory_18,
                        savedImageBgBig: ChallengeImage.BackgroundBigPlatinum02,
                        savedImageBg: ChallengeImage.BackgroundSmallRainbow07,
                        savedImageFg: ChallengeImage.ForegroundInfinipuzzle,
                        priorityRating: 0xf23,
                        quest: StringId.QuestStoryModeLevel,
                        param0: new ContentString("10-10"),
                        param1: null,
                        param2: null,
                        param3: null,
                        param4: null,
                        challengeDisplayBucket: ChallengeBucketId.InfinipuzzleBucket,
                        challengeId: 0x3f1,
                        statsProgress: null,
                        enhancer: null,
                        reqStat: StatType.Null,
                        reqStatValueMinimum: null,
                        testChallengeComplete: null);
            }
            // Every case returns on both branches, so this line runs only when challengeId matches
            // none of the twenty-six cases. Callers must be ready for null.
            return null;
        }
    }
}
