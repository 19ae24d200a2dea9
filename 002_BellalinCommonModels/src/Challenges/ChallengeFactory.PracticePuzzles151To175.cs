/*
 * Builds practice-puzzle Challenge objects from a ChallengeAndMedalId as one piece of the partial
 * ChallengeFactory class. GetPracticePuzzles151To175Challenge switches on the id and then on
 * isCompleted, so each of its twenty-five cases can produce two variants. The two variants share
 * their images, the fifth constructor number, the title StringId, the modifier ContentString, the
 * PracticePuzzlesBucket and 1219. Only the variant for an unfinished challenge adds tracking: a
 * stats argument, noEnhancer, the TotalPracticePuzzleVictories3Star StatType, a starting value
 * read through StartingValueFromStat, and a test built by TestCompletedPracticePuzzle. Any id
 * without a case here gives null.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;
    using StringId = Bellalin.Common.Models.Resources.StringId;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Every call builds a new Challenge and a new ContentString. Nothing is cached, so two
        /// calls with the same id return separate objects. The method returns null only when
        /// challengeId matches none of the cases below. For a listed id it never returns null,
        /// because every case returns from both its if and its else. Example: (B3_PP3Star_11_S_DS,
        /// true) enters the S_DS case and takes the if branch. It returns a Challenge with
        /// BackgroundBigSilver02, BackgroundSmallCopper01, 4025 and the Sprouts and DoubleShot
        /// modifiers, and it has no stat hooks.
        /// </summary>
        private static Challenge GetPracticePuzzles151To175Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            //switch based upon the challenge we're building.
            switch (challengeId)
            {
                #region B3_PP3Star_11
                // This is the first of the twenty-five cases. Every case passes
                // TotalPracticePuzzleVictories3Star and 11 as the first two arguments to
                // TestCompletedPracticePuzzle. The big background BackgroundBigSilver01 is used
                // only by this case and the next four; every later case uses
                // BackgroundBigSilver02. The fifth constructor argument starts at 4000 here. Read
                // down the cases, it never decreases, and it ends at 4225 in the last case.
                case ChallengeAndMedalId.B3_PP3Star_11_CF_CB:
                    // When isCompleted is true, the last five arguments are null, null,
                    // StatType.Null, null, null. As a result, StartingValueFromStat and
                    // TestCompletedPracticePuzzle are never evaluated for a finished challenge.
                    // Everything before those five arguments is repeated word for word in the else
                    // branch, so both branches must be edited together or the finished and
                    // unfinished forms of one id will differ.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_CF_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPracticePuzzles, 4000, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_CF_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPracticePuzzles, 4000, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 640));

                // This case has the same shape as CF_CB. It differs in the small background,
                // BackgroundSmallRainbow07, and in its modifier pair, RepeatedColorLock followed
                // by StaggeredBlockLock. Each of the twenty-five cases uses a different small
                // background, drawn in order from the Rainbow, Copper, Silver and Gold images.
                // When a case is copied, the small image needs changing along with the id.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL:
                    // In the unfinished form, the final argument to TestCompletedPracticePuzzle is
                    // 80. Across the method, this final value is different in every case, while 11
                    // and the boolean before it follow fixed rules. So when a case is duplicated,
                    // the final value is the one argument that cannot be copied unchanged.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPracticePuzzles, 4000, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPracticePuzzles, 4000, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 80));

                // This case keeps RepeatedColorLock from the previous one but replaces
                // StaggeredBlockLock with NoRepeatedColumns3. The leading
                // ConfigurationModifier2Union is still correct, because exactly two modifier ids
                // follow it. The fifth argument stays at 4000, the last of the three cases at that
                // value.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_CB:
                    // For isCompleted false, the else branch runs.
                    // StartingValueFromStat(TotalPracticePuzzleVictories3Star) is evaluated before
                    // the Challenge constructor is entered, and TestCompletedPracticePuzzle is
                    // called with 11, true and 528. Both calls happen on every call for an
                    // unfinished challenge, not once per process.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundPracticePuzzles, 4000, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_CB,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundPracticePuzzles, 4000, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 528));

                // The fifth argument rises from 4000 to 4025 here. It stays at 4025 for this case,
                // SB_FB_W and S_DS. The modifiers are StaggeredBlockLock then ColumnFlip, in the
                // order they are handed to ContentString after the union id.
                case ChallengeAndMedalId.B3_PP3Star_11_SBL_CF:
                    // The finished form differs from the unfinished one only in the last five
                    // arguments. In the unfinished form, the test ends with 192 and the stats
                    // argument is statsBPP3Star, which is the one every B3_PP3Star case uses.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SBL_CF,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPracticePuzzles, 4025, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SBL_CF,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPracticePuzzles, 4025, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 192));

                // This is the first case with three modifiers. ConfigurationModifier3Union is
                // followed by exactly three ids: ShotBlockers, TogglingBlockers and Wildcards.
                // Across this method, 2Union always comes with two modifier ids and 3Union always
                // with three. Adding a modifier to a case or removing one therefore also means
                // switching the union id.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W:
                    // This is the last case drawn on BackgroundBigSilver01 and the last on the
                    // Rainbow small images, using Rainbow11. Its unfinished form ends the
                    // TestCompletedPracticePuzzle call with 7, one of the smaller final values in
                    // this method.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundPracticePuzzles, 4025, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundPracticePuzzles, 4025, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 7));

                // From this case on, every Challenge uses BackgroundBigSilver02. The small
                // backgrounds move to the Copper set, starting with Copper01. The modifier pair is
                // Sprouts and DoubleShot, with the two-modifier union. The fifth argument is still
                // 4025, the last case at that value.
                case ChallengeAndMedalId.B3_PP3Star_11_S_DS:
                    // Traced for isCompleted false: the else branch passes statsBPP3Star,
                    // noEnhancer and TotalPracticePuzzleVictories3Star. It then passes the
                    // starting value from StartingValueFromStat, and the test is built from 11,
                    // true and 40. For isCompleted true, only the display arguments and the bucket
                    // are set.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_S_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPracticePuzzles, 4025, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_S_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPracticePuzzles, 4025, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 40));

                // This is the only case whose fifth argument is 4050, which sits between the 4025
                // and 4075 groups around it. It uses three modifiers: ShotBlockers,
                // TogglingBlockers and ColumnFlip. The small background is Copper03; Copper02 is
                // not used by any case in this method.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF:
                    // The unfinished form ends with 134. The stats, enhancer and StatType
                    // arguments are the same as in every other B3_PP3Star case. Within those
                    // cases, only that final integer and the display arguments above it vary.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPracticePuzzles, 4050, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPracticePuzzles, 4050, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 134));

                // The fifth argument rises to 4075 here and holds for the next case as well. The
                // modifiers pair StaggeredBlockLock with RowShift under the two-modifier union.
                // The small background is Copper04.
                case ChallengeAndMedalId.B3_PP3Star_11_SBL_RS:
                    // In the unfinished form, the final argument to TestCompletedPracticePuzzle is
                    // 1088, the second largest in this method after the 1536 used by RS_CB. The
                    // finished form skips that call entirely.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SBL_RS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPracticePuzzles, 4075, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SBL_RS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPracticePuzzles, 4075, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1088));

                // This case is still at 4075. It combines SecondShotPassThrough with
                // NoRepeatedColumns3 and uses the Copper06 small background. It is the last case
                // before the fifth argument reaches 4100.
                case ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB:
                    // In the unfinished form, the test is built with 11, true and 768. As in every
                    // B3_PP3Star case, the third argument to TestCompletedPracticePuzzle is true;
                    // only the B30 cases pass false.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPracticePuzzles, 4075, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPracticePuzzles, 4075, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 768));

                // The fifth argument becomes 4100 here. It stays there for four cases in a row:
                // this one, FB_W_DS, RS_CB and B30_PP3StarNoMismatch_11_FB_W. The modifiers are
                // Sprouts and StaggeredBlockLock, and the small image is Copper07.
                case ChallengeAndMedalId.B3_PP3Star_11_S_SBL:
                    // The unfinished form ends with 96. StartingValueFromStat is called with the
                    // same StatType that is passed just before it. If the StatType argument is
                    // ever changed, that call should be kept in step with it.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_S_SBL,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_S_SBL,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 96));

                // This case has three modifiers: TogglingBlockers, Wildcards and DoubleShot,
                // preceded by ConfigurationModifier3Union. It is drawn on Copper09 and keeps the
                // fifth argument at 4100.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS:
                    // In the unfinished form, TestCompletedPracticePuzzle gets 13 as its final
                    // value. Every other argument of that call is the same as in the B3_PP3Star
                    // cases around it.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 13));

                // This case pairs RowShift with NoRepeatedColumns3 on the Copper10 image, still at
                // 4100. Its final test argument, 1536, is the largest in this method.
                case ChallengeAndMedalId.B3_PP3Star_11_RS_CB:
                    // Traced for isCompleted false, the constructor receives statsBPP3Star,
                    // noEnhancer, TotalPracticePuzzleVictories3Star, the StartingValueFromStat
                    // result, and TestCompletedPracticePuzzle(TotalPracticePuzzleVictories3Star,
                    // 11, true, 1536). For true, it receives null, null, StatType.Null, null, null
                    // instead.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RS_CB,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RS_CB,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1536));

                // This is the first of five B30_PP3StarNoMismatch cases. These cases differ from
                // B3_PP3Star in three places: the title is
                // Quest3StarPracticePuzzleModifierNoMismatch, the stats argument is
                // statsBPP3StarWithReset, and the third test argument is false. The StatType,
                // noEnhancer and bucket stay the same as in the B3 cases. This case also ends the
                // 4100 run and uses the last Copper image, Copper11.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W:
                    // In the unfinished form, the test is built with 11, false and 5. In the
                    // finished form, the NoMismatch title and the TogglingBlockers and Wildcards
                    // modifiers remain, but the stats, StatType and test arguments are all
                    // cleared.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper11, 
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards),
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper11,
                            ChallengeImage.ForegroundPracticePuzzles, 4100, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 5));

                // This is the only case whose fifth argument is 4125. The small images move to the
                // Silver set with Silver02; Silver01 is not used here. The modifiers are
                // ColumnFlip and SecondShotPassThrough.
                case ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT:
                    // In the unfinished form, the test ends with 384 and uses the ordinary
                    // statsBPP3Star. This case is a B3 case placed between two B30 cases, so the
                    // B3 and B30 cases are interleaved rather than grouped.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver02, 
                            ChallengeImage.ForegroundPracticePuzzles, 4125, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough), 
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundPracticePuzzles, 4125, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 384));

                // This is the second NoMismatch case and the first at 4150. The value 4150 also
                // covers RCL_SSPT and SB_W_CF. The case uses two modifiers, ShotBlockers and
                // TogglingBlockers, on Silver03.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB:
                    // In the unfinished form, statsBPP3StarWithReset is passed, and the third test
                    // argument is false and the final one is 6. Both follow the rule that every
                    // B30 case in this method keeps.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver03, 
                            ChallengeImage.ForegroundPracticePuzzles, 4150, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundPracticePuzzles, 4150, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 6));

                // This case is at 4150 with RepeatedColorLock and SecondShotPassThrough, drawn on
                // Silver05. Silver04 is not used by any case in this method.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT:
                    // The unfinished form ends TestCompletedPracticePuzzle with 272. The remaining
                    // arguments of that call match every other B3_PP3Star case.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver05, 
                            ChallengeImage.ForegroundPracticePuzzles, 4150, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver05,
                            ChallengeImage.ForegroundPracticePuzzles, 4150, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 272));

                // This case has three modifiers: ShotBlockers, Wildcards and ColumnFlip, under
                // ConfigurationModifier3Union. It is the last case at 4150 and uses Silver06.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF:
                    // In the unfinished form, the final test argument is 131. The finished form
                    // repeats the same images, number, title and modifiers, with nothing left to
                    // track.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver06, 
                            ChallengeImage.ForegroundPracticePuzzles, 4150, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver06,
                            ChallengeImage.ForegroundPracticePuzzles, 4150, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 131));

                // This is the only case whose fifth argument is 4175. It pairs RepeatedColorLock
                // with Sprouts on Silver07.
                case ChallengeAndMedalId.B3_PP3Star_11_RCL_S:
                    // In the unfinished form, the test is built with 11, true and 48. For
                    // isCompleted true, neither StartingValueFromStat nor
                    // TestCompletedPracticePuzzle is called.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_S, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver07, 
                            ChallengeImage.ForegroundPracticePuzzles, 4175, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_RCL_S,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver07,
                            ChallengeImage.ForegroundPracticePuzzles, 4175, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 48));

                // The fifth argument reaches 4200 here. It stays there for five cases: this one,
                // B30 SB_RCL, B30 FB_DS, SB_W_S and B30 SB_W. This case uses three modifiers,
                // TogglingBlockers, Wildcards and NoRepeatedColumns3, on Silver09.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB:
                    // The unfinished form ends with 517. As in the other three-modifier cases, the
                    // union id and the modifier count have to agree in both branches.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver09, 
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver09,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 517));

                // This NoMismatch case combines ShotBlockers with RepeatedColorLock on Silver10,
                // the last Silver image used. It keeps the fifth argument at 4200.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL:
                    // In the unfinished form, it passes statsBPP3StarWithReset and builds the test
                    // with 11, false and 18. This matches the other four B30 cases.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver10,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 18));

                // This NoMismatch case opens the Gold small images with Gold01. It uses
                // TogglingBlockers and DoubleShot, still at 4200.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS:
                    // In the unfinished form, the test ends with false and 12. The stats argument
                    // is statsBPP3StarWithReset rather than statsBPP3Star, in line with the
                    // NoMismatch title above.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold01,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219, 
                            statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 12));

                // This case has three modifiers: ShotBlockers, Wildcards and Sprouts, on Gold02 at
                // 4200. It is an ordinary B3 case placed between two NoMismatch cases.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_S:
                    // In the unfinished form, TestCompletedPracticePuzzle is called with 11, true
                    // and 35. This case uses statsBPP3Star and the plain
                    // Quest3StarPracticePuzzleModifier title.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_S, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallGold02, 
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_S,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold02,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 35));

                // This is the last of the five NoMismatch cases and the last at 4200. It pairs
                // ShotBlockers with Wildcards on Gold03.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W:
                    // In the unfinished form, the test ends with false and 3, the smallest final
                    // value in this method. The finished form keeps only the display arguments and
                    // the bucket.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallGold03, 
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold03,
                            ChallengeImage.ForegroundPracticePuzzles, 4200, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 3));

                // The fifth argument becomes 4225 here, the highest in this method, and the same
                // value is used by the final case. This case has three modifiers, ShotBlockers,
                // Wildcards and RepeatedColorLock, on Gold05. Gold04 is not used by any case here.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL:
                    // In the unfinished form, the final test argument is 19. Every other argument
                    // of the TestCompletedPracticePuzzle call matches the other B3_PP3Star cases.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallGold05, 
                            ChallengeImage.ForegroundPracticePuzzles, 4225, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundPracticePuzzles, 4225, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 19));

                // This is the last case, ending the B3_PP3Star_11 region. It has ShotBlockers,
                // Wildcards and DoubleShot on Gold06 at 4225. Any new case added to the region
                // must give both branches a return, as every case here does, or control would
                // reach the null below.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS:
                    // In the unfinished form, the test is built with 11, true and 11. The second
                    // and final arguments happen to be equal here, but they are separate positions
                    // of that call.
                    if (isCompleted)
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS, 
                            ChallengeImage.BackgroundBigSilver02, 
                            ChallengeImage.BackgroundSmallGold06, 
                            ChallengeImage.ForegroundPracticePuzzles, 4225, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot), 
                            null, null, null, null, 
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            null, null, StatType.Null, null, null);
                    else
                        return new Challenge(
                            ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold06,
                            ChallengeImage.ForegroundPracticePuzzles, 4225, StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot),
                            null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 1219,
                            statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 11));
                #endregion B3_PP3Star_11
            }
            // This line is reached only when challengeId matches none of the twenty-five cases,
            // because every listed case returns from both its if and its else. A null result here
            // means the id has no case in this method, not that building a Challenge failed.
            return null;
        }
    }
}
