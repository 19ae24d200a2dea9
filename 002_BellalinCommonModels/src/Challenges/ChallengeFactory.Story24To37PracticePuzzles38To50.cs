/*
 * Builds Challenge descriptions for a range of story entries and practice-puzzle entries, keyed by
 * a ChallengeAndMedalId and whether the player has finished that entry. One lookup method runs the
 * id through a story switch, then a practice-puzzle switch, and returns null if neither handles
 * it. Each handled id yields the same display data in both states. The not-completed form also
 * carries stat lists, a gameplay enhancer, a tracked stat, a starting value and a completion test,
 * drawn from helpers and names of the partial ChallengeFactory class, while the completed form
 * fills those slots with nulls and StatType.Null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        #region Version 0

        /// <summary>
        /// Returns a newly constructed Challenge for the given id, or null when the id belongs to
        /// neither switch below. The isCompleted flag changes only the tail of the constructor
        /// arguments. The id, the three images, the number after them, the text id with its content
        /// strings, the bucket and the integer before the stats are identical in both branches of
        /// every case, so an edit to any of these must be made in both constructor calls.
        /// </summary>
        private static Challenge GetStory24To37PracticePuzzles38To50Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Story
            switch (challengeId)
            {
                // First story entry here. Its integer before the stats is 819, and its completion
                // test is built with 829, the integer that the next entry, A_Story_24, carries.
                // Each story case up to A_Story_35 links to its successor the same way, so
                // inserting or renumbering an entry also means updating the previous entry's test
                // argument.
                case ChallengeAndMedalId.A_Story_23:
                    {
                        // The completed branch passes null for the stat list and the enhancer,
                        // then StatType.Null, a null starting value and a null test, so a finished
                        // entry carries only display data. The open branch swaps in statsAStory,
                        // noEnhancer and TestCompletedStory. Story entries keep StatType.Null and
                        // a null starting value even while open; only the test differs.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_23,
                                ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory,
                                5925,
                                StringId.QuestStoryModeWorld, new ContentString("8"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                819,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_23,
                                ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundStory,
                                5925,
                                StringId.QuestStoryModeWorld, new ContentString("8"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                819,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(829));
                    }
                // Uses QuestStoryModeLevel with the hyphenated content "9-10", where A_Story_23
                // used QuestStoryModeWorld with the single number "8". Through this switch, Level
                // ids get a hyphenated string and World ids a single number. The four nulls fill
                // the remaining content slots before the bucket.
                case ChallengeAndMedalId.A_Story_24:
                    {
                        // Both branches repeat 6000 and 829 as shared display data. The test
                        // argument 909 appears only in the open form, because the completed form
                        // passes null in that position.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_24,
                                ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory,
                                6000,
                                StringId.QuestStoryModeLevel, new ContentString("9-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                829,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_24,
                                ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundStory,
                                6000,
                                StringId.QuestStoryModeLevel, new ContentString("9-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                829,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(909));
                    }
                // Worked link: this entry's integer is 909, matching A_Story_24's test argument,
                // and its own test uses 919, which is the integer of A_Story_26.
                case ChallengeAndMedalId.A_Story_25:
                    {
                        // The small background here is BackgroundSmallRainbow08, while the big one
                        // stays BackgroundBigPlatinum01, shared with the two entries above. The
                        // big background changes in groups of three (Platinum01, Platinum02,
                        // Rainbow01), and the last group, Rainbow02, spans A_Story_32 through
                        // A_Story_36.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_25,
                                ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory,
                                6150,
                                StringId.QuestStoryModeLevel, new ContentString("9-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                909,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_25,
                                ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundStory,
                                6150,
                                StringId.QuestStoryModeLevel, new ContentString("9-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                909,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(919));
                    }
                // First entry on BackgroundBigPlatinum02. It is a World entry with content "9",
                // and it links its integer 919 to the test value 929.
                case ChallengeAndMedalId.A_Story_26:
                    {
                        // TestCompletedStory(929) is an ordinary argument, so it is evaluated only
                        // when this open branch runs. A completed request never builds a test.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_26,
                                ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory,
                                6300,
                                StringId.QuestStoryModeWorld, new ContentString("9"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                919,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_26,
                                ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundStory,
                                6300,
                                StringId.QuestStoryModeWorld, new ContentString("9"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                919,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(929));
                    }
                // The number after the images rises from 6300 to 6375 here. Across this switch the
                // values run from 5925 up to 7350 and never decrease, although A_Story_31 and
                // A_Story_32 both use 6900.
                case ChallengeAndMedalId.A_Story_27:
                    {
                        // Its integer 929 and test argument 1009 keep the chain unbroken across
                        // the step from the 900s to the 1000s. The gap between values is not
                        // fixed, so each test argument has to be copied from the next entry rather
                        // than computed.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_27,
                                ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory,
                                6375,
                                StringId.QuestStoryModeLevel, new ContentString("10-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                929,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_27,
                                ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundStory,
                                6375,
                                StringId.QuestStoryModeLevel, new ContentString("10-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                929,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1009));
                    }
                // Level entry "10-20", with 1009 as its integer and 1019 as its test argument. The
                // gap of 10 here differs from the gap of 80 on the entry before, which copying the
                // next entry's value handles without a formula.
                case ChallengeAndMedalId.A_Story_28:
                    {
                        // ForegroundStory is used by every case in this switch, while every
                        // practice case below uses ForegroundPracticePuzzles. The foreground
                        // therefore matches the bucket each entry is placed in.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_28,
                                ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory,
                                6525,
                                StringId.QuestStoryModeLevel, new ContentString("10-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1009,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_28,
                                ChallengeImage.BackgroundBigPlatinum02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundStory,
                                6525,
                                StringId.QuestStoryModeLevel, new ContentString("10-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1009,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1019));
                    }
                // First entry on BackgroundBigRainbow01, a World entry with "10". Its integer 1019
                // continues from A_Story_28's test argument, and its own test uses 1029.
                case ChallengeAndMedalId.A_Story_29:
                    {
                        // The small background is BackgroundSmallCopper04. The small images in
                        // this switch follow no sequence the code derives, so each must be set per
                        // entry rather than inferred from its neighbours.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_29,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory,
                                6600,
                                StringId.QuestStoryModeWorld, new ContentString("10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1019,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_29,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundStory,
                                6600,
                                StringId.QuestStoryModeWorld, new ContentString("10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1019,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1029));
                    }
                // Level "11-10", with integer 1029 and test argument 1109. A Challenge opened for
                // this entry is therefore tested against the same value that A_Story_31 carries in
                // both of its forms.
                case ChallengeAndMedalId.A_Story_30:
                    {
                        // The completed and open forms differ only in the last group of arguments.
                        // If Challenge gains a constructor parameter, both calls here need the new
                        // argument in the same position.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_30,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory,
                                6750,
                                StringId.QuestStoryModeLevel, new ContentString("11-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1029,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_30,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundStory,
                                6750,
                                StringId.QuestStoryModeLevel, new ContentString("11-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1029,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1109));
                    }
                // Level "11-20" with the value 6900, integer 1109 and test argument 1119.
                case ChallengeAndMedalId.A_Story_31:
                    {
                        // StoryBucket is passed in both branches, so a finished entry stays in the
                        // same bucket it occupied while open.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_31,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory,
                                6900,
                                StringId.QuestStoryModeLevel, new ContentString("11-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1109,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_31,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundStory,
                                6900,
                                StringId.QuestStoryModeLevel, new ContentString("11-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1109,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1119));
                    }
                // World "11", sharing the value 6900 with A_Story_31, and the first entry of the
                // BackgroundBigRainbow02 group. Its integer is 1119 and its test argument is 1129.
                case ChallengeAndMedalId.A_Story_32:
                    {
                        // statsAStory and noEnhancer are passed unchanged by all fourteen open
                        // story cases in this switch, so changing either name's value affects
                        // every story entry at once.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_32,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory,
                                6900,
                                StringId.QuestStoryModeWorld, new ContentString("11"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_32,
                                ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundStory,
                                6900,
                                StringId.QuestStoryModeWorld, new ContentString("11"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1119,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1129));
                    }
                // Level "12-10" with 6975. Its integer is 1129 and its test argument is 1209,
                // which crosses from the 1100s to the 1200s.
                case ChallengeAndMedalId.A_Story_33:
                    {
                        // Worked check of the chain: A_Story_32 tests 1129, this entry's integer
                        // is 1129, and this entry tests 1209, which A_Story_34 carries in both
                        // forms.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_33,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory,
                                6975,
                                StringId.QuestStoryModeLevel, new ContentString("12-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1129,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_33,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundStory,
                                6975,
                                StringId.QuestStoryModeLevel, new ContentString("12-10"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1129,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1209));
                    }
                // Level "12-20" with 7125, integer 1209 and test argument 1219.
                case ChallengeAndMedalId.A_Story_34:
                    {
                        // As in every other case, both return statements sit inside the braces of
                        // the case, and each branch returns. Control therefore never reaches the
                        // end of the case block.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_34,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory,
                                7125,
                                StringId.QuestStoryModeLevel, new ContentString("12-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1209,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_34,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundStory,
                                7125,
                                StringId.QuestStoryModeLevel, new ContentString("12-20"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1209,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1219));
                    }
                // Level "12-29" steps away from the 10 and 20 pattern of the other Level strings.
                // Its integer 1219 and test argument 1228 differ by 9 rather than 10, and 1228 is
                // the integer of A_Story_36.
                case ChallengeAndMedalId.A_Story_35:
                    {
                        // The completed form passes null as its test, so once finished this entry
                        // no longer references 1228. Only the open form depends on A_Story_36's
                        // integer.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_35,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory,
                                7200,
                                StringId.QuestStoryModeLevel, new ContentString("12-29"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_35,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundStory,
                                7200,
                                StringId.QuestStoryModeLevel, new ContentString("12-29"),
                                null, null, null, null, ChallengeBucketId.StoryBucket,
                                1219,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1228));
                    }
                // Uses QuestStoryModeAll with no content string. The slot after the text id, which
                // the other story entries fill with a ContentString, gets null here, giving five
                // nulls before the bucket instead of four.
                case ChallengeAndMedalId.A_Story_36:
                    {
                        // Final story entry. Its test argument 1229 matches no integer used
                        // anywhere in this method, so no later entry links back to it. The values
                        // 7350 and 1228 are shared with the completed form.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_36,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory,
                                7350,
                                StringId.QuestStoryModeAll,
                                null, null, null, null, null, ChallengeBucketId.StoryBucket,
                                1228,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.A_Story_36,
                                ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundStory,
                                7350,
                                StringId.QuestStoryModeAll,
                                null, null, null, null, null, ChallengeBucketId.StoryBucket,
                                1228,
                                statsAStory, noEnhancer,
                                StatType.Null, null, TestCompletedStory(1229));
                    }
            }

            // Practice Puzzles
            switch (challengeId)
            {
                // Reached only when the story switch matched nothing, because that switch has no
                // default and every case in it returns. In this switch, the number after the
                // images rises through the cases starting from 575. The integer is 119 for every
                // _0 entry and 219 for every _1 entry.
                case ChallengeAndMedalId.B00_PP2Star_0:
                    {
                        // The open form names PracticePuzzleVictory2or3Star three times: as the
                        // tracked stat, as the input to StartingValueFromStat, and inside the
                        // completion test. Every practice case here passes one stat to all three
                        // places, so a change must be made in all three.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B00_PP2Star_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles,
                                575,
                                StringId.Quest2StarPracticePuzzle, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B00_PP2Star_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles,
                                575,
                                StringId.Quest2StarPracticePuzzle, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP2or3Star, noEnhancer,
                                StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 0, true));
                    }
                // Timer variant with two content strings, "1" and "15", so only three nulls remain
                // before the bucket. The 15 reappears as the enhancer's last argument, and the "1"
                // matches the content of the other _0 entries.
                case ChallengeAndMedalId.B10_PP1StarTimer_0:
                    {
                        // The open form replaces noEnhancer with a new CountdownTimer
                        // ChallengeGameplayEnhancer for ModeType.PracticePuzzle. Its third
                        // argument is 199 for every _0 timer entry and 299 for every _1 timer
                        // entry. Its seventh argument, 1, equals the star count in the text id.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B10_PP1StarTimer_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles,
                                700,
                                StringId.Quest1StarPracticePuzzleTimer, new ContentString("1"), new ContentString("15"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B10_PP1StarTimer_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles,
                                700,
                                StringId.Quest1StarPracticePuzzleTimer, new ContentString("1"), new ContentString("15"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 199, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                                StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 0, true));
                    }
                // Three-star entry with value 800 and integer 119. It tracks
                // TotalPracticePuzzleVictories3Star with statsBPP3Star, whereas the two-star
                // entries track PracticePuzzleVictory2or3Star.
                case ChallengeAndMedalId.B01_PP3Star_0:
                    {
                        // The completion test receives 0 as its second argument, as every _0 entry
                        // does, while _1 entries pass 1. The final true is passed by every entry
                        // except the NoMismatch ones.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B01_PP3Star_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles,
                                800,
                                StringId.Quest3StarPracticePuzzle, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B01_PP3Star_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles,
                                800,
                                StringId.Quest3StarPracticePuzzle, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP3Star, noEnhancer,
                                StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 0, true));
                    }
                // NoMismatch variant. It tracks the same stat as B00_PP2Star_0 but uses
                // statsBPP2or3StarWithReset instead of statsBPP2or3Star, and passes false as the
                // completion test's last argument.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_0:
                    {
                        // Worked contrast with B00_PP2Star_0: both pass
                        // PracticePuzzleVictory2or3Star, index 0 and integer 119. Only the stat
                        // list, the final boolean, the value 925, the small image and the text id
                        // tell the two apart.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B20_PP2StarNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles,
                                925,
                                StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B20_PP2StarNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles,
                                925,
                                StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP2or3StarWithReset, noEnhancer,
                                StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 0, false));
                    }
                // Two-star timer with "20" in the second content slot and 20 as the enhancer's
                // last argument. Both must change together for the text content and the enhancer
                // to agree.
                case ChallengeAndMedalId.B11_PP2StarTimer_0:
                    {
                        // Uses statsBPP2or3Star and PracticePuzzleVictory2or3Star like the plain
                        // two-star entry. It differs from that entry in the enhancer, whose
                        // seventh argument is 2 here.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B11_PP2StarTimer_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles,
                                1000,
                                StringId.Quest2StarPracticePuzzleTimer, new ContentString("1"), new ContentString("20"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B11_PP2StarTimer_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles,
                                1000,
                                StringId.Quest2StarPracticePuzzleTimer, new ContentString("1"), new ContentString("20"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 199, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                                StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 0, true));
                    }
                // Three-star NoMismatch entry with value 1050. It uses statsBPP3StarWithReset,
                // TotalPracticePuzzleVictories3Star and a false final test argument.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_0:
                    {
                        // Pairs with B01_PP3Star_0 the way B20 pairs with B00: the same stat and
                        // index 0, with a different stat list and final boolean.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B21_PP3StarNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles,
                                1050,
                                StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B21_PP3StarNoMismatch_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles,
                                1050,
                                StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("1"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP3StarWithReset, noEnhancer,
                                StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 0, false));
                    }
                // Last _0 entry, a three-star timer with "25". Its enhancer's seventh argument is
                // 3 and its last is 25. Its value 1125 is the highest among the _0 entries.
                case ChallengeAndMedalId.B12_PP3StarTimer_0:
                    {
                        // Timer variants keep true as the final test argument even though they
                        // carry an enhancer. Only the NoMismatch entries switch that argument to
                        // false.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B12_PP3StarTimer_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles,
                                1125,
                                StringId.Quest3StarPracticePuzzleTimer, new ContentString("1"), new ContentString("25"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B12_PP3StarTimer_0,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles,
                                1125,
                                StringId.Quest3StarPracticePuzzleTimer, new ContentString("1"), new ContentString("25"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                119,
                                statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 199, true, 0, 0, 3, false, PlayerType.None, false, 0, 25),
                                StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 0, true));
                    }
                // First _1 entry, following the pattern of B00_PP2Star_0 with content "2", integer
                // 219 and 1 as the test's second argument. Its value 1200 continues above 1125,
                // the highest of the _0 entries.
                case ChallengeAndMedalId.B00_PP2Star_1:
                    {
                        // Worked mapping for the suffix: _0 gives content "1", integer 119 and
                        // test index 0; _1 gives content "2", integer 219 and test index 1. Each
                        // of these is a literal, so a new index must set all three by hand.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B00_PP2Star_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles,
                                1200,
                                StringId.Quest2StarPracticePuzzle, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B00_PP2Star_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles,
                                1200,
                                StringId.Quest2StarPracticePuzzle, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                statsBPP2or3Star, noEnhancer,
                                StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 1, true));
                    }
                // One-star timer for index 1, with content "2" and "15". The enhancer's third
                // argument is 299 instead of 199, while its seventh argument 1 and last argument
                // 15 are unchanged from the _0 timer.
                case ChallengeAndMedalId.B10_PP1StarTimer_1:
                    {
                        // The small background is BackgroundSmallSilver01. From here the _1
                        // entries use silver small images, where the _0 entries used copper ones.
                        // The big background stays BackgroundBigCopper01 for every practice entry.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B10_PP1StarTimer_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles,
                                1275,
                                StringId.Quest1StarPracticePuzzleTimer, new ContentString("2"), new ContentString("15"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B10_PP1StarTimer_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles,
                                1275,
                                StringId.Quest1StarPracticePuzzleTimer, new ContentString("2"), new ContentString("15"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 299, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                                StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 1, true));
                    }
                // Three-star entry for index 1, with value 1325 and integer 219. It tracks
                // TotalPracticePuzzleVictories3Star, with test index 1 and true.
                case ChallengeAndMedalId.B01_PP3Star_1:
                    {
                        // Both branches are identical up to the integer 219. The completed form
                        // then passes null stats, a null enhancer, StatType.Null and two nulls, as
                        // every case of this method does.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B01_PP3Star_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles,
                                1325,
                                StringId.Quest3StarPracticePuzzle, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B01_PP3Star_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles,
                                1325,
                                StringId.Quest3StarPracticePuzzle, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                statsBPP3Star, noEnhancer,
                                StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 1, true));
                    }
                // Two-star NoMismatch for index 1, with value 1375, statsBPP2or3StarWithReset,
                // test index 1 and false.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_1:
                    {
                        // The completed form has no test, so the false flag only matters while the
                        // entry is open.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B20_PP2StarNoMismatch_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles,
                                1375,
                                StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B20_PP2StarNoMismatch_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles,
                                1375,
                                StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                statsBPP2or3StarWithReset, noEnhancer,
                                StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 1, false));
                    }
                // Two-star timer for index 1, with content "2" and "20", enhancer arguments 299, 2
                // and 20, and value 1425.
                case ChallengeAndMedalId.B11_PP2StarTimer_1:
                    {
                        // Only the timer cases build their enhancer inline with new, so each open
                        // request for them constructs its own enhancer object. The other cases
                        // pass noEnhancer.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B11_PP2StarTimer_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles,
                                1425,
                                StringId.Quest2StarPracticePuzzleTimer, new ContentString("2"), new ContentString("20"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B11_PP2StarTimer_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles,
                                1425,
                                StringId.Quest2StarPracticePuzzleTimer, new ContentString("2"), new ContentString("20"),
                                null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 299, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                                StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star),
                                TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 1, true));
                    }
                // Last case: three-star NoMismatch for index 1, with value 1500, the highest in
                // this switch. It uses statsBPP3StarWithReset and false.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_1:
                    {
                        // After this switch the method returns null for any id neither switch
                        // handled. Callers therefore get null rather than an exception for ids
                        // outside these two groups.
                        if (isCompleted)
                            return new Challenge(
                                ChallengeAndMedalId.B21_PP3StarNoMismatch_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles,
                                1500,
                                StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                null, null,
                                StatType.Null, null, null);
                        else
                            return new Challenge(
                                ChallengeAndMedalId.B21_PP3StarNoMismatch_1,
                                ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles,
                                1500,
                                StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("2"),
                                null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket,
                                219,
                                statsBPP3StarWithReset, noEnhancer,
                                StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                                TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 1, false));
                    }
            }

            // No result
            return null;
        }

        #endregion

    }
}
