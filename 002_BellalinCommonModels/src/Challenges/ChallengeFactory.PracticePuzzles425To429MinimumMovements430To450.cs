/*
 * Maps one slice of challenge ids to fully built Challenge objects, as one part of the partial
 * ChallengeFactory: five three-star practice-puzzle challenges and twenty-one minimum-movement
 * story challenges. The single method switches on the id, then uses the isCompleted flag to pick
 * one of two shapes for that id. An uncompleted challenge carries its stats set, gameplay
 * enhancer, tracked stat, starting value and completion test. A completed one keeps only the
 * images, integers, text and bucket, and passes null or StatType.Null for every tracking argument.
 * Ids outside this slice yield null, and each call constructs a new Challenge and re-runs its
 * helper calls.
 */
namespace Bellalin.Common.Models.Challenges
{
    using System.Xml.Serialization;
    using Bellalin.Common.Models.Games;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    public static partial class ChallengeFactory
	{
	    /// <summary>
	    /// Returns a new Challenge for the ids handled here, or null for any other id. When
	    /// isCompleted is false, the last five constructor arguments come from shared members and
	    /// helpers of ChallengeFactory. When it is true, the result is a display-only copy with the
	    /// same id, images, integers and ContentString text but no tracking. Both branches of a
	    /// case must be kept in step: a value changed in only one makes the challenge look
	    /// different once it is completed. Every case returns from both of its branches, so none
	    /// falls through, as C# requires.
	    /// </summary>
	    private static Challenge GetPracticePuzzles425To429MinimumMovements430To450Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
	    {
	        // The id alone selects the case. The first five cases sit in
	        // ChallengeBucketId.PracticePuzzlesBucket, and C_MinMoves_0 to C_MinMoves_20 sit in
	        // MinimumMovementsBucket. A new id needs its own case with both branches, or it
	        // reaches default and returns null.
	        switch (challengeId)
	        {
                // All five practice cases share BackgroundBigRainbow02, ForegroundPracticePuzzles,
                // Quest3StarPracticePuzzleModifierNoMismatch, a ContentString that starts with
                // ConfigurationModifier3Union, and 1219 after the bucket id. They differ in small
                // background, the three later modifiers, and the last argument passed to
                // TestCompletedPracticePuzzle.
                case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_CB:
	                // Only false takes the tracked branch; true falls to the else branch below.
	                if (isCompleted == false)
	                {
	                    // statsBPP3StarWithReset and noEnhancer are shared ChallengeFactory
	                    // members. TotalPracticePuzzleVictories3Star is passed three times: as the
	                    // stat type, to StartingValueFromStat and to TestCompletedPracticePuzzle.
	                    // Both helpers are argument expressions, so they run on every call, left
	                    // to right. Their results are fixed into this instance. Here the test
	                    // receives 11, false and 1552.
	                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_CB,
	                                         ChallengeImage.BackgroundBigRainbow02,
	                                         ChallengeImage.BackgroundSmallRainbow06,
	                                         ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
	                                         new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
	                                         null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
	                                         noEnhancer, StatType.TotalPracticePuzzleVictories3Star, 
											 StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star),
											 TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1552));
	                }
					else
					{
						// Same id, images, 5650, quest text, modifiers, bucket and 1219 as the
						// tracked branch. The stats set, enhancer, starting value and test are
						// null and the stat type is StatType.Null, so neither helper is called.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_CB,
											 ChallengeImage.BackgroundBigRainbow02,
											 ChallengeImage.BackgroundSmallRainbow06,
											 ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
											 new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierNoRepeatedColumns3),
											 null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
											 null, null, StatType.Null, null, null);
	                }

	            // After 3Union come row shift, double shot and second-shot pass-through, with
	            // small background Rainbow07. Everything else matches the first practice case
	            // apart from the test's last argument.
	            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS_SSPT:
	                if (isCompleted == false)
	                {
	                    // Same stat wiring as the first practice case; the test receives 11, false
	                    // and 1288.
	                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS_SSPT,
	                                         ChallengeImage.BackgroundBigRainbow02,
	                                         ChallengeImage.BackgroundSmallRainbow07,
	                                         ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
	                                         new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
	                                         null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
	                                         noEnhancer, StatType.TotalPracticePuzzleVictories3Star, 
											 StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), 
											 TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 1288));
	                }
					else
					{
						// Display-only copy; it must list the modifiers in the same order as the
						// tracked branch so both shapes show identical text.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS_SSPT,
											 ChallengeImage.BackgroundBigRainbow02,
											 ChallengeImage.BackgroundSmallRainbow07,
											 ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
											 new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRowShift, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
											 null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
											 null, null, StatType.Null, null, null);
	                }

				// This case's modifiers are sprouts, staggered block lock and column flip, with
				// small background Rainbow09.
				case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_CF:
	                if (isCompleted == false)
	                {
	                    // Tracked build whose test receives 11, false and 224.
	                    // StartingValueFromStat is evaluated before the test helper because C#
	                    // evaluates arguments in order.
	                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_CF,
	                                         ChallengeImage.BackgroundBigRainbow02,
	                                         ChallengeImage.BackgroundSmallRainbow09,
	                                         ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
	                                         new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip),
	                                         null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
	                                         noEnhancer, StatType.TotalPracticePuzzleVictories3Star, 
											 StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), 
											 TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 224));
	                }
					else
					{
						// Completed shape keeps Rainbow09 and the three later modifiers but no
						// stats set or enhancer.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_CF,
											 ChallengeImage.BackgroundBigRainbow02,
											 ChallengeImage.BackgroundSmallRainbow09,
											 ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
											 new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierSprouts, StringId.ConfigurationModifierStaggeredBlockLock, StringId.ConfigurationModifierColumnFlip),
											 null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
											 null, null, StatType.Null, null, null);
	                }

	            // Pairs repeated colour lock with double shot and second-shot pass-through, shown
	            // over small background Rainbow10.
	            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_SSPT:
	                if (isCompleted == false)
	                {
	                    // Tracked build; the completion test receives 11, false and 280.
	                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_SSPT,
	                                         ChallengeImage.BackgroundBigRainbow02,
	                                         ChallengeImage.BackgroundSmallRainbow10,
	                                         ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
	                                         new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
	                                         null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
	                                         noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 280));
	                }
					else
					{
						// Display-only copy with the tracking arguments cleared.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_SSPT,
											 ChallengeImage.BackgroundBigRainbow02,
											 ChallengeImage.BackgroundSmallRainbow10,
											 ChallengeImage.ForegroundPracticePuzzles, 5650, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
											 new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierDoubleShot, StringId.ConfigurationModifierSecondShotPassThrough),
											 null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
											 null, null, StatType.Null, null, null);
	                }

	            // The only practice case whose integer after the foreground image is 5675 rather
	            // than 5650. It combines repeated colour lock, column flip and no repeated columns
	            // over small background Rainbow11.
	            case ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_CB:
	                if (isCompleted == false)
	                {
	                    // Tracked build; the test receives 11, false and 656, with the same shared
	                    // stats set and noEnhancer as the other practice cases.
	                    return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_CB,
	                                         ChallengeImage.BackgroundBigRainbow02,
	                                         ChallengeImage.BackgroundSmallRainbow11,
	                                         ChallengeImage.ForegroundPracticePuzzles, 5675, StringId.Quest3StarPracticePuzzleModifierNoMismatch, 
											 new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
											 null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219, statsBPP3StarWithReset,
											 noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 11, false, 656));
	                }
					else
					{
						// Repeats 5675 so the completed shape shows the same value as the tracked
						// one.
						return new Challenge(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_CB,
											 ChallengeImage.BackgroundBigRainbow02,
											 ChallengeImage.BackgroundSmallRainbow11,
											 ChallengeImage.ForegroundPracticePuzzles, 5675, StringId.Quest3StarPracticePuzzleModifierNoMismatch,
											 new ContentString(StringId.ConfigurationModifier3Union, StringId.ConfigurationModifierRepeatedColorLock, StringId.ConfigurationModifierColumnFlip, StringId.ConfigurationModifierNoRepeatedColumns3),
											 null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 1219,
											 null, null, StatType.Null, null, null);
	                }

                // First minimum-movements case. In all twenty-one C_MinMoves cases the first
                // ContentString is a label a-b, and the number after the bucket id equals a × 100
                // + b − 1. Here "1-2" gives 1 × 100 + 2 − 1 = 101. That number is repeated as the
                // enhancer's third argument, and the second ContentString's number is repeated as
                // the enhancer's last argument, 23 here. Changing one copy without its twin breaks
                // this pairing.
                case ChallengeAndMedalId.C_MinMoves_0:
	                // False builds the tracked shape with a fresh enhancer; true skips the
	                // enhancer entirely.
	                if (isCompleted == false)
	                {
	                    // Each call creates a new HorizontalMovesCounter enhancer for
	                    // ModeType.StandardStoryPuzzle, copying 101 and 23. Its other arguments
	                    // (true, three zeros, false, PlayerType.None, false, 0) are identical in
	                    // every min-moves case. TotalMatchVictoriesStoryLevel feeds
	                    // StartingValueFromStat and TestStatAndResetStartingValueWhenQueried, the
	                    // latter always with 1.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_0,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallCopper01,
	                                         ChallengeImage.ForegroundMinimumMovements, 450, StringId.QuestStoryMinMoves, new ContentString("1-2"), new ContentString("23"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 101, statsCMinMoves, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter,
	                                                                                                                                        ModeType.StandardStoryPuzzle, 101, true, 0, 0, 0, false, PlayerType.None, false, 0, 23),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Keeps 450, "1-2", "23" and 101 for display but creates no enhancer and
						// wires no stat.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_0,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallCopper01,
											 ChallengeImage.ForegroundMinimumMovements, 450, StringId.QuestStoryMinMoves, new ContentString("1-2"), new ContentString("23"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 101, null, null, StatType.Null, null, null);
	                }

	            // Follows the C_MinMoves_0 pattern. Only the small background, the two
	            // ContentStrings, the bucket number with its enhancer copies, and the integer
	            // after the foreground change. That integer rises with each case, from 450 up to
	            // 1825.
	            case ChallengeAndMedalId.C_MinMoves_1:
	                if (isCompleted == false)
	                {
	                    // "1-6" gives 1 × 100 + 6 − 1 = 105, used after the bucket id and as the
	                    // enhancer's third argument. 24 matches the second ContentString.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_1,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallCopper06,
	                                         ChallengeImage.ForegroundMinimumMovements, 650, StringId.QuestStoryMinMoves, new ContentString("1-6"), new ContentString("24"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 105, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 105, true, 0, 0, 0, false, PlayerType.None, false, 0, 24),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy with 650, "1-6", "24" and 105 unchanged.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_1,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallCopper06,
											 ChallengeImage.ForegroundMinimumMovements, 650, StringId.QuestStoryMinMoves, new ContentString("1-6"), new ContentString("24"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 105, null, null, StatType.Null, null, null);
	                }

	            // The small background moves to Silver01. The big background stays
	            // BackgroundBigCopper01, as it does from C_MinMoves_0 to C_MinMoves_9.
	            case ChallengeAndMedalId.C_MinMoves_2:
	                if (isCompleted == false)
	                {
	                    // "1-9" gives 108, and the enhancer's last argument 30 mirrors the second
	                    // ContentString.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_2,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallSilver01,
	                                         ChallengeImage.ForegroundMinimumMovements, 750, StringId.QuestStoryMinMoves, new ContentString("1-9"), new ContentString("30"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 108, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 108, true, 0, 0, 0, false, PlayerType.None, false, 0, 30),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape; no ChallengeGameplayEnhancer is built here.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_2,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallSilver01,
											 ChallengeImage.ForegroundMinimumMovements, 750, StringId.QuestStoryMinMoves, new ContentString("1-9"), new ContentString("30"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 108, null, null, StatType.Null, null, null);
	                }

	            // Small background Silver06 and integer 800 distinguish this case.
	            case ChallengeAndMedalId.C_MinMoves_3:
	                if (isCompleted == false)
	                {
	                    // "1-13" gives 1 × 100 + 13 − 1 = 112, and 42 is copied into the
	                    // enhancer's last argument.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_3,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallSilver06,
	                                         ChallengeImage.ForegroundMinimumMovements, 800, StringId.QuestStoryMinMoves, new ContentString("1-13"), new ContentString("42"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 112, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 112, true, 0, 0, 0, false, PlayerType.None, false, 0, 42),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy keeping 800, "1-13", "42" and 112.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_3,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallSilver06,
											 ChallengeImage.ForegroundMinimumMovements, 800, StringId.QuestStoryMinMoves, new ContentString("1-13"), new ContentString("42"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 112, null, null, StatType.Null, null, null);
	                }

	            // Small background Gold01; the integer after the foreground is 925.
	            case ChallengeAndMedalId.C_MinMoves_4:
	                if (isCompleted == false)
	                {
	                    // "1-15" gives 114, and 61 appears both as text and as the enhancer's last
	                    // argument.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_4,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallGold01,
	                                         ChallengeImage.ForegroundMinimumMovements, 925, StringId.QuestStoryMinMoves, new ContentString("1-15"), new ContentString("61"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 114, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 114, true, 0, 0, 0, false, PlayerType.None, false, 0, 61),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape with tracking cleared.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_4,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallGold01,
											 ChallengeImage.ForegroundMinimumMovements, 925, StringId.QuestStoryMinMoves, new ContentString("1-15"), new ContentString("61"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 114, null, null, StatType.Null, null, null);
	                }

	            // Small background Gold07; the integer rises to 1000.
	            case ChallengeAndMedalId.C_MinMoves_5:
	                if (isCompleted == false)
	                {
	                    // "1-17" gives 116, paired with 63 in the second ContentString and the
	                    // enhancer.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_5,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallGold07,
	                                         ChallengeImage.ForegroundMinimumMovements, 1000, StringId.QuestStoryMinMoves, new ContentString("1-17"), new ContentString("63"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 116, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 116, true, 0, 0, 0, false, PlayerType.None, false, 0, 63),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy of the same values.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_5,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallGold07,
											 ChallengeImage.ForegroundMinimumMovements, 1000, StringId.QuestStoryMinMoves, new ContentString("1-17"), new ContentString("63"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 116, null, null, StatType.Null, null, null);
	                }

	            // Small background Platinum01 with integer 1075. The second ContentString number
	            // drops to 20, so the paired values are not ordered across cases.
	            case ChallengeAndMedalId.C_MinMoves_6:
	                if (isCompleted == false)
	                {
	                    // "1-22" gives 1 × 100 + 22 − 1 = 121, and 20 goes into the enhancer's
	                    // last argument.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_6,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallPlatinum01,
	                                         ChallengeImage.ForegroundMinimumMovements, 1075, StringId.QuestStoryMinMoves, new ContentString("1-22"), new ContentString("20"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 121, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 121, true, 0, 0, 0, false, PlayerType.None, false, 0, 20),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape keeps "20" in text only, since no enhancer is created.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_6,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallPlatinum01,
											 ChallengeImage.ForegroundMinimumMovements, 1075, StringId.QuestStoryMinMoves, new ContentString("1-22"), new ContentString("20"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 121, null, null, StatType.Null, null, null);
	                }

	            // Small background Platinum07; integer 1150.
	            case ChallengeAndMedalId.C_MinMoves_7:
	                if (isCompleted == false)
	                {
	                    // "1-27" gives 126, paired with 26.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_7,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallPlatinum07,
	                                         ChallengeImage.ForegroundMinimumMovements, 1150, StringId.QuestStoryMinMoves, new ContentString("1-27"), new ContentString("26"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 126, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 126, true, 0, 0, 0, false, PlayerType.None, false, 0, 26),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_7,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallPlatinum07,
											 ChallengeImage.ForegroundMinimumMovements, 1150, StringId.QuestStoryMinMoves, new ContentString("1-27"), new ContentString("26"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 126, null, null, StatType.Null, null, null);
	                }

	            // Small background Rainbow01; integer 1200.
	            case ChallengeAndMedalId.C_MinMoves_8:
	                if (isCompleted == false)
	                {
	                    // "1-29" gives 128, and 36 is repeated in the enhancer.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_8,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallRainbow01,
	                                         ChallengeImage.ForegroundMinimumMovements, 1200, StringId.QuestStoryMinMoves, new ContentString("1-29"), new ContentString("36"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 128, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 128, true, 0, 0, 0, false, PlayerType.None, false, 0, 36),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape with stat type StatType.Null.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_8,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallRainbow01,
											 ChallengeImage.ForegroundMinimumMovements, 1200, StringId.QuestStoryMinMoves, new ContentString("1-29"), new ContentString("36"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 128, null, null, StatType.Null, null, null);
	                }

	            // Last case using BackgroundBigCopper01 and the first with a label starting at 2.
	            // Small background is Rainbow07 and the integer is 1275.
	            case ChallengeAndMedalId.C_MinMoves_9:
	                if (isCompleted == false)
	                {
	                    // "2-2" gives 2 × 100 + 2 − 1 = 201, paired with 34.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_9,
	                                         ChallengeImage.BackgroundBigCopper01,
	                                         ChallengeImage.BackgroundSmallRainbow07,
	                                         ChallengeImage.ForegroundMinimumMovements, 1275, StringId.QuestStoryMinMoves, new ContentString("2-2"), new ContentString("34"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 201, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 201, true, 0, 0, 0, false, PlayerType.None, false, 0, 34),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy keeping 201 and "34".
						return new Challenge(ChallengeAndMedalId.C_MinMoves_9,
											 ChallengeImage.BackgroundBigCopper01,
											 ChallengeImage.BackgroundSmallRainbow07,
											 ChallengeImage.ForegroundMinimumMovements, 1275, StringId.QuestStoryMinMoves, new ContentString("2-2"), new ContentString("34"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 201, null, null, StatType.Null, null, null);
	                }

	            // From here to C_MinMoves_19 the big background is BackgroundBigCopper02, and the
	            // small background restarts at Copper02. The integer is 1325.
	            case ChallengeAndMedalId.C_MinMoves_10:
	                if (isCompleted == false)
	                {
	                    // "2-5" gives 204; 34 repeats the value used by C_MinMoves_9, so equal
	                    // numbers across cases are allowed.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_10,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallCopper02,
	                                         ChallengeImage.ForegroundMinimumMovements, 1325, StringId.QuestStoryMinMoves, new ContentString("2-5"), new ContentString("34"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 204, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 204, true, 0, 0, 0, false, PlayerType.None, false, 0, 34),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape with the same images and 1325.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_10,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallCopper02,
											 ChallengeImage.ForegroundMinimumMovements, 1325, StringId.QuestStoryMinMoves, new ContentString("2-5"), new ContentString("34"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 204, null, null, StatType.Null, null, null);
	                }

	            // Small background Copper07; integer 1400.
	            case ChallengeAndMedalId.C_MinMoves_11:
	                if (isCompleted == false)
	                {
	                    // "2-7" gives 206, paired with 39.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_11,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallCopper07,
	                                         ChallengeImage.ForegroundMinimumMovements, 1400, StringId.QuestStoryMinMoves, new ContentString("2-7"), new ContentString("39"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 206, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 206, true, 0, 0, 0, false, PlayerType.None, false, 0, 39),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_11,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallCopper07,
											 ChallengeImage.ForegroundMinimumMovements, 1400, StringId.QuestStoryMinMoves, new ContentString("2-7"), new ContentString("39"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 206, null, null, StatType.Null, null, null);
	                }

	            // Small background Silver02; integer 1475.
	            case ChallengeAndMedalId.C_MinMoves_12:
	                if (isCompleted == false)
	                {
	                    // "2-11" gives 2 × 100 + 11 − 1 = 210, and 40 goes into the enhancer.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_12,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallSilver02,
	                                         ChallengeImage.ForegroundMinimumMovements, 1475, StringId.QuestStoryMinMoves, new ContentString("2-11"), new ContentString("40"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 210, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 210, true, 0, 0, 0, false, PlayerType.None, false, 0, 40),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape; no helper calls are made.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_12,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallSilver02,
											 ChallengeImage.ForegroundMinimumMovements, 1475, StringId.QuestStoryMinMoves, new ContentString("2-11"), new ContentString("40"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 210, null, null, StatType.Null, null, null);
	                }

	            // Small background Silver07; integer 1500.
	            case ChallengeAndMedalId.C_MinMoves_13:
	                if (isCompleted == false)
	                {
	                    // "2-16" gives 215, paired with 42.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_13,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallSilver07,
	                                         ChallengeImage.ForegroundMinimumMovements, 1500, StringId.QuestStoryMinMoves, new ContentString("2-16"), new ContentString("42"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 215, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 215, true, 0, 0, 0, false, PlayerType.None, false, 0, 42),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy keeping 1500.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_13,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallSilver07,
											 ChallengeImage.ForegroundMinimumMovements, 1500, StringId.QuestStoryMinMoves, new ContentString("2-16"), new ContentString("42"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 215, null, null, StatType.Null, null, null);
	                }

	            // Small background Gold02; integer 1550.
	            case ChallengeAndMedalId.C_MinMoves_14:
	                if (isCompleted == false)
	                {
	                    // "2-17" gives 216, paired with 43.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_14,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallGold02,
	                                         ChallengeImage.ForegroundMinimumMovements, 1550, StringId.QuestStoryMinMoves, new ContentString("2-17"), new ContentString("43"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 216, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 216, true, 0, 0, 0, false, PlayerType.None, false, 0, 43),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_14,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallGold02,
											 ChallengeImage.ForegroundMinimumMovements, 1550, StringId.QuestStoryMinMoves, new ContentString("2-17"), new ContentString("43"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 216, null, null, StatType.Null, null, null);
	                }

	            // Small background Gold08; integer 1600.
	            case ChallengeAndMedalId.C_MinMoves_15:
	                if (isCompleted == false)
	                {
	                    // "2-22" gives 221, and 34 is repeated in the enhancer.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_15,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallGold08,
	                                         ChallengeImage.ForegroundMinimumMovements, 1600, StringId.QuestStoryMinMoves, new ContentString("2-22"), new ContentString("34"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 221, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 221, true, 0, 0, 0, false, PlayerType.None, false, 0, 34),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_15,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallGold08,
											 ChallengeImage.ForegroundMinimumMovements, 1600, StringId.QuestStoryMinMoves, new ContentString("2-22"), new ContentString("34"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 221, null, null, StatType.Null, null, null);
	                }

	            // Small background Platinum02; integer 1675.
	            case ChallengeAndMedalId.C_MinMoves_16:
	                if (isCompleted == false)
	                {
	                    // "2-25" gives 224, paired with 46.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_16,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallPlatinum02,
	                                         ChallengeImage.ForegroundMinimumMovements, 1675, StringId.QuestStoryMinMoves, new ContentString("2-25"), new ContentString("46"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 224, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 224, true, 0, 0, 0, false, PlayerType.None, false, 0, 46),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape with tracking cleared.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_16,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallPlatinum02,
											 ChallengeImage.ForegroundMinimumMovements, 1675, StringId.QuestStoryMinMoves, new ContentString("2-25"), new ContentString("46"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 224, null, null, StatType.Null, null, null);
	                }

	            // Small background Platinum08; integer 1725.
	            case ChallengeAndMedalId.C_MinMoves_17:
	                if (isCompleted == false)
	                {
	                    // "2-27" gives 2 × 100 + 27 − 1 = 226, paired with 50.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_17,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallPlatinum08,
	                                         ChallengeImage.ForegroundMinimumMovements, 1725, StringId.QuestStoryMinMoves, new ContentString("2-27"), new ContentString("50"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 226, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 226, true, 0, 0, 0, false, PlayerType.None, false, 0, 50),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_17,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallPlatinum08,
											 ChallengeImage.ForegroundMinimumMovements, 1725, StringId.QuestStoryMinMoves, new ContentString("2-27"), new ContentString("50"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 226, null, null, StatType.Null, null, null);
	                }

	            // First label starting at 3, with small background Rainbow03 and integer 1750.
	            case ChallengeAndMedalId.C_MinMoves_18:
	                if (isCompleted == false)
	                {
	                    // "3-3" gives 3 × 100 + 3 − 1 = 302, paired with 20.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_18,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallRainbow03,
	                                         ChallengeImage.ForegroundMinimumMovements, 1750, StringId.QuestStoryMinMoves, new ContentString("3-3"), new ContentString("20"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 302, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 302, true, 0, 0, 0, false, PlayerType.None, false, 0, 20),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape keeping 302.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_18,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallRainbow03,
											 ChallengeImage.ForegroundMinimumMovements, 1750, StringId.QuestStoryMinMoves, new ContentString("3-3"), new ContentString("20"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 302, null, null, StatType.Null, null, null);
	                }

	            // Small background Rainbow08; integer 1800.
	            case ChallengeAndMedalId.C_MinMoves_19:
	                if (isCompleted == false)
	                {
	                    // "3-4" gives 303, paired with 32.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_19,
	                                         ChallengeImage.BackgroundBigCopper02,
	                                         ChallengeImage.BackgroundSmallRainbow08,
	                                         ChallengeImage.ForegroundMinimumMovements, 1800, StringId.QuestStoryMinMoves, new ContentString("3-4"), new ContentString("32"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 303, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 303, true, 0, 0, 0, false, PlayerType.None, false, 0, 32),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Display-only copy.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_19,
											 ChallengeImage.BackgroundBigCopper02,
											 ChallengeImage.BackgroundSmallRainbow08,
											 ChallengeImage.ForegroundMinimumMovements, 1800, StringId.QuestStoryMinMoves, new ContentString("3-4"), new ContentString("32"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 303, null, null, StatType.Null, null, null);
	                }

	            // The only case with BackgroundBigSilver01, combined with small background
	            // Copper03. Its integer 1825 is the highest in this method.
	            case ChallengeAndMedalId.C_MinMoves_20:
	                if (isCompleted == false)
	                {
	                    // "3-9" gives 3 × 100 + 9 − 1 = 308, paired with 20.
	                    return new Challenge(ChallengeAndMedalId.C_MinMoves_20,
	                                         ChallengeImage.BackgroundBigSilver01,
	                                         ChallengeImage.BackgroundSmallCopper03,
	                                         ChallengeImage.ForegroundMinimumMovements, 1825, StringId.QuestStoryMinMoves, new ContentString("3-9"), new ContentString("20"), null, null, null,
	                                         ChallengeBucketId.MinimumMovementsBucket, 308, statsCMinMoves,
	                                         new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.HorizontalMovesCounter, ModeType.StandardStoryPuzzle, 308, true, 0, 0, 0, false, PlayerType.None, false, 0, 20),
	                                         StatType.TotalMatchVictoriesStoryLevel, StartingValueFromStat(StatType.TotalMatchVictoriesStoryLevel), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesStoryLevel, 1));
	                }
					else
					{
						// Completed shape with the same images and 308.
						return new Challenge(ChallengeAndMedalId.C_MinMoves_20,
											 ChallengeImage.BackgroundBigSilver01,
											 ChallengeImage.BackgroundSmallCopper03,
											 ChallengeImage.ForegroundMinimumMovements, 1825, StringId.QuestStoryMinMoves, new ContentString("3-9"), new ContentString("20"), null, null, null,
											 ChallengeBucketId.MinimumMovementsBucket, 308, null, null, StatType.Null, null, null);
	                }

	            // Any id not listed above reaches here, so a null result means this method does
	            // not handle that id.
	            default:
	                return null;
	        }
	    }
	}
}
