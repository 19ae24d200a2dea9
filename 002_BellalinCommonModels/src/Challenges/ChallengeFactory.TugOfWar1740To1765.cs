/*
 * Builds the Challenge object for each tug-of-war challenge id in this group, and returns null for
 * any id it does not list. One private static method switches on the id. In each case, the
 * isCompleted flag picks one of two constructor calls. Both calls share the same images, integer,
 * quest text, content strings, bucket and sort order. Only the in-progress call adds the stat
 * wiring: a stat-total source, an enhancer setting, the total stat type, a starting value and a
 * pass test. Nothing is cached between calls, so each call constructs a new Challenge, and on the
 * in-progress path it runs the stat helper methods again.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Defines the challenges/rewards for the game.
    /// </summary>
    public static partial class ChallengeFactory
    {
        #region Challenge Definitions

        /// <summary>
        /// Tug of War (Rainbow)
        /// </summary>
        private static Challenge GetTugOfWar1740To1765Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each case returns from both of its branches, so no case falls through. Cases are
            // ordered by their small background image (Platinum, then Rainbow, Copper, Silver,
            // each ascending), not by id.
            switch (challengeId)
            {
// This is the only case here that names RobotHardPlural and the
// TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar stat. Every other case pairs
// RobotNightmarePlural with the nightmare-bot stat, or a human text with the any-human stat.
// Changing the opponent text therefore also means changing that stat in TotalStatType, in
// StartingValueFromStat and in the test.
case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_116:
    // isCompleted chooses the constructor shape. False adds getStatTotal, shouldShowEnhancer,
    // TotalStatType, startingValue and testStat. True omits all five, so they take the
    // constructor's defaults and none of the stat helpers below is called.
    if (!isCompleted)
    {
        // Test trace: 3 on the HardBotOrHarder total, matching the displayed "3", plus 1 on
        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 and 1 on
        // ConsecutiveMatchPlaysWithRubberBandingEnabled. The rubber-banding pair appears only in
        // the H030Rb cases, which also use the RubberBanding quest text. As in every H030 and
        // H030Rb case, the fifth content string is null and the test has no handicap pair.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallPlatinum10,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotHardPlural),
            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1109,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallPlatinum10,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotHardPlural),
           new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1109);
// Two consecutive wins over humans with ColumnFlip and handicapping. The displayed handicap "2"
// pairs with ConsecutiveMatchPlaysUsingHandicapLevel2or3. In every case here, a displayed "3"
// pairs with ConsecutiveMatchPlaysUsingHandicapLevel3 instead, so the string and the stat must
// change together.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_67:
    // The else branch repeats the eleven positional arguments and the sort order exactly. Editing
    // one branch alone would make the completed challenge show different images, text or order
    // from the in-progress one.
    if (!isCompleted)
    {
        // Every ColumnFlip case in this switch uses sort order 909, just as every
        // NoRepeatedColumns3 case uses 1109 and every SecondShotPassThrough case uses 1009. The
        // order therefore follows the modifier, not the count, opponent or handicap. Test trace: 2
        // on TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1 on
        // ConsecutiveMatchPlaysUsingColumnFlip and 1 on the Level2or3 handicap stat.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallPlatinum11,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierColumnFlip),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 909,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallPlatinum11,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierColumnFlip),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 909);
// This is one of four cases, with the ones ending _84, _42 and _51, that call TestStat rather than
// TestStatAndResetStartingValueWhenQueried. Each of the four asks for exactly 1 win and uses the
// singular PlayerHuman text. Every case that asks for 2 or 3 uses a plural opponent text and the
// other helper.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_75:
    // On the completed path the TestStat call is never made, because the else branch passes no
    // testStat argument.
    if (!isCompleted)
    {
        // Test trace: 1 on the any-human total, 1 on
        // ConsecutiveMatchPlaysUsingSecondShotPassThrough and 1 on the Level2or3 handicap stat,
        // matching the displayed count "1" and handicap "2". The Rainbow02 small background is
        // used by no other case; no two cases in this switch share a small background.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow02,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("1"),
            new ContentString(StringId.PlayerHuman),
            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1009,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStat(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow02,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("1"),
           new ContentString(StringId.PlayerHuman),
           new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1009);
// Same requirements as the case ending _75, one win over a single human at handicap "2", but with
// NoRepeatedColumns3, sort order 1109 and the Rainbow03 small background. It also calls TestStat
// rather than the resetting helper.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_84:
    // StartingValueFromStat runs only on this path, once per call to the method, because C#
    // evaluates each argument when the constructor call is made.
    if (!isCompleted)
    {
        // In every case here, the stat in TotalStatType, the stat passed to StartingValueFromStat
        // and the first stat in the test are the same; keep all three aligned when editing. Here
        // they are the any-human total, with a required count of 1.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow03,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("1"),
            new ContentString(StringId.PlayerHuman),
            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1109,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStat(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow03,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("1"),
           new ContentString(StringId.PlayerHuman),
           new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1109);
// A plain H030 case: two consecutive wins over nightmare bots with ColumnFlip, with no handicap
// and no rubber banding. Its test therefore holds only two stat pairs.
case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_93:
    // The completed branch still passes null as the fifth content string, so the positional
    // arguments line up with the in-progress call.
    if (!isCompleted)
    {
        // Test trace: 2 on TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar and 1 on
        // ConsecutiveMatchPlaysUsingColumnFlip. Every H030 case here uses the plain
        // QuestMultiplayerMatchVictoryOverPlayerUsingModifier text, while every H530 and H531 case
        // uses the HandicappingPlural text.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow04,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierColumnFlip),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 909,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow04,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierColumnFlip),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 909);
// Three consecutive nightmare-bot wins with DoubleShot at handicap "3". Every H530 case here uses
// the nightmare-bot stat with a handicap pair, and every H531 case uses the any-human stat with a
// handicap pair.
case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_62:
    // Both branches pass the integer 5600, which all ten cases on BackgroundBigRainbow01 share.
    // This method only forwards it and never reads it.
    if (!isCompleted)
    {
        // DoubleShot sorts at 809. Test trace: 3 on the nightmare-bot total, 1 on
        // ConsecutiveMatchPlaysUsingDoubleShot and 1 on ConsecutiveMatchPlaysUsingHandicapLevel3,
        // agreeing with the displayed count "3" and handicap "3".
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow06,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierDoubleShot),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 809,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow06,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierDoubleShot),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 809);
// Shares its count, opponent, modifier, integer and sort order 809 with the case ending _62, but
// has no handicap. The fifth string is null, the quest text is the plain H030 one, and the test
// lacks the Level3 pair.
case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_82:
    // In the completed branch challengeSortOrder is the only named argument, so the eleven
    // positional arguments must keep the constructor's order.
    if (!isCompleted)
    {
        // Test trace: 3 on the nightmare-bot total and 1 on ConsecutiveMatchPlaysUsingDoubleShot.
        // Two cases can share a sort order, as this one does with the case ending _62; ordering
        // between them is left to whatever sorts on it.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow07,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierDoubleShot),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 809,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow07,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierDoubleShot),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 809);
// An H030Rb case: three nightmare-bot wins with StaggeredBlockLock and rubber banding. The fifth
// string is null, yet the test still holds three pairs, because the rubber-banding pair takes the
// place of a handicap pair.
case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_59:
    // Every in-progress branch in this switch passes statsHTugOfWarMatchVictories and noEnhancer
    // unchanged; only the stats and thresholds in the test and the total stat differ from case to
    // case.
    if (!isCompleted)
    {
        // StaggeredBlockLock sorts at 609. Test trace: 3 on the nightmare-bot total, 1 on
        // ConsecutiveMatchPlaysUsingStaggeredBlockLock and 1 on
        // ConsecutiveMatchPlaysWithRubberBandingEnabled.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow08,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 609,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow08,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 609);
// Differs from the case ending _93 in two ways: it requires 3 wins instead of 2, and it adds a
// level-3 handicap, with the HandicappingPlural quest text and a "3" fifth string. Both keep
// ColumnFlip's sort order 909.
case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_71:
    // A completed challenge is constructed fresh on each call, just as the in-progress one is; no
    // instance is reused between calls.
    if (!isCompleted)
    {
        // Test trace: 3 on TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1 on
        // ConsecutiveMatchPlaysUsingColumnFlip and 1 on ConsecutiveMatchPlaysUsingHandicapLevel3,
        // matching the displayed "3" and "3".
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow10,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierColumnFlip),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 909,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow10,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierColumnFlip),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 909);
// The only TogglingBlockers case in this switch; its sort order 209 is the lowest here. It is also
// the last case on BackgroundBigRainbow01 and the last to pass 5600.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_8:
    // As in every case, the completed branch keeps sort order 209, so a finished challenge stays
    // in the same position as its in-progress form.
    if (!isCompleted)
    {
        // Three human wins at handicap "3". The test asks for 3 on the any-human total and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel3, with the modifier pair in between.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow01,
            ChallengeImage.BackgroundSmallRainbow11,
            ChallengeImage.ForegroundTugOfWar,
            5600,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 209,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow01,
           ChallengeImage.BackgroundSmallRainbow11,
           ChallengeImage.ForegroundTugOfWar,
           5600,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierTogglingBlockers),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 209);
// The first case on BackgroundBigRainbow02 and the first to pass 5625. From here down the switch
// the integer rises in steps of 25, through 5650 and 5675, to 5700.
case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_79:
    // The integer 5625 appears in both branches; changing it in one only would make completed and
    // in-progress forms differ.
    if (!isCompleted)
    {
        // Three nightmare-bot wins with SecondShotPassThrough at handicap "2", so it sorts at
        // 1009. Test trace: 3 on the nightmare-bot total, 1 on
        // ConsecutiveMatchPlaysUsingSecondShotPassThrough and 1 on the Level2or3 handicap stat.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper01,
            ChallengeImage.ForegroundTugOfWar,
            5625,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1009,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper01,
           ChallengeImage.ForegroundTugOfWar,
           5625,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1009);
// The only Wildcards case, sorted at 309: three human wins at handicap level 3, on the Copper02
// small background.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_17:
    // On this path the plural PlayerHumanPlural text pairs with a count of 3; the singular text
    // appears only with a count of 1.
    if (!isCompleted)
    {
        // Test trace: 3 on the any-human total, 1 on ConsecutiveMatchPlaysUsingWildcards and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper02,
            ChallengeImage.ForegroundTugOfWar,
            5625,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierWildcards),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 309,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingWildcards, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper02,
           ChallengeImage.ForegroundTugOfWar,
           5625,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierWildcards),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 309);
// Two human wins with RepeatedColorLock at handicap "3", sorted at 409. The case ending _26 near
// the end shares the modifier, handicap and sort order but asks for 3 wins.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_25:
    // The completed branch uses the same 5625 integer and Copper04 background as the in-progress
    // one.
    if (!isCompleted)
    {
        // Test trace: 2 on the any-human total, 1 on ConsecutiveMatchPlaysUsingRepeatedColorLock
        // and 1 on ConsecutiveMatchPlaysUsingHandicapLevel3, matching the displayed "2" and "3".
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper04,
            ChallengeImage.ForegroundTugOfWar,
            5625,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 409,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper04,
           ChallengeImage.ForegroundTugOfWar,
           5625,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 409);
// The first case to pass 5650. It asks for three nightmare-bot wins with NoRepeatedColumns3 at
// handicap "2", and so sorts at 1109.
case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_88:
    // The starting value and test below both name the nightmare-bot total; the any-human stat
    // would not match the RobotNightmarePlural text shown.
    if (!isCompleted)
    {
        // Test trace: 3 on TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1 on
        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 and 1 on the Level2or3 handicap stat.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper05,
            ChallengeImage.ForegroundTugOfWar,
            5650,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1109,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper05,
           ChallengeImage.ForegroundTugOfWar,
           5650,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1109);
// The only Sprouts case, sorted at 509: two human wins at handicap level 3, on the Copper06 small
// background.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_34:
    // As elsewhere, only the in-progress branch calls StartingValueFromStat and the test helper; a
    // completed challenge is built without them.
    if (!isCompleted)
    {
        // Test trace: 2 on the any-human total, 1 on ConsecutiveMatchPlaysUsingSprouts and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper06,
            ChallengeImage.ForegroundTugOfWar,
            5650,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierSprouts),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 509,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingSprouts, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper06,
           ChallengeImage.ForegroundTugOfWar,
           5650,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierSprouts),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 509);
// The third of the four TestStat cases: one win over a single human with StaggeredBlockLock at
// handicap "3". It shares sort order 609 with the H030Rb StaggeredBlockLock case.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_42:
    // Because the count is 1, the opponent text is the singular PlayerHuman in both branches.
    if (!isCompleted)
    {
        // Test trace: 1 on the any-human total, 1 on ConsecutiveMatchPlaysUsingStaggeredBlockLock
        // and 1 on ConsecutiveMatchPlaysUsingHandicapLevel3, passed to TestStat.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper08,
            ChallengeImage.ForegroundTugOfWar,
            5650,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("1"),
            new ContentString(StringId.PlayerHuman),
            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 609,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStat(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper08,
           ChallengeImage.ForegroundTugOfWar,
           5650,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("1"),
           new ContentString(StringId.PlayerHuman),
           new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 609);
// Same as the case ending _93 but asking for 3 wins instead of 2, with the integer 5650 and the
// Copper09 background. The test again holds only two pairs because plain H030 cases carry no
// handicap or rubber banding.
case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_94:
    // The null fifth argument is repeated in the completed branch to keep argument positions
    // aligned.
    if (!isCompleted)
    {
        // Test trace: 3 on the nightmare-bot total and 1 on ConsecutiveMatchPlaysUsingColumnFlip,
        // passed to TestStatAndResetStartingValueWhenQueried.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper09,
            ChallengeImage.ForegroundTugOfWar,
            5650,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierColumnFlip),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 909,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper09,
           ChallengeImage.ForegroundTugOfWar,
           5650,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierColumnFlip),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 909);
// The last of the four TestStat cases: one win over a single human with RowShift at handicap "3",
// sorted at 709.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_51:
    // The completed branch keeps sort order 709 and the Copper10 background.
    if (!isCompleted)
    {
        // Test trace: 1 on the any-human total, 1 on ConsecutiveMatchPlaysUsingRowShift and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper10,
            ChallengeImage.ForegroundTugOfWar,
            5650,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("1"),
            new ContentString(StringId.PlayerHuman),
            new ContentString(StringId.ConfigurationModifierRowShift),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 709,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStat(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1,
                StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper10,
           ChallengeImage.ForegroundTugOfWar,
           5650,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("1"),
           new ContentString(StringId.PlayerHuman),
           new ContentString(StringId.ConfigurationModifierRowShift),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 709);
// The first case to pass 5675. It asks for three human wins with DoubleShot at handicap "2", so it
// sorts at 809 like the other DoubleShot cases.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_59:
    // Both branches pass the "2" handicap string; it must stay paired with the Level2or3 stat in
    // the test.
    if (!isCompleted)
    {
        // Test trace: 3 on the any-human total, 1 on ConsecutiveMatchPlaysUsingDoubleShot and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel2or3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallCopper11,
            ChallengeImage.ForegroundTugOfWar,
            5675,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierDoubleShot),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 809,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallCopper11,
           ChallengeImage.ForegroundTugOfWar,
           5675,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierDoubleShot),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 809);
// Same modifier, handicap and sort order 909 as the case ending _67, but asking for 3 human wins
// instead of 2, on the Silver02 background.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_68:
    // Only the in-progress branch names the any-human stat; the completed branch relies on the
    // constructor's default for TotalStatType.
    if (!isCompleted)
    {
        // Test trace: 3 on the any-human total, 1 on ConsecutiveMatchPlaysUsingColumnFlip and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel2or3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver02,
            ChallengeImage.ForegroundTugOfWar,
            5675,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierColumnFlip),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 909,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver02,
           ChallengeImage.ForegroundTugOfWar,
           5675,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierColumnFlip),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 909);
// A plain H030 case: two nightmare-bot wins with SecondShotPassThrough and no handicap, sorted at
// 1009.
case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_105:
    // The completed branch passes null as the fifth string, as the in-progress one does.
    if (!isCompleted)
    {
        // Test trace: 2 on the nightmare-bot total and 1 on
        // ConsecutiveMatchPlaysUsingSecondShotPassThrough; there is no third pair.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver03,
            ChallengeImage.ForegroundTugOfWar,
            5675,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1009,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver03,
           ChallengeImage.ForegroundTugOfWar,
           5675,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1009);
// An H030Rb case: three nightmare-bot wins with RowShift and rubber banding, sorted at 709. It
// shares the modifier with the TestStat case ending _51, which targets one human instead.
case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_71:
    // The RubberBanding quest text is used in both branches here; changing it in only one would
    // make completed and in-progress forms differ.
    if (!isCompleted)
    {
        // Test trace: 3 on the nightmare-bot total, 1 on ConsecutiveMatchPlaysUsingRowShift and 1
        // on ConsecutiveMatchPlaysWithRubberBandingEnabled.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver04,
            ChallengeImage.ForegroundTugOfWar,
            5675,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierRowShift),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 709,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingRowShift, 1,
                StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver04,
           ChallengeImage.ForegroundTugOfWar,
           5675,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierRowShift),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 709);
// The first case to pass 5700. It asks for two human wins with SecondShotPassThrough at handicap
// "2". Unlike the one-win case ending _75, it uses the plural text and
// TestStatAndResetStartingValueWhenQueried.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_76:
    // Sort order 1009 is repeated in the completed branch so a finished challenge keeps its place.
    if (!isCompleted)
    {
        // Test trace: 2 on the any-human total, 1 on
        // ConsecutiveMatchPlaysUsingSecondShotPassThrough and 1 on
        // ConsecutiveMatchPlaysUsingHandicapLevel2or3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver06,
            ChallengeImage.ForegroundTugOfWar,
            5700,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1009,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver06,
           ChallengeImage.ForegroundTugOfWar,
           5700,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1009);
// A two-win counterpart of the case ending _84: NoRepeatedColumns3 at handicap "2", sort order
// 1109. Because the count is 2, it uses the plural text and the resetting helper.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_85:
    // Both branches use the Silver07 background and the integer 5700.
    if (!isCompleted)
    {
        // Test trace: 2 on the any-human total, 1 on ConsecutiveMatchPlaysUsingNoRepeatedColumns3
        // and 1 on ConsecutiveMatchPlaysUsingHandicapLevel2or3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver07,
            ChallengeImage.ForegroundTugOfWar,
            5700,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
            new ContentString("2"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1109,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver07,
           ChallengeImage.ForegroundTugOfWar,
           5700,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
           new ContentString("2"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1109);
// A plain H030 case: two nightmare-bot wins with NoRepeatedColumns3 and no handicap, sorted at
// 1109.
case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_117:
    // The completed branch keeps the plain H030 quest text and the null fifth string.
    if (!isCompleted)
    {
        // Test trace: 2 on the nightmare-bot total and 1 on
        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3.
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver08,
            ChallengeImage.ForegroundTugOfWar,
            5700,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
            new ContentString(StringId.TugOfWar),
            new ContentString("2"),
            new ContentString(StringId.RobotNightmarePlural),
            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
            null,
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 1109,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 2,
                StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver08,
           ChallengeImage.ForegroundTugOfWar,
           5700,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
           new ContentString(StringId.TugOfWar),
           new ContentString("2"),
           new ContentString(StringId.RobotNightmarePlural),
           new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
           null,
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 1109);
// The last listed case: three human wins with RepeatedColorLock at handicap "3", sorted at 409
// like the two-win case ending _25.
case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_26:
    // As in every case, the completed call is the in-progress call with the five stat arguments
    // removed.
    if (!isCompleted)
    {
        // Test trace: 3 on the any-human total, 1 on ConsecutiveMatchPlaysUsingRepeatedColorLock
        // and 1 on ConsecutiveMatchPlaysUsingHandicapLevel3, matching the displayed "3" and "3".
        return new Challenge(challengeId,
            ChallengeImage.BackgroundBigRainbow02,
            ChallengeImage.BackgroundSmallSilver10,
            ChallengeImage.ForegroundTugOfWar,
            5700,
            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
            new ContentString(StringId.TugOfWar),
            new ContentString("3"),
            new ContentString(StringId.PlayerHumanPlural),
            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
            new ContentString("3"),
            ChallengeBucketId.TugOfWarBucket,
            challengeSortOrder: 409,
            getStatTotal: statsHTugOfWarMatchVictories,
            shouldShowEnhancer: noEnhancer,
            TotalStatType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
            testStat: TestStatAndResetStartingValueWhenQueried(
                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3,
                StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1,
                StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
    }
    else
        return new Challenge(challengeId,
           ChallengeImage.BackgroundBigRainbow02,
           ChallengeImage.BackgroundSmallSilver10,
           ChallengeImage.ForegroundTugOfWar,
           5700,
           StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
           new ContentString(StringId.TugOfWar),
           new ContentString("3"),
           new ContentString(StringId.PlayerHumanPlural),
           new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
           new ContentString("3"),
           ChallengeBucketId.TugOfWarBucket,
           challengeSortOrder: 409);
                // Any id outside the 26 listed cases returns null rather than throwing. Callers
                // must check the result before use, since member access on it would throw
                // NullReferenceException.
                default:
                    return null;
            }
        }
        #endregion
    }
}
