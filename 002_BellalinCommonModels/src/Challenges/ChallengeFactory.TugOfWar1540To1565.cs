/*
 * Maps each of twenty-six tug-of-war challenge ids to a Challenge built from fixed display
 * settings and, while the challenge is still open, a progress test over player stats. The private
 * method is one part of the static partial ChallengeFactory and keeps no state: every call builds
 * a new object from literals, shared fields and helper calls. Each id yields one of two
 * constructor forms chosen by the completion flag. The open form adds a gameplay enhancer, a
 * tracked stat, a starting value read from that stat and a test function, while the completed form
 * carries the display settings only. Ids with no case here yield null.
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
		/// Returns null for any id without a case below, so the caller must be ready for null. For
		/// a listed id, isCompleted picks the constructor form: false gives a challenge that can
		/// still track progress, and true gives a display-only one with the same images, points,
		/// token strings, bucket and sort order. Cases are laid out by points that never decrease,
		/// from 4500 up to 4650 in steps of 25, while the small background moves from copper
		/// through silver and gold to platinum images. The order of cases in the switch has no
		/// effect on which one runs.
		/// </summary>
		private static Challenge GetTugOfWar1540To1565Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
		{
			// Every case below uses BackgroundBigGold01, ForegroundTugOfWar, the TugOfWar icon
			// string and TugOfWarBucket. In each open branch the stat given as statType, the stat
			// passed to StartingValueFromStat and the first stat in the test call are the same
			// one, so all three must change together. Cases whose test comes from TestStat start
			// that test with a threshold of 1, and those using
			// TestStatAndResetStartingValueWhenQueried start with 2 or 3.
			switch (challengeId)
			{
				// Counts consecutive wins over any human, gated by the repeated color lock stat
				// and the handicap level 1or2or3 stat. The displayed value "2" is the same number
				// as the first threshold in the test call, and the tertiary string names the same
				// modifier as the second tested stat.
				case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_19:
                    // Only an open challenge gets the tracking arguments; once completed, the
                    // object is built without enhancer, stat type, starting value or test, so it
                    // cannot be tested again through this factory.
                    if (!isCompleted)
			        {
                        // Test arguments run in stat-then-number order: (AnyHuman consecutive
                        // wins, 2), (RepeatedColorLock plays, 1), (Handicap 1or2or3 plays, 1).
                        // StartingValueFromStat is called here, each time this method builds an
                        // open challenge, so its baseline comes from that moment. The quaternary
                        // token is null, as it is for every human-opponent case with the handicap
                        // 1or2or3 stat in this file.
                        return new Challenge(
			                challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_19,
			                backgroundBigImage: ChallengeImage.BackgroundBigGold01,
			                backgroundSmallImage: ChallengeImage.BackgroundSmallCopper04,
			                foregroundImage: ChallengeImage.ForegroundTugOfWar,
			                points: 4500,
			                tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
			                tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
			                tokenPrimaryValueContentString: new ContentString("2"),
			                tokenSecondaryContentString: new ContentString(StringId.PlayerHumanPlural),
			                tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
			                tokenQuaternaryContentString: null,
			                bucketId: ChallengeBucketId.TugOfWarBucket,
			                sortOrder: 409,
			                gameplayEnhancer: statsHTugOfWarMatchVictories,
			                gameplayEnhancerModifier: noEnhancer,
			                statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
			                startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
			                testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
			        }
                	// Completed form: the same display values as the open branch with the five
                	// tracking arguments dropped. Display fields are written twice per case, so
                	// any edit to images, points, strings or sort order must be copied into both
                	// constructors or the challenge will change appearance when it completes.
                	return new Challenge(
					    challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_19,
					    backgroundBigImage: ChallengeImage.BackgroundBigGold01,
					    backgroundSmallImage: ChallengeImage.BackgroundSmallCopper04,
					    foregroundImage: ChallengeImage.ForegroundTugOfWar,
					    points: 4500,
					    tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
					    tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
					    tokenPrimaryValueContentString: new ContentString("2"),
					    tokenSecondaryContentString: new ContentString(StringId.PlayerHumanPlural),
					    tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
					    tokenQuaternaryContentString: null,
					    bucketId: ChallengeBucketId.TugOfWarBucket,
					    sortOrder: 409);
                // Hard-bot variant with staggered block lock and no handicap stat. It shares 4500
                // points with the two cases around it but uses its own small background, Copper06,
                // and sort order 609.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_53:
                    // Same split as above: false leads to the tracking constructor, true falls
                    // through to the display-only one.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 2) then
                        // (StaggeredBlockLock plays, 1), with only two pairs since this case has
                        // no handicap condition. RobotHardPlural in the secondary token matches
                        // the HardBotOrHarder stat, and the displayed "2" matches the first
                        // threshold.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_53,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallCopper06,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4500,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("2"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 609,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    // Display-only copy of the open branch above; keep Copper06, 4500 points and
                    // sort order 609 identical in both constructors.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_53,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallCopper06,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4500,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("2"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 609);
                // Hard-bot case that needs three wins plus repeated color lock and handicap level
                // 2or3. The quaternary token carries "2", set beside the handicap condition, while
                // the primary value "3" is the win count.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_22:
                    // Open versus completed, as in every case here; the flag decides only which
                    // constructor runs, not which display values are used.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3), (RepeatedColorLock
                        // plays, 1), (Handicap 2or3 plays, 1). It uses the reset-on-query test
                        // builder, consistent with the threshold above 1. Sort order 409 is shared
                        // with the first case and with the last case in this switch, so sort order
                        // alone does not tell challenges apart.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_22,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallCopper07,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4500,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            tokenQuaternaryContentString: new ContentString("2"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 409,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed copy; the quaternary "2" and the HandicappingPlural primary string
                    // must match the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_22,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallCopper07,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4500,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        tokenQuaternaryContentString: new ContentString("2"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 409);
                // First case at 4525 points: two hard-bot wins while the row shift stat is met.
                // Sort order is 709 and the small background is Copper08.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_65:
                    // Chooses between the tracking and display-only constructors for this id.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 2) then (RowShift plays,
                        // 1). The tertiary token ConfigurationModifierRowShift names the same
                        // modifier as the second tested stat, and no quaternary token is set
                        // because there is no handicap condition.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_65,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallCopper08,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4525,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("2"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRowShift),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 709,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    // Display-only copy of the row shift case; 4525 points and sort order 709 must
                    // stay equal to the open form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_65,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallCopper08,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4525,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("2"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRowShift),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 709);
                // Human-opponent case with the sprouts modifier and the handicap 1or2or3 stat,
                // worth 4525 points at sort order 509, sharing that order with the later sprouts
                // hard-bot case.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_28:
                    // Only an open challenge receives the stat and test; the completed one is
                    // built for display.
                    if (!isCompleted)
                    {
                        // Test traced: (AnyHuman consecutive wins, 2), (Sprouts plays, 1),
                        // (Handicap 1or2or3 plays, 1). The secondary token uses PlayerHumanPlural,
                        // fitting a count of "2", and the primary string is the
                        // HandicappingSingular variant used with the 1or2or3 level here.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_28,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallCopper10,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4525,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("2"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHumanPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSprouts),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 509,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed form for the sprouts human case; mirror every display argument
                    // from the open branch when editing.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_28,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallCopper10,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4525,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("2"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHumanPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSprouts),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 509);
                // Single human win under double shot, with no handicap condition. It uses the
                // singular PlayerHuman string because the displayed count is "1".
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_24:
                    // Selects the tracking constructor only while the challenge is incomplete.
                    if (!isCompleted)
                    {
                        // The test here comes from TestStat rather than the reset variant:
                        // (AnyHuman consecutive wins, 1) then (DoubleShot plays, 1). The starting
                        // value and stat type both point at the AnyHuman consecutive stat, the
                        // same stat the test reads first.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_24,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallCopper11,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4525,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("1"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierDoubleShot),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 809,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    // Display-only copy: Copper11, 4525 points, sort order 809 and the DoubleShot
                    // tertiary token repeat the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_24,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallCopper11,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4525,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("1"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierDoubleShot),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 809);
                // First 4550-point case and first silver background: three wins over medium bots
                // or harder with second shot pass-through, sorted at 1009.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_99:
                    // Branches on completion; both constructors share the same display values
                    // below.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3) then
                        // (SecondShotPassThrough plays, 1). RobotMediumPlural in the secondary
                        // token matches the medium-or-harder stat, and "3" matches the first
                        // threshold.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_99,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver01,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4550,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 1009,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1));
                    }
                    // Completed copy of the medium-bot pass-through case; Silver01 and sort order
                    // 1009 must stay aligned with the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_99,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver01,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4550,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 1009);
                // One human win under column flip, at 4550 points and sort order 909. Its numeric
                // suffix matches an earlier human case, but the prefix differs, so the two are
                // separate enum members.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_28:
                    // The open branch is taken when isCompleted is false.
                    if (!isCompleted)
                    {
                        // Built with TestStat: (AnyHuman consecutive wins, 1) then (ColumnFlip
                        // plays, 1). The ConfigurationModifierColumnFlip tertiary token names the
                        // same modifier as the second tested stat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_28,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver02,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4550,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("1"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 909,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    // Display-only copy for the column flip human case; Silver02 and 4550 points
                    // repeat the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_28,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver02,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4550,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("1"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 909);
                // Hard-bot case needing three wins with sprouts and handicap 2or3; the quaternary
                // token is "2", as in the earlier 2or3 case.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_31:
                    // Open challenges get the test and stat; completed ones do not.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3), (Sprouts plays, 1),
                        // (Handicap 2or3 plays, 1). Sort order 509 is shared with the sprouts
                        // human case, and the primary string is the HandicappingPlural variant.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_31,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver04,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4550,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSprouts),
                            tokenQuaternaryContentString: new ContentString("2"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 509,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed copy; the quaternary "2" and Silver04 background must match the
                    // open form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_31,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver04,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4550,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSprouts),
                        tokenQuaternaryContentString: new ContentString("2"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 509);
                // Medium-bot case with staggered block lock and the handicap level 3 stat. The
                // quaternary token is "3", set next to the level 3 condition, while the primary
                // value "3" is the win count.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_39:
                    // Picks the tracking constructor while incomplete, the display-only one
                    // otherwise.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3),
                        // (StaggeredBlockLock plays, 1), (Handicap 3 plays, 1). Sort order 609
                        // matches the earlier staggered block lock hard-bot case.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_39,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver05,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4550,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            tokenQuaternaryContentString: new ContentString("3"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 609,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Display-only copy of the staggered block lock medium-bot case; keep
                    // Silver05, 4550 points and both "3" tokens in step with the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_39,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver05,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4550,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        tokenQuaternaryContentString: new ContentString("3"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 609);
                // First 4575-point case: three medium-bot wins with row shift at handicap level 3,
                // quaternary "3", sort order 709.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_48:
                    // Branch on completion, as for every id in this switch.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3), (RowShift plays,
                        // 1), (Handicap 3 plays, 1). It uses the reset-on-query builder, matching
                        // its threshold of 3.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_48,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver06,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4575,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRowShift),
                            tokenQuaternaryContentString: new ContentString("3"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 709,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed copy of the row shift level 3 case; Silver06 and 4575 points must
                    // equal the open form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_48,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver06,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4575,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRowShift),
                        tokenQuaternaryContentString: new ContentString("3"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 709);
                // One human win with staggered block lock and handicap 1or2or3. It is a human case
                // that carries a handicap condition yet uses TestStat, because its first threshold
                // is 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_36:
                    // The open form is built only for an incomplete challenge.
                    if (!isCompleted)
                    {
                        // Test traced: (AnyHuman consecutive wins, 1), (StaggeredBlockLock plays,
                        // 1), (Handicap 1or2or3 plays, 1). No quaternary token is set, and the
                        // singular PlayerHuman string fits the count "1".
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_36,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver08,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4575,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("1"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 609,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Display-only copy; Silver08, sort order 609 and the HandicappingSingular
                    // primary string repeat the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_36,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver08,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4575,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("1"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 609);
                // Hard-bot double shot case with handicap 1or2or3. Unlike the other hard-bot
                // handicap cases that display a quaternary value, it leaves the quaternary token
                // null and uses the HandicappingSingular primary string.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_56:
                    // Chooses the tracking constructor for an incomplete challenge.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3), (DoubleShot plays,
                        // 1), (Handicap 1or2or3 plays, 1). Sort order 809 matches the double shot
                        // human case.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_56,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver09,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4575,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierDoubleShot),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 809,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed copy; Silver09 and 4575 points must stay equal in both
                    // constructors.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_56,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver09,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4575,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierDoubleShot),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 809);
                // Win-only case with column flip and no opponent type: the primary value token
                // holds a modifier string id instead of a number, and the secondary and tertiary
                // tokens are null.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_7:
                    // Open branch when the challenge is not yet completed.
                    if (!isCompleted)
                    {
                        // Test traced through TestStat: (all consecutive wins, 1), (ColumnFlip
                        // plays, 1), then TugOfWarResetsInSession passed alone with no number
                        // after it, the only call here whose last stat has no paired value. Its
                        // stat type is TotalMatchVictoriesConsecutiveTugOfWar, which is not
                        // limited to a bot or human opponent.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_7,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver10,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            tokenSecondaryContentString: null,
                            tokenTertiaryContentString: null,
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 909,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.TugOfWarResetsInSession));
                    }
                    // Display-only copy; the primary value stays a ContentString built from
                    // ConfigurationModifierColumnFlip, not a numeric literal, to match the open
                    // branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_7,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver10,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        tokenSecondaryContentString: null,
                        tokenTertiaryContentString: null,
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 909);
                // Hard-bot column flip case at 4600 points with handicap 1or2or3, again with null
                // quaternary and the HandicappingSingular primary string.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_65:
                    // Tracking arguments are added only while isCompleted is false.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3), (ColumnFlip plays,
                        // 1), (Handicap 1or2or3 plays, 1). Sort order 909 is shared with the other
                        // column flip cases in this switch.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_65,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallSilver11,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 909,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed copy of the hard-bot column flip case; keep Silver11 and sort
                    // order 909 the same as the open form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_65,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallSilver11,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 909);
                // Medium-bot column flip case whose third condition is the rubber banding stat
                // instead of a handicap level; its primary string is the RubberBanding variant.
                // The small background moves to Gold02.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_88:
                    // Decides between the tracking and display-only constructors.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3), (ColumnFlip plays,
                        // 1), (RubberBandingEnabled plays, 1). No gameplay enhancer is set up
                        // here: the modifier argument is noEnhancer, so the rubber banding
                        // condition comes only from the tested stat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_88,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold02,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 909,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Display-only copy; Gold02 and the RubberBanding primary string must match
                    // the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_88,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold02,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierColumnFlip),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 909);
                // Human-opponent wildcards case with the rubber banding stat, needing three wins
                // and sorted at 309, the same as the hard-bot wildcards case further down.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_7:
                    // Open challenges get the stat, starting value and test function.
                    if (!isCompleted)
                    {
                        // Test traced: (AnyHuman consecutive wins, 3), (Wildcards plays, 1),
                        // (RubberBandingEnabled plays, 1). PlayerHumanPlural fits the count "3",
                        // and the reset-on-query builder is used because the threshold is above 1.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_7,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold03,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHumanPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierWildcards),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 309,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    // Completed copy of the wildcards human case; Gold03 and 4600 points must stay
                    // in step.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_7,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold03,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHumanPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierWildcards),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 309);
                // Medium-bot pass-through case with handicap 2or3, shown with quaternary "2"
                // beside that condition; sort order 1009 matches the earlier pass-through case.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_73:
                    // Builds the tracking form only while the challenge is incomplete.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3),
                        // (SecondShotPassThrough plays, 1), (Handicap 2or3 plays, 1). It uses the
                        // HandicappingPlural primary string, as the other cases that set a
                        // quaternary value do.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_73,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold04,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                            tokenQuaternaryContentString: new ContentString("2"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 1009,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Display-only copy; Gold04, the quaternary "2" and sort order 1009 must equal
                    // the open form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_73,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold04,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierSecondShotPassThrough),
                        tokenQuaternaryContentString: new ContentString("2"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 1009);
                // One human win with row shift and handicap 1or2or3, using TestStat because the
                // first threshold is 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_45:
                    // Switches to the display-only constructor once the challenge is completed.
                    if (!isCompleted)
                    {
                        // Test traced: (AnyHuman consecutive wins, 1), (RowShift plays, 1),
                        // (Handicap 1or2or3 plays, 1). Sort order 709 matches the other row shift
                        // cases.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_45,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold06,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("1"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRowShift),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 709,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    // Completed copy of the row shift human case; Gold06 and 4600 points repeat
                    // the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_45,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold06,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("1"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRowShift),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 709);
                // Timed win case: the one case here whose enhancer modifier is a newly built
                // ChallengeGameplayEnhancer rather than noEnhancer. Its sort order is -1, shared
                // only with the handicapping case that follows.
                case ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_2:
                    // Only the open challenge gets the countdown enhancer; the completed form
                    // below has none.
                    if (!isCompleted)
                    {
                        // The enhancer is a CountdownTimer for ModeType.TugOfWar with
                        // isModifierEnabled true and countdownTimerSeconds 30, the same number as
                        // the displayed primary value "30", so both must change together. Its
                        // other fields are zero, false, PlayerType.None or -1. The test is the
                        // single pair (TotalMatchVictoriesTugOfWar, 1), a total rather than
                        // consecutive stat, with no modifier stat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_2,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold07,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4600,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryTimer,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("30"),
                            tokenSecondaryContentString: null,
                            tokenTertiaryContentString: null,
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: -1,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: new ChallengeGameplayEnhancer(
                                challengeGameplayEnhancerType: ChallengeGameplayEnhancerType.CountdownTimer,
                                modeType: ModeType.TugOfWar,
                                tileCount: -1,
                                isModifierEnabled: true,
                                randomSeed: 0,
                                blockLockProbability: 0,
                                columnsAllowed: 0,
                                rubberBandingEnabled: false,
                                playerTypeToEnhance: PlayerType.None,
                                hotSpotsEnabled: false,
                                hotSpotSize: 0,
                                countdownTimerSeconds: 30),
                            statType: StatType.TotalMatchVictoriesTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesTugOfWar, 1));
                    }
                    // Display-only copy: the "30" token stays, but no timer enhancer is attached,
                    // and the secondary, tertiary and quaternary tokens stay null as in the open
                    // form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_2,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold07,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4600,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryTimer,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("30"),
                        tokenSecondaryContentString: null,
                        tokenTertiaryContentString: null,
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: -1);
                // One human win at handicap level 3 with no board modifier; the tertiary token
                // holds the literal "3" where other cases put a modifier string id. It opens the
                // 4625-point group and shares sort order -1 with the timer case.
                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_6:
                    // Open branch for an incomplete challenge, as in each case.
                    if (!isCompleted)
                    {
                        // Built with TestStat: (AnyHuman consecutive wins, 1) then (Handicap 3
                        // plays, 1). The "3" in the tertiary token sits beside that level 3
                        // condition, and the primary string is the non-modifier HandicappingPlural
                        // variant.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_6,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold08,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4625,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("1"),
                            tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                            tokenTertiaryContentString: new ContentString("3"),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: -1,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                            testFunc: TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed copy; the tertiary "3", Gold08 and sort order -1 must match the
                    // open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_6,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold08,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4625,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("1"),
                        tokenSecondaryContentString: new ContentString(StringId.PlayerHuman),
                        tokenTertiaryContentString: new ContentString("3"),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: -1);
                // Medium-bot case with the no-repeated-columns-3 modifier and no handicap
                // condition, at 4625 points and sort order 1109.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_111:
                    // Selects the tracking constructor while the challenge is incomplete.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3) then
                        // (NoRepeatedColumns3 plays, 1). The tertiary token
                        // ConfigurationModifierNoRepeatedColumns3 names the same modifier as the
                        // tested stat.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_111,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold10,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4625,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 1109,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1));
                    }
                    // Display-only copy; Gold10 and sort order 1109 must stay equal to the open
                    // form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_111,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold10,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4625,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 1109);
                // Same medium-bot modifier as the case above, with a handicap 2or3 condition added
                // and quaternary "2"; it shares sort order 1109 and 4625 points with that case.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_82:
                    // Completion flag picks the constructor; display values are the same in both.
                    if (!isCompleted)
                    {
                        // Test traced: (MediumBotOrHarder consecutive wins, 3),
                        // (NoRepeatedColumns3 plays, 1), (Handicap 2or3 plays, 1). This is the
                        // only difference in tracking from the previous case: one extra
                        // stat-and-number pair.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_82,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallGold11,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4625,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                            tokenQuaternaryContentString: new ContentString("2"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 1109,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    // Completed copy; Gold11 and the quaternary "2" must mirror the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_82,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallGold11,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4625,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotMediumPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3),
                        tokenQuaternaryContentString: new ContentString("2"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 1109);
                // First 4650-point case and first platinum background: three hard-bot wins at
                // handicap level 3, quaternary "3", sort order 209.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_6:
                    // Open challenges receive the tracking arguments.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3), (FloatingBlockers
                        // plays, 1), (Handicap 3 plays, 1). The tertiary token is
                        // ConfigurationModifierTogglingBlockers, so the displayed modifier name
                        // and the tested stat name are set separately; editing one does not touch
                        // the other.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_6,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallPlatinum01,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4650,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            tokenQuaternaryContentString: new ContentString("3"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 209,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Display-only copy; Platinum01, TogglingBlockers and sort order 209 repeat
                    // the open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_6,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallPlatinum01,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4650,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                        tokenQuaternaryContentString: new ContentString("3"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 209);
                // Hard-bot wildcards case at handicap level 3, showing quaternary "3"; sort order
                // 309 matches the wildcards human case.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_15:
                    // Builds the tracking form only when isCompleted is false.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3), (Wildcards plays,
                        // 1), (Handicap 3 plays, 1). It uses the HandicappingPlural primary string
                        // like the other cases with a quaternary value.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_15,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallPlatinum02,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4650,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierWildcards),
                            tokenQuaternaryContentString: new ContentString("3"),
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 309,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    // Completed copy; Platinum02 and 4650 points must match the open form.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_15,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallPlatinum02,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4650,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierWildcards),
                        tokenQuaternaryContentString: new ContentString("3"),
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 309);
                // Last listed id: three hard-bot wins with repeated color lock and no handicap
                // condition, at 4650 points and sort order 409.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_31:
                    // Open versus completed, as for every id in this switch.
                    if (!isCompleted)
                    {
                        // Test traced: (HardBotOrHarder consecutive wins, 3) then
                        // (RepeatedColorLock plays, 1). Compared with the first case, it needs one
                        // more win, faces hard bots and drops the handicap stat, while sharing its
                        // sort order of 409.
                        return new Challenge(
                            challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_31,
                            backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                            backgroundSmallImage: ChallengeImage.BackgroundSmallPlatinum04,
                            foregroundImage: ChallengeImage.ForegroundTugOfWar,
                            points: 4650,
                            tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                            tokenPrimaryValueContentString: new ContentString("3"),
                            tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                            tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            tokenQuaternaryContentString: null,
                            bucketId: ChallengeBucketId.TugOfWarBucket,
                            sortOrder: 409,
                            gameplayEnhancer: statsHTugOfWarMatchVictories,
                            gameplayEnhancerModifier: noEnhancer,
                            statType: StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                            startingValue: StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                            testFunc: TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                    }
                    // Display-only copy; Platinum04 and sort order 409 must be kept equal to the
                    // open branch.
                    return new Challenge(
                        challengeId: ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_31,
                        backgroundBigImage: ChallengeImage.BackgroundBigGold01,
                        backgroundSmallImage: ChallengeImage.BackgroundSmallPlatinum04,
                        foregroundImage: ChallengeImage.ForegroundTugOfWar,
                        points: 4650,
                        tokenPrimaryContentStringId: StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        tokenIconAllBackingContentString: new ContentString(StringId.TugOfWar),
                        tokenPrimaryValueContentString: new ContentString("3"),
                        tokenSecondaryContentString: new ContentString(StringId.RobotHardPlural),
                        tokenTertiaryContentString: new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        tokenQuaternaryContentString: null,
                        bucketId: ChallengeBucketId.TugOfWarBucket,
                        sortOrder: 409);
                // Any id without a case in this method ends up here, whatever isCompleted is.
                default:
					// Null tells the caller that this method has no challenge for the id; no
					// exception is thrown.
					return null;
			}
		}
	}
}
