/*
 * Builds a Challenge for each of 25 practice-puzzle three-star challenge ids, in one of two forms
 * chosen by completion state. The method switches on the id. An uncompleted challenge gets a
 * tracked Challenge: the stat set, enhancer, counted stat, a starting value from
 * StartingValueFromStat and a completion test from TestCompletedPracticePuzzle. A completed one
 * gets only the first fourteen arguments: images, number, texts, the four nulls, bucket and 1219.
 * The ids split into two families: fifteen take two modifiers and the plain-reset pattern, and ten
 * take three modifiers. Any id not listed yields null.
 */
using System.Diagnostics;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Only code inside ChallengeFactory can call this private method. challengeId picks the
        /// case and isCompleted picks one of the two constructor calls inside it. Each call runs
        /// `new`, so two calls for the same id return separate Challenge objects. The helper calls
        /// among the arguments are evaluated again on every call.
        /// </summary>
        private static Challenge GetPracticePuzzles176To200Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // In every listed case both the if and the else return, so control never reaches the
            // end of a case section. That is why the cases need no break and still meet C#'s
            // no-fall-through rule. A branch added without a return would make the compiler reject
            // the switch. Each case label must be a distinct enum value, because duplicate
            // constant labels do not compile.
            switch (challengeId)
            {
                // 3b - 3*PP
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS:
                    // This is the first case and the only one numbered 4250; every later case uses
                    // 4275 or more. It belongs to the two-modifier family: the text combines
                    // TogglingBlockers and RowShift under ConfigurationModifier2Union, and the
                    // flags are RowShift | FrontierBlocker. Throughout this method the
                    // TogglingBlockers text goes with the FrontierBlocker flag. Changing one
                    // without the other makes the listed modifiers differ from the flags passed to
                    // the test.
                    if (!isCompleted)
                    {
                        // This is the open form. After the shared leading arguments it adds
                        // statsBPP3StarWithReset, noEnhancer, TotalPracticePuzzleVictories3Star,
                        // and StartingValueFromStat for that same stat.
                        // TestCompletedPracticePuzzle then receives that stat, 11, false and the
                        // OR-ed flags. All fifteen two-modifier cases use this same combination:
                        // false, the WithReset stat set and the NoMismatch quest text.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4250,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.RowShift | PatternMatrix.FrontierBlocker)
                            );
                    }
                    else
                    {
                        // This is the completed form. It repeats the open branch's fourteen
                        // leading arguments up to the bucket and 1219, and passes no stat set,
                        // enhancer, counted stat, starting value or test. So StartingValueFromStat
                        // and TestCompletedPracticePuzzle are never called once the challenge is
                        // finished. Keep the images, number and texts identical to the open
                        // branch, or the two objects for one id will differ in those fields.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4250,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }

                // This case belongs to the three-modifier family: ConfigurationModifier3Union
                // lists ShotBlockers, Wildcards and NoRepeatedColumns3. The matching flags are
                // written ShotBlocker | NoRepeatedColumns | Wildcard, in a different order from
                // the text. Bitwise OR does not depend on order, so that mismatch has no effect.
                // The number, 4275, is 25 above the previous case's 4250.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_CB:
                    // Only isCompleted is checked here; the id was already settled by the case
                    // label.
                    if (!isCompleted)
                    {
                        // The three-modifier cases use the plain Quest3StarPracticePuzzleModifier
                        // text, statsBPP3Star instead of the WithReset set, and true as the test's
                        // third argument. All ten three-modifier cases here follow that pattern.
                        // The counted stat, starting value, 11 and noEnhancer are the same as in
                        // the two-modifier cases.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true,
                                                        PatternMatrix.ShotBlocker | PatternMatrix.NoRepeatedColumns | PatternMatrix.Wildcard)
                            );
                    }
                    else
                    {
                        // This completed copy must keep BackgroundSmallGold09 and 4275 equal to
                        // the open branch above.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }

                // This is a two-modifier case with TogglingBlockers and SecondShotPassThrough in
                // the text. Every case that shows the SecondShotPassThrough text passes the
                // SecondShotHalfPassThrough flag, so here the flags are FrontierBlocker |
                // SecondShotHalfPassThrough. The number stays at 4275, which shows numbers may
                // repeat from case to case but never drop in case order.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT:
                    // A bool allows only these two branches, and both return.
                    if (!isCompleted)
                    {
                        // This follows the two-modifier open pattern: statsBPP3StarWithReset and
                        // false as the test's third argument. The only arguments that differ from
                        // the first case are the small background, the modifier text and the flag
                        // pair.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.FrontierBlocker | PatternMatrix.SecondShotHalfPassThrough)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallGold10, 4275 and the same
                        // ContentString as the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }

                // This three-modifier case combines ShotBlockers, TogglingBlockers and DoubleShot,
                // tested as ShotBlocker | FrontierBlocker | DoubleShot. The OR yields a single
                // value with all three flags set. The small background moves from the Gold series
                // to Platinum01 here, and the series keeps advancing in later cases.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_DS:
                    // The same completion check as every other case.
                    if (!isCompleted)
                    {
                        // The open form with statsBPP3Star and true passes three flags. This is
                        // the pattern every three-modifier case here follows.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.FrontierBlocker | PatternMatrix.DoubleShot)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum01 and 4275, matching
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }

                // This two-modifier case combines Wildcards and ColumnFlip, tested as Wildcard |
                // ColumnFlip. ColumnFlip appears in only two cases in this method, here and in the
                // FB_CF case. This is the last case at 4275, because the next case steps up to
                // 4300.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF:
                    // isCompleted picks between the open and completed constructor calls below.
                    if (!isCompleted)
                    {
                        // The open form uses the WithReset stats and false, like the other
                        // two-modifier cases, and passes Wildcard | ColumnFlip.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.Wildcard | PatternMatrix.ColumnFlip)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum02 and 4275 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4275,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines ShotBlockers and SecondShotPassThrough, tested
                // as ShotBlocker | SecondShotHalfPassThrough. The number steps from 4275 to 4300
                // here, another 25-step rise. The small background jumps from Platinum02 to
                // Platinum04, so that series is not consecutive.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT:
                    // Only the completion flag is tested.
                    if (!isCompleted)
                    {
                        // The open form follows the two-modifier pattern: statsBPP3StarWithReset,
                        // noEnhancer and false.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.SecondShotHalfPassThrough)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum04 and 4300 in step with
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines TogglingBlockers and ColumnFlip. As elsewhere,
                // the text id TogglingBlockers is matched by the FrontierBlocker flag, giving
                // FrontierBlocker | ColumnFlip. It is the second case at 4300.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF:
                    // isCompleted chooses the form.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false with the
                        // FrontierBlocker | ColumnFlip pair.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.FrontierBlocker | PatternMatrix.ColumnFlip)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum05 and 4300 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierColumnFlip),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines TogglingBlockers, Wildcards and
                // SecondShotPassThrough, tested as FrontierBlocker | Wildcard |
                // SecondShotHalfPassThrough. Both renamed pairings from the earlier cases appear
                // together here. It is the third case at 4300.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_SSPT:
                    // The same two-way completion split as the other cases.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true, as every three-modifier case
                        // does, with three OR-ed flags.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.FrontierBlocker | PatternMatrix.Wildcard | PatternMatrix.SecondShotHalfPassThrough)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum06 and 4300 in step with
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines Wildcards and NoRepeatedColumns3, tested as
                // Wildcard | NoRepeatedColumns. The text id carries a trailing 3 but the flag does
                // not; each case using that text passes NoRepeatedColumns. It is the fourth case
                // at 4300, and its small background skips from Platinum06 to Platinum08.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CB:
                    // The completion flag chooses the branch.
                    if (!isCompleted)
                    {
                        // The open form follows the two-modifier pattern: statsBPP3StarWithReset
                        // and false with Wildcard | NoRepeatedColumns.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.Wildcard | PatternMatrix.NoRepeatedColumns)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum08 and 4300 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines ShotBlockers and Sprouts, tested as ShotBlocker
                // | Sprout. The Sprouts text is matched by the singular Sprout flag in all three
                // cases that use it. It is the fifth and last case at 4300.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S:
                    // Only isCompleted is checked.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false, and passes
                        // ShotBlocker | Sprout to the test.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.Sprout)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum09 and 4300 matching the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum09,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4300,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines ShotBlockers, Wildcards and
                // SecondShotPassThrough, tested as ShotBlocker | Wildcard |
                // SecondShotHalfPassThrough. It is the only case numbered 4325, 25 above the 4300
                // group before it, and it uses BackgroundSmallPlatinum11.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_W_SSPT:
                    // The completion flag chooses the form.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true, the three-modifier pattern.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4325,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.Wildcard | PatternMatrix.SecondShotHalfPassThrough)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallPlatinum11 and 4325 in step with
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallPlatinum11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4325,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines ShotBlockers, TogglingBlockers and
                // SecondShotPassThrough, tested as ShotBlocker | FrontierBlocker |
                // SecondShotHalfPassThrough. The small background moves into the Rainbow series
                // here with Rainbow01, and the number rises to 4350.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_SSPT:
                    // The usual completion split.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true with three OR-ed flags.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4350,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.FrontierBlocker | PatternMatrix.SecondShotHalfPassThrough)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow01 and 4350 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4350,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines Wildcards and SecondShotPassThrough, tested as
                // Wildcard | SecondShotHalfPassThrough. It stays at 4350, so consecutive cases can
                // share a number.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT:
                    // isCompleted chooses the branch.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false, following the
                        // two-modifier pattern.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4350,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.Wildcard | PatternMatrix.SecondShotHalfPassThrough)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow02 and 4350 matching the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow02,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4350,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSecondShotPassThrough),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines ShotBlockers, TogglingBlockers and
                // RepeatedColorLock, tested as ShotBlocker | FrontierBlocker | RepeatedColorLock.
                // RepeatedColorLock appears only here and in the W_RCL case. It is the last case
                // at 4350.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RCL:
                    // The completion flag alone decides the branch.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true, the three-modifier pattern.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4350,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.FrontierBlocker | PatternMatrix.RepeatedColorLock)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow04 and 4350 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4350,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines ShotBlockers, TogglingBlockers and Sprouts,
                // tested as ShotBlocker | FrontierBlocker | Sprout. The number steps from 4350 to
                // 4375, the first of four cases at that value.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_S:
                    // The usual two-way split on isCompleted.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true, and passes three flags to
                        // TestCompletedPracticePuzzle.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.FrontierBlocker | PatternMatrix.Sprout)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow05 and 4375 in step with
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow05,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines ShotBlockers and RowShift, tested as ShotBlocker
                // | RowShift. The RowShift text and flag appear together in five cases, in both
                // families. This is the second case at 4375.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS:
                    // Only isCompleted is tested.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false, the two-modifier
                        // pattern.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.RowShift)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow07 and 4375 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines ShotBlockers, TogglingBlockers and RowShift,
                // tested as ShotBlocker | FrontierBlocker | RowShift. It is the third case at
                // 4375.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RS:
                    // The completion flag selects the form.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true with three OR-ed flags.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.FrontierBlocker | PatternMatrix.RowShift)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow08 and 4375 matching the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines Wildcards and RepeatedColorLock, tested as
                // Wildcard | RepeatedColorLock. It is the fourth and last case at 4375.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL:
                    // isCompleted chooses the branch.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.Wildcard | PatternMatrix.RepeatedColorLock)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow10 and 4375 in step with
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4375,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }                
                // This two-modifier case combines ShotBlockers and NoRepeatedColumns3, with the
                // flags written NoRepeatedColumns | ShotBlocker. That order does not matter
                // because OR gives the same value either way. The number rises to 4400. This is
                // the last case using BackgroundBigSilver02, which every case before it also uses.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CB:
                    // The usual completion split.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false, the two-modifier
                        // pattern.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.NoRepeatedColumns | PatternMatrix.ShotBlocker)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallRainbow11 and 4400 as in the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallRainbow11,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines Wildcards and RowShift, tested as Wildcard |
                // RowShift. Here the large background changes to BackgroundBigGold01, used by this
                // case and all five after it, and the small background starts the Copper series at
                // Copper01. The number stays at 4400.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS:
                    // The completion flag alone decides.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false, and passes Wildcard
                        // | RowShift.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.Wildcard | PatternMatrix.RowShift)
                            );
                    }
                    else
                    {
                        // The completed copy must keep both BackgroundBigGold01 and
                        // BackgroundSmallCopper01 equal to the open branch, along with 4400.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper01,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines ShotBlockers and StaggeredBlockLock, tested as
                // ShotBlocker | StaggeredBlockLock. It is the only case in this method using
                // StaggeredBlockLock, and the last at 4400.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL:
                    // isCompleted chooses the form.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false, following the
                        // two-modifier pattern.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.StaggeredBlockLock)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundBigGold01, BackgroundSmallCopper03
                        // and 4400 as in the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper03,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4400,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines TogglingBlockers, Wildcards and Sprouts,
                // tested as FrontierBlocker | Wildcard | Sprout. The number steps to 4425, the
                // first of three cases at that value.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_S:
                    // The usual completion split.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true with three OR-ed flags.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4425,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.FrontierBlocker | PatternMatrix.Wildcard | PatternMatrix.Sprout)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallCopper04 and 4425 matching the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4425,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines ShotBlockers and DoubleShot, tested as
                // ShotBlocker | DoubleShot. DoubleShot appears only here and in the SB_FB_DS case.
                // It is the second case at 4425.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS:
                    // Only isCompleted is checked.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.ShotBlocker | PatternMatrix.DoubleShot)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallCopper06 and 4425 in step with
                        // the open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4425,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierDoubleShot),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This three-modifier case combines TogglingBlockers, Wildcards and RowShift, with
                // the flags written Wildcard | FrontierBlocker | RowShift. That order does not
                // match the text but gives the same OR result. It is the last case at 4425.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_RS:
                    // The completion flag selects the branch.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3Star and true, the last three-modifier case
                        // in this method.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4425,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3Star,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 
                                                        PatternMatrix.Wildcard | PatternMatrix.FrontierBlocker | PatternMatrix.RowShift)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallCopper07 and 4425 as in the open
                        // branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper07,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4425,
                            StringId.Quest3StarPracticePuzzleModifier,
                            new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // This two-modifier case combines TogglingBlockers and NoRepeatedColumns3, tested
                // as NoRepeatedColumns | FrontierBlocker. It is the final listed case and the only
                // one at 4450, the highest number here, 200 above the first case's 4250.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CB:
                    // The usual completion split.
                    if (!isCompleted)
                    {
                        // The open form uses statsBPP3StarWithReset and false with the two flags.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4450,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219,
                            statsBPP3StarWithReset,
                            noEnhancer,
                            StatType.TotalPracticePuzzleVictories3Star,
                            StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 
                                                        PatternMatrix.NoRepeatedColumns | PatternMatrix.FrontierBlocker)
                            );
                    }
                    else
                    {
                        // The completed copy keeps BackgroundSmallCopper08 and 4450 matching the
                        // open branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigGold01,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundPracticePuzzles,
                            4450,
                            StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierNoRepeatedColumns3),
                            null,
                            null,
                            null,
                            null,
                            ChallengeBucketId.PracticePuzzlesBucket,
                            1219);
                    }
                // Any ChallengeAndMedalId value not among the 25 labels above lands here, whatever
                // isCompleted is.
                default:
                    {
                        // The method returns null rather than throwing, so callers must check for
                        // null before using the result.
                        return null;
                    }
            }
        }
    }
}
