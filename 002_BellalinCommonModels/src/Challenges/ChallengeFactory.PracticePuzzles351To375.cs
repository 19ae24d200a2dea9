/*
 * Maps each of 25 practice-puzzle challenge ids to a newly built Challenge, and returns null for
 * any other id. Every case makes one of two Challenge constructor calls, chosen by isCompleted.
 * The open form adds the StatType.TotalPracticePuzzleVictories3Star stat, statsBPP3StarWithReset,
 * noEnhancer, a value from StartingValueFromStat and a test from TestCompletedPracticePuzzle. The
 * completed form passes null, null, StatType.Null, null, null in those five places. Both forms of
 * a case carry the same id, images, number, quest text, four-part modifier text, bucket and 1219,
 * so each pair must be edited together. No state is kept between calls, and each call constructs
 * fresh objects.
 */
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Creates Challenge objects for a given ChallengeAndMedalId.
    /// </summary>
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// The switch lists 25 ids, each in its own case. isCompleted never changes which case is
        /// picked, only which of the two constructor calls inside that case runs. For example, take
        /// B30_PP3StarNoMismatch_11_W_RCL_DS. With isCompleted false it returns a Challenge whose
        /// last argument is TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star,
        /// 11, false, 25). With isCompleted true the same id returns one ending in null, null,
        /// StatType.Null, null, null. Because the method is private, only members of
        /// ChallengeFactory can call it.
        /// </summary>
        private static Challenge GetPracticePuzzles351To375Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case returns from both of its branches, so no case falls through to the next.
            // Any ChallengeAndMedalId value not named in a case label reaches default.
            switch (challengeId)
            {
                // First of the 25 ids, and the only one here passing 5275 as the fifth constructor
                // argument. It pairs BackgroundSmallCopper01 with ShotBlockers, RepeatedColorLock
                // and StaggeredBlockLock after the 3Union text that opens every modifier list in
                // this method.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SBL:
                    // The open form is built only while the challenge is not completed. Returning
                    // inside the if keeps the completed form below from also being constructed.
                    if (!isCompleted)
                    {
                        // Open form. C# evaluates arguments left to right, so
                        // StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star) runs
                        // before TestCompletedPracticePuzzle, whose last argument here is 82. Both
                        // helpers run again on every call that takes this branch.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SBL, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 5275, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 82));
                    }
                    // Completed form. The arguments match the open form up to 1219, then become
                    // null, null, StatType.Null, null, null, so neither StartingValueFromStat nor
                    // TestCompletedPracticePuzzle is called for a completed challenge.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SBL, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPracticePuzzles, 5275, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierStaggeredBlockLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Uses BackgroundSmallCopper02 and 5300, the value shared by the seven ids from
                // here through B30_PP3StarNoMismatch_11_W_RCL_SSPT. Its modifier text has
                // TogglingBlockers where the first case has ShotBlockers, and it ends with
                // DoubleShot.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_DS:
                    if (!isCompleted)
                    {
                        // The completion test for this id ends in 28. The stat, 11 and false
                        // arguments before it are the same in every open form in this method.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 28));
                    }
                    // Mirrors the open form above except for the trailing five arguments. A change
                    // to the image, number or modifier list must be made in both lines, or the two
                    // states of this id would display differently.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallCopper04 with ShotBlockers, Sprouts and ColumnFlip. It is the
                // first id in this switch to list Sprouts.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_CF:
                    if (!isCompleted)
                    {
                        // TestCompletedPracticePuzzle receives 162 as its last value for this id;
                        // the rest of the call matches the other open forms.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 162));
                    }
                    // Completed form for the Copper04 id. StatType.Null stands where the open form
                    // names TotalPracticePuzzleVictories3Star.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallCopper05 and 5300. The modifiers after 3Union are
                // TogglingBlockers, DoubleShot and SecondShotPassThrough, and this is the first
                // case here to use SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_SSPT:
                    if (!isCompleted)
                    {
                        // The last argument of the completion test is 268 for this id.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierDoubleShot, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 268));
                    }
                    // Same shape as the open form, with the tracking arguments cleared, so no
                    // stats object or enhancer is passed for the completed state.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierDoubleShot, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallCopper06 with ShotBlockers, RowShift and NoRepeatedColumns3 after
                // the 3Union text. It is the first id here to include either RowShift or
                // NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_CB:
                    if (!isCompleted)
                    {
                        // This case passes 1538 to TestCompletedPracticePuzzle, the largest last
                        // value of the 25 cases. The smallest is 21, for
                        // B30_PP3StarNoMismatch_11_FB_W_RCL.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRowShift, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1538));
                    }
                    // Completed form for the Copper06 id, repeating its four-string modifier text
                    // exactly.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRowShift, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallCopper08 with TogglingBlockers, Wildcards and RepeatedColorLock.
                // It is the first case to list Wildcards, which then appears in most of the
                // remaining ids.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RCL:
                    if (!isCompleted)
                    {
                        // The trailing completion-test value is 21, the smallest in this method.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RCL, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 21));
                    }
                    // With isCompleted true this line is reached directly, because the if block
                    // above is skipped.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RCL, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallCopper09 and 5300, with ShotBlockers, DoubleShot and ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_CF:
                    if (!isCompleted)
                    {
                        // The completion test ends in 138 here.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierDoubleShot, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 138));
                    }
                    // Completed form; only the last five arguments differ from the open form
                    // above.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierDoubleShot, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallCopper11, the last id using 5300, with Wildcards,
                // RepeatedColorLock and SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SSPT:
                    if (!isCompleted)
                    {
                        // The completion-test value is 273. Compare 265 for the next id, which
                        // keeps Wildcards and SecondShotPassThrough but has DoubleShot in place of
                        // RepeatedColorLock.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 273));
                    }
                    // Completed form for the Copper11 id, built with the same modifier text as
                    // above.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 5300, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The first Silver background, BackgroundSmallSilver01, and the first of the five
                // ids passing 5325. Its modifiers are Wildcards, DoubleShot and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_SSPT:
                    if (!isCompleted)
                    {
                        // The last argument to TestCompletedPracticePuzzle is 265.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierDoubleShot, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 265));
                    }
                    // Completed form, keeping the same Silver01 image and 5325 as the open form.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierDoubleShot, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver02 and 5325, with TogglingBlockers, ColumnFlip and
                // NoRepeatedColumns3. B30_PP3StarNoMismatch_11_SB_CF_CB further down uses the same
                // last two modifiers with ShotBlockers and passes 642 instead of 644.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_CB:
                    if (!isCompleted)
                    {
                        // The completion-test value is 644 for this id.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierColumnFlip, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 644));
                    }
                    // Completed form, with the tracking arguments set to null and StatType.Null.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierColumnFlip, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver04 and 5325, with Wildcards, RowShift and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_SSPT:
                    if (!isCompleted)
                    {
                        // The last value is 1281 here. B30_PP3StarNoMismatch_11_FB_RS_SSPT shares
                        // RowShift and SecondShotPassThrough but uses TogglingBlockers, and passes
                        // 1284.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRowShift, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1281));
                    }
                    // Completed form for the Silver04 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRowShift, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver05 and 5325, with Wildcards, RepeatedColorLock and
                // DoubleShot. These are the same last two modifiers as
                // B30_PP3StarNoMismatch_11_FB_RCL_DS.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_DS:
                    if (!isCompleted)
                    {
                        // The completion-test value is 25, close to the 28 of the TogglingBlockers
                        // variant that shares its last two modifiers.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 25));
                    }
                    // Completed form. The new ContentString here is a separate instance on each
                    // call, like every ContentString built in this method.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver07, the last id passing 5325, with Wildcards,
                // StaggeredBlockLock and SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_SSPT:
                    if (!isCompleted)
                    {
                        // TestCompletedPracticePuzzle ends with 321 for this id.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierStaggeredBlockLock, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 321));
                    }
                    // Completed form for the Silver07 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 5325, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierStaggeredBlockLock, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver08 and 5350, with ShotBlockers, RepeatedColorLock and
                // ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CF:
                    if (!isCompleted)
                    {
                        // The completion-test value is 146. B30_PP3StarNoMismatch_11_W_RCL_CF,
                        // with Wildcards in place of ShotBlockers, passes 145.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 5350, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 146));
                    }
                    // Completed form, with the same image and 5350 as the open form.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 5350, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver09 with 5375, and ShotBlockers, ColumnFlip and
                // NoRepeatedColumns3. The fifth argument does not rise with position in this
                // switch: this id has 5375, while B30_PP3StarNoMismatch_11_SB_RCL_RS and
                // B30_PP3StarNoMismatch_11_W_S_DS below have 5350.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_CB:
                    if (!isCompleted)
                    {
                        // The last value in the completion test is 642.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 5375, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierColumnFlip, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 642));
                    }
                    // Completed form for the Silver09 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 5375, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierColumnFlip, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallSilver11 and 5375, with Wildcards, Sprouts and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SSPT:
                    if (!isCompleted)
                    {
                        // The completion-test value is 289.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 5375, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 289));
                    }
                    // Completed form for the Silver11 id, with no stat or test attached.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 5375, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The first Gold image, BackgroundSmallGold01, with 5350, and ShotBlockers,
                // RepeatedColorLock and RowShift.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_RS:
                    if (!isCompleted)
                    {
                        // The completion test ends in 1042 for this id.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_RS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 5350, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1042));
                    }
                    // Completed form for the Gold01 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_RS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 5350, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold03 and 5350, with Wildcards, Sprouts and DoubleShot.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_DS:
                    if (!isCompleted)
                    {
                        // The completion-test value is 41. B30_PP3StarNoMismatch_11_SB_S_DS, with
                        // ShotBlockers in place of Wildcards, passes 42.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 5350, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 41));
                    }
                    // Completed form for the Gold03 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 5350, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold04 and 5375, with ShotBlockers, ColumnFlip and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_SSPT:
                    if (!isCompleted)
                    {
                        // The last completion-test value is 386.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 5375, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierColumnFlip, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 386));
                    }
                    // Completed form for the Gold04 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 5375, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierColumnFlip, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold06 and the first id passing 5400, the value shared by the
                // last six ids. Its modifiers are Wildcards, RepeatedColorLock and
                // NoRepeatedColumns3.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CB:
                    if (!isCompleted)
                    {
                        // The completion-test value is 529.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 529));
                    }
                    // Completed form for the Gold06 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CB, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierNoRepeatedColumns3), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold07 and 5400, with ShotBlockers, Sprouts and DoubleShot.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_DS:
                    if (!isCompleted)
                    {
                        // The last value is 42 for this id, one more than the Wildcards variant
                        // with Sprouts and DoubleShot.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 42));
                    }
                    // Completed form for the Gold07 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_DS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierShotBlockers, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierDoubleShot), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold08 and 5400, with Wildcards, StaggeredBlockLock and RowShift.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_RS:
                    if (!isCompleted)
                    {
                        // The completion-test value is 1089.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_RS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierStaggeredBlockLock, Resources.StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1089));
                    }
                    // Completed form for the Gold08 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_RS, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierStaggeredBlockLock, Resources.StringId.ConfigurationModifierRowShift), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold10 and 5400, with TogglingBlockers, Sprouts and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_SSPT:
                    if (!isCompleted)
                    {
                        // The completion-test value is 292, near the 289 of
                        // B30_PP3StarNoMismatch_11_W_S_SSPT, which has Wildcards in place of
                        // TogglingBlockers.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 292));
                    }
                    // Completed form for the Gold10 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierSprouts, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // BackgroundSmallGold11 and 5400, with Wildcards, RepeatedColorLock and
                // ColumnFlip.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CF:
                    if (!isCompleted)
                    {
                        // The completion-test value is 145.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 145));
                    }
                    // Completed form for the Gold11 id.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CF, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierWildcards, Resources.StringId.ConfigurationModifierRepeatedColorLock, Resources.StringId.ConfigurationModifierColumnFlip), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // The last listed id, and the only one here with a Platinum image,
                // BackgroundSmallPlatinum02. It uses 5400 with TogglingBlockers, RowShift and
                // SecondShotPassThrough.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_SSPT:
                    if (!isCompleted)
                    {
                        // The completion-test value is 1284.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierRowShift, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1284));
                    }
                    // Completed form for the final id. Like every completed form in this method,
                    // its last five arguments are null, null, StatType.Null, null, null.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_SSPT, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 5400, Resources.StringId.Quest3StarPracticePuzzleModifierNoMismatch, new Resources.ContentString(Resources.StringId.ConfigurationModifier3Union, Resources.StringId.ConfigurationModifierTogglingBlockers, Resources.StringId.ConfigurationModifierRowShift, Resources.StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, null, null, StatType.Null, null, null);
                // Any id outside the 25 cases gives null, whatever isCompleted is. No Challenge,
                // ContentString or helper call is made on this path.
                default: return null;
            }
        }
    }
}
