/*
 * Builds the Challenge object for each of 25 practice-puzzle challenge ids, as one part of the
 * partial ChallengeFactory class. The single method switches on the id, and each case has two
 * forms. If the challenge is not completed, it gets tracking arguments: a stats set, noEnhancer,
 * the TotalPracticePuzzleVictories3Star stat, a starting value from StartingValueFromStat, and a
 * test built by TestCompletedPracticePuzzle. If it is completed, it gets only the display and
 * bucket arguments. Every case keeps BackgroundBigPlatinum01, ForegroundPracticePuzzles,
 * PracticePuzzlesBucket and 1219, so cases differ in id, small background, fifth argument, quest
 * string, modifiers and test arguments. Any other id yields null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Each call builds a new Challenge with new, and nothing is cached, so two calls with the
        /// same arguments return two separate objects. The isCompleted flag only picks the
        /// constructor form. It never changes the id, images, fifth argument, quest string,
        /// modifier list or bucket, because each case writes these out the same way in both
        /// branches. For example, B3_PP3Star_11_W_DS_CF with isCompleted true gives
        /// BackgroundSmallSilver07 and 4950, with no stat, starting value or completion test.
        /// </summary>
        private static Challenge GetPracticePuzzles276To300Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Both branches of every case return, so no break is needed, and C# would not let
            // control fall through to the next label anyway. The five B30_ NoMismatch ids differ
            // from the twenty B3_ ids in four places that go together: a quest string ending in
            // NoMismatch, ConfigurationModifier2Union with two modifiers instead of 3Union with
            // three, statsBPP3StarWithReset instead of statsBPP3Star, and false instead of true as
            // the third test argument.
            switch (challengeId)
            {
                // This is the first of eight cases with 4900 as the fifth argument; every case
                // through B3_PP3Star_11_SB_DS_CF uses it too. Its small background is Copper05. No
                // other case here uses that image, since each case picks its own small background
                // while the big background and foreground stay fixed.
                case (ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS):
                    // Only a challenge the player has not finished gets the tracking arguments.
                    // For a finished one, neither StartingValueFromStat nor
                    // TestCompletedPracticePuzzle is ever called, because the branch below does
                    // not mention them.
                    if (!isCompleted)
                    {
                        // StartingValueFromStat and TestCompletedPracticePuzzle both run here,
                        // when the Challenge is built. Whatever state they read is read at that
                        // moment, not later. The same stat is passed in three places: the stat
                        // type, the starting-value call and the test's first argument. Change all
                        // three together. Here the test gets 11, true and 44.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 4900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), 
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 44));
                    }
                    // This is the completed form. It has the same id, images, 4900, quest string,
                    // modifier list, four nulls, bucket and 1219 as the branch above, but leaves
                    // off every tracking argument. If a shared argument is edited in only one
                    // branch, the challenge will change its look once it is marked completed.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // This is the first of the five NoMismatch cases. Its ContentString starts with
                // ConfigurationModifier2Union and lists two modifiers, RepeatedColorLock and
                // StaggeredBlockLock. Its quest string is
                // Quest3StarPracticePuzzleModifierNoMismatch, not the plain modifier quest the B3_
                // cases use.
                case (ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL):
                    if (!isCompleted) {
                        // Tracked with statsBPP3StarWithReset, and the test gets false as its
                        // third argument and 80 as its last. All five NoMismatch cases pair
                        // WithReset with false, and all twenty B3_ cases pair statsBPP3Star with
                        // true. A new case should follow the pattern of its own kind.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 4900,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 80));
                    }
                    // Completed form. Copper07 and 4900 match the tracked branch above, so
                    // finishing this challenge does not change its images or fifth argument.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with three modifiers: Wildcards, SecondShotPassThrough and
                // NoRepeatedColumns3. It still uses 4900 and moves to the next copper small
                // background, Copper08.
                case (ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB):
                    if (!isCompleted) {
                        // Same tracking pattern as the first case: statsBPP3Star, noEnhancer and
                        // the victories stat. The test gets 11, true and 769. Only the last test
                        // argument changes between most B3_ cases, so check it first when a test
                        // result looks wrong.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 4900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 769));
                    }
                    // Completed form for this id. It repeats Copper08, 4900 and the three-modifier
                    // ContentString without the stats set or test arguments.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case pairing ShotBlockers, Sprouts and ColumnFlip under
                // ConfigurationModifier3Union, with the Copper10 small background and 4900.
                case (ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF):
                    if (!isCompleted) {
                        // Incomplete form. The test gets 162 as its last argument. The fourth null
                        // on the next line is written without a space, but it is still the fourth
                        // of the four nulls that every case passes in that position.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 4900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                            null, null, null,null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 162));
                    }
                    // Completed form. The argument order has to match the tracked branch up to
                    // 1219, because both forms use the same leading arguments.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with TogglingBlockers, ColumnFlip and NoRepeatedColumns3. Copper11 is
                // the last copper small background used here; the cases after it move on to
                // silver.
                case (ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB):
                    if (!isCompleted) {
                        // Incomplete form with the test's last argument 644. It also passes 11 and
                        // true, the values shared by every B3_ case in this method.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 4900,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 644));
                    }
                    // Completed form for this id. It keeps Copper11 and 4900 so the finished
                    // challenge looks the same as the unfinished one.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First case with a silver small background, Silver01. It uses RepeatedColorLock,
                // ColumnFlip and NoRepeatedColumns3 and is still at 4900.
                case (ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB):
                    if (!isCompleted) {
                        // Tracked with statsBPP3Star. The test gets 656, which is close to but not
                        // equal to the 644 two cases up, so do not copy one case's test arguments
                        // onto another when adding a case.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 4900, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 656));
                    }
                    // Completed form. It matches the tracked branch's images, 4900 and modifier
                    // list, and passes nothing about progress.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with TogglingBlockers, DoubleShot and SecondShotPassThrough on the
                // Silver03 small background.
                case (ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT):
                    if (!isCompleted) {
                        // Incomplete form. The test gets 268 as its last argument. Starting value
                        // and stat type are the same as in every other case, because all 25 cases
                        // track TotalPracticePuzzleVictories3Star.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 4900, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 268));
                    }
                    // Completed form for this id. The same Silver03, 4900 and three-modifier list
                    // are written out again.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with ShotBlockers, DoubleShot and ColumnFlip on Silver04. It is the
                // last of the eight cases using 4900.
                case (ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF):
                    if (!isCompleted) {
                        // Incomplete form with the test's last argument 138. All other tracking
                        // arguments follow the B3_ pattern.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 4900, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 138));
                    }
                    // Completed form. Only the shared display and bucket arguments are passed,
                    // ending at 1219.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver04, ChallengeImage.ForegroundPracticePuzzles, 4900,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Second NoMismatch case, with StaggeredBlockLock and SecondShotPassThrough under
                // ConfigurationModifier2Union. It is the first case whose fifth argument moves up
                // to 4925.
                case (ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT):
                    if (!isCompleted) {
                        // Tracked with statsBPP3StarWithReset. The test gets false and 320 as its
                        // last two arguments, matching the NoMismatch pattern described at the
                        // switch.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 4925, 
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 320));
                    }
                    // Completed form. It keeps 4925 and Silver06 in line with the tracked branch
                    // above.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 4925,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with Wildcards, DoubleShot and ColumnFlip on Silver07. Its fifth
                // argument is 4950, higher than the next two B3_ cases after the following
                // NoMismatch case. The fifth argument does not increase down the switch, so code
                // must not assume that order.
                case (ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 137, one less than the 138
                        // used for ShotBlockers, DoubleShot and ColumnFlip above.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 4950, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 137));
                    }
                    // Completed form for this id, with 4950 and Silver07 repeated from the branch
                    // above.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver07, ChallengeImage.ForegroundPracticePuzzles, 4950,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                
                // Third NoMismatch case, pairing RepeatedColorLock with SecondShotPassThrough on
                // Silver08 at 4950.
                case (ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT):
                    if (!isCompleted) {
                        // Tracked with statsBPP3StarWithReset. The test gets false and 272,
                        // following the same NoMismatch pattern as the other four cases of that
                        // kind.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 4950, 
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 272));
                    }
                    // Completed form. It keeps the NoMismatch quest string and the two-modifier
                    // union, but not the reset stats set.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 4950,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with ShotBlockers, SecondShotPassThrough and NoRepeatedColumns3 on
                // Silver10. Its fifth argument drops back to 4925 after the 4950 cases above.
                case (ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 770, one more than the 769
                        // used for Wildcards, SecondShotPassThrough and NoRepeatedColumns3.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 4925, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 770));
                    }
                    // Completed form, written out the same way as the tracked branch up to 1219.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 4925,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with Wildcards, RepeatedColorLock and ColumnFlip on Silver11, the last
                // silver small background here. It uses 4925.
                case (ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF):
                    if (!isCompleted) {
                        // Incomplete form with the test's last argument 145 and the usual
                        // statsBPP3Star and true.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 4925, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 145));
                    }
                    // Completed form for this id. Silver11 and 4925 stay as in the tracked branch.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 4925,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First gold small background, Gold02. This B3_ case uses RepeatedColorLock,
                // Sprouts and DoubleShot at 4950.
                case (ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS):
                    if (!isCompleted) {
                        // Incomplete form. The test's last argument is 56, the second smallest in
                        // this method after 49.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 4950,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 56));
                    }
                    // Completed form. The extra indentation of its continuation lines has no
                    // effect on the arguments, which match the tracked branch.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 4950,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with RowShift, SecondShotPassThrough and NoRepeatedColumns3 on Gold03.
                // It is the first case at 4975.
                case (ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB):
                    if (!isCompleted) {
                        // Incomplete form. The test's last argument, 1792, is the largest passed
                        // to TestCompletedPracticePuzzle in this method. It is a plain int
                        // literal, not derived from anything else in this code.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4975, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1792));
                    }
                    // Completed form. 4975 and Gold03 match the tracked branch above.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold03, ChallengeImage.ForegroundPracticePuzzles, 4975,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with Wildcards, RepeatedColorLock and Sprouts on Gold04 at 4975.
                case (ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S):
                    if (!isCompleted) {
                        // Incomplete form; the test gets 49, the smallest last argument in this
                        // method, along with the usual 11 and true.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 4975, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 49));
                    }
                    // Completed form for this id, with only the shared display and bucket
                    // arguments.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 4975,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with ShotBlockers, RowShift and SecondShotPassThrough on Gold06 at
                // 4975.
                case (ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 1282. It differs by two
                        // from the 1280 in the RowShift and SecondShotPassThrough NoMismatch case
                        // below, so copy these values with care.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4975,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1282));
                    }
                    // Completed form. It keeps Gold06 and 4975 to match the tracked branch.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT, 
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 4975,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with Wildcards, RepeatedColorLock and NoRepeatedColumns3 on Gold07. It
                // is the last case at 4975.
                case (ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB):
                    if (!isCompleted) {
                        // Incomplete form with the test's last argument 529 and the B3_ pairing of
                        // statsBPP3Star and true.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4975, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 529));
                    }
                    // Completed form for this id, ending at the bucket and 1219 like every other
                    // completed form.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 4975,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Fourth NoMismatch case, with RowShift and SecondShotPassThrough on Gold09. It
                // starts the run of seven cases at 5000, which continues to the end of the switch.
                case (ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT):
                    if (!isCompleted) {
                        // Tracked with statsBPP3StarWithReset. The test gets false and 1280.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT, 
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 5000,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1280));
                    }
                    // Completed form. It keeps the NoMismatch quest string, the two-modifier
                    // union, Gold09 and 5000.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 5000,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with Sprouts, StaggeredBlockLock and ColumnFlip on Gold10 at 5000.
                case (ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 224.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF, 
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5000, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, 
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 224));
                    }
                    // Completed form for this id, written out the same way as the tracked branch
                    // up to 1219.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF, 
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold10, ChallengeImage.ForegroundPracticePuzzles, 5000,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with RepeatedColorLock, RowShift and NoRepeatedColumns3 on Gold11, the
                // last gold small background here.
                case (ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 1552, with the usual
                        // statsBPP3Star, 11 and true.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB, 
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5000,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1552));
                    }
                    // Completed form. Gold11 and 5000 stay the same as in the tracked branch.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 5000,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // First platinum small background, Platinum02. This B3_ case uses Sprouts,
                // DoubleShot and SecondShotPassThrough.
                case (ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT):
                    if (!isCompleted) {
                        // Incomplete form with the test's last argument 296.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT, 
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 5000,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 296));
                    }
                    // Completed form for this id, with only the shared display and bucket
                    // arguments.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPracticePuzzles, 5000,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Last NoMismatch case, with StaggeredBlockLock and RowShift on Platinum03 at
                // 5000.
                case (ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS):
                    if (!isCompleted) {
                        // Tracked with statsBPP3StarWithReset. The test gets false and 1088,
                        // following the NoMismatch pattern.
                        return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5000,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1088));
                    }
                    // Completed form. It keeps the two-modifier union and the NoMismatch quest
                    // string, but has no reset stats set.
                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 5000,
                        StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                        new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // B3_ case with RepeatedColorLock, SecondShotPassThrough and NoRepeatedColumns3 on
                // Platinum05.
                case (ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 784.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 5000, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star,
                            noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), 
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 784));
                    }
                    // Completed form for this id, matching Platinum05 and 5000 from the tracked
                    // branch.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB,
                        ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 5000,
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);
                // Last case in the switch: a B3_ case with Wildcards, RowShift and DoubleShot on
                // Platinum06 at 5000.
                case (ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS):
                    if (!isCompleted) {
                        // Incomplete form; the test's last argument is 1033. The line before this
                        // call is indented with a tab rather than spaces, which does not affect
                        // the arguments.
                        return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS,
                            ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5000, 
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3Star, 
							noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), 
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1033));
                    }
                    // Completed form. The id and the three images share one line here, but the
                    // arguments and their order match every other completed form.
                    return new Challenge(ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS, ChallengeImage.BackgroundBigPlatinum01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPracticePuzzles, 5000, 
                        StringId.Quest3StarPracticePuzzleModifier,
                        new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                        null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219);

                // Any id not listed above, including ids handled by other parts of this partial
                // class, returns null. A caller has to check for null before using the result.
                default:
                    return null;
            }
        }
    }
}
