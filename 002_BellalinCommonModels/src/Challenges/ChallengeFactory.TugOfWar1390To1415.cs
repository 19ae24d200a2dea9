/*
 * Builds the tug-of-war challenges for the ids listed in the switch below, returning a new
 * Challenge for a known id and null for any other. The completion flag picks between two
 * constructions per id. The incomplete one also receives the shared statsHTugOfWarMatchVictories
 * and noEnhancer values, a tracked StatType, that stat's starting value from
 * StartingValueFromStat, and a test from TestStat or TestStatAndResetStartingValueWhenQueried. The
 * completed one repeats the images, number, text, bucket and second integer but passes null, null
 * and StatType.Null and builds no test. Nothing is cached, so each call builds fresh objects and
 * evaluates StartingValueFromStat again.
 */
using System;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns null when challengeId is not one of the cases below, so callers must check for
        /// null. For a listed id it never returns null, because both branches of every case
        /// construct a Challenge.
        /// </summary>
        private static Challenge GetTugOfWar1390To1415Challenge(ChallengeAndMedalId challengeId, Boolean isCompleted)
        {
            // Patterns that hold for every case in this switch. The count text ("1", "2" or "3")
            // equals the first threshold passed to the test. A threshold of 1 uses TestStat, and 2
            // or 3 uses TestStatAndResetStartingValueWhenQueried. The StatType given to the
            // constructor, to StartingValueFromStat and as the test's first stat is the same
            // value. The second integer is -1 when no modifier text is given. Otherwise it is 209
            // for TogglingBlockers, 309 for Wildcards, 409 for RepeatedColorLock, 509 for Sprouts,
            // 609 for StaggeredBlockLock and 709 for RowShift.
            switch (challengeId)
            {
                // One win over a medium bot or harder with the Sprouts modifier. The opponent goes
                // in the third content slot and the modifier in the fourth, the layout used by the
                // OverPlayerUsingModifier template in this file.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_36:

                    // When isCompleted is true this block is skipped and the display-only
                    // construction below is returned. No other input besides the id changes which
                    // object is built.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, read
                        // once here through StartingValueFromStat when the object is built.
                        // TestStat pairs a threshold of 1 on that stat with a threshold of 1 on
                        // ConsecutiveMatchPlaysUsingSprouts. Sprouts gives 509 as the second
                        // integer.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallGold08,
                        ChallengeImage.ForegroundTugOfWar,
                        2000,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    }

                    // Completed form: the same images, 2000, template, content strings, bucket and
                    // 509, with null stats group, null enhancer and StatType.Null. Display
                    // arguments appear twice per case, so an edit to one branch must be copied to
                    // the other.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallGold08,
                    ChallengeImage.ForegroundTugOfWar,
                    2000,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotMedium),
                    new ContentString(StringId.ConfigurationModifierSprouts),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    509,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_0:

                    // One win over any human with no modifier. The fourth and fifth content slots
                    // are null, and the second integer is -1 as for every case here without
                    // modifier text.
                    if (!isCompleted)
                    {
                        // Uses the single-stat form of TestStat: only
                        // TotalMatchVictoriesOverAnyHumanTugOfWar with threshold 1 and no second
                        // stat pair. The count "1" and PlayerHuman (singular) match that
                        // threshold.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallGold10,
                        ChallengeImage.ForegroundTugOfWar,
                        2025,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, 1)
                        );
                    }

                    // Completed twin of the block above: 2025, BackgroundSmallGold10, PlayerHuman
                    // and -1 are repeated, and the tracking arguments are replaced by null, null
                    // and StatType.Null.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallGold10,
                    ChallengeImage.ForegroundTugOfWar,
                    2025,
                    StringId.QuestMultiplayerMatchVictoryOverPlayer,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.PlayerHuman),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_2:

                    // A win using RepeatedColorLock with no opponent named. The UsingModifier
                    // template takes the modifier in the second content slot, and no count string
                    // is passed even though the threshold is 1.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesConsecutiveTugOfWar, which is not tied to an
                        // opponent type, plus ConsecutiveMatchPlaysUsingRepeatedColorLock at 1.
                        // RepeatedColorLock gives 409.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallGold11,
                        ChallengeImage.ForegroundTugOfWar,
                        2100,
                        StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    }

                    // Completed form with 2100 and 409 kept and no stat or test attached; the
                    // three trailing content slots stay null as in the incomplete form.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallGold11,
                    ChallengeImage.ForegroundTugOfWar,
                    2100,
                    StringId.QuestMultiplayerMatchVictoryUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                    null,
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    409,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_2:

                    // One win over a hard bot or harder with the TogglingBlockers modifier text.
                    // Its play stat is ConsecutiveMatchPlaysUsingFloatingBlockers, the pairing
                    // every TogglingBlockers case in this file uses.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar rather
                        // than the medium-bot stat, matching the RobotHard opponent text.
                        // TogglingBlockers gives 209.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum01,
                        ChallengeImage.ForegroundTugOfWar,
                        2125,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum01, 2125, RobotHard, TogglingBlockers
                    // and 209 are repeated without the tracking arguments.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum01,
                    ChallengeImage.ForegroundTugOfWar,
                    2125,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotHard),
                    new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    209,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_0:

                    // Three wins over medium bots with TogglingBlockers and a handicap. The
                    // Singular handicap template leaves the fifth content slot null, while the
                    // Plural template cases below fill it with a number.
                    if (!isCompleted)
                    {
                        // Threshold 3 selects TestStatAndResetStartingValueWhenQueried with three
                        // stat pairs: the medium-bot win stat at 3,
                        // ConsecutiveMatchPlaysUsingFloatingBlockers at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum02,
                        ChallengeImage.ForegroundTugOfWar,
                        2175,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    }

                    // Completed form with 2175, the handicapping Singular template, "3",
                    // RobotMediumPlural and 209 kept and the three-pair test dropped.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum02,
                    ChallengeImage.ForegroundTugOfWar,
                    2175,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    209,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_14:

                    // One win over a hard bot or harder with Wildcards. This is the same shape as
                    // the TogglingBlockers hard-bot case above, with a different modifier text,
                    // play stat and integer.
                    if (!isCompleted)
                    {
                        // Pairs TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar at 1
                        // with ConsecutiveMatchPlaysUsingWildcards at 1 through TestStat.
                        // Wildcards gives 309.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum04,
                        ChallengeImage.ForegroundTugOfWar,
                        2200,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum04, 2200, RobotHard, Wildcards and
                    // 309 with null stats group, null enhancer and StatType.Null.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum04,
                    ChallengeImage.ForegroundTugOfWar,
                    2200,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotHard),
                    new ContentString(StringId.ConfigurationModifierWildcards),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    309,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_9:

                    // Three wins over medium bots with Wildcards and a handicap. This mirrors the
                    // TogglingBlockers handicap case, and again the Singular template leaves the
                    // fifth slot null.
                    if (!isCompleted)
                    {
                        // Three pairs passed to the reset-variant test: the medium-bot win stat at
                        // 3, Wildcards plays at 1 and HandicapLevel1or2or3 plays at 1. The count
                        // "3" matches the first threshold.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum05,
                        ChallengeImage.ForegroundTugOfWar,
                        2225,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum05, 2225, "3", RobotMediumPlural,
                    // Wildcards and 309 repeated without tracking.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum05,
                    ChallengeImage.ForegroundTugOfWar,
                    2225,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierWildcards),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    309,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_3:

                    // A win using Sprouts with no opponent, laid out like the RepeatedColorLock
                    // UsingModifier case, with the modifier in the second content slot and no
                    // count string.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesConsecutiveTugOfWar with
                        // ConsecutiveMatchPlaysUsingSprouts at 1. Sprouts gives 509, the same
                        // value as the Sprouts bot cases.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum06,
                        ChallengeImage.ForegroundTugOfWar,
                        2250,
                        StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    }

                    // Completed form with BackgroundSmallPlatinum06, 2250 and 509 kept. No stat,
                    // enhancer or test is passed.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum06,
                    ChallengeImage.ForegroundTugOfWar,
                    2250,
                    StringId.QuestMultiplayerMatchVictoryUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString(StringId.ConfigurationModifierSprouts),
                    null,
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    509,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_0:

                    // One win over any human with the RubberBanding template. No modifier text is
                    // given, so the fourth and fifth slots are null and the second integer is -1.
                    if (!isCompleted)
                    {
                        // Uses the same win stat as the plain human case,
                        // TotalMatchVictoriesOverAnyHumanTugOfWar, but adds
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1 as a second TestStat
                        // pair.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum08,
                        ChallengeImage.ForegroundTugOfWar,
                        2300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum08, 2300, the RubberBanding template,
                    // "1", PlayerHuman and -1 without tracking arguments.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum08,
                    ChallengeImage.ForegroundTugOfWar,
                    2300,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.PlayerHuman),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_25:

                    // Two wins over medium bots with RepeatedColorLock. The plural robot text goes
                    // with a count above 1, as it does in every case here with a count of 2 or 3.
                    if (!isCompleted)
                    {
                        // Threshold 2 moves this case from TestStat to
                        // TestStatAndResetStartingValueWhenQueried. The pairs are the medium-bot
                        // win stat at 2 and RepeatedColorLock plays at 1. RepeatedColorLock gives
                        // 409.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum09,
                        ChallengeImage.ForegroundTugOfWar,
                        2325,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum09, 2325, "2", RobotMediumPlural,
                    // RepeatedColorLock and 409 with no stat attached.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum09,
                    ChallengeImage.ForegroundTugOfWar,
                    2325,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    409,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_37:

                    // Two wins over medium bots with Sprouts. This has the same structure as the
                    // RepeatedColorLock two-win case just above, changing only the image, number,
                    // modifier, play stat and integer.
                    if (!isCompleted)
                    {
                        // The reset-variant test takes the medium-bot win stat at 2 and
                        // ConsecutiveMatchPlaysUsingSprouts at 1. Sprouts gives 509.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum10,
                        ChallengeImage.ForegroundTugOfWar,
                        2375,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum10, 2375, "2", Sprouts and 509
                    // repeated, with null and StatType.Null in place of tracking.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum10,
                    ChallengeImage.ForegroundTugOfWar,
                    2375,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierSprouts),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    509,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_48:

                    // One win over a medium bot with StaggeredBlockLock. This is the first case
                    // here to use that modifier, and it takes 609 as its second integer.
                    if (!isCompleted)
                    {
                        // TestStat pairs the medium-bot win stat at 1 with
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1. The modifier text and
                        // the play stat share the StaggeredBlockLock name.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallPlatinum11,
                        ChallengeImage.ForegroundTugOfWar,
                        2400,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        609,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                        );
                    }

                    // Completed form: BackgroundSmallPlatinum11, 2400, RobotMedium,
                    // StaggeredBlockLock and 609 with nothing to track.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallPlatinum11,
                    ChallengeImage.ForegroundTugOfWar,
                    2400,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotMedium),
                    new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    609,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_1:

                    // Two wins over any humans with no modifier. The count "2" pairs with
                    // PlayerHumanPlural, and the extra slots are null.
                    if (!isCompleted)
                    {
                        // The reset variant is called with a single stat pair,
                        // TotalMatchVictoriesOverAnyHumanTugOfWar at 2, because the threshold is
                        // above 1 even with no second condition.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow02,
                        ChallengeImage.ForegroundTugOfWar,
                        2450,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanTugOfWar, 2)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow02, 2450, "2", PlayerHumanPlural and
                    // -1 with null stats group, enhancer and StatType.Null.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow02,
                    ChallengeImage.ForegroundTugOfWar,
                    2450,
                    StringId.QuestMultiplayerMatchVictoryOverPlayer,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_60:

                    // One win over a medium bot with RowShift. This is the only RowShift case in
                    // this switch, and it gives 709 as the second integer.
                    if (!isCompleted)
                    {
                        // TestStat pairs the medium-bot win stat at 1 with
                        // ConsecutiveMatchPlaysUsingRowShift at 1. The count "1" matches the first
                        // threshold.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow03,
                        ChallengeImage.ForegroundTugOfWar,
                        2475,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotMedium),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        709,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow03, 2475, RobotMedium, RowShift and
                    // 709 repeated without tracking.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow03,
                    ChallengeImage.ForegroundTugOfWar,
                    2475,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotMedium),
                    new ContentString(StringId.ConfigurationModifierRowShift),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    709,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_1:

                    // Two wins over humans with a handicap and no modifier. The Singular handicap
                    // template leaves the fourth and fifth slots null, and the second integer is
                    // -1.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, a different
                        // StatType from the plain human cases, which use
                        // TotalMatchVictoriesOverAnyHumanTugOfWar. HandicapLevel1or2or3 plays at 1
                        // is added as the second pair.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow04,
                        ChallengeImage.ForegroundTugOfWar,
                        2500,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow04, 2500, the handicapping Singular
                    // template, "2" and PlayerHumanPlural with no stat attached.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow04,
                    ChallengeImage.ForegroundTugOfWar,
                    2500,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.PlayerHumanPlural),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_4:

                    // Two wins over medium bots with the RubberBanding template and no modifier,
                    // so the second integer is -1.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, without
                        // Consecutive in its name, unlike the modifier bot cases. The reset
                        // variant takes it at 2 and RubberBandingEnabled plays at 1.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow06,
                        ChallengeImage.ForegroundTugOfWar,
                        2525,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotMediumPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow06, 2525, the RubberBanding template,
                    // "2" and RobotMediumPlural with null, null and StatType.Null.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow06,
                    ChallengeImage.ForegroundTugOfWar,
                    2525,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("2"),
                    new ContentString(StringId.RobotMediumPlural),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_2:

                    // Three wins over easy bots with the Plural handicap template. This fills the
                    // fifth content slot with "3", and that number matches the HandicapLevel3 play
                    // stat required below.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, the
                        // only easy-bot stat in this switch. The reset variant takes it at 3 with
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow07,
                        ChallengeImage.ForegroundTugOfWar,
                        2575,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotEasyPlural),
                        new ContentString("3"),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1)
                        );
                    }

                    // Completed form: the fifth-slot "3" is kept along with
                    // BackgroundSmallRainbow07, 2575 and RobotEasyPlural, so the handicap text
                    // still renders without tracking.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow07,
                    ChallengeImage.ForegroundTugOfWar,
                    2575,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotEasyPlural),
                    new ContentString("3"),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_6:

                    // Three wins over medium bots with RubberBanding. This is the same shape as
                    // the two-win RubberBanding case, with the count and threshold raised to 3.
                    if (!isCompleted)
                    {
                        // The reset variant takes TotalMatchVictoriesOverMediumBotOrHarderTugOfWar
                        // at 3 and RubberBandingEnabled plays at 1. The count "3" matches.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow08,
                        ChallengeImage.ForegroundTugOfWar,
                        2600,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow08, 2600, "3" and RobotMediumPlural
                    // repeated, with no stat or test.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow08,
                    ChallengeImage.ForegroundTugOfWar,
                    2600,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_3:

                    // Three wins over medium bots with the Singular handicap template and no
                    // modifier. The fourth and fifth slots are null and the second integer is -1.
                    if (!isCompleted)
                    {
                        // The reset variant takes the medium-bot Consecutive win stat at 3 and
                        // HandicapLevel1or2or3 plays at 1. This is the handicap condition every
                        // Singular handicap case here uses.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow10,
                        ChallengeImage.ForegroundTugOfWar,
                        2625,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow10, 2625, the handicapping Singular
                    // template, "3" and RobotMediumPlural without tracking.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow10,
                    ChallengeImage.ForegroundTugOfWar,
                    2625,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_4:

                    // A win using StaggeredBlockLock with no opponent, laid out like the other
                    // UsingModifier cases: modifier in the second slot and no count string.
                    if (!isCompleted)
                    {
                        // Tracks TotalMatchVictoriesConsecutiveTugOfWar with StaggeredBlockLock
                        // plays at 1. StaggeredBlockLock gives 609, matching the bot case that
                        // uses that modifier.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper01,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundTugOfWar,
                        2650,
                        StringId.QuestMultiplayerMatchVictoryUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        null,
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        609,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1)
                        );
                    }

                    // Completed form: BackgroundSmallRainbow11, 2650 and 609 kept, with nothing to
                    // track.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper01,
                    ChallengeImage.BackgroundSmallRainbow11,
                    ChallengeImage.ForegroundTugOfWar,
                    2650,
                    StringId.QuestMultiplayerMatchVictoryUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                    null,
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    609,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_3:

                    // From here the first image argument switches to BackgroundBigCopper02. Three
                    // wins over medium bots with TogglingBlockers and no handicap condition,
                    // unlike the earlier TogglingBlockers handicap case with the same count.
                    if (!isCompleted)
                    {
                        // The reset variant takes the medium-bot win stat at 3 and
                        // FloatingBlockers plays at 1. TogglingBlockers gives 209.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundTugOfWar,
                        2675,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1)
                        );
                    }

                    // Completed form: BackgroundBigCopper02, BackgroundSmallCopper01, 2675, "3",
                    // TogglingBlockers and 209 with null stats group, enhancer and StatType.Null.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper02,
                    ChallengeImage.BackgroundSmallCopper01,
                    ChallengeImage.ForegroundTugOfWar,
                    2675,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    209,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_15:

                    // Three wins over medium bots with Wildcards and no handicap. This matches the
                    // TogglingBlockers case above except for the modifier, the play stat and 309.
                    if (!isCompleted)
                    {
                        // The reset variant takes the medium-bot win stat at 3 and
                        // ConsecutiveMatchPlaysUsingWildcards at 1. The count "3" matches the
                        // first threshold.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallCopper02,
                        ChallengeImage.ForegroundTugOfWar,
                        2700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierWildcards),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        309,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1)
                        );
                    }

                    // Completed form: BackgroundSmallCopper02, 2700, "3", RobotMediumPlural,
                    // Wildcards and 309 without tracking.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper02,
                    ChallengeImage.BackgroundSmallCopper02,
                    ChallengeImage.ForegroundTugOfWar,
                    2700,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierWildcards),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    309,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_2:

                    // Three wins over humans with a handicap. The number 2700 equals the previous
                    // case's, so values in that position are not unique across this switch.
                    if (!isCompleted)
                    {
                        // The reset variant takes
                        // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar at 3 and
                        // HandicapLevel1or2or3 plays at 1. This is the two-win human handicap case
                        // with the threshold raised.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallCopper04,
                        ChallengeImage.ForegroundTugOfWar,
                        2700,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1)
                        );
                    }

                    // Completed form: BackgroundSmallCopper04, 2700, the handicapping Singular
                    // template, "3" and PlayerHumanPlural with no stat attached.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper02,
                    ChallengeImage.BackgroundSmallCopper04,
                    ChallengeImage.ForegroundTugOfWar,
                    2700,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.PlayerHumanPlural),
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    -1,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_1:

                    // Three wins over medium bots with TogglingBlockers and the Plural handicap
                    // template. The fifth content slot is "2", matching the HandicapLevel2or3 play
                    // stat below, just as "3" matched HandicapLevel3 earlier.
                    if (!isCompleted)
                    {
                        // Three pairs passed to the reset variant: the medium-bot win stat at 3,
                        // FloatingBlockers plays at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1. Changing the
                        // fifth-slot number without this stat would leave the text and test out of
                        // step.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallCopper05,
                        ChallengeImage.ForegroundTugOfWar,
                        2750,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        209,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1)
                        );
                    }

                    // Completed form keeps the fifth-slot "2", the Plural template,
                    // BackgroundSmallCopper05, 2750 and 209, and drops the test.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper02,
                    ChallengeImage.BackgroundSmallCopper05,
                    ChallengeImage.ForegroundTugOfWar,
                    2750,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("3"),
                    new ContentString(StringId.RobotMediumPlural),
                    new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                    new ContentString("2"),
                    ChallengeBucketId.TugOfWarBucket,
                    209,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_26:

                    // One win over a hard bot or harder with RepeatedColorLock. This is the same
                    // shape as the hard-bot TogglingBlockers and Wildcards cases.
                    if (!isCompleted)
                    {
                        // TestStat pairs the hard-bot win stat at 1 with RepeatedColorLock plays
                        // at 1. RepeatedColorLock gives 409.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallCopper06,
                        ChallengeImage.ForegroundTugOfWar,
                        2775,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        409,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1)
                        );
                    }

                    // Completed form: BackgroundSmallCopper06, 2775, RobotHard, RepeatedColorLock
                    // and 409 with null, null and StatType.Null.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper02,
                    ChallengeImage.BackgroundSmallCopper06,
                    ChallengeImage.ForegroundTugOfWar,
                    2775,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotHard),
                    new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    409,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_38:

                    // One win over a hard bot or harder with Sprouts. This is the last listed case
                    // and has the largest number in this switch, 2800.
                    if (!isCompleted)
                    {
                        // TestStat pairs the hard-bot win stat at 1 with
                        // ConsecutiveMatchPlaysUsingSprouts at 1. Sprouts gives 509.
                        return new Challenge(challengeId,
                        ChallengeImage.BackgroundBigCopper02,
                        ChallengeImage.BackgroundSmallCopper08,
                        ChallengeImage.ForegroundTugOfWar,
                        2800,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotHard),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509,
                        statsHTugOfWarMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                        TestStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1)
                        );
                    }

                    // Completed form: BackgroundSmallCopper08, 2800, RobotHard, Sprouts and 509
                    // repeated without tracking arguments.
                    return new Challenge(challengeId,
                    ChallengeImage.BackgroundBigCopper02,
                    ChallengeImage.BackgroundSmallCopper08,
                    ChallengeImage.ForegroundTugOfWar,
                    2800,
                    StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                    new ContentString(StringId.TugOfWar),
                    new ContentString("1"),
                    new ContentString(StringId.RobotHard),
                    new ContentString(StringId.ConfigurationModifierSprouts),
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    509,
                    null,
                    null,
                    StatType.Null);

                //==============================================================

                default:
                    // Any id not matched above, including ids from other groups, yields null here
                    // rather than an exception.
                    return null;
            }
        }
    }
}
