/*
 * Builds a Challenge description for one Puzzle Race challenge id and a run of Tug of War
 * challenge ids, and returns null for any other id. Each case builds the same display data in two
 * returns. The not-completed return also attaches a stats group, an enhancer, the tracked
 * StatType, a starting value read through StartingValueFromStat, and a completion test. The
 * completed return passes null for those and StatType.Null instead. Nothing is cached between
 * calls, and the shared stats groups and noEnhancer are only referenced by name. The Tug of War
 * cases are listed in non-decreasing order of their fifth constructor argument.
 */
using Bellalin.Common;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
        /// <summary>
        /// Switches on challengeId and constructs a new Challenge on each matching call. The
        /// argument positions are the same in every case: id, big background, small background,
        /// foreground, a number, the quest text id, and five content slots, the last of which is
        /// null throughout. These are followed by the bucket, a second number and five tracking
        /// arguments. isCompleted only decides whether those five tracking arguments are filled in
        /// or emptied.
        /// </summary>
        private static Challenge GetPuzzleRace1366TugOfWar1367To1389Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Any id without a case reaches the default at the end and yields null. Adding a
            // challenge to this range therefore means adding a case here with both of its returns.
            switch (challengeId) {
                // This is the only Puzzle Race case. It differs from the Tug of War cases in its
                // rainbow backgrounds, PuzzleRaceBucket, statsGPuzzleRaceMatchVictories, and the
                // second number 1109, which sits beside the NoRepeatedColumns3 modifier text. Its
                // test needs a count of 3 on the nightmare-bot stat plus two extra
                // StatType-and-count pairs, each at 1, which makes it the only case here with two
                // extra pairs.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131:
                    // In every case, the tracked StatType, the StatType given to
                    // StartingValueFromStat and the first StatType of the test are the same value.
                    // Changing one of them means changing all three.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, statsGPuzzleRaceMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    // In the completed return, the display arguments are repeated verbatim from
                    // the return above. The stats group, enhancer, starting value and test become
                    // null and the StatType becomes StatType.Null, so a completed challenge
                    // carries nothing to track. Edits to images, numbers or texts must be made in
                    // both returns, or the challenge would display differently once completed.
                    return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5950, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null,null, StatType.Null,null,null);

                // Every Tug of War case shares BackgroundBigCopper01 and ForegroundTugOfWar. Only
                // the small background changes, moving through Copper01 to Copper11, then Silver01
                // to Silver11, then Gold02 to Gold07 as the fifth number rises from 575 to 1975.
                // This first case is the simplest form: one win on TotalMatchVictoriesTugOfWar,
                // with the second to fifth content slots null and the second number -1.
                case ChallengeAndMedalId.H0_TugOfWarMatchVictory_0:
                    // Every test with a required count of 1 is built with TestStat. Every test
                    // with a count of 2 or 3 uses TestStatAndResetStartingValueWhenQueried
                    // instead, and this split holds across all cases in this switch.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H0_TugOfWarMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesTugOfWar), TestStat(StatType.TotalMatchVictoriesTugOfWar, 1));
                    // The completed form keeps bucket TugOfWarBucket and the -1 second number, so
                    // both stay visible to callers even after tracking is dropped.
                    return new Challenge(ChallengeAndMedalId.H0_TugOfWarMatchVictory_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);

                // The second content slot holds the required count as text, and it must agree with
                // the count given to the test. Here the text is "1" and the test count is 1,
                // against RobotEasy, tracked on TotalMatchVictoriesOverEasyBotOrHarderTugOfWar.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 700, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 1));
                    return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 700, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);

                // This case uses the same stat as H00_0 but raises the count to 2. The text
                // therefore becomes "2", the opponent text switches to RobotEasyPlural, and the
                // test moves from TestStat to the resetting helper. Raising a count from 1 to 2
                // elsewhere needs the same three edits.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1:
                    // The starting value and the test both read
                    // TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, matching the tracked
                    // StatType passed just before them.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 800, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 2));
                    return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundTugOfWar, 800, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // This test passes TugOfWarResetsInSession as a third argument with no count after
                // it. The modifier, handicap and rubber-banding cases instead append
                // StatType-and-count pairs.
                case ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0:
                    // No count or opponent text is given, so the quest text
                    // QuestMultiplayerMatchVictoryNoResets is followed only by the TugOfWar
                    // content string.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 925, StringId.QuestMultiplayerMatchVictoryNoResets, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesTugOfWar), TestStat(StatType.TotalMatchVictoriesTugOfWar, 1, StatType.TugOfWarResetsInSession));
                    return new Challenge(ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 925, StringId.QuestMultiplayerMatchVictoryNoResets, new ContentString(StringId.TugOfWar), null, null, null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // This is the medium-bot counterpart of the single easy-bot win. The tracked stat
                // switches to TotalMatchVictoriesOverMediumBotOrHarderTugOfWar while the count
                // stays at 1 and TestStat is kept.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 1));
                    return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // Three easy-bot wins: count 3, text "3", RobotEasyPlural and the resetting
                // helper, all on the same EasyBotOrHarder stat used by H00_0 and H00_1.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 3));
                    return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundTugOfWar, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // The rubber-banding cases use QuestMultiplayerMatchVictoryOverPlayerRubberBanding
                // and add the pair ConsecutiveMatchPlaysWithRubberBandingEnabled, 1 to the test.
                // Unlike the modifier and handicap cases, every H00Rb case tracks the
                // non-consecutive bot-victory stat.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // The second number follows the modifier text one-to-one: 209 with
                // TogglingBlockers, 309 with Wildcards, 409 with RepeatedColorLock and 1109 with
                // NoRepeatedColumns3. Every case without modifier text passes -1. A new modifier
                // case has to keep this pairing.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0:
                    // The tracked and tested stat is the consecutive medium-bot stat. The extra
                    // pair is ConsecutiveMatchPlaysUsingFloatingBlockers at 1, and a single win
                    // keeps TestStat.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 1200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 1200, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null,null, StatType.Null,null,null);

                // Two medium-bot wins: count 2 appears both as the "2" text and in the resetting
                // helper, together with RobotMediumPlural and the MediumBotOrHarder stat.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 1275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 2));
                    return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 1275, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // The handicapping cases add a ConsecutiveMatchPlaysUsingHandicap pair at 1. This
                // one tracks the consecutive easy-bot stat with the Level1or2or3 condition and
                // uses the singular handicapping text.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0:
                    // The count 3 appears as "3" and as the test count, while the handicap
                    // condition count stays at 1. Because the count exceeds 1, the resetting
                    // helper is chosen.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundTugOfWar, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // This is the Wildcards form of the single medium-bot modifier win: text
                // ConfigurationModifierWildcards, second number 309, and extra pair
                // ConsecutiveMatchPlaysUsingWildcards at 1.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                    return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null,null, StatType.Null,null,null);

                // Two easy-bot wins with rubber banding. The resetting helper receives the count 2
                // and then the rubber-banding pair, in the same argument order that TestStat takes
                // in H00Rb_0.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 2,StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundTugOfWar, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // A single medium-bot win with rubber banding, so TestStat is used with the
                // MediumBotOrHarder stat and the rubber-banding pair.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 1500, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundTugOfWar, 1500, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // Three medium-bot wins: the same count as H00_3, but with RobotMediumPlural and
                // the MediumBotOrHarder stat, through the resetting helper.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 1550, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderTugOfWar, 3));
                    return new Challenge(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundTugOfWar, 1550, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // Three easy-bot wins with rubber banding. Count 3 pairs with the "3" text and the
                // resetting helper, followed by the rubber-banding pair.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderTugOfWar, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    return new Challenge(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundTugOfWar, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // Two medium-bot wins with the TogglingBlockers text and 209. The count of 2 moves
                // this case to the resetting helper, while the extra stat pair is the same as in
                // H030_0.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundTugOfWar, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, null,null, StatType.Null,null,null);

                // This is the only case with its own enhancer. A new ChallengeGameplayEnhancer of
                // type CountdownTimer for ModeType.TugOfWar is built on each not-completed call,
                // and every other case passes noEnhancer. The "60" in the second content slot
                // equals the enhancer's last argument, 60, so keep them equal if either changes.
                // The test itself is a single win on TotalMatchVictoriesTugOfWar.
                case ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 1700, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("60"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer,ModeType.TugOfWar,-1,true,0,0,0,false,PlayerType.None,false,0,60), StatType.TotalMatchVictoriesTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesTugOfWar), TestStat(StatType.TotalMatchVictoriesTugOfWar, 1));
                    // In the completed return, the enhancer is replaced by null along with the
                    // tracking arguments, so no timer object is attached to a finished challenge.
                    return new Challenge(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundTugOfWar, 1700, StringId.QuestMultiplayerMatchVictoryTimer, new ContentString(StringId.TugOfWar), new ContentString("60"), null, null, null, ChallengeBucketId.TugOfWarBucket, -1, null, null, StatType.Null, null, null);

                // The opponent text here is PlayerHuman rather than a robot, and the tracked stat
                // is TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar. The handicap pair uses
                // the same Level1or2or3 condition as H50_0, but with a single win, so TestStat
                // applies.
                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 1750, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    return new Challenge(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundTugOfWar, 1750, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // Two medium-bot wins with wildcards: the resetting helper, second number 309 and
                // the wildcards pair at 1, mirroring H030_1 with the modifier swapped.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 1800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                    return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundTugOfWar, 1800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, null,null, StatType.Null,null,null);

                // This is a modifier win with no opponent. The modifier text moves up to the
                // second content slot and there is no count text. The tracked stat is
                // TotalMatchVictoriesConsecutiveTugOfWar with the blocker pair at 1, and the
                // second number is still 209, as in the other TogglingBlockers cases.
                case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0:
                    // StartingValueFromStat reads TotalMatchVictoriesConsecutiveTugOfWar, the same
                    // stat the test checks with a count of 1.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 1825, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundTugOfWar, 1825, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, null, ChallengeBucketId.TugOfWarBucket, 209, null, null, StatType.Null, null, null);

                // The RepeatedColorLock modifier: 409 paired with
                // ConsecutiveMatchPlaysUsingRepeatedColorLock at 1, for a single medium-bot win
                // through TestStat.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                    return new Challenge(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotMedium), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, null,null, StatType.Null,null,null);

                // This case shares the fifth number 1900 with the case before it, which is the
                // only repeated value in this switch. It uses the plural handicapping text and
                // fills the fourth content slot with "2". It also requires
                // ConsecutiveMatchPlaysUsingHandicapLevel2or3 instead of Level1or2or3, alongside
                // three consecutive easy-bot wins.
                case ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1:
                    // Here the fourth content slot is "2" while the test count is 3. In this case,
                    // the second content slot "3", not the fourth, carries the required win count.
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    return new Challenge(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundTugOfWar, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.TugOfWarBucket, -1, null,null, StatType.Null,null,null);

                // This is the Wildcards form of the no-opponent modifier win: the modifier text in
                // the second slot, 309, and the wildcards pair at 1 on the consecutive Tug of War
                // stat.
                case ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1:
                    if (!isCompleted)
                        return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 1975, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                    return new Challenge(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundTugOfWar, 1975, StringId.QuestMultiplayerMatchVictoryUsingModifier, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierWildcards), null, null, null, ChallengeBucketId.TugOfWarBucket, 309, null,null, StatType.Null,null,null);

        // Ids outside this switch return null whatever isCompleted is, so callers have to check
        // the result before using it.
        default:
                    return null;
            }
        }
    }
}
