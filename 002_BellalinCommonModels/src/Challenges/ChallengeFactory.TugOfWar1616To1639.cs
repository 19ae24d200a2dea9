/*
 * Builds the Challenge objects for a group of 24 tug-of-war challenge ids. Each one asks the
 * player to win a number of matches against humans or bots, and most also require a gameplay
 * modifier, a handicap level or rubber banding. The method switches on the id, and isCompleted
 * then picks between two constructions that share every display argument. The incomplete
 * construction is wired to stats, a starting value and a test. The completed construction passes
 * null or StatType.Null in those slots. An id that no case matches gets null back.
 */
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Challenge ID Number: 35b
		/// </summary>
        private static Challenge GetTugOfWar1616To1639Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Down this switch, the number after ForegroundTugOfWar never decreases, rising from
            // 4925 to 5075. The big background changes from BackgroundBigGold02 to
            // BackgroundBigPlatinum01 partway down. The small backgrounds step through the
            // Rainbow, Copper and Silver series. Every case has the same shape, and the two
            // branches must be kept in step. Only the last five arguments differ between them, so
            // an edit to an image, count, string or number has to be made twice.
            switch (challengeId)
            {
                // Win one match against a human with Sprouts on and a handicap. In the incomplete
                // call, the last five arguments are: the shared stats source, the shared enhancer,
                // the tracked StatType, StartingValueFromStat on that same StatType, and a test.
                // The test's first stat/target pair repeats the tracked StatType, with the count
                // shown in the second ContentString. Each further pair adds one requirement with a
                // target of 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30 /* H53 */:
                    // isCompleted picks the form. An unfinished challenge gets the stat wiring
                    // needed to measure progress. A finished one keeps the same text, images and
                    // numbers but drops every tracking input, so the two forms look alike on
                    // display.
                    if (!isCompleted) {
                        // Worked reading of this call. ContentString "1" matches the pair
                        // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, and the singular
                        // PlayerHuman goes with that count of one. Sprouts pairs with
                        // ConsecutiveMatchPlaysUsingSprouts and with the 509 after the bucket id.
                        // The trailing "2" matches ConsecutiveMatchPlaysUsingHandicapLevel2or3,
                        // the pairing every HandicappingPlural case with "2" uses in this method.
                        // Only the cases with a target of 1 use plain TestStat; all the others use
                        // the reset variant.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30 /* H53 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else {
                        // The completed form passes null for the stats source, enhancer, starting
                        // value and test, and StatType.Null for the tracked stat. The handicap "2"
                        // is kept, so the text renders the same as before completion.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30 /* H53 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
                    }
                // Win three matches in a row against humans with DoubleShot on. There is no
                // handicap or rubber banding, so the string id is the plain UsingModifier one and
                // the fifth ContentString slot is null.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26 /* H03 */:
                    if (!isCompleted) {
                        // The 809 after the bucket id goes with DoubleShot in every case of this
                        // method. The test is TestStatAndResetStartingValueWhenQueried, with the
                        // any-human consecutive stat at 3 and ConsecutiveMatchPlaysUsingDoubleShot
                        // at 1.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26 /* H03 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else {
                        // Mirrors the incomplete call down to Rainbow05 and 809; only the stat
                        // tail is emptied.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26 /* H03 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundTugOfWar, 4925,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
                    }
                // Handicap with no modifier. The fourth ContentString, the slot that holds the
                // modifier name elsewhere, carries the handicap level "3". The number after the
                // bucket id is -1, as in every case here that names no modifier (this one, H00_11,
                // H50_9 and H00Rb_10).
                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8 /* H51 */:
                    if (!isCompleted) {
                        // The two "3" strings mean different things. The first is the win count,
                        // checked against TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar at 3.
                        // The second is the handicap level, checked by the pair
                        // ConsecutiveMatchPlaysUsingHandicapLevel3, 1. HandicappingPlural with "3"
                        // pairs with the Level3 stat in every such case here.
                        return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8 /* H51 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("3"),
                            null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else {
                        // Completed form keeps both "3" strings and the -1, and drops all
                        // tracking.
                        return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8 /* H51 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString("3"),
                            null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
                    }
                // Rubber-banding variant against bots. Every case whose string id ends in
                // RubberBanding adds the pair ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 to
                // its test. RobotHardPlural as the opponent text goes with the tracked stat
                // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32 /* H03Rb */:
                    if (!isCompleted) {
                        // The test lists three stat/target pairs: 3 consecutive wins over hard
                        // bots or harder, ConsecutiveMatchPlaysUsingRepeatedColorLock at 1, and
                        // rubber banding at 1. RepeatedColorLock is the only modifier here with
                        // 409 after the bucket id.
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32 /* H03Rb */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else {
                        // Completed form keeps RepeatedColorLock and 409 for display; the stat
                        // tail is nulled.
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32 /* H03Rb */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 4950,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null, ChallengeBucketId.TugOfWarBucket, 409, null, null, StatType.Null, null, null);
                    }
                // A plain win with no modifier, handicap or rubber banding.
                // QuestMultiplayerMatchVictoryOverPlayer fills only three ContentStrings, so both
                // trailing slots are null, and the number after the bucket id is -1.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11 /* H00 */:
                    if (!isCompleted) {
                        // Most nightmare-bot cases track
                        // TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar. This case and
                        // H00Rb_10 track TotalMatchVictoriesOverNightmareBotTugOfWar instead, the
                        // stat without Consecutive in its name. The test has a single pair, that
                        // stat at 3.
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11 /* H00 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar, 4975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 3));
                    }
                    else {
                        // Completed form of the plain nightmare-bot win: same display, no stats.
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11 /* H00 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundTugOfWar, 4975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayer,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
                    }
                // Win three matches against hard bots or harder with StaggeredBlockLock on.
                // StaggeredBlockLock goes with 609 after the bucket id in each case that uses it.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55 /* H03 */:
                    if (!isCompleted) {
                        // Two pairs: the hard-or-harder consecutive stat at 3 and
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1. The starting value is
                        // read from the same tracked stat.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55 /* H03 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 4975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else {
                        // Completed form with Rainbow10 and 609 kept.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55 /* H03 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 4975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
                    }
                // Modifier plus handicap against nightmare bots, using the HandicappingSingular
                // string id. The singular form carries no level placeholder, so the fifth slot is
                // null. In every singular case here, the test instead requires
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50 /* H53 */:
                    if (!isCompleted) {
                        // The pairs are: nightmare-bot consecutive wins at 3,
                        // ConsecutiveMatchPlaysUsingRowShift at 1, and the level-1-to-3 handicap
                        // stat at 1. RowShift goes with 709 after the bucket id.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50 /* H53 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 4975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else {
                        // Completed form; the null fifth slot and 709 stay as they were.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50 /* H53 */,
                            ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 4975,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
                    }
                // First case on BackgroundBigPlatinum01 with the Copper series, and the first at
                // 5000. It requires Sprouts and rubber banding against hard bots or harder.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44 /* H03Rb */:
                    if (!isCompleted) {
                        // Three pairs: the hard-or-harder consecutive stat at 3,
                        // ConsecutiveMatchPlaysUsingSprouts at 1, and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. Sprouts again goes
                        // with 509.
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44 /* H03Rb */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else {
                        // Completed form of the Sprouts rubber-banding challenge, with tracking
                        // removed.
                        return new Challenge(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44 /* H03Rb */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null, ChallengeBucketId.TugOfWarBucket, 509, null, null, StatType.Null, null, null);
                    }
                // Handicap only, against nightmare bots. There is no modifier, so both trailing
                // ContentString slots are null and the number after the bucket id is -1. The
                // singular string id means the handicap pair uses Level1or2or3.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9 /* H50 */:
                    if (!isCompleted) {
                        // The test has the nightmare-bot consecutive stat at 3 and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. Compare H51_8,
                        // whose explicit "3" level pairs with the Level3 stat instead.
                        return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9 /* H50 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else {
                        // Completed form; both null ContentStrings and the -1 are unchanged.
                        return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9 /* H50 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
                    }
                // DoubleShot plus a level-2 handicap against hard bots or harder.
                // HandicappingPlural with a trailing "2" leads to the Level2or3 pair, the same as
                // in H531_30.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: the hard-or-harder consecutive stat at 3,
                        // ConsecutiveMatchPlaysUsingDoubleShot at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1. 809 marks DoubleShot
                        // as before.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else {
                        // Completed form keeps the "2" handicap text and 809.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
                    }
                // Win three against hard bots or harder with RowShift on; no handicap or rubber
                // banding.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67 /* H03 */:
                    if (!isCompleted) {
                        // Two pairs: the tracked hard-or-harder stat at 3 and
                        // ConsecutiveMatchPlaysUsingRowShift at 1. 709 goes with RowShift here, as
                        // in H530_50 and H531_47.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else {
                        // Completed RowShift form over Copper06.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
                    }
                // Win three against humans with ColumnFlip on. ColumnFlip goes with 909 in each
                // case that uses it.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30 /* H03 */:
                    if (!isCompleted) {
                        // Two pairs: TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar at 3 and
                        // ConsecutiveMatchPlaysUsingColumnFlip at 1, under the reset variant of
                        // the test.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    else {
                        // Completed ColumnFlip form; visuals match the branch above.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null, ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);
                    }
                // Humans, StaggeredBlockLock and a handicap, using the singular handicapping
                // string. So the fifth slot is null and the handicap pair is Level1or2or3.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: any-human consecutive wins at 3,
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. 609 marks
                        // StaggeredBlockLock.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else {
                        // Completed form over Copper08; the stat tail is cleared.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
                    }
                // Target drops to two: ContentString "2" and the first test pair both use 2. The
                // modifier is SecondShotPassThrough, which goes with 1009 after the bucket id.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33 /* H03 */:
                    if (!isCompleted) {
                        // The pairs are the any-human consecutive stat at 2 and
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1. If the displayed
                        // count is changed, the first pair's target has to change with it.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    else {
                        // Completed SecondShotPassThrough form, keeping "2" and 1009.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            null, ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);
                    }
                // Another target of two against humans, this time with NoRepeatedColumns3. That
                // modifier goes with 1109, the largest modifier number in this method.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37 /* H03 */:
                    if (!isCompleted) {
                        // The pairs are the any-human consecutive stat at 2 and
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 at 1.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    else {
                        // Completed NoRepeatedColumns3 form over Copper11.
                        return new Challenge(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 5000,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);
                    }
                // First case at 5025, on the Silver series. Humans, RowShift and a singular-string
                // handicap, so the fifth slot is null and Level1or2or3 is required.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: any-human consecutive wins at 3,
                        // ConsecutiveMatchPlaysUsingRowShift at 1, and the level-1-to-3 handicap
                        // stat at 1. RowShift again goes with 709.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else {
                        // Completed RowShift handicap form over Silver01.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null, ChallengeBucketId.TugOfWarBucket, 709, null, null, StatType.Null, null, null);
                    }
                // Hard bots or harder, ColumnFlip, and a plural handicap with "2", which leads to
                // the Level2or3 handicap pair.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: the hard-or-harder consecutive stat at 3,
                        // ConsecutiveMatchPlaysUsingColumnFlip at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel2or3 at 1. 909 marks ColumnFlip.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else {
                        // Completed form; "2" and 909 remain for display.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);
                    }
                // Humans, a target of 2, DoubleShot, and a singular handicapping string. The fifth
                // slot is null and the handicap pair is Level1or2or3.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: the any-human consecutive stat at 2,
                        // ConsecutiveMatchPlaysUsingDoubleShot at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 at 1. The count "2" is
                        // shown in the second ContentString.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else {
                        // Completed DoubleShot handicap form over Silver04.
                        return new Challenge(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
                    }
                // Medium bots or harder: RobotMediumPlural goes with
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar. The handicap is
                // plural with "3", so the Level3 pair is used.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: the medium-or-harder consecutive stat at 3,
                        // ConsecutiveMatchPlaysUsingSecondShotPassThrough at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1. 1009 marks
                        // SecondShotPassThrough.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else {
                        // Completed form keeps RobotMediumPlural, "3" and 1009.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 5025,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1009, null, null, StatType.Null, null, null);
                    }
                // First case at 5050. Win one match against a nightmare bot with DoubleShot on.
                // The count of one brings the singular RobotNightmare and plain TestStat instead
                // of the reset variant.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78 /* H03 */:
                    if (!isCompleted) {
                        // Two pairs: the nightmare-bot consecutive stat at 1 and
                        // ConsecutiveMatchPlaysUsingDoubleShot at 1. 809 marks DoubleShot.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 5050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else {
                        // Completed single-win DoubleShot form with tracking removed.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 5050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            null, ChallengeBucketId.TugOfWarBucket, 809, null, null, StatType.Null, null, null);
                    }
                // Medium bots or harder with NoRepeatedColumns3 and a plural handicap of "3",
                // which leads to the Level3 handicap pair.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84 /* H53 */:
                    if (!isCompleted) {
                        // Three pairs: the medium-or-harder consecutive stat at 3,
                        // ConsecutiveMatchPlaysUsingNoRepeatedColumns3 at 1, and
                        // ConsecutiveMatchPlaysUsingHandicapLevel3 at 1. 1109 marks
                        // NoRepeatedColumns3.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 5050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1109, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else {
                        // Completed NoRepeatedColumns3 handicap form over Silver08.
                        return new Challenge(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84 /* H53 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 5050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 1109, null, null, StatType.Null, null, null);
                    }
                // Rubber banding with no modifier: both trailing ContentStrings are null and the
                // number after the bucket id is -1. Like H00_11, it tracks the nightmare-bot stat
                // without Consecutive in its name, here with a target of 2.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10 /* H00Rb */:
                    if (!isCompleted) {
                        // Two pairs: TotalMatchVictoriesOverNightmareBotTugOfWar at 2 and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1, matching the
                        // RubberBanding string id.
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10 /* H00Rb */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 5050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else {
                        // Completed rubber-banding form; both nulls and -1 stay.
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10 /* H00Rb */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 5050,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotNightmarePlural),
                            null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);
                    }
                // First case at 5075. Humans, StaggeredBlockLock and rubber banding. The id
                // carries Rb, and the string id is the UsingModifierRubberBanding one.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19 /* H03Rb */:
                    if (!isCompleted) {
                        // Three pairs: any-human consecutive wins at 3,
                        // ConsecutiveMatchPlaysUsingStaggeredBlockLock at 1, and
                        // ConsecutiveMatchPlaysWithRubberBandingEnabled at 1. 609 marks
                        // StaggeredBlockLock.
                        return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19 /* H03Rb */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 5075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else {
                        // Completed form of the human rubber-banding challenge over Silver10.
                        return new Challenge(ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19 /* H03Rb */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 5075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null, ChallengeBucketId.TugOfWarBucket, 609, null, null, StatType.Null, null, null);
                    }
                // Last case: win one match against a nightmare bot with ColumnFlip on. As with
                // H030_78, the count of one brings the singular opponent text and plain TestStat.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90 /* H03 */:
                    if (!isCompleted) {
                        // Two pairs: the nightmare-bot consecutive stat at 1 and
                        // ConsecutiveMatchPlaysUsingColumnFlip at 1. 909 marks ColumnFlip.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 5075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer,
                            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                            TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    else {
                        // Completed ColumnFlip form over Silver11, with the stat tail nulled.
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90 /* H03 */,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 5075,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierColumnFlip),
                            null, ChallengeBucketId.TugOfWarBucket, 909, null, null, StatType.Null, null, null);
                    }
            }
            // Reached only when challengeId matches none of the 24 cases above. Every matched case
            // returns from inside its if or its else, so no case falls through to this line.
            return null;
        }
	}
}
