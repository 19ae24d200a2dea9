/*
 * Builds one Challenge per id for a block of 3-star practice-puzzle quests, choosing it with a
 * switch over ChallengeAndMedalId and returning null for any id not listed. Each case builds the
 * same display data in two forms. The completed form carries display and bucket values only. The
 * in-progress form also wires in progress tracking through StartingValueFromStat,
 * TestCompletedPracticePuzzle and the statsBPP3Star, statsBPP3StarWithReset and noEnhancer members
 * of ChallengeFactory. Nothing is cached, so every call builds a new object. All 26 cases count
 * TotalPracticePuzzleVictories3Star and require a mode count of 1219.
 */
namespace Bellalin.Common.Models.Challenges
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Maps challengeId and the caller's completion flag to a Challenge, or to null when the id
        /// has no case here, so callers must check the result before using it. isCompleted only
        /// picks which of the two constructor calls runs. Within each case the display arguments
        /// are written identically in both calls, so the flag never changes how the challenge is
        /// labelled or drawn. Being private, the method can be called only by other members of the
        /// partial ChallengeFactory class.
        /// </summary>
        private static Challenge GetPracticePuzzles225To250Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // The cases are ordered by challengeStrengthLevel, which never decreases from one case
            // to the next: five at 4600, four at 4625, five at 4650, one at 4675, nine at 4700,
            // then one each at 4725 and 4750. Both branches of every case return, so no section
            // falls through to the next label and none needs a break. Keep the order when
            // inserting a case if the strength sequence is to stay sorted.
            switch (challengeId)
            {
                // First of the five 4600 cases. Its badge, BackgroundSmallPlatinum11, is the only
                // Platinum badge in this method; every case uses a different small badge
                // background. Its modifiers are TogglingBlockers, Wildcards and ColumnFlip under
                // the 3-union title. B3_PP3Star_11_FB_S_CF differs from it only by Sprouts in
                // place of Wildcards, plus its own badge, strength and test argument.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_W_CF:
                    // When isCompleted is true the constructor receives only the nine display and
                    // bucket arguments, so no stat, next-stats set or completion test is attached.
                    // The else branch repeats those nine values and adds the tracking ones.
                    // Changing an image, strength, title or modifier list in one branch but not
                    // the other would make the challenge look different once it is completed. Here
                    // the in-progress test ends with 133.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallPlatinum11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallPlatinum11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 133));

                // Shares ShotBlockers and StaggeredBlockLock with the next case. It differs from
                // that case only in RowShift versus SecondShotPassThrough, its Rainbow01 badge
                // versus Rainbow02, and the last completion-test argument. Deriving one case from
                // the other by copying means changing all three places, in both branches.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_RS:
                    // The in-progress form passes 1090 as the last TestCompletedPracticePuzzle
                    // argument, the largest among the 4600 cases. Each case in this method has its
                    // own value there, and no two cases share one.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow01,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow01,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierRowShift),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1090));

                // Third 4600 case, ending its modifier list with SecondShotPassThrough. That
                // modifier appears in eight cases here, none of them a B30 case.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_SSPT:
                    // The tracking form gets its starting value from StartingValueFromStat and its
                    // completion check from TestCompletedPracticePuzzle. Both receive
                    // TotalPracticePuzzleVictories3Star, the same stat passed as statType.
                    // Changing one of the three alone would leave the challenge tracking one stat
                    // while its starting value or completion check uses another. The last test
                    // argument here is 322.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow02,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow02,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 322));

                // First B30 case. Every B30 case here differs from the B3 cases in four places
                // that go together: the NoMismatch title string, ConfigurationModifier2Union
                // followed by two modifiers rather than 3Union and three, statsBPP3StarWithReset
                // as next stats, and false as the third TestCompletedPracticePuzzle argument. This
                // case pairs DoubleShot with ColumnFlip and uses badge Rainbow04.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF:
                    // In all six B30 cases the false flag and the WithReset stats set appear
                    // together. Moving a case between the two families therefore means switching
                    // both, along with the title and union strings. The last test argument here is
                    // 136.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow04,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow04,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3StarWithReset,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 136));

                // Last 4600 case, badge Rainbow05. ShotBlockers with RepeatedColorLock also
                // appears in B3_PP3Star_11_SB_RCL_CB and B3_PP3Star_11_SB_RCL_S. Apart from badge,
                // strength and test argument, these three differ only in their third modifier,
                // which is StaggeredBlockLock here.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SBL:
                    // 82 is passed as the last completion-test argument. Only three cases pass a
                    // smaller value: B3_PP3Star_11_SB_S_DS with 42, B30_PP3StarNoMismatch_11_RCL_S
                    // with 48 and B3_PP3Star_11_SB_RCL_S with 50.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow05,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow05,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4600,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierStaggeredBlockLock),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 82));

                // Second B30 case and first at 4625. Its strength is higher than that of the B3
                // case before it, so the two families are interleaved rather than grouped. Sprouts
                // with ColumnFlip under the 2-union NoMismatch title, badge Rainbow07.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF:
                    // Like every B30 case, the tracking form passes false and
                    // statsBPP3StarWithReset, here with 160 as the last test argument.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow07,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow07,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3StarWithReset,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 160));

                // 4625 case with badge Rainbow08. TogglingBlockers and RepeatedColorLock are
                // shared with B3_PP3Star_11_FB_RCL_CF; the only modifier difference is RowShift
                // here against ColumnFlip there.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_RS:
                    // The completed form keeps modeCountRequirement at 1219 like the tracking
                    // form, so that value is the same whichever branch runs. The in-progress test
                    // ends with 1044.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow08,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow08,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1044));

                // Wildcards, StaggeredBlockLock and SecondShotPassThrough at 4625 with badge
                // Rainbow09. B3_PP3Star_11_W_RCL_SSPT keeps Wildcards and SecondShotPassThrough
                // but has RepeatedColorLock as its middle modifier.
                case ChallengeAndMedalId.B3_PP3Star_11_W_SBL_SSPT:
                    // Every tracking form in this method passes the same noEnhancer member as
                    // nextEnhancement. The last test argument here is 321, one below the 322 of
                    // B3_PP3Star_11_SB_SBL_SSPT, which makes the two easy to confuse.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow09,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow09,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 321));

                // Last 4625 case and the last on BackgroundBigGold01: every case up to here uses
                // Gold01 for the quest background, and every case after it uses Gold02. Its
                // modifier list is TogglingBlockers, Sprouts and ColumnFlip, badge Rainbow11.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_S_CF:
                    // The tracking form ends the completion test with 164 and uses statsBPP3Star
                    // and true, the pairing shared by all twenty B3 cases.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold01,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallRainbow11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4625,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 164));

                // First case at 4650 and first on BackgroundBigGold02, with badge Copper01.
                // Wildcards plus SecondShotPassThrough recurs in B3_PP3Star_11_W_S_SSPT and
                // B3_PP3Star_11_W_DS_SSPT; ColumnFlip is this case's middle modifier.
                case ChallengeAndMedalId.B3_PP3Star_11_W_CF_SSPT:
                    // The last completion-test argument is 385, written as a literal. Nothing but
                    // its place inside this case links it to the modifier list above, so the two
                    // stay in step only by being edited together.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper01,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper01,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 385));

                // 4650 case with ShotBlockers, RowShift and DoubleShot, badge Copper03.
                // B3_PP3Star_11_SB_S_DS keeps ShotBlockers and DoubleShot and has Sprouts in place
                // of RowShift.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RS_DS:
                    // The last completion-test argument is 1034. It is close to the 1032 of
                    // B30_PP3StarNoMismatch_11_RS_DS and the 1044 of B3_PP3Star_11_FB_RCL_RS, so
                    // the three are easy to mix up when editing.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper03,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper03,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1034));

                // First case using ConfigurationModifierNoRepeatedColumns3, which five later cases
                // also use. Its other modifiers are ShotBlockers and RepeatedColorLock, with badge
                // Copper04 at 4650.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CB:
                    // The in-progress form tests with 530 as the last argument.
                    // B30_PP3StarNoMismatch_11_RCL_CB, which has RepeatedColorLock and
                    // NoRepeatedColumns3 but not ShotBlockers, uses 528.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper04,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper04,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 530));

                // 4650 case, badge Copper05: Wildcards, Sprouts and SecondShotPassThrough. It is
                // one of six cases in this method that use Sprouts.
                case ChallengeAndMedalId.B3_PP3Star_11_W_S_SSPT:
                    // StartingValueFromStat is called only in else branches like this one, so
                    // building a completed challenge never calls it. The last test argument here
                    // is 289.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper05,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper05,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 289));

                // Final 4650 case: TogglingBlockers, RepeatedColorLock and ColumnFlip, with badge
                // Copper07. ColumnFlip appears in eight cases here, across both families.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CF:
                    // The in-progress form ends the completion test with 148.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper07,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper07,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4650,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 148));

                // The only case at 4675, between the 4650 and 4700 groups. Its modifiers are
                // Wildcards, RowShift and NoRepeatedColumns3, with badge Copper08.
                case ChallengeAndMedalId.B3_PP3Star_11_W_RS_CB:
                    // Its in-progress test passes 1537, the largest last argument in this method.
                    // Like the others it is a literal, so a case inserted nearby needs its own
                    // value and inherits none from its neighbours.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper08,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4675,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper08,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4675,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1537));

                // First of nine cases at 4700 and the third B30 case. It pairs RepeatedColorLock
                // with Sprouts under the NoMismatch title, with badge Copper10.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S:
                    // Three of the nine 4700 cases are B30 cases: this one,
                    // B30_PP3StarNoMismatch_11_RCL_CB and B30_PP3StarNoMismatch_11_CF_CB. The last
                    // test argument here is 48.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper10,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper10,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3StarWithReset,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 48));

                // 4700 case with badge Copper11, the last Copper badge. Its modifiers are
                // ShotBlockers, ColumnFlip and NoRepeatedColumns3.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_CF_CB:
                    // The last test argument is 642. B30_PP3StarNoMismatch_11_CF_CB, which has
                    // ColumnFlip and NoRepeatedColumns3 but no ShotBlockers, uses 640.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallCopper11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 642));

                // B30 case with RepeatedColorLock and NoRepeatedColumns3 and badge Silver01, the
                // first Silver badge. Silver badges continue through
                // B30_PP3StarNoMismatch_11_RS_DS.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CB:
                    // Here ContentString is built from three ids, the union string and two
                    // modifiers, while B3 cases pass four; the same call form takes both lengths.
                    // The last test argument is 528.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver01,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver01,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3StarWithReset,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 528));

                // TogglingBlockers, RowShift and SecondShotPassThrough at 4700, with badge
                // Silver03. B3_PP3Star_11_FB_SSPT_CB keeps TogglingBlockers and
                // SecondShotPassThrough, with NoRepeatedColumns3 in place of RowShift.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_RS_SSPT:
                    // The tracking form passes 1284 as the last completion-test argument. Among B3
                    // cases every other tracking argument is the same, so this number is the only
                    // tracking value that sets it apart from its B3 neighbours.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver03,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver03,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 1284));

                // B30 case with ColumnFlip and NoRepeatedColumns3 and badge Silver04, the last B30
                // case at 4700.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_CB:
                    // The tracking form differs from the completed one only by the five arguments
                    // after modeCountRequirement. Its last test argument is 640.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver04,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver04,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3StarWithReset,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 640));

                // Wildcards, DoubleShot and SecondShotPassThrough at 4700, with badge Silver06.
                // DoubleShot appears in five cases here, two of them B30 cases.
                case ChallengeAndMedalId.B3_PP3Star_11_W_DS_SSPT:
                    // The constructor arguments are named, so they are matched by name rather than
                    // position, and both branches list them in the same order to keep the copies
                    // easy to compare. The last completion-test argument here is 265.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver06,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver06,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 265));

                // TogglingBlockers, SecondShotPassThrough and NoRepeatedColumns3 at 4700, with
                // badge Silver07. It is the only case where SecondShotPassThrough is not the last
                // modifier.
                case ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT_CB:
                    // The tracking form ends the completion test with 772.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver07,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver07,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierTogglingBlockers, StringId.ConfigurationModifierSecondShotPassThrough, StringId.ConfigurationModifierNoRepeatedColumns3),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 772));

                // ShotBlockers, Sprouts and DoubleShot at 4700, with badge Silver08.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_S_DS:
                    // Its last test argument, 42, is the smallest in this method.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver08,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver08,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierDoubleShot),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 42));

                // Last 4700 case: Wildcards, RepeatedColorLock and SecondShotPassThrough, with
                // badge Silver10. RepeatedColorLock appears in eight cases here.
                case ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SSPT:
                    // The tracking form ends the completion test with 273.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver10,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver10,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4700,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierWildcards, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSecondShotPassThrough),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 273));

                // The only case at 4725 and the last B30 case: RowShift with DoubleShot, and badge
                // Silver11, the last Silver badge.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS:
                    // As a B30 case it passes statsBPP3StarWithReset and false to the tracking
                    // form. Its last test argument is 1032.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4725,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallSilver11,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4725,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifierNoMismatch,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier2Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3StarWithReset,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1032));

                // Highest strength in the method at 4750, and the only case with a small Gold
                // badge, BackgroundSmallGold02. Its modifiers are ShotBlockers, RepeatedColorLock
                // and Sprouts.
                case ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_S:
                    // The tracking form ends the completion test with 50.
                    if (isCompleted)
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallGold02,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4750,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219);
                    else
                        return new Challenge(
                            challengeId: challengeId,
                            questBackgroundBigImageId: ChallengeImage.BackgroundBigGold02,
                            badgeBackgroundImageId: ChallengeImage.BackgroundSmallGold02,
                            badgeForegroundImageId: ChallengeImage.ForegroundPracticePuzzles,
                            challengeStrengthLevel: 4750,
                            modeSpecificChallengeTitleStringId: StringId.Quest3StarPracticePuzzleModifier,
                            modeSpecificConfigurationStringIds: new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierShotBlockers, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierSprouts),
                            challengeBucketId: ChallengeBucketId.PracticePuzzlesBucket,
                            modeCountRequirement: 1219,
                            nextChallengeStats: statsBPP3Star,
                            nextEnhancement: noEnhancer,
                            statType: StatType.TotalPracticePuzzleVictories3Star,
                            valueBeforeChallengeIsComplete: StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
                            conditionForCompletion: TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, true, 50));

                // Every ChallengeAndMedalId value without a case above ends up here, including
                // numeric values outside the declared enum members, whatever isCompleted is.
                default:
                    // An unmatched id returns null rather than throwing, so callers have to test
                    // the result before reading it.
                    return null;
            }
        }
    }
}
