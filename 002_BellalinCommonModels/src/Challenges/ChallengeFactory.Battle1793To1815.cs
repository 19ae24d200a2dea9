/*
 * Builds the display and progress-tracking data for a fixed group of battle challenge ids, chosen
 * by a switch on the id. Each listed case returns a new Challenge whose images, number, quest
 * string and text fillers do not depend on the completion flag. When the challenge is not yet
 * completed, the same constructor call also gets stat-tracking arguments. These are a stat source
 * (statsIEliminationMatchVictories or statsIFreeplayMatchVictories, picked by game mode),
 * noEnhancer, a StatType, a starting value from StartingValueFromStat, and a maximum value from
 * TestStat or TestStatAndResetStartingValueWhenQueried. Completed challenges get none of these.
 * Ids outside the group yield null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Private, so only code inside ChallengeFactory can call it. It builds a fresh Challenge
        /// on every call and keeps nothing between calls. isCompleted never changes the visible
        /// content; it only decides whether progress tracking is attached. The positional arguments
        /// are, in order: id, big background, small background, foreground, a number, the quest
        /// StringId, then five text slots that are either ContentString or null, then the bucket.
        /// </summary>
        private static Challenge GetBattle1793To1815Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases are grouped by mode and victory condition, not by id order, and C# matches
            // enum cases regardless of their order here. Every listed case returns from both of
            // its branches, so no case can fall through. Control reaches the end of the switch
            // only through default.
            switch (challengeId)
            {
                // Elimination changes

                case ChallengeAndMedalId.I0_EliminationMatchVictory_0:
                    {
                        // Only this branch calls StartingValueFromStat and TestStat or its reset
                        // variant. A completed challenge therefore never evaluates those helpers,
                        // and moving work into them does not affect completed challenges.
                        if (!isCompleted)
                        {
                            // The same StatType, TotalMatchVictoriesElimination, is used three
                            // times: as statType, for startingValue and as the first argument of
                            // TestStat. Every case in this switch keeps those three identical, so
                            // change them together. Threshold 1 is passed and no count text is
                            // supplied: only the mode filler is set, and the other four text slots
                            // are null.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundBattle, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Elimination), null, null, null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesElimination), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesElimination, 1));
                        }
                        else
                        {
                            // Repeats the positional arguments of the branch above word for word
                            // but drops the named stat arguments. Nothing links the two calls, so
                            // an edit to an image, the number or any text in one branch must be
                            // copied to the other, or the challenge will look different once
                            // completed.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundBattle, 575, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Elimination), null, null, null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Freeplay changes

                case ChallengeAndMedalId.I00_FreeplayMatchVictory_0:
                    {
                        // Mirrors the Elimination case but for Freeplay. The mode changes the text
                        // filler, the stat source (statsIFreeplayMatchVictories) and the StatType
                        // together.
                        if (!isCompleted)
                        {
                            // Same shape as the Elimination victory: threshold 1 passed to
                            // TestStat on TotalMatchVictoriesFreeplay, with Freeplay as the only
                            // text filler. Small background Copper04 and number 700 differ from
                            // the Elimination case.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 700, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Freeplay), null, null, null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesFreeplay), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesFreeplay, 1));
                        }
                        else
                        {
                            // Completed copy of the call above without stat data; keep its display
                            // arguments in step with the in-progress branch.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 700, StringId.QuestMultiplayerMatchVictory, new ContentString(StringId.Freeplay), null, null, null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // EliminationMatchVictoryOverBot changes

                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_0:
                    {
                        // The over-bot series uses the QuestMultiplayerMatchVictoryOverPlayer
                        // string with three fillers: mode, a count written as literal text, and
                        // the opponent label.
                        if (!isCompleted)
                        {
                            // The count text "1", the singular RobotEasy label and the threshold 1
                            // given to TestStat describe the same goal, but they are separate
                            // literals. If the threshold changes, the text and the singular or
                            // plural label must be changed by hand to match. The stat is
                            // TotalMatchVictoriesOverEasyBotOrHarderElimination.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 750, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 1));
                        }
                        else
                        {
                            // Display-only copy for a completed challenge; it still shows count
                            // "1" and RobotEasy, so it must match the branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 750, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Second tier: same stat as tier _0, so both read the same counter and differ in
                // threshold and in the helper that produces maximumValue.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_1:
                    {
                        // Worked pairing for this tier: the text "2" with RobotEasyPlural, and
                        // threshold 2 passed to TestStatAndResetStartingValueWhenQueried. All
                        // thresholds of 2 or 3 in this file go through that reset variant;
                        // TestStat appears here only with threshold 1.
                        if (!isCompleted)
                        {
                            // Keep startingValue and maximumValue on
                            // TotalMatchVictoriesOverEasyBotOrHarderElimination, the same StatType
                            // as statType, matching the pattern of every other case.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 2));
                        }
                        else
                        {
                            // Completed form of tier _1; its "2" and RobotEasyPlural must match
                            // the in-progress branch.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 950, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Tier _2 does not raise the count. It switches to a different stat,
                // TotalMatchVictoriesOverMediumBotOrHarderElimination, with threshold 1. So the
                // numeric suffix orders tiers by this switch, not by threshold: _2 uses 1 and _3
                // uses 3.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_2:
                    {
                        // Because the threshold is back to 1, this tier returns to plain TestStat
                        // rather than the reset variant used by _1 and _3.
                        if (!isCompleted)
                        {
                            // Singular RobotMedium pairs with count "1". All three stat mentions
                            // name the Medium Elimination stat, so progress here is separate from
                            // the easy-bot counter used by _0, _1 and _3.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderElimination, 1));
                        }
                        else
                        {
                            // Display-only copy; keep the Medium label and SmallSilver10 in step
                            // with the branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1125, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Top easy-bot tier: threshold 3 on the same counter as _0 and _1.
                case ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_3:
                    {
                        // Like _1, a threshold above 1 means the maximum comes from
                        // TestStatAndResetStartingValueWhenQueried rather than TestStat.
                        if (!isCompleted)
                        {
                            // The text "3" with RobotEasyPlural matches the threshold 3 passed to
                            // the reset variant. The small background changes to Rainbow05 and the
                            // number to 1600.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3));
                        }
                        else
                        {
                            // Completed copy; its count text and label must match the branch
                            // above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundBattle, 1600, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // FreeplayMatchVictoryOverBot changes

                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_0:
                    {
                        // The Freeplay over-bot tiers copy the Elimination tiers' structure: _0
                        // easy threshold 1, _1 easy 2, _2 medium 1, _3 easy 3. Only the mode
                        // filler, the stat source, the Freeplay StatTypes, the images and the
                        // numbers differ.
                        if (!isCompleted)
                        {
                            // Threshold 1 on TotalMatchVictoriesOverEasyBotOrHarderFreeplay
                            // through TestStat, with "1" and RobotEasy as text.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 850, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 1));
                        }
                        else
                        {
                            // Completed copy; keep SmallCopper11 and 850 the same as above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 850, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Second Freeplay tier, on the same easy-bot counter as _0.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_1:
                    {
                        // Only incomplete challenges reach the reset-variant call below.
                        if (!isCompleted)
                        {
                            // Threshold 2 through TestStatAndResetStartingValueWhenQueried,
                            // written as "2" with RobotEasyPlural in the text.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 2));
                        }
                        else
                        {
                            // Display-only copy of the tier above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1050, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("2"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // As in Elimination, tier _2 switches to the Medium Freeplay stat instead of
                // raising the count.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_2:
                    {
                        // Threshold 1 here, so plain TestStat is used.
                        if (!isCompleted)
                        {
                            // Count "1" with singular RobotMedium on
                            // TotalMatchVictoriesOverMediumBotOrHarderFreeplay; the small
                            // background is Gold09.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 1));
                        }
                        else
                        {
                            // Completed copy; keep it in step with the branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundBattle, 1300, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotMedium), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Top Freeplay easy-bot tier, threshold 3 on the shared easy-bot Freeplay counter.
                case ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_3:
                    {
                        // The reset variant is used because the threshold exceeds 1.
                        if (!isCompleted)
                        {
                            // Text "3" and RobotEasyPlural match threshold 3; number 1525 and
                            // Rainbow01 are only display values.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 1525, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3));
                        }
                        else
                        {
                            // Display-only copy of the tier above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundBattle, 1525, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // EliminationMatchVictoryOverBotHandicapping changes

                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_0:
                    {
                        // Handicapping cases pass a second stat to the maximum helper after the
                        // main threshold. Both this case and _1 use the easy-bot Elimination
                        // counter with threshold 3.
                        if (!isCompleted)
                        {
                            // Four-argument reset variant: main stat and threshold 3, then
                            // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1. The Singular
                            // handicapping string is used, and the fourth text slot stays null.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 1225, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        else
                        {
                            // Completed copy; it keeps the Singular string and the null fourth
                            // slot.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundBattle, 1225, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Plural handicapping tier: same main stat and threshold 3 as _0, but a
                // stricter-named extra stat.
                case ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_1:
                    {
                        // Stat arguments below are evaluated only while the challenge is not
                        // completed.
                        if (!isCompleted)
                        {
                            // In this file the fourth text slot is filled ("2") only in the Plural
                            // handicapping cases, which are also the only ones whose extra stat is
                            // ConsecutiveMatchPlaysUsingHandicapLevel2or3. Keep the string id, the
                            // fourth filler and the extra stat together when editing.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            // Completed copy; it must keep the Plural string and the "2" in the
                            // fourth slot.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundBattle, 1375, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // FreeplayMatchVictoryOverBotHandicapping changes

                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_0:
                    {
                        // Freeplay handicapping repeats the Elimination pattern on the Freeplay
                        // easy-bot stat.
                        if (!isCompleted)
                        {
                            // Threshold 3 on TotalMatchVictoriesOverEasyBotOrHarderFreeplay plus
                            // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1, through the
                            // reset variant. The Singular string leaves the fourth slot null.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 1150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        else
                        {
                            // Display-only copy of the branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundBattle, 1150, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Plural Freeplay tier, pairing the "2" filler with the Level2or3 extra stat as in
                // the Elimination plural case.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_1:
                    {
                        // Only incomplete challenges compute the stat values below.
                        if (!isCompleted)
                        {
                            // Same main stat and threshold 3 as _0; only the extra stat, the
                            // string id, the fourth filler, the image and the number change.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }
                        else
                        {
                            // Completed copy; keep the Plural string and the fourth filler "2".
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundBattle, 1425, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), new ContentString("2"), null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // The medium-bot handicapping tier, with Freeplay only.
                case ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_2:
                    {
                        // This branch reads the Medium Freeplay counter, not the easy one used by
                        // _0 and _1.
                        if (!isCompleted)
                        {
                            // Threshold 3 with RobotMediumPlural and text "3" on
                            // TotalMatchVictoriesOverMediumBotOrHarderFreeplay, plus the
                            // Level1or2or3 extra stat. This case uses BackgroundBigCopper02,
                            // whereas the earlier cases use BackgroundBigCopper01.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        else
                        {
                            // Display-only copy; keep BigCopper02 and SmallSilver07 matching the
                            // branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // EliminationMatchVictoryOverAnyHuman changes

                case ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_0:
                    {
                        // The human-opponent case uses the PlayerHuman label in place of a bot
                        // label.
                        if (!isCompleted)
                        {
                            // Threshold 1 through TestStat on
                            // TotalMatchVictoriesOverAnyHumanElimination. The stat source is still
                            // statsIEliminationMatchVictories, because the stat source follows the
                            // mode, while statType picks the specific counter.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 1475, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverAnyHumanElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1));
                        }
                        else
                        {
                            // Completed copy; keep Platinum09 and 1475 in step.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundBattle, 1475, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // FreeplayMatchVictoryOverAnyHuman changes

                case ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_0:
                    {
                        // Freeplay counterpart of the human case: stat source and StatType switch
                        // to Freeplay together.
                        if (!isCompleted)
                        {
                            // Threshold 1 on TotalMatchVictoriesOverAnyHumanFreeplay through
                            // TestStat. I3Rb_0 below reads the same counter.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverAnyHumanFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1));
                        }
                        else
                        {
                            // Display-only copy of the branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundBattle, 1625, StringId.QuestMultiplayerMatchVictoryOverPlayer, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // EliminationMatchVictoryOverBotNoMismatch changes

                case ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_0:
                    {
                        // The no-mismatch case uses its own quest string but the same easy-bot
                        // Elimination counter as the over-bot tiers.
                        if (!isCompleted)
                        {
                            // Three-argument reset variant: main stat, threshold 1, and
                            // MismatchesInSession with no fourth value. The handicapping and
                            // rubber-banding cases, by contrast, pass 1 after their extra stat.
                            // This is the only threshold-1 call in Elimination that uses the reset
                            // variant instead of TestStat.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 1700, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 1, StatType.MismatchesInSession));
                        }
                        else
                        {
                            // Completed copy; keep the NoMismatches string and RobotEasy.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundBattle, 1700, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // EliminationMatchVictoryOverAnyHumanHandicapping changes

                case ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_0:
                    {
                        // Human handicapping uses TestStat, not the reset variant, even though it
                        // passes an extra stat.
                        if (!isCompleted)
                        {
                            // Four-argument TestStat: TotalMatchVictoriesOverAnyHumanElimination
                            // with 1, then ConsecutiveMatchPlaysUsingHandicapLevel1or2or3 with 1.
                            // It shares its main counter with the I2_0 human case.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 1725, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverAnyHumanElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanElimination), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanElimination, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }
                        else
                        {
                            // Display-only copy; keep BigCopper02 and SmallCopper04 as above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundBattle, 1725, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingSingular, new ContentString(StringId.Elimination), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // FreeplayMatchVictoryOverAnyHumanRubberBanding changes

                case ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_0:
                    {
                        // Rubber-banding human case in Freeplay, tracking the same main counter as
                        // I3_0.
                        if (!isCompleted)
                        {
                            // TestStat with threshold 1 on TotalMatchVictoriesOverAnyHumanFreeplay
                            // and extra stat ConsecutiveMatchPlaysWithRubberBandingEnabled with 1.
                            // The RubberBanding quest string sets the text; the fourth slot is
                            // null.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 1775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverAnyHumanFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay), maximumValue: ChallengeFactory.TestStat(StatType.TotalMatchVictoriesOverAnyHumanFreeplay, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            // Completed copy of the branch above.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundBattle, 1775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.PlayerHuman), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // FreeplayMatchVictoryOverBotRubberBanding changes

                case ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_3:
                    {
                        // Rubber-banding bot case, sharing the easy-bot Freeplay counter and
                        // threshold 3 with I10_3 and the Freeplay handicapping tiers _0 and _1.
                        if (!isCompleted)
                        {
                            // The reset variant takes threshold 3 plus
                            // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1; text "3" with
                            // RobotEasyPlural.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 1825, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            // Display-only copy; keep SmallCopper11 and 1825 in step.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundBattle, 1825, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Freeplay), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // FreeplayMatchVictoryOverBotNoMismatch changes

                case ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_0:
                    {
                        // Freeplay no-mismatch case, on the easy-bot Freeplay counter.
                        if (!isCompleted)
                        {
                            // As in I5_0, the three-argument reset variant gets threshold 1 and
                            // MismatchesInSession with no trailing value. Number 1900 matches
                            // I40_2, but the images differ.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIFreeplayMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderFreeplay, 1, StatType.MismatchesInSession));
                        }
                        else
                        {
                            // Completed copy; keep the NoMismatches string and SmallSilver03.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundBattle, 1900, StringId.QuestMultiplayerMatchVictoryOverPlayerNoMismatches, new ContentString(StringId.Freeplay), new ContentString("1"), new ContentString(StringId.RobotEasy), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // EliminationMatchVictoryOverBotRubberBanding changes

                case ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_3:
                    {
                        // Elimination rubber-banding bot case, on the easy-bot Elimination counter
                        // with threshold 3, like I1_3 and the Elimination handicapping tiers.
                        if (!isCompleted)
                        {
                            // The reset variant takes threshold 3 and
                            // ConsecutiveMatchPlaysWithRubberBandingEnabled with 1. Text "3" and
                            // RobotEasyPlural must follow any threshold change.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1950, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket, statFrom: statsIEliminationMatchVictories, valueEnhancer: noEnhancer, statType: StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, startingValue: ChallengeFactory.StartingValueFromStat(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination), maximumValue: ChallengeFactory.TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverEasyBotOrHarderElimination, 3, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }
                        else
                        {
                            // Display-only copy of the last listed challenge.
                            return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundBattle, 1950, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.Elimination), new ContentString("3"), new ContentString(StringId.RobotEasyPlural), null, null, ChallengeBucketId.BattleBucket);
                        }
                    }

                // Any ChallengeAndMedalId not listed above lands here, and no exception is raised.
                default:
                    {
                        // The caller receives null for ids this method does not handle and must
                        // check for it before using the result.
                        return null;
                    }
            }
        }
    }
}
