/*
 * Builds the Challenge object for each of 24 practice-puzzle challenge ids and returns null for
 * every other id. Every case has two argument sets chosen by isCompleted. The completed form
 * passes null tracking arguments and StatType.Null. The active form wires the challenge to
 * TotalPracticePuzzleVictories3Star through statsBPP3StarWithReset and noEnhancer, with a starting
 * value from StartingValueFromStat and a test from TestCompletedPracticePuzzle. Every call
 * constructs a new Challenge, and the switch keeps no state of its own between calls.
 */
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns null for any id outside the 24 cases below. isCompleted only picks which of two
        /// argument sets is used. It never changes the big background, foreground, quest text,
        /// modifier list, bucket or the 1219 value that follows the bucket. Those are identical in
        /// both returns of every case.
        /// </summary>
        private static Challenge GetPracticePuzzles401To424Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            #region Challenges 8a

            // Every case ends in a return on both of its paths, so no case reaches the next one
            // and none needs a break. All cases pass BackgroundBigRainbow02,
            // ForegroundPracticePuzzles, Quest3StarPracticePuzzleModifierNoMismatch and
            // PracticePuzzlesBucket. Only the small background, the fifth argument, the modifiers
            // and the last test argument differ.
            switch (challengeId)
            {
                // Example: with isCompleted false, the first if is skipped and the second return
                // builds the active form with SmallSilver05, 5525 and a final test argument of
                // 1036. With true, the same visuals come back with StatType.Null and null tracking
                // arguments.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_DS:
                    // In this positive check the completed form comes first. Its last five
                    // arguments are null, null, StatType.Null, null and null, so
                    // StartingValueFromStat and TestCompletedPracticePuzzle are not called on this
                    // path.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // The leading arguments match the completed form above exactly. Any change to
                    // images, the fifth argument, text or modifiers has to be made in both
                    // returns, or the two states of one id would show different challenges.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1036));


                // Shares 5525 and 1219 with the previous case but uses SmallSilver07 and passes
                // 304 as the last test argument. After 3Union its modifiers are RepeatedColorLock,
                // Sprouts and SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SSPT:
                    // When isCompleted is true the method leaves here. The stat-tracking arguments
                    // of the line after are never evaluated for this id.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Reached only when isCompleted is false. StartingValueFromStat is invoked
                    // each time this line runs, not once per id, because nothing here caches the
                    // built Challenge.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 304));


                // This is the third and last case with 5525. It uses SmallSilver08 and a final
                // test argument of 1090, with ShotBlockers, StaggeredBlockLock and RowShift after
                // 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_RS:
                    // Same completed-first order as the two cases above. Both returns leave the
                    // method, so control never reaches the next case label.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_RS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // The test here is built from the stat, 11, false and 1090. The 11 and the
                    // false are the same in all 24 cases, so only the last argument tells the
                    // tests apart.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_RS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 5525, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1090));


                // This is the first case with 5550 as the fifth argument. Down the switch the
                // value steps through 5525, 5550, 5575, 5600, 5625 and 5650 and never decreases.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_CB:
                    // Completed form for SmallSilver09. The modifier order inside ContentString,
                    // Wildcards then ColumnFlip then NoRepeatedColumns3 after 3Union, is repeated
                    // in the active form below and must stay in step with it.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form with final test argument 641. As in every active form, the same
                    // StatType is passed both on its own and inside StartingValueFromStat and
                    // TestCompletedPracticePuzzle.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 641));


                // Last SmallSilver case: SmallSilver11, 5550 and test argument 1296. After 3Union
                // come RepeatedColorLock, RowShift and SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_SSPT:
                    // The positive isCompleted check still holds here. The completed form is
                    // chosen first, and the active form below is the path taken when the challenge
                    // is still open.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form for SmallSilver11. The 1296 passed here is the only argument in
                    // this case that differs from the neighbouring 5550 cases' tests apart from
                    // images and modifiers.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1296));


                // First SmallGold case, still at 5550. It passes 97 as its test argument, with
                // Wildcards, Sprouts and StaggeredBlockLock after 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SBL:
                    // Completed form: the ContentString is rebuilt here rather than shared with
                    // the active form, so each return allocates its own.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SBL, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form. Its test argument 97 is among the smallest in the switch; the
                    // largest, 1792, is in the SmallPlatinum07 case.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SBL, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 97));


                // SmallGold03, 5550 and test argument 26, the smallest final test argument in the
                // switch. After 3Union come ShotBlockers, RepeatedColorLock and DoubleShot.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_DS:
                    // Positive check: a true isCompleted returns this nulled form and ends the
                    // method.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form with the same modifiers as the completed form above and 26 as
                    // the last TestCompletedPracticePuzzle argument.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 26));


                // SmallGold04 and the last case at 5550, with test argument 1540. The modifiers
                // after 3Union are TogglingBlockers, RowShift and NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_CB:
                    // The completed form keeps the image and text arguments so a finished
                    // challenge still renders with the same look as the open one.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form with test argument 1540. The 11 and false before it are
                    // unchanged from every other case.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 5550, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1540));


                // The only case with 5575. It uses SmallGold05 and test argument 56, with
                // RepeatedColorLock, Sprouts and DoubleShot after 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_DS:
                    // This is the last of the consecutive positive checks. From the next case on,
                    // most cases test !isCompleted instead.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 5575, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form with test argument 56, returned when isCompleted is false.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 5575, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 56));


                // From here most cases invert the test: if (!isCompleted) returns the active form
                // first, and the completed form is the fallback. Each isCompleted value still maps
                // to the same kind of Challenge as above; only the order of the two returns
                // differs.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF_SSPT:
                    // Example: with isCompleted false this line returns the active form with
                    // SmallGold07, 5600 and test argument 448. With true the line is skipped.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 448));
                    // Reached only when isCompleted is true. On this inverted path the null
                    // tracking arguments and StatType.Null belong to the second return, not the
                    // first.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // SmallGold08, 5600 and test argument 1048. After 3Union come RepeatedColorLock,
                // RowShift and DoubleShot.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_DS:
                    // Negated check: the arguments with statsBPP3StarWithReset sit on this first
                    // return. Swapping the two returns without flipping the condition would hand
                    // finished challenges a live stat test.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1048));
                    // Completed form for this id, returned only when isCompleted is true.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_DS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // SmallGold10, 5600 and test argument 896. After 3Union come ColumnFlip,
                // SecondShotPassThrough and NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT_CB:
                    // Active form first, as in the other negated cases. StartingValueFromStat and
                    // TestCompletedPracticePuzzle run only when this branch is taken.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 896));
                    // Fallback completed form with StatType.Null, reached when isCompleted is
                    // true.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // This is the last SmallGold case, SmallGold11, with 5600 and test argument 784.
                // RepeatedColorLock, SecondShotPassThrough and NoRepeatedColumns3 follow 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT_CB:
                    // Active form for an open challenge, built from the stat, 11, false and 784.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 784));
                    // Completed form, identical to the line above except for its last five
                    // arguments.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // First SmallPlatinum case: SmallPlatinum01, 5600 and test argument 296. It
                // returns to the positive check, with the completed form first, while its
                // neighbours use the negated form. Check the sign of each if before editing either
                // return.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_SSPT:
                    // Positive check again: true returns this nulled form.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                    // Active form, reached when isCompleted is false, with Sprouts, DoubleShot and
                    // SecondShotPassThrough after 3Union.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 296));


                // SmallPlatinum03, 5600 and test argument 1104. RepeatedColorLock,
                // StaggeredBlockLock and RowShift follow 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_RS:
                    // Negated check resumes here and holds for every remaining case down to the
                    // default.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_RS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1104));
                    // Completed form for this id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_RS, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // SmallPlatinum04, 5600 and test argument 290. ShotBlockers, Sprouts and
                // SecondShotPassThrough follow 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SSPT:
                    // Active form returned for isCompleted false, with test argument 290.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 290));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // SmallPlatinum06, 5600 and test argument 208. RepeatedColorLock,
                // StaggeredBlockLock and ColumnFlip follow 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_CF:
                    // Active form first: a false isCompleted returns the stat-tracked Challenge
                    // here.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 208));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // SmallPlatinum07, 5600 and test argument 1792, the largest final test argument in
                // the switch. RowShift, SecondShotPassThrough and NoRepeatedColumns3 follow
                // 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT_CB:
                    // Active form with test argument 1792.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1792));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT_CB, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // This is the last case at 5600. It uses SmallPlatinum08 and test argument 168,
                // with Sprouts, DoubleShot and ColumnFlip after 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_CF:
                    // Negated check: the active form is returned here, before the completed
                    // fallback.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 168));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 5600, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // First of four cases at 5625. It uses SmallPlatinum10 and test argument 352, with
                // Sprouts, StaggeredBlockLock and SecondShotPassThrough after 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_SSPT:
                    // Active form with test argument 352.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 352));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // SmallPlatinum11, 5625 and test argument 152. RepeatedColorLock, DoubleShot and
                // ColumnFlip follow 3Union, the same three as in the SmallPlatinum08 case except
                // RepeatedColorLock replaces Sprouts.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_CF:
                    // Active form returned when isCompleted is false.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 152));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_CF, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // First SmallRainbow case: SmallRainbow02, 5625 and test argument 1344.
                // StaggeredBlockLock, RowShift and SecondShotPassThrough follow 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS_SSPT:
                    // Active form with test argument 1344.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1344));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // This is the last case at 5625. It uses SmallRainbow03 and test argument 49, with
                // Wildcards, RepeatedColorLock and Sprouts after 3Union.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_S:
                    // Active form with test argument 49.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_S, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 49));
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_S, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 5625, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // This is the last handled id and the only one at 5650. It uses SmallRainbow04 and
                // test argument 392, with DoubleShot, ColumnFlip and SecondShotPassThrough after
                // 3Union. Down the switch the small background moves from Silver through Gold and
                // Platinum to Rainbow.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF_SSPT:
                    // Active form with test argument 392, returned when isCompleted is false.
                    if (!isCompleted) return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 392));
                    // Completed form for the final case, reached when isCompleted is true.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF_SSPT, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);


                // Any other ChallengeAndMedalId value gives null rather than an exception,
                // whatever isCompleted is. Code that calls this method has to test for null before
                // using the result.
                default:
                    return null;
            }
            #endregion
        }
    }
}
