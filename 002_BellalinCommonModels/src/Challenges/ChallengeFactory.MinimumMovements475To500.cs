/*
 * Builds the Challenge for a minimum-moves story challenge id. There are two variants: a tracked
 * one while the player has not finished the challenge, and a display-only one after completion.
 * One switch maps each of the 26 ids, C_MinMoves_45 through C_MinMoves_70, to literal values:
 * three images, a fifth numeric argument, a level label, a move-count string, a bucket and a level
 * number. Any other id yields null. The tracked variant also passes the shared statsCMinMoves
 * value, a ChallengeGameplayEnhancer built from the same level number and move count, and the
 * TotalMatchVictoriesStoryLevel stat with its starting value read when the challenge is built.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a new Challenge on every call, so two calls for the same id give two separate
        /// objects. challengeId picks the case and isCompleted picks the constructor overload.
        /// Completed challenges use a thirteen-argument call that stops at the level number.
        /// Incomplete ones use an eighteen-argument call that adds five tracking arguments. The
        /// fifth argument never decreases from one case to the next, running from 2700 for
        /// C_MinMoves_45 to 3300 for C_MinMoves_69 and C_MinMoves_70.
        /// </summary>
        private static Challenge GetMinimumMovements475To500Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both branches of its if, so control never falls through to
            // the next label. An id that matches no label reaches the default and gets null, which
            // callers must handle.
            switch (challengeId)
            {
                // C_MinMoves_45 shows two relations that hold in every case here. The label "6-4"
                // pairs with level number 603, which is 6 × 100 + (4 − 1). The move string "24"
                // equals the enhancer's last argument, 24. Editing a case means keeping the label,
                // level number and move values in step.
                case ChallengeAndMedalId.C_MinMoves_45:
                    // The negated test puts the tracked variant first. Passing true skips every
                    // stat, enhancer and starting-value argument, so none of those calls run for a
                    // completed challenge.
                    if (!isCompleted)
                    {
                        // Level number 603 appears twice: once after the bucket id and once as the
                        // enhancer's third argument. StartingValueFromStat runs each time this
                        // line executes, so the starting value reflects the stat at the moment
                        // this object is built, not when the challenge is later shown.
                        // TestStatAndResetStartingValueWhenQueried receives the same stat and the
                        // value 1.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_45,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundMinimumMovements,
                            2700,
                            StringId.QuestStoryMinMoves, new ContentString("6-4"), new ContentString("24"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 603,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 603, true, 0, 0, 0, false, PlayerType.None, false, 0, 24), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The first thirteen arguments match the tracked branch exactly, so a
                        // challenge looks the same before and after completion. Any change to the
                        // images, the fifth argument, the label, the move string, the bucket or
                        // the level number must be made in both returns, or the challenge changes
                        // appearance once finished.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_45,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallGold11,
                            ChallengeImage.ForegroundMinimumMovements,
                            2700,
                            StringId.QuestStoryMinMoves, new ContentString("6-4"), new ContentString("24"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 603);
                    }
                // C_MinMoves_46: the label "6-5" gives 6 × 100 + 5 − 1 = 604, used both as the
                // level number and as the enhancer's level. The move string "28" matches the
                // enhancer's final 28. The fifth argument, 2750, repeats in the next case, so that
                // value is not unique per challenge.
                case ChallengeAndMedalId.C_MinMoves_46:
                    if (!isCompleted)
                    {
                        // The tracked call takes the same stat three times: as the stat type, in
                        // the starting-value call and in the test call. Changing one occurrence
                        // without the others would read one stat and test another.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_46,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2750,
                            StringId.QuestStoryMinMoves, new ContentString("6-5"), new ContentString("28"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 604,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 604, true, 0, 0, 0, false, PlayerType.None, false, 0, 28), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The display-only return mirrors the values above:
                        // BackgroundSmallPlatinum06, 2750, "6-5", "28" and level 604.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_46,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2750,
                            StringId.QuestStoryMinMoves, new ContentString("6-5"), new ContentString("28"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 604);
                    }
                // C_MinMoves_47: "6-9" gives 6 × 100 + 9 − 1 = 608, and the move count 38 appears
                // both as the string and as the enhancer's last argument. Its fifth argument,
                // 2750, equals that of C_MinMoves_46, so ordering challenges by this value alone
                // would not separate the two.
                case ChallengeAndMedalId.C_MinMoves_47:
                    if (!isCompleted)
                    {
                        // The enhancer's arguments after the level number (true, three zeros,
                        // false, PlayerType.None, false, 0) are identical in every tracked case.
                        // Only the level number and the final move count change from case to case.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_47,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundMinimumMovements,
                            2750,
                            StringId.QuestStoryMinMoves, new ContentString("6-9"), new ContentString("38"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 608,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 608, true, 0, 0, 0, false, PlayerType.None, false, 0, 38), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_47,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundMinimumMovements,
                            2750,
                            StringId.QuestStoryMinMoves, new ContentString("6-9"), new ContentString("38"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 608);
                    }
                // C_MinMoves_48: "6-12" gives 6 × 100 + 12 − 1 = 611, and the move limit is 32. A
                // two-digit level part still fits the rule, because the level number adds the part
                // after the dash rather than joining the digits.
                case ChallengeAndMedalId.C_MinMoves_48:
                    if (!isCompleted)
                    {
                        // The fifth argument rises to 2775 here. The small background moves from
                        // the Platinum images of the previous two cases to
                        // BackgroundSmallRainbow06.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_48,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2775,
                            StringId.QuestStoryMinMoves, new ContentString("6-12"), new ContentString("32"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 611,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 611, true, 0, 0, 0, false, PlayerType.None, false, 0, 32), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_48,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2775,
                            StringId.QuestStoryMinMoves, new ContentString("6-12"), new ContentString("32"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 611);
                    }
                // C_MinMoves_49: "6-13" gives 612 and the move limit is 20. It is the last case
                // that uses BackgroundBigGold01 as its large background.
                case ChallengeAndMedalId.C_MinMoves_49:
                    if (!isCompleted)
                    {
                        // With a fifth argument of 2800, this case sits between C_MinMoves_48 at
                        // 2775 and C_MinMoves_50 at 2825, keeping the non-decreasing order along
                        // the switch.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_49,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMinimumMovements,
                            2800,
                            StringId.QuestStoryMinMoves, new ContentString("6-13"), new ContentString("20"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 612,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 612, true, 0, 0, 0, false, PlayerType.None, false, 0, 20), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_49,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundMinimumMovements,
                            2800,
                            StringId.QuestStoryMinMoves, new ContentString("6-13"), new ContentString("20"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 612);
                    }
                // C_MinMoves_50: the large background switches to BackgroundBigGold02 here and
                // stays on it through C_MinMoves_58. "6-19" gives 6 × 100 + 19 − 1 = 618, and the
                // move limit is 50.
                case ChallengeAndMedalId.C_MinMoves_50:
                    if (!isCompleted)
                    {
                        // The small background restarts at a Copper image after the Rainbow images
                        // of the previous two cases, starting another Copper, Silver, Gold,
                        // Platinum, Rainbow cycle in the small images.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_50,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2825,
                            StringId.QuestStoryMinMoves, new ContentString("6-19"), new ContentString("50"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 618,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 618, true, 0, 0, 0, false, PlayerType.None, false, 0, 50), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_50,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2825,
                            StringId.QuestStoryMinMoves, new ContentString("6-19"), new ContentString("50"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 618);
                    }
                // C_MinMoves_51: "6-22" gives 621 and the move limit is 22. The fifth argument
                // jumps by 50 to 2875 rather than the 25 seen between several neighbouring cases.
                case ChallengeAndMedalId.C_MinMoves_51:
                    if (!isCompleted)
                    {
                        // BackgroundSmallSilver01 is used with BackgroundBigGold02. Both branches
                        // of this case must name the same pair of images.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_51,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundMinimumMovements,
                            2875,
                            StringId.QuestStoryMinMoves, new ContentString("6-22"), new ContentString("22"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 621,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 621, true, 0, 0, 0, false, PlayerType.None, false, 0, 22), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_51,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver01,
                            ChallengeImage.ForegroundMinimumMovements,
                            2875,
                            StringId.QuestStoryMinMoves, new ContentString("6-22"), new ContentString("22"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 621);
                    }
                // C_MinMoves_52: "6-26" gives 625 and the move limit is 21. Its fifth argument,
                // 2875, equals that of C_MinMoves_51.
                case ChallengeAndMedalId.C_MinMoves_52:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_52,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2875,
                            StringId.QuestStoryMinMoves, new ContentString("6-26"), new ContentString("21"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 625,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 625, true, 0, 0, 0, false, PlayerType.None, false, 0, 21), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The display-only return carries level 625 and move string "21", which
                        // the tracked branch also feeds to the enhancer.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_52,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundMinimumMovements,
                            2875,
                            StringId.QuestStoryMinMoves, new ContentString("6-26"), new ContentString("21"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 625);
                    }
                // C_MinMoves_53: "6-28" gives 6 × 100 + 28 − 1 = 627, and the move limit is 19.
                // This is the last case whose label starts with 6 and whose level number is in the
                // 600s.
                case ChallengeAndMedalId.C_MinMoves_53:
                    if (!isCompleted)
                    {
                        // The fifth argument is 2900, and the small background is
                        // BackgroundSmallGold01.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_53,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundMinimumMovements,
                            2900,
                            StringId.QuestStoryMinMoves, new ContentString("6-28"), new ContentString("19"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 627,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 627, true, 0, 0, 0, false, PlayerType.None, false, 0, 19), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_53,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundMinimumMovements,
                            2900,
                            StringId.QuestStoryMinMoves, new ContentString("6-28"), new ContentString("19"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 627);
                    }
                // C_MinMoves_54: the first case labelled with 7. "7-4" gives 7 × 100 + 4 − 1 =
                // 703, and the move limit is 36. The rule that links labels and level numbers
                // carries over unchanged to the new first part.
                case ChallengeAndMedalId.C_MinMoves_54:
                    if (!isCompleted)
                    {
                        // The fifth argument becomes 2950 and the small background
                        // BackgroundSmallGold07, still under BackgroundBigGold02.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_54,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundMinimumMovements,
                            2950,
                            StringId.QuestStoryMinMoves, new ContentString("7-4"), new ContentString("36"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 703,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 703, true, 0, 0, 0, false, PlayerType.None, false, 0, 36), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_54,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallGold07,
                            ChallengeImage.ForegroundMinimumMovements,
                            2950,
                            StringId.QuestStoryMinMoves, new ContentString("7-4"), new ContentString("36"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 703);
                    }
                // C_MinMoves_55: "7-7" gives 706 and the move limit is 37. Its fifth argument,
                // 2950, equals that of C_MinMoves_54.
                case ChallengeAndMedalId.C_MinMoves_55:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_55,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundMinimumMovements,
                            2950,
                            StringId.QuestStoryMinMoves, new ContentString("7-7"), new ContentString("37"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 706,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 706, true, 0, 0, 0, false, PlayerType.None, false, 0, 37), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The display-only return keeps BackgroundSmallPlatinum01 and level 706 so
                        // it matches the tracked variant.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_55,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundMinimumMovements,
                            2950,
                            StringId.QuestStoryMinMoves, new ContentString("7-7"), new ContentString("37"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 706);
                    }
                // C_MinMoves_56: "7-8" gives 707 and the move limit is 31. The consecutive labels
                // 7-7 and 7-8 give consecutive level numbers 706 and 707.
                case ChallengeAndMedalId.C_MinMoves_56:
                    if (!isCompleted)
                    {
                        // The fifth argument is 2975, with BackgroundSmallPlatinum07 as the small
                        // image.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_56,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundMinimumMovements,
                            2975,
                            StringId.QuestStoryMinMoves, new ContentString("7-8"), new ContentString("31"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 707,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 707, true, 0, 0, 0, false, PlayerType.None, false, 0, 31), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_56,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallPlatinum07,
                            ChallengeImage.ForegroundMinimumMovements,
                            2975,
                            StringId.QuestStoryMinMoves, new ContentString("7-8"), new ContentString("31"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 707);
                    }
                // C_MinMoves_57: "7-11" gives 7 × 100 + 11 − 1 = 710, and the move limit is 28.
                // The fifth argument reaches 3000.
                case ChallengeAndMedalId.C_MinMoves_57:
                    if (!isCompleted)
                    {
                        // BackgroundSmallRainbow01 appears here, following the Platinum images of
                        // the two cases before it.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_57,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundMinimumMovements,
                            3000,
                            StringId.QuestStoryMinMoves, new ContentString("7-11"), new ContentString("28"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 710,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 710, true, 0, 0, 0, false, PlayerType.None, false, 0, 28), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_57,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundMinimumMovements,
                            3000,
                            StringId.QuestStoryMinMoves, new ContentString("7-11"), new ContentString("28"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 710);
                    }
                // C_MinMoves_58: "7-14" gives 713 and the move limit is 65, one of the two largest
                // here along with 66 for C_MinMoves_61. It is the last case that uses
                // BackgroundBigGold02.
                case ChallengeAndMedalId.C_MinMoves_58:
                    if (!isCompleted)
                    {
                        // The fifth argument is 3025. The enhancer's final argument, 65, must stay
                        // equal to the "65" move string just above.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_58,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundMinimumMovements,
                            3025,
                            StringId.QuestStoryMinMoves, new ContentString("7-14"), new ContentString("65"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 713,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 713, true, 0, 0, 0, false, PlayerType.None, false, 0, 65), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_58,
                            ChallengeImage.BackgroundBigGold02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundMinimumMovements,
                            3025,
                            StringId.QuestStoryMinMoves, new ContentString("7-14"), new ContentString("65"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 713);
                    }
                // C_MinMoves_59: the large background changes to BackgroundBigPlatinum01, used
                // through C_MinMoves_68. "7-19" gives 718 and the move limit is 47.
                case ChallengeAndMedalId.C_MinMoves_59:
                    if (!isCompleted)
                    {
                        // The fifth argument jumps by 50 to 3075. The small background goes back
                        // to a Copper image, BackgroundSmallCopper02.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_59,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3075,
                            StringId.QuestStoryMinMoves, new ContentString("7-19"), new ContentString("47"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 718,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 718, true, 0, 0, 0, false, PlayerType.None, false, 0, 47), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_59,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3075,
                            StringId.QuestStoryMinMoves, new ContentString("7-19"), new ContentString("47"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 718);
                    }
                // C_MinMoves_60: "7-24" gives 7 × 100 + 24 − 1 = 723, and the move limit is 30.
                // Its fifth argument, 3075, equals that of C_MinMoves_59.
                case ChallengeAndMedalId.C_MinMoves_60:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_60,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMinimumMovements,
                            3075,
                            StringId.QuestStoryMinMoves, new ContentString("7-24"), new ContentString("30"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 723,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 723, true, 0, 0, 0, false, PlayerType.None, false, 0, 30), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The display-only return repeats BackgroundSmallCopper07 and level 723
                        // from the tracked branch.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_60,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundMinimumMovements,
                            3075,
                            StringId.QuestStoryMinMoves, new ContentString("7-24"), new ContentString("30"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 723);
                    }
                // C_MinMoves_61: "7-27" gives 726 and the move limit is 66, the largest in this
                // switch. The fifth argument is 3100.
                case ChallengeAndMedalId.C_MinMoves_61:
                    if (!isCompleted)
                    {
                        // BackgroundSmallSilver02 pairs with BackgroundBigPlatinum01 in both
                        // branches of this case.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_61,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3100,
                            StringId.QuestStoryMinMoves, new ContentString("7-27"), new ContentString("66"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 726,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 726, true, 0, 0, 0, false, PlayerType.None, false, 0, 66), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_61,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3100,
                            StringId.QuestStoryMinMoves, new ContentString("7-27"), new ContentString("66"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 726);
                    }
                // C_MinMoves_62: "7-28" gives 727 and the move limit is 40. This is the last case
                // labelled with 7.
                case ChallengeAndMedalId.C_MinMoves_62:
                    if (!isCompleted)
                    {
                        // The fifth argument is 3125, with BackgroundSmallSilver07 as the small
                        // image.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_62,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundMinimumMovements,
                            3125,
                            StringId.QuestStoryMinMoves, new ContentString("7-28"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 727,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 727, true, 0, 0, 0, false, PlayerType.None, false, 0, 40), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_62,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundMinimumMovements,
                            3125,
                            StringId.QuestStoryMinMoves, new ContentString("7-28"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 727);
                    }
                // C_MinMoves_63: the first case labelled with 8. "8-4" gives 8 × 100 + 4 − 1 =
                // 803, and the move limit is 27. The fifth argument is 3150.
                case ChallengeAndMedalId.C_MinMoves_63:
                    if (!isCompleted)
                    {
                        // The small background is BackgroundSmallGold02, still under
                        // BackgroundBigPlatinum01.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_63,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3150,
                            StringId.QuestStoryMinMoves, new ContentString("8-4"), new ContentString("27"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 803,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 803, true, 0, 0, 0, false, PlayerType.None, false, 0, 27), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_63,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3150,
                            StringId.QuestStoryMinMoves, new ContentString("8-4"), new ContentString("27"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 803);
                    }
                // C_MinMoves_64: "8-5" gives 804 and the move limit is 25. The adjacent labels 8-4
                // and 8-5 give adjacent level numbers 803 and 804.
                case ChallengeAndMedalId.C_MinMoves_64:
                    if (!isCompleted)
                    {
                        // The fifth argument is 3175, with BackgroundSmallGold08 as the small
                        // image.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_64,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3175,
                            StringId.QuestStoryMinMoves, new ContentString("8-5"), new ContentString("25"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 804,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 804, true, 0, 0, 0, false, PlayerType.None, false, 0, 25), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_64,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3175,
                            StringId.QuestStoryMinMoves, new ContentString("8-5"), new ContentString("25"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 804);
                    }
                // C_MinMoves_65: "8-8" gives 807 and the move limit is 24, the same limit as
                // C_MinMoves_45. Move limits are therefore not unique either.
                case ChallengeAndMedalId.C_MinMoves_65:
                    if (!isCompleted)
                    {
                        // The fifth argument reaches 3200 here and stays at 3200 for
                        // C_MinMoves_66.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_65,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3200,
                            StringId.QuestStoryMinMoves, new ContentString("8-8"), new ContentString("24"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 807,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 807, true, 0, 0, 0, false, PlayerType.None, false, 0, 24), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_65,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundMinimumMovements,
                            3200,
                            StringId.QuestStoryMinMoves, new ContentString("8-8"), new ContentString("24"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 807);
                    }
                // C_MinMoves_66: "8-11" gives 8 × 100 + 11 − 1 = 810, and the move limit is 40.
                case ChallengeAndMedalId.C_MinMoves_66:
                    if (!isCompleted)
                    {
                        // BackgroundSmallPlatinum08 is used together with the fifth argument 3200,
                        // which it shares with C_MinMoves_65.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_66,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3200,
                            StringId.QuestStoryMinMoves, new ContentString("8-11"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 810,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 810, true, 0, 0, 0, false, PlayerType.None, false, 0, 40), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_66,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3200,
                            StringId.QuestStoryMinMoves, new ContentString("8-11"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 810);
                    }
                // C_MinMoves_67: "8-14" gives 813 and the move limit is 40, the same as
                // C_MinMoves_66 and C_MinMoves_62. The fifth argument jumps by 50 to 3250.
                case ChallengeAndMedalId.C_MinMoves_67:
                    if (!isCompleted)
                    {
                        // BackgroundSmallRainbow03 is the small image in both branches of this
                        // case.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_67,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundMinimumMovements,
                            3250,
                            StringId.QuestStoryMinMoves, new ContentString("8-14"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 813,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 813, true, 0, 0, 0, false, PlayerType.None, false, 0, 40), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_67,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow03,
                            ChallengeImage.ForegroundMinimumMovements,
                            3250,
                            StringId.QuestStoryMinMoves, new ContentString("8-14"), new ContentString("40"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 813);
                    }
                // C_MinMoves_68: "8-16" gives 815 and the move limit is 38. It is the last case
                // that uses BackgroundBigPlatinum01.
                case ChallengeAndMedalId.C_MinMoves_68:
                    if (!isCompleted)
                    {
                        // The fifth argument is 3275, and the small background is
                        // BackgroundSmallRainbow08.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_68,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3275,
                            StringId.QuestStoryMinMoves, new ContentString("8-16"), new ContentString("38"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 815,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 815, true, 0, 0, 0, false, PlayerType.None, false, 0, 38), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_68,
                            ChallengeImage.BackgroundBigPlatinum01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3275,
                            StringId.QuestStoryMinMoves, new ContentString("8-16"), new ContentString("38"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 815);
                    }
                // C_MinMoves_69: the large background changes to BackgroundBigPlatinum02 for this
                // case and the last one. "8-21" gives 8 × 100 + 21 − 1 = 820, and the move limit
                // is 12, the smallest in this switch.
                case ChallengeAndMedalId.C_MinMoves_69:
                    if (!isCompleted)
                    {
                        // The fifth argument reaches 3300, the largest value here. The enhancer's
                        // final argument, 12, must match the "12" move string.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_69,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundMinimumMovements,
                            3300,
                            StringId.QuestStoryMinMoves, new ContentString("8-21"), new ContentString("12"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 820,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 820, true, 0, 0, 0, false, PlayerType.None, false, 0, 12), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_69,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundMinimumMovements,
                            3300,
                            StringId.QuestStoryMinMoves, new ContentString("8-21"), new ContentString("12"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 820);
                    }
                // C_MinMoves_70: the highest id this method handles. "8-22" gives 821 and the move
                // limit is 19. Its fifth argument, 3300, equals that of C_MinMoves_69.
                case ChallengeAndMedalId.C_MinMoves_70:
                    if (!isCompleted)
                    {
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_70,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3300,
                            StringId.QuestStoryMinMoves, new ContentString("8-22"), new ContentString("19"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 821,
                            statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 821, true, 0, 0, 0, false, PlayerType.None, false, 0, 19), 
                            StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel),
                            TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
                    }
                    else
                    {
                        // The display-only return mirrors BackgroundSmallCopper08, 3300, "8-22",
                        // "19" and level 821 from the tracked branch.
                        return new Challenge(ChallengeAndMedalId.C_MinMoves_70,
                            ChallengeImage.BackgroundBigPlatinum02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundMinimumMovements,
                            3300,
                            StringId.QuestStoryMinMoves, new ContentString("8-22"), new ContentString("19"), null, null, null,
                            ChallengeBucketId.MinimumMovementsBucket, 821);
                    }

                // Any id outside C_MinMoves_45 to C_MinMoves_70 lands here, and no Challenge is
                // built. Callers get null whatever the value of isCompleted.
                default:
                    return null;
            }
        }
    }
}
