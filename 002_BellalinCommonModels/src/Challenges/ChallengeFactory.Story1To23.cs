/*
 * Builds the story-track Challenge objects for ids A_Story_0 through A_Story_22 in the static
 * partial ChallengeFactory. One method maps each id to a fixed set of constructor arguments and
 * returns one of two forms. The completed form passes null for the stats, the enhancer and the
 * completion test. The open form passes the shared statsAStory and noEnhancer fields plus a test
 * from TestCompletedStory. Each case's thirteenth argument repeats the value the case before it
 * passed to TestCompletedStory, so the cases form a chain whose order and values must stay
 * aligned.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge for one of the 23 story ids, or null for any other id. The
        /// isCompleted flag affects only the last three reference slots: stats, enhancer and
        /// completion test. The images, the fifth argument, the string id, the content label, the
        /// bucket and the predecessor value are the same in both branches of a case. An edit to one
        /// return statement of a case must therefore be copied to its sibling. Every call allocates
        /// a new Challenge and ContentString, and this method keeps no cache.
        /// </summary>
        private static Challenge GetStory1To23Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The switch has no default arm, so an id outside A_Story_0 to A_Story_22 leaves the
            // block and reaches the null return below. Every case returns inside its own body, so
            // no case can fall into the next one.
            switch (challengeId)
            {
                // First link of the chain. No story challenge comes before it, so the predecessor
                // slot holds -1 instead of an earlier TestCompletedStory value. Its own test
                // value, 0x6d, is what A_Story_1 then receives as its predecessor.
                case ChallengeAndMedalId.A_Story_0:
                    // Both branches share the images, label, bucket and chain value, so the flag
                    // changes only the stats, enhancer and test slots.
                    if (isCompleted)
                    {
                        // In the completed form, null replaces statsAStory, noEnhancer and the
                        // test, and TestCompletedStory is never called, so an already completed
                        // challenge gets no test object. This case passes challengeId instead of
                        // the enum constant; inside this arm the two hold the same value.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundStory, 0x546, StringId.QuestStoryModeLevel, new ContentString("1-10"), null, null, null, null, ChallengeBucketId.StoryBucket, -1, null, null, StatType.Null, null, null);
                    }
                    // In the open form, the shared statsAStory and noEnhancer fields are passed
                    // in, and TestCompletedStory(0x6d) is evaluated on each call to supply the
                    // final argument. The value 0x546, the label "1-10" and both backgrounds match
                    // the completed form above.
                    return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundStory, 0x546, StringId.QuestStoryModeLevel, new ContentString("1-10"), null, null, null, null, ChallengeBucketId.StoryBucket, -1, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x6d));

                // Worked chain step: A_Story_0 passed 0x6d to TestCompletedStory, and 0x6d
                // reappears here in the predecessor slot, while this case's own test uses 0x77.
                // Within one group of three, the test values rise by 0x0a each: 0x6d, 0x77, 0x81.
                case ChallengeAndMedalId.A_Story_1:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 0x79e, StringId.QuestStoryModeLevel, new ContentString("1-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x6d, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 0x79e, StringId.QuestStoryModeLevel, new ContentString("1-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x6d, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x77));

                // Every third case uses StringId.QuestStoryModeWorld with a single-number label
                // such as "1": A_Story_2, 5, 8, 11, 14, 17 and 20. All other cases use
                // QuestStoryModeLevel with a two-part label such as "1-10" or "1-20".
                case ChallengeAndMedalId.A_Story_2:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 0x834, StringId.QuestStoryModeWorld, new ContentString("1"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x77, null, null, StatType.Null, null, null);
                    }
                    // The test value 0x81 ends the first group. The next case takes 0x81 as its
                    // predecessor, and its own test jumps by 0x50 to 0xd1, the same step used
                    // between each pair of groups in this method.
                    return new Challenge(ChallengeAndMedalId.A_Story_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 0x834, StringId.QuestStoryModeWorld, new ContentString("1"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x77, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x81));

                // The second group starts with the label "2-10". The predecessor 0x81 is copied
                // from A_Story_2, so inserting or removing a case between them also means updating
                // this slot in both branches.
                case ChallengeAndMedalId.A_Story_3:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 0x960, StringId.QuestStoryModeLevel, new ContentString("2-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x81, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 0x960, StringId.QuestStoryModeLevel, new ContentString("2-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x81, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0xd1));

                // The big background changes from Copper01 to Copper02 here. Big backgrounds stay
                // the same over runs of cases: Copper01 for 0 to 3, Copper02 for 4 to 7, Silver01
                // for 8 to 10, Silver02 for 11 to 14, Gold01 for 15 to 18, Gold02 for 19 to 21,
                // and Platinum01 for 22. The small background changes from each case to the next,
                // and some small names are reused later in the list.
                case ChallengeAndMedalId.A_Story_4:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 0xad7, StringId.QuestStoryModeLevel, new ContentString("2-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0xd1, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_4, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 0xad7, StringId.QuestStoryModeLevel, new ContentString("2-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0xd1, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0xdb));

                case ChallengeAndMedalId.A_Story_5:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory, 0xbb8, StringId.QuestStoryModeWorld, new ContentString("2"), null, null, null, null, ChallengeBucketId.StoryBucket, 0xdb, null, null, StatType.Null, null, null);
                    }
                    // TestCompletedStory(0xe5) closes the second group; A_Story_6 picks up 0xe5 as
                    // its predecessor.
                    return new Challenge(ChallengeAndMedalId.A_Story_5, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory, 0xbb8, StringId.QuestStoryModeWorld, new ContentString("2"), null, null, null, null, ChallengeBucketId.StoryBucket, 0xdb, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0xe5));

                // The third group repeats the three-step pattern: predecessor 0xe5 and own test
                // 0x135, which is 0x50 above the last value of the second group.
                case ChallengeAndMedalId.A_Story_6:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory, 0xc99, StringId.QuestStoryModeLevel, new ContentString("3-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0xe5, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_6, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory, 0xc99, StringId.QuestStoryModeLevel, new ContentString("3-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0xe5, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x135));

                case ChallengeAndMedalId.A_Story_7:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory, 0xd2f, StringId.QuestStoryModeLevel, new ContentString("3-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x135, null, null, StatType.Null, null, null);
                    }
                    // In the middle of a group, the own test 0x13f is 0x0a above the predecessor
                    // 0x135 passed in the same call.
                    return new Challenge(ChallengeAndMedalId.A_Story_7, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory, 0xd2f, StringId.QuestStoryModeLevel, new ContentString("3-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x135, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x13f));

                case ChallengeAndMedalId.A_Story_8:
                    if (isCompleted)
                    {
                        // Completed world case for the label "3". Like every completed form, it
                        // still carries the predecessor 0x13f, so the chain value is present
                        // whether or not isCompleted is set.
                        return new Challenge(ChallengeAndMedalId.A_Story_8, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory, 0xe10, StringId.QuestStoryModeWorld, new ContentString("3"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x13f, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_8, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory, 0xe10, StringId.QuestStoryModeWorld, new ContentString("3"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x13f, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x149));

                // The fourth group begins with predecessor 0x149, taken from A_Story_8, and own
                // test 0x199.
                case ChallengeAndMedalId.A_Story_9:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory, 0xef1, StringId.QuestStoryModeLevel, new ContentString("4-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x149, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_9, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory, 0xef1, StringId.QuestStoryModeLevel, new ContentString("4-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x149, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x199));

                case ChallengeAndMedalId.A_Story_10:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory, 0xf87, StringId.QuestStoryModeLevel, new ContentString("4-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x199, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_10, ChallengeImage.BackgroundBigSilver01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory, 0xf87, StringId.QuestStoryModeLevel, new ContentString("4-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x199, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x1a3));

                // The world label "4" closes the fourth group, and its test 0x1ad becomes
                // A_Story_12's predecessor.
                case ChallengeAndMedalId.A_Story_11:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_11, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory, 0x1068, StringId.QuestStoryModeWorld, new ContentString("4"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x1a3, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_11, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory, 0x1068, StringId.QuestStoryModeWorld, new ContentString("4"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x1a3, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x1ad));

                case ChallengeAndMedalId.A_Story_12:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_12, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory, 0x10b3, StringId.QuestStoryModeLevel, new ContentString("5-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x1ad, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_12, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory, 0x10b3, StringId.QuestStoryModeLevel, new ContentString("5-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x1ad, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x1fd));

                // The fifth argument grows from case to case, for example 0x10b3 in the case
                // before and 0x1194 here. Within a case, the completed and open forms pass the
                // same value.
                case ChallengeAndMedalId.A_Story_13:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory, 0x1194, StringId.QuestStoryModeLevel, new ContentString("5-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x1fd, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_13, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory, 0x1194, StringId.QuestStoryModeLevel, new ContentString("5-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x1fd, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x207));

                case ChallengeAndMedalId.A_Story_14:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory, 0x122a, StringId.QuestStoryModeWorld, new ContentString("5"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x207, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_14, ChallengeImage.BackgroundBigSilver02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory, 0x122a, StringId.QuestStoryModeWorld, new ContentString("5"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x207, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x211));

                // The sixth group begins at the label "6-10". The big background is now Gold01,
                // and the predecessor 0x211 comes from A_Story_14's test.
                case ChallengeAndMedalId.A_Story_15:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory, 0x12c0, StringId.QuestStoryModeLevel, new ContentString("6-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x211, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_15, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory, 0x12c0, StringId.QuestStoryModeLevel, new ContentString("6-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x211, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x261));

                case ChallengeAndMedalId.A_Story_16:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_16, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory, 0x13a1, StringId.QuestStoryModeLevel, new ContentString("6-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x261, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_16, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory, 0x13a1, StringId.QuestStoryModeLevel, new ContentString("6-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x261, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x26b));

                case ChallengeAndMedalId.A_Story_17:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_17, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory, 0x13ec, StringId.QuestStoryModeWorld, new ContentString("6"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x26b, null, null, StatType.Null, null, null);
                    }
                    // TestCompletedStory(0x275) is reached only when isCompleted is false, because
                    // the completed branch above returns first.
                    return new Challenge(ChallengeAndMedalId.A_Story_17, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory, 0x13ec, StringId.QuestStoryModeWorld, new ContentString("6"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x26b, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x275));

                case ChallengeAndMedalId.A_Story_18:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_18, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory, 0x1482, StringId.QuestStoryModeLevel, new ContentString("7-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x275, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_18, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory, 0x1482, StringId.QuestStoryModeLevel, new ContentString("7-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x275, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x2c5));

                // The big background changes to Gold02, and the predecessor 0x2c5 is A_Story_18's
                // test value.
                case ChallengeAndMedalId.A_Story_19:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_19, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 0x1518, StringId.QuestStoryModeLevel, new ContentString("7-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x2c5, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_19, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundStory, 0x1518, StringId.QuestStoryModeLevel, new ContentString("7-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x2c5, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x2cf));

                // This is the last world-label case in this method, with the label "7"; its test
                // 0x2d9 feeds A_Story_21.
                case ChallengeAndMedalId.A_Story_20:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_20, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 0x1563, StringId.QuestStoryModeWorld, new ContentString("7"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x2cf, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_20, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundStory, 0x1563, StringId.QuestStoryModeWorld, new ContentString("7"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x2cf, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x2d9));

                // The eighth group starts with the label "8-10" and predecessor 0x2d9. Its own
                // test, 0x329, is again 0x50 above the last value of the previous group.
                case ChallengeAndMedalId.A_Story_21:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 0x1644, StringId.QuestStoryModeLevel, new ContentString("8-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x2d9, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_21, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundStory, 0x1644, StringId.QuestStoryModeLevel, new ContentString("8-10"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x2d9, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x329));

                // The final case takes predecessor 0x329 from A_Story_21 and uses 0x333 as its own
                // test. No case in this method takes 0x333 as its predecessor.
                case ChallengeAndMedalId.A_Story_22:
                    if (isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.A_Story_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 0x1644, StringId.QuestStoryModeLevel, new ContentString("8-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x329, null, null, StatType.Null, null, null);
                    }
                    return new Challenge(ChallengeAndMedalId.A_Story_22, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundStory, 0x1644, StringId.QuestStoryModeLevel, new ContentString("8-20"), null, null, null, null, ChallengeBucketId.StoryBucket, 0x329, statsAStory, noEnhancer, StatType.Null, null, TestCompletedStory(0x333));
            }
            // This line is reached only for ids that match no case. Callers get null instead of an
            // exception, so they must check the result before using it.
            return null;
        }
    }
}
