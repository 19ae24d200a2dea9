/*
 * Builds Puzzle Race Challenge objects for a fixed set of ChallengeAndMedalId values. Each id is
 * built in one of two forms, picked by the isCompleted flag. A single switch holds, for every id,
 * its images, text template, content strings, bucket and two numbers. The unfinished form also
 * passes the shared statsGPuzzleRaceMatchVictories and noEnhancer members, a tracked StatType, a
 * starting value read by StartingValueFromStat, and a test from TestStat or
 * TestStatAndResetStartingValueWhenQueried. The finished form passes null or StatType.Null in
 * those five slots instead. Any id the switch does not list yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
    public static partial class ChallengeFactory {
        /// <summary>
        /// Returns a new Challenge on every call and keeps no state between calls. In each case
        /// both constructor calls repeat the same first thirteen arguments: the id, three images, a
        /// number, the StringId template, five ContentString slots, the bucket and a second number.
        /// Any change to an image, text or number must be made in both calls, or the finished and
        /// unfinished views of one challenge will disagree. Only the last five arguments differ
        /// between the two forms.
        /// </summary>
        private static Challenge GetPuzzleRace1190To1215Challenge(ChallengeAndMedalId challengeId, bool isCompleted) {
            // Through the switch, the big background moves from Platinum01 to Platinum02. The
            // small background steps through Platinum08 to 11, then Rainbow01 to 11, then Copper01
            // to 11. The fifth constructor argument never decreases, going from 5525 up to 5650. A
            // case inserted out of order breaks both sequences. The fifth ContentString slot is
            // null in every case, and ChallengeBucketId.PuzzleRaceBucket and
            // ChallengeImage.ForegroundPuzzleRace are the same in all of them.
            switch (challengeId) {
                // The test asks for 3 consecutive Puzzle Race victories over any human player,
                // each with a play using SecondShotPassThrough and a play with rubber banding
                // enabled. The text slots mirror this: "3", PlayerHumanPlural and the
                // SecondShotPassThrough modifier string. The RubberBanding part is carried by the
                // template id rather than by a content slot. The text and the test are separate
                // arguments, so changing the "3" string does not change the count of 3 passed to
                // the test.
                case ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39:
                    // A false isCompleted selects the trackable form. This case uses the
                    // reset-on-query test. Across this method, every case whose first count is 2
                    // or 3 uses TestStatAndResetStartingValueWhenQueried, and every case whose
                    // first count is 1 uses TestStat. A count changed from 3 to 1 would break that
                    // pattern unless the test call changes too.
                    if (!isCompleted) {
                        // The tracked StatType, the argument of StartingValueFromStat and the
                        // first stat inside the test are the same value,
                        // TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace. This holds in
                        // every case of the switch. If only one of the three is edited, the
                        // starting value would come from a different stat than the one named first
                        // in the test.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // The finished form keeps all thirteen display arguments, including 5525 and
                    // 1009. It empties the stats source, enhancer, tracked stat, starting value
                    // and test. StartingValueFromStat is therefore never called for a completed
                    // challenge, and no test object is built. Whatever reads this Challenge gets
                    // StatType.Null and nulls in place of tracking data.
                    return new Challenge(
                        ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // The no-resets handicapping challenge uses TestStat with 1 consecutive victory,
                // one play with NoRepeatedColumns3 and one play at handicap level 2 or 3. The list
                // ends with PuzzleRaceResetsInSession, which has no count after it. In the text,
                // the "2" in the third slot stands for the HandicapLevel2or3 stat, not for a
                // victory count. The modifier string sits in the second slot.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31:
                    // The argument list ends with a lone stat after the stat and count pairs. That
                    // odd-length form appears in every case whose template id contains NoResets,
                    // and in no other case. An edit to a NoResets case that keeps the template but
                    // drops the trailing PuzzleRaceResetsInSession would break that pairing.
                    if (!isCompleted) {
                        // The victory count here is 1, so the plain TestStat is used, matching the
                        // method-wide rule. The "UsingModifierHandicapping" templates put the
                        // modifier string second and the handicap level third. The "OverPlayer"
                        // templates put the victory count second.
                        return new Challenge(
                            ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5525,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // The completed variant keeps the Platinum09 small background and the 1109
                    // value. Every tracking slot is dropped, so no StartingValueFromStat call is
                    // made for this id when isCompleted is true.
                    return new Challenge(
                        ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5525,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // The only handicapping case against bots. The reset-on-query test asks for 3
                // consecutive victories over a hard or harder bot, plus one play at handicap level
                // 3. The text passes "3" twice: once for the victory count beside RobotHardPlural,
                // and once in the fourth slot for the handicap level. Each maps to a different
                // argument of the test.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9:
                    // The second constructor number is -1 here, and only in one other case, G30
                    // number 10. Every other case in this switch has a positive value ending in
                    // 09. Nothing in this method branches on that value; it is only passed through
                    // to Challenge in both forms.
                    if (!isCompleted) {
                        // With a first count of 3 and one modifier pair, this test has four
                        // arguments. That is the shortest reset-on-query form here apart from the
                        // no-resets nightmare case. StartingValueFromStat reads the same
                        // hard-or-harder stat the test names first.
                        return new Challenge(
                            ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString("3"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1
                            )
                        );
                    }
                    // The completed object keeps the -1 and both "3" strings, so the finished
                    // challenge displays the same wording as the one in progress. Its tracking
                    // slots are emptied.
                    return new Challenge(
                        ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString("3"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Asks for one consecutive victory over a nightmare bot with DoubleShot in use, so
                // it uses TestStat with a count of 1. The text uses the singular RobotNightmare
                // with "1". Cases that ask for two nightmare wins use RobotNightmarePlural with
                // "2". Raising this count would mean changing both the string id and the test
                // variant.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90:
                    // The modifier stat ConsecutiveMatchPlaysUsingDoubleShot matches the
                    // ConfigurationModifierDoubleShot string in the fourth text slot. G53 number
                    // 22 uses the same stat and string, in the second slot of a handicapping
                    // template.
                    if (!isCompleted) {
                        // The tracked stat is the nightmare-bot consecutive-victory stat. It is
                        // also used by the G030RmRb cases 23, 24 and 25, by G030Rm 28 and by G030
                        // 33, each with different modifier requirements.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5525,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1
                            )
                        );
                    }
                    // In the finished form the "1" and RobotNightmare strings stay, along with 809
                    // and the Platinum11 small background. StatType.Null replaces the
                    // nightmare-bot stat.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallPlatinum11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A random-modifier handicapping challenge built with the Singular template. It
                // has a single count string, "11", and no handicap level string. The test pairs 1
                // consecutive victory with ConsecutiveMatchPlaysUsing11RandomModifiers and with
                // HandicapLevel1or2or3. This modifier stat has no "OrMore" in its name, unlike the
                // 5, 6, 7, 9 and 10 random-modifier stats used elsewhere here.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27:
                    // The "11" string and the 11RandomModifiers stat are separate values. Changing
                    // one leaves the other as it is, so the text would no longer describe the
                    // test.
                    if (!isCompleted) {
                        // First case with the Rainbow small backgrounds and the first with 5550.
                        // Both values carry into the finished form below unchanged.
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5550,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("11"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsing11RandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,
                                1
                            )
                        );
                    }
                    // The completed Challenge drops the TestStat object and the starting value.
                    // The 1109 value and the "11" text stay, so only the display data survives
                    // completion.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5550,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingSingular,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("11"),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Random modifiers with no resets. TestStat needs 1 consecutive victory with a
                // play using 9 or more random modifiers. PuzzleRaceResetsInSession follows with no
                // count, as in every NoResets case. The "9" in the second text slot corresponds to
                // the 9OrMoreRandomModifiers stat.
                case ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14:
                    // Because the victory count is 1, this uses TestStat rather than the
                    // reset-on-query variant. The trailing resets stat makes the argument list odd
                    // in length.
                    if (!isCompleted) {
                        // The Rainbow02 small background and the value 909 are shared with the
                        // finished form below. The remaining slots null are the third, fourth and
                        // fifth content strings.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5550,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("9"),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // The finished form keeps the "9" text but has no test, so nothing about
                    // random modifiers or resets is checked for a completed challenge.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5550,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResets,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("9"),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A handicapping challenge that needs 1 consecutive victory with RowShift in use
                // and a play at handicap level 2 or 3. The text puts the RowShift modifier string
                // second and "2" third, matching the Plural template used by G53 number 22 and G63
                // number 31.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19:
                    // TestStat is used because the count is 1. There is no trailing resets stat,
                    // which matches the template id lacking NoResets.
                    if (!isCompleted) {
                        // The Rainbow03 background and the value 709 are the only display values
                        // that set this apart from G53 number 22, apart from the modifier string
                        // and stat.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5550,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingRowShift,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    }
                    // The finished form replaces the RowShift and handicap tracking with nulls.
                    // Its text still names RowShift and "2".
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5550,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // The test here pairs the Nightmare-bot consecutive-victory stat with
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers, which matches the "5" in the
                // text, and with the rubber-banding stat. The "2" nightmare bots in the text is the
                // count of 2 passed to the reset-on-query test.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23:
                    // The count of 2 nightmare wins sends this case to the reset-on-query test.
                    // That is consistent with every other two-win nightmare case in this switch:
                    // 24, 25, 33 and the no-resets case 10.
                    if (!isCompleted) {
                        // The 509 value is shared only with G031RmRb number 15, which uses the
                        // same 5OrMore random-modifier and rubber-banding stats against humans
                        // instead of bots.
                        return new Challenge(
                            ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundPuzzleRace,
                            5550,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString("5"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                2,
                                StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // In the completed form, the "2", RobotNightmarePlural and "5" strings remain.
                    // The nightmare-bot stat, its starting value and the three-pair test are all
                    // replaced by nulls or StatType.Null.
                    return new Challenge(
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundPuzzleRace,
                        5550,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString("5"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Same template and handicap stat as G53 number 19, with DoubleShot in place of
                // RowShift. TestStat needs 1 consecutive victory, one DoubleShot play and one play
                // at handicap level 2 or 3. The "2" in the third text slot stands for that
                // handicap stat.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22:
                    // TestStat is used for the count of 1. The modifier stat and the modifier
                    // string have to be swapped together when this case is edited.
                    if (!isCompleted) {
                        // The Rainbow05 small background and 809 are kept in both forms. 809 also
                        // appears for G030 number 90, which uses the same DoubleShot modifier.
                        return new Challenge(
                            ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5550,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            809,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingDoubleShot,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    }
                    // The completed challenge loses the DoubleShot and handicap requirements and
                    // keeps only the text that names them.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5550,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Two consecutive victories over hard or harder bots with ColumnFlip in use. The
                // reset-on-query test gets a count of 2 and one modifier pair. The text shows "2",
                // RobotHardPlural and the ColumnFlip string.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101:
                    // A first count of 2 selects the reset-on-query variant. That rule holds
                    // across every case in this switch.
                    if (!isCompleted) {
                        // First case with 5575. The value 909 here is also used by G63 number 26,
                        // the other ColumnFlip case.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5575,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1
                            )
                        );
                    }
                    // The finished form carries the ColumnFlip wording and the value 909, without
                    // the hard-bot stat or its test.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5575,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Same shape as G030 number 101, with SecondShotPassThrough in place of
                // ColumnFlip: 2 consecutive hard-or-harder bot victories and one play with that
                // modifier. The same modifier stat is used by G031Rb number 39 against humans,
                // where it is paired with rubber banding.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113:
                    // The reset-on-query variant follows from the count of 2. The 1009 value
                    // matches G031Rb number 39, the other SecondShotPassThrough case.
                    if (!isCompleted) {
                        // Only the Rainbow07 small background and the modifier string and stat set
                        // this apart from case 101, along with its different number values.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5575,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough,
                                1
                            )
                        );
                    }
                    // Completed form: the SecondShotPassThrough string stays in the text, but
                    // StatType.Null and a null test replace tracking.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5575,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // The only case that tracks victories over a medium or harder bot. It asks for 3
                // consecutive victories with NoRepeatedColumns3 in use. The text shows "3" and
                // RobotMediumPlural, with the modifier string in the fourth slot.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123:
                    // A count of 3 selects the reset-on-query variant. The NoRepeatedColumns3 stat
                    // is also used by G63 number 31 and G33 number 20, with a count of 1.
                    if (!isCompleted) {
                        // First case with 5600. The value 1109 matches the two other
                        // NoRepeatedColumns3 cases.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1
                            )
                        );
                    }
                    // The completed form keeps RobotMediumPlural and the modifier text. Its
                    // medium-bot stat is replaced by StatType.Null.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Three consecutive victories over human players, each with 5 or more random
                // modifiers and rubber banding enabled. The RubberBanding random-modifier template
                // is used, with "3", PlayerHumanPlural and "5" in the text slots. The "5" maps to
                // ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15:
                    // A count of 3 selects the reset-on-query test with two modifier pairs, six
                    // arguments in all. G031RmRb number 19 has the same form with 6 random
                    // modifiers.
                    if (!isCompleted) {
                        // The 509 value is shared with G030RmRb number 23, which asks for the same
                        // random-modifier and rubber-banding stats against nightmare bots.
                        return new Challenge(
                            ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("5"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            509,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // The completed form keeps "3", PlayerHumanPlural and "5". The tracking slots
                    // are emptied, so no human-victory stat is read.
                    return new Challenge(
                        ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString("5"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A no-resets rubber-banding challenge whose only content string is the
                // TogglingBlockers modifier. TestStat takes 1 consecutive victory, one play with
                // ConsecutiveMatchPlaysUsingFloatingBlockers, one with rubber banding, and the
                // trailing PuzzleRaceResetsInSession.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3:
                    // This is the longest argument list here: three stat and count pairs plus the
                    // trailing resets stat, seven arguments. G33Rb number 5 and G63 numbers 26 and
                    // 31 have the same length.
                    if (!isCompleted) {
                        // The value 209 appears only in this case. The Rainbow10 small background
                        // also belongs only to this case.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            209,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // In the finished form the three tracking requirements and the resets stat are
                    // gone. Only the modifier text remains in the content slots.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        209,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // The only case whose tracked stat, TotalMatchVictoriesOverNightmareBotPuzzleRace,
                // lacks "Consecutive" in its name. It uses the reset-on-query test with a count of
                // 2, no modifier pair, and the trailing PuzzleRaceResetsInSession that every
                // NoResets case has.
                case ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10:
                    // This reset-on-query call has three arguments: the stat, 2, and the lone
                    // resets stat. It is the only call to that variant that ends with an unpaired
                    // stat.
                    if (!isCompleted) {
                        // The second number is -1, as in G50 number 9. It is the last
                        // small-Rainbow case before the Copper series begins.
                        return new Challenge(
                            ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            -1,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace,
                                2,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // The completed form keeps "2" and RobotNightmarePlural and the -1. Its
                    // StatType becomes StatType.Null like every other finished form.
                    return new Challenge(
                        ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10,
                        ChallengeImage.BackgroundBigPlatinum01,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerNoResets,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Three consecutive victories over human players with 7 or more random modifiers,
                // without rubber banding. The "7" in the fourth text slot maps to
                // ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers. This is the first case with
                // BackgroundBigPlatinum02 and Copper small backgrounds.
                case ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22:
                    // A count of 3 gives the reset-on-query variant with a single modifier pair.
                    // Unlike G031RmRb cases 15 and 19, no rubber-banding stat is checked here, and
                    // the template id has no RubberBanding.
                    if (!isCompleted) {
                        // 709 is shared with G030RmRb number 25, which uses the same 7OrMore stat
                        // against nightmare bots.
                        return new Challenge(
                            ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("7"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
                                1
                            )
                        );
                    }
                    // Finished form: "7" stays in the text, and the random-modifier requirement is
                    // no longer tracked.
                    return new Challenge(
                        ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString("7"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // One consecutive victory over a nightmare bot with 10 or more random modifiers.
                // TestStat has a count of 1. The text uses singular RobotNightmare with "1", and
                // "10" maps to the 10OrMoreRandomModifiers stat.
                case ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28:
                    // The count of 1 selects TestStat, as in G030 number 90, the other
                    // single-nightmare-win case.
                    if (!isCompleted) {
                        // Copper02 and 1009 carry into the finished form. 1009 also appears for
                        // cases 39 and 113.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString("10"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1009,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,
                                1
                            )
                        );
                    }
                    // In the completed form, "10" and RobotNightmare stay as display text. The
                    // nightmare-bot stat, its starting value and the TestStat object are all
                    // absent.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        new ContentString("10"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A no-resets challenge needing 1 consecutive victory with NoRepeatedColumns3 in
                // use. PuzzleRaceResetsInSession trails the pairs. Only the modifier string fills
                // a content slot; the third to fifth slots are null.
                case ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20:
                    // TestStat with one modifier pair and the trailing resets stat gives five
                    // arguments. G33Rm number 14 has the same shape with a random-modifier stat.
                    if (!isCompleted) {
                        // The value 1109 matches the other NoRepeatedColumns3 cases, 31 and 123.
                        return new Challenge(
                            ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            1109,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // The completed challenge keeps the NoRepeatedColumns3 text. The no-resets
                    // condition is no longer evaluated because the test slot is null.
                    return new Challenge(
                        ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper03,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A Wildcards no-resets challenge with rubber banding. TestStat takes 1
                // consecutive victory, one Wildcards play, one rubber-banding play and the
                // trailing resets stat. The structure is the same as G33Rb number 3, with
                // Wildcards as the modifier.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5:
                    // The RubberBanding part of the template id corresponds to the
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled pair. The NoResets part
                    // corresponds to the trailing PuzzleRaceResetsInSession.
                    if (!isCompleted) {
                        // 309 is shared with the other Wildcards cases, G030 number 33 and G030Rb
                        // number 32.
                        return new Challenge(
                            ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // The finished form keeps only the Wildcards string among the content slots.
                    // All tracking arguments are null or StatType.Null.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper04,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A random-modifier handicapping challenge using the Plural template. TestStat
                // needs 1 consecutive victory with 6 or more random modifiers and a play at
                // handicap level 2 or 3. The "6" fills the second slot and "2" the third, matching
                // the two stats in that order.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13:
                    // Compare G53Rm number 27: that case uses the Singular template, an exact
                    // 11-modifier stat and HandicapLevel1or2or3 with no level string. Here both
                    // counts appear in the text.
                    if (!isCompleted) {
                        // The value 609 also appears for cases 24 and 19, which use the same
                        // 6OrMore random-modifier stat.
                        return new Challenge(
                            ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("6"),
                            new ContentString("2"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                                1
                            )
                        );
                    }
                    // The completed form keeps both the "6" and "2" strings. The random-modifier
                    // and handicap stats are dropped along with the test.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper05,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("6"),
                        new ContentString("2"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Two consecutive nightmare-bot victories with Wildcards in use. The
                // reset-on-query test has count 2 and one Wildcards pair. The text gives "2",
                // RobotNightmarePlural and the Wildcards modifier string.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33:
                    // The count of 2 selects the reset-on-query variant. The Wildcards stat here
                    // carries no rubber-banding pair, unlike G030Rb number 32.
                    if (!isCompleted) {
                        // The last case at 5600 before the value steps to 5625.
                        return new Challenge(
                            ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPuzzleRace,
                            5600,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                2,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1
                            )
                        );
                    }
                    // The finished form displays the same Wildcards and nightmare text, with
                    // StatType.Null and no test.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper06,
                        ChallengeImage.ForegroundPuzzleRace,
                        5600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Two consecutive nightmare-bot victories with 6 or more random modifiers and
                // rubber banding enabled. The "6" in the fourth slot maps to the 6OrMore stat.
                // This is the first case at 5625.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24:
                    // The reset-on-query test has count 2 and two modifier pairs, the same shape
                    // as G030RmRb numbers 23 and 25, which differ only in the random-modifier
                    // threshold.
                    if (!isCompleted) {
                        // 609 and the Copper07 small background are kept unchanged in the finished
                        // form below.
                        return new Challenge(
                            ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPuzzleRace,
                            5625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString("6"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                2,
                                StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // The completed form keeps "2", RobotNightmarePlural and "6". Its three-stat
                    // test and starting value are gone.
                    return new Challenge(
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper07,
                        ChallengeImage.ForegroundPuzzleRace,
                        5625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString("6"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // A no-resets handicapping challenge with ColumnFlip. TestStat needs 1 consecutive
                // victory, one ColumnFlip play, one play at handicap level 3 and the trailing
                // resets stat. The "3" in the third text slot maps to HandicapLevel3. G63 number
                // 31 uses "2" with HandicapLevel2or3 instead.
                case ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26:
                    // Seven arguments: three stat and count pairs plus PuzzleRaceResetsInSession.
                    // The count of 1 keeps it on TestStat.
                    if (!isCompleted) {
                        // 909 is shared with G030 number 101, the other ColumnFlip case.
                        return new Challenge(
                            ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPuzzleRace,
                            5625,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("3"),
                            null,
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            909,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                            TestStat(
                                StatType.TotalMatchVictoriesConsecutivePuzzleRace,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingColumnFlip,
                                1,
                                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3,
                                1,
                                StatType.PuzzleRaceResetsInSession
                            )
                        );
                    }
                    // The finished form keeps the ColumnFlip string and the "3". The
                    // handicap-level tracking is replaced by nulls.
                    return new Challenge(
                        ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper08,
                        ChallengeImage.ForegroundPuzzleRace,
                        5625,
                        StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingNoResetsPlural,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        new ContentString("3"),
                        null,
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Three consecutive victories over human players with 6 or more random modifiers
                // and rubber banding. This is the same structure as G031RmRb number 15 with "6" in
                // place of "5" in both the text and the modifier stat.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19:
                    // A count of 3 selects the reset-on-query test with two modifier pairs. Its
                    // template is the RubberBanding random-modifier one, matching the
                    // rubber-banding pair.
                    if (!isCompleted) {
                        // The last case at 5625. The value 609 matches the other 6OrMore cases, 13
                        // and 24.
                        return new Challenge(
                            ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPuzzleRace,
                            5625,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("6"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            609,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // In the completed form, "3", PlayerHumanPlural and "6" stay as text. No
                    // human-victory stat is tracked.
                    return new Challenge(
                        ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper09,
                        ChallengeImage.ForegroundPuzzleRace,
                        5625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString("6"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Two consecutive nightmare-bot victories with 7 or more random modifiers and
                // rubber banding enabled. The "7" maps to the 7OrMore stat, as in G031Rm number
                // 22. This is the first case at 5650.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25:
                    // The count of 2 selects the reset-on-query variant. It is the last of the
                    // three G030RmRb nightmare cases, which differ only in their 5, 6 or 7
                    // modifier threshold.
                    if (!isCompleted) {
                        // 709 is shared with G031Rm number 22 and G53 number 19.
                        return new Challenge(
                            ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPuzzleRace,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString("7"),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            709,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
                                2,
                                StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // The finished form keeps the nightmare and "7" text. StatType.Null replaces
                    // the nightmare-bot stat.
                    return new Challenge(
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper10,
                        ChallengeImage.ForegroundPuzzleRace,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("2"),
                        new ContentString(StringId.RobotNightmarePlural),
                        new ContentString("7"),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Three consecutive victories over hard or harder bots with Wildcards and rubber
                // banding. The template is the RubberBanding modifier one. The text gives "3",
                // RobotHardPlural and the Wildcards string.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32:
                    // A count of 3 selects the reset-on-query test with two modifier pairs. The
                    // Wildcards stat is the same as in G030 number 33 and G33Rb number 5.
                    if (!isCompleted) {
                        // The last listed case, at 5650 with the Copper11 small background. 309
                        // matches the other Wildcards cases.
                        return new Challenge(
                            ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundPuzzleRace,
                            5650,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.PuzzleRace),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.PuzzleRaceBucket,
                            309,
                            statsGPuzzleRaceMatchVictories,
                            noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                            StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                            TestStatAndResetStartingValueWhenQueried(
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,
                                3,
                                StatType.ConsecutiveMatchPlaysUsingWildcards,
                                1,
                                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled,
                                1
                            )
                        );
                    }
                    // The completed form keeps all display values, including 309. Every tracking
                    // slot is emptied.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32,
                        ChallengeImage.BackgroundBigPlatinum02,
                        ChallengeImage.BackgroundSmallCopper11,
                        ChallengeImage.ForegroundPuzzleRace,
                        5650,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.PuzzleRace),
                        new ContentString("3"),
                        new ContentString(StringId.RobotHardPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        null,
                        null,
                        StatType.Null,
                        null,
                        null
                    );
                // Any ChallengeAndMedalId not listed above, including ids of other challenge
                // families, returns null. A caller must check for null before using the result.
                default:
                    return null;
            }
        }
    }
}
