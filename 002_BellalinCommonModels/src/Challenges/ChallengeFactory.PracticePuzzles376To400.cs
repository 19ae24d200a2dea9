/*
 * Builds a Challenge for each of 25 practice-puzzle ids from a single switch, and uses the
 * isCompleted flag to choose between a tracked form and a display-only form. Every case returns
 * from inside its own branch, so no case falls through, and any id not listed yields null. An
 * incomplete challenge gets the stats and enhancer values that ChallengeFactory holds elsewhere,
 * the 3-star victory stat, a starting value read from that stat when the challenge is built, and a
 * completion test. A completed challenge gets nulls and StatType.Null in those five slots, and
 * each call builds a new Challenge.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns null rather than throwing for an id it does not handle, so a caller holding any
        /// ChallengeAndMedalId must check the result before using it. The isCompleted flag only
        /// decides how the last five constructor arguments are filled. The images, the fifth
        /// argument, the quest text, the modifier strings, the bucket and 1219 are the same in both
        /// returns of each case.
        /// </summary>
        private static Challenge GetPracticePuzzles376To400Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The cases fall into two groups by big background: the first 14 use
            // BackgroundBigRainbow01 and the last 11 use BackgroundBigRainbow02. Within each group
            // the fifth constructor argument never goes down from one case to the next. It runs
            // 5400, 5425, 5450 and 5475 in the first group and 5500 and 5525 in the second, so
            // each change is a step of 25.
            switch (challengeId)
            {
                // The enum value in each case label is passed again as the first constructor
                // argument in both returns. Copying or renaming a case means changing all three
                // places together, or the built Challenge would carry a different id than the one
                // that was asked for.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS:
                    // A false flag enters this block and returns the tracked form. A true flag
                    // skips it and reaches the display-only return below, so no else is needed.
                    if (!isCompleted)
                    {
                        // In the tracked form, statsBPP3StarWithReset and noEnhancer fill the
                        // stats and enhancer slots, and StatType.TotalPracticePuzzleVictories3Star
                        // names the stat. StartingValueFromStat is called right here, so its value
                        // is taken when this Challenge is built, and a fresh call happens on every
                        // factory call. The test receives the same stat, 11 (matching the _11_ in
                        // every id here), false, and 1033.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5400, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1033));
                    }
                    // The display-only form repeats the first thirteen arguments exactly and ends
                    // with null, null, StatType.Null, null, null, so a completed challenge carries
                    // no stat, starting value or test. If an image, text or number is edited in
                    // one return and not the other, the challenge will look different after
                    // completion.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5400, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Shares the fifth argument 5400 with the first case but differs in its small
                // background (BackgroundSmallPlatinum04) and in the three modifier strings after
                // ConfigurationModifier3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB:
                    // Same guard shape as the first case: the incomplete path returns inside the
                    // braces, and only a completed challenge reaches the trailing return.
                    if (!isCompleted)
                    {
                        // Every ContentString in this method starts with
                        // ConfigurationModifier3Union and adds three further modifier strings. No
                        // two cases share the same trio, and this one ends with
                        // SecondShotPassThrough and NoRepeatedColumns3. The final test value here
                        // is 772.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 5400, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 772));
                    }
                    // The four nulls after the ContentString, followed by
                    // ChallengeBucketId.PracticePuzzlesBucket and 1219, are the same in every
                    // return of this method, whether tracked or display-only.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 5400, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // This is the last of the three cases whose fifth argument is 5400. It uses
                // BackgroundSmallPlatinum06.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL:
                    if (!isCompleted)
                    {
                        // The tracked test ends in 98. No two cases in this switch pass the same
                        // final value, so copying a case without changing this number would make
                        // two challenges share it.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5400, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 98));
                    }
                    // Completed form for the 98 case. It keeps the same bucket and 1219 but drops
                    // statsBPP3StarWithReset and noEnhancer to null.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5400, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // This is the first case whose fifth argument is 5425, up 25 from the three cases
                // above. Five consecutive cases use 5425.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF:
                    if (!isCompleted)
                    {
                        // Tracked form with 5425 and BackgroundSmallPlatinum07. The test's final
                        // value is 137.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 137));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Second 5425 case, drawn on BackgroundSmallPlatinum09.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT:
                    if (!isCompleted)
                    {
                        // The final test value here is 276. The modifier trio is TogglingBlockers,
                        // RepeatedColorLock and SecondShotPassThrough.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 276));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Third 5425 case, using BackgroundSmallPlatinum10.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF:
                    if (!isCompleted)
                    {
                        // Passes 194 as the final test value, one more than the 193 in the
                        // BackgroundSmallRainbow02 case further down. The two cases still differ
                        // in their first modifier string after ConfigurationModifier3Union.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 194));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Fourth 5425 case. It is also the last case here that uses a Platinum small
                // background (BackgroundSmallPlatinum11).
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS:
                    if (!isCompleted)
                    {
                        // The final test value is 1044. The case at BackgroundSmallCopper02 passes
                        // 1041 and ends with the same RepeatedColorLock and RowShift strings, so
                        // the two are easy to mix up when editing.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1044));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Last of the five 5425 cases. From here the small background moves from the
                // Platinum images to the Rainbow images, starting with BackgroundSmallRainbow02.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF:
                    if (!isCompleted)
                    {
                        // Final test value 193. It uses the same StaggeredBlockLock and ColumnFlip
                        // pair as the 194 case above.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 193));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 5425, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The fifth argument steps up to 5450 here and stays at 5450 for three cases. This
                // case uses BackgroundSmallRainbow03.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB:
                    if (!isCompleted)
                    {
                        // Tracked form whose test ends in 530. Its modifier trio is ShotBlockers,
                        // RepeatedColorLock and NoRepeatedColumns3.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 5450, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 530));
                    }
                    // Completed form for the 530 case. It has the same thirteen leading arguments
                    // and the five tracking slots cleared.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 5450, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Second 5450 case, using BackgroundSmallRainbow05.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS:
                    if (!isCompleted)
                    {
                        // Passes 44, the smallest final test value in this method, with the
                        // TogglingBlockers, Sprouts and DoubleShot strings.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 5450, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 44));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPracticePuzzles, 5450, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Third and last 5450 case, using BackgroundSmallRainbow06.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB:
                    if (!isCompleted)
                    {
                        // The final test value is 770. This case and the cases passing 772 and 769
                        // all end their ContentString with SecondShotPassThrough and
                        // NoRepeatedColumns3, and differ only in the first modifier after
                        // ConfigurationModifier3Union.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 5450, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 770));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 5450, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The fifth argument rises to 5475 for the next three cases, which are the last
                // three in the BackgroundBigRainbow01 group.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF:
                    if (!isCompleted)
                    {
                        // Tracked form on BackgroundSmallRainbow07 with a final test value of 176.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPracticePuzzles, 5475, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 176));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPracticePuzzles, 5475, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Second 5475 case, using BackgroundSmallRainbow09.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB:
                    if (!isCompleted)
                    {
                        // The final test value is 769, the third of the 769/770/772 trio that
                        // shares its last two modifier strings.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 5475, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 769));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 5475, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Last case in the BackgroundBigRainbow01 group and last 5475 case. It uses
                // BackgroundSmallRainbow10.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S:
                    if (!isCompleted)
                    {
                        // Final test value 50, the second smallest in this method, with
                        // ShotBlockers, RepeatedColorLock and Sprouts.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPracticePuzzles, 5475, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 50));
                    }
                    // Completed form for the 50 case. The BackgroundBigRainbow01 and
                    // BackgroundSmallRainbow10 pair is kept, so the look matches the tracked form.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPracticePuzzles, 5475, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The second group starts here. The big background becomes BackgroundBigRainbow02,
                // the small backgrounds move to the Copper images, and the fifth argument is 5500.
                // That value holds for nine consecutive cases.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT:
                    if (!isCompleted)
                    {
                        // Tracked form on BackgroundSmallCopper01 whose test ends in 416.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 416));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Second 5500 case, using BackgroundSmallCopper02.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS:
                    if (!isCompleted)
                    {
                        // The final test value is 1041. It shares RowShift and RepeatedColorLock
                        // with the 1044 case in the first group.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1041));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Third 5500 case, using BackgroundSmallCopper03.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT:
                    if (!isCompleted)
                    {
                        // The test ends in 388, with TogglingBlockers, ColumnFlip and
                        // SecondShotPassThrough after ConfigurationModifier3Union.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 388));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Fourth 5500 case, using BackgroundSmallCopper05.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL:
                    if (!isCompleted)
                    {
                        // Final test value 81, with Wildcards, RepeatedColorLock and
                        // StaggeredBlockLock.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 81));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Fifth 5500 case, using BackgroundSmallCopper06.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT:
                    if (!isCompleted)
                    {
                        // Passes 1282, the largest final test value in this method.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1282));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Sixth 5500 case, using BackgroundSmallCopper08.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS:
                    if (!isCompleted)
                    {
                        // The final test value is 1034, one above the 1033 of the first case. Both
                        // cases end with RowShift and DoubleShot and differ only in their first
                        // modifier string.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1034));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Seventh 5500 case, using BackgroundSmallCopper09.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT:
                    if (!isCompleted)
                    {
                        // The test ends in 336. This trio (RepeatedColorLock, StaggeredBlockLock,
                        // SecondShotPassThrough) is the only one here without ShotBlockers,
                        // Wildcards, TogglingBlockers or Sprouts in the first modifier slot after
                        // ConfigurationModifier3Union.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 336));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Eighth 5500 case and the last with a Copper small background
                // (BackgroundSmallCopper10).
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF:
                    if (!isCompleted)
                    {
                        // Final test value 161, with Wildcards, Sprouts and ColumnFlip.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 161));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Ninth and last 5500 case. The small background switches to the Silver images,
                // starting with BackgroundSmallSilver01.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL:
                    if (!isCompleted)
                    {
                        // The test ends in 112, with RepeatedColorLock, Sprouts and
                        // StaggeredBlockLock.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 112));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 5500, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The fifth argument steps to 5525, its highest value in this method, for the
                // final two cases. This one uses BackgroundSmallSilver02.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF:
                    if (!isCompleted)
                    {
                        // Tracked form whose test ends in 140, with TogglingBlockers, DoubleShot
                        // and ColumnFlip.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 140));
                    }
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Last listed id and the second 5525 case, using BackgroundSmallSilver04.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT:
                    if (!isCompleted)
                    {
                        // The final test value is 400. This is the last tracked form before the
                        // default, with the same stats, enhancer and stat type as every other
                        // tracked form here.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 400));
                    }
                    // The completed form for the last id ends the listed cases. Any id below this
                    // point reaches the default.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch, new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Any id not listed above, including one that belongs to another range, falls
                // through to this branch whatever isCompleted is.
                default:
                    return null;
            }
        }
    }
}
