/*
 * Builds the practice-puzzle challenges for the _5 to _8 ids, turning a ChallengeAndMedalId into a
 * configured Challenge, or into null when the id has no case here. Each case sets a required win
 * count, an optional countdown value, images, a string id with its display arguments, and a
 * tracked StatType. When the caller passes isCompleted, only display data is kept and every
 * tracking argument is null or StatType.Null. Otherwise the challenge also gets a stats list, an
 * enhancer, a starting value from StartingValueFromStat and a completion test from
 * TestCompletedPracticePuzzle, all members of the ChallengeFactory partial class.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

// ReSharper disable CheckNamespace
namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Get a practice puzzle challenge instance, optionally with a countdown timer or without mismatches.
        /// </summary>
        /// <param name="challengeId"></param>
        /// <param name="isCompleted"></param>
        /// <returns></returns>
        private static Challenge GetPracticePuzzles75To100Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Each id maps to one hard-coded pair of constructor calls, so adding a goal means
            // adding a whole case. In C# all switch sections share one scope, and names such as
            // timer and numWins3Star are declared in several cases. The braces around each case
            // give it its own scope; without them those repeated declarations would not compile.
            switch (challengeId)
            {
                // Plain three-star case for the _5 ids. It has no enhancer, tracks
                // TotalPracticePuzzleVictories3Star against a goal of 5 wins, and passes true as
                // the last argument of TestCompletedPracticePuzzle.
                case ChallengeAndMedalId.B01_PP3Star_5:
                    {
                        // The U suffix makes this a uint, so it is passed without the (uint) cast
                        // that the int counters in the no-mismatch and two-star timer cases get.
                        var numWins3Star = 5U;
                        // Completed branch. It uses the same images, fifth argument, string id,
                        // display argument, bucket and following value as the live call below. The
                        // stats list, enhancer, starting value and completion test are null and
                        // the stat is StatType.Null, so a finished challenge carries only what is
                        // displayed and tracks nothing. A display change has to be made in both
                        // calls, or the completed card will differ from the live one.
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 2500, StringId.Quest3StarPracticePuzzle, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, StatType.Null, null, null);
                        // Live branch. StartingValueFromStat is called while the challenge is
                        // built, and its result is paired with a TestCompletedPracticePuzzle on
                        // the same stat. The stat must therefore be identical in the StatType
                        // argument, the starting value and the test; here it is
                        // TotalPracticePuzzleVictories3Star in all three.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPracticePuzzles, 2500, StringId.Quest3StarPracticePuzzle, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3Star, true));
                    }

                // No-mismatch two-star case. It tracks the same PracticePuzzleVictory2or3Star stat
                // as the plain and timed two-star cases. It differs from them by taking
                // statsBPP2or3StarWithReset and passing false, not true, as the test's last
                // argument.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_5:
                    {
                        // Declared as int, so it is cast with (uint) at the call; a small positive
                        // constant such as 5 converts to 5U unchanged.
                        var numWins2StarNoMismatch = 5;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPracticePuzzles, 2525, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, StatType.Null, null, null);
                        // The pairing of the WithReset stats list with false for the test's last
                        // argument runs through every no-mismatch case, B20 and B21 alike. Keep
                        // the two together when editing.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPracticePuzzles, 2525, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP2or3StarWithReset, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarNoMismatch, false));
                    }

                // Timed two-star case. The countdown value appears twice: as the enhancer's last
                // argument and as the second display string. This is also the last case that uses
                // BackgroundBigCopper01; every later case uses BackgroundBigCopper02.
                case ChallengeAndMedalId.B11_PP2StarTimer_5:
                    {
                        var numWins2StarTimer = 5;
                        // The same number is written again as the literal ContentString("20") in
                        // both calls below. Changing only this variable leaves the displayed text
                        // at 20, so change all three together.
                        var timer = 20;
                        // A timed completed challenge still keeps both display strings, so the
                        // card can show the countdown value after it is finished.
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 2575, StringId.Quest2StarPracticePuzzleTimer, new ContentString("6"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, StatType.Null, null, null);
                        // The enhancer is a CountdownTimer for ModeType.PracticePuzzle. Its
                        // seventh argument follows the star count in the id: 1 for B10, 2 for B11,
                        // 3 for B12. Its third argument is the value passed after the bucket id
                        // plus 80, for example 619 + 80 = 699 here, and it moves to 799, 899 and
                        // 999 for the _6, _7 and _8 ids.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPracticePuzzles, 2575, StringId.Quest2StarPracticePuzzleTimer, new ContentString("6"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 699, true, 0, 0, 2, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarTimer, true));
                    }

                // Three-star no-mismatch case. It uses TotalPracticePuzzleVictories3Star with
                // statsBPP3StarWithReset and false as the test's last argument. Its goal is
                // already a uint literal, so unlike B20 it needs no cast.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_5:
                    {
                        var numWins3StarNoMismatch = 5U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 2600, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, StatType.Null, null, null);
                        // This shares the stat with B01_PP3Star_5. The cases differ only in the
                        // stats list, the boolean passed to the test, and the display values.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPracticePuzzles, 2600, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("6"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarNoMismatch, false));
                    }

                // Timed three-star case. It uses statsBPP3Star, a countdown of 25, and 3 as the
                // enhancer's seventh argument, with 699 as its third.
                case ChallengeAndMedalId.B12_PP3StarTimer_5:
                    {
                        var numWins3StarTimer = 5U;
                        // Mirrored by the literal ContentString("25") in both calls, so keep the
                        // three in step.
                        var timer = 25;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles, 2625, StringId.Quest3StarPracticePuzzleTimer, new ContentString("6"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, null, null, StatType.Null, null, null);
                        // The stat, starting value and test all use
                        // TotalPracticePuzzleVictories3Star, matching B01 and B21 rather than the
                        // two-star stat used by B11.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPracticePuzzles, 2625, StringId.Quest3StarPracticePuzzleTimer, new ContentString("6"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 619, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 699, true, 0, 0, 3, false, PlayerType.None, false, 0, timer), StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarTimer, true));
                    }

                // The _6 ids begin here. The display argument becomes "7", and the value after the
                // bucket id becomes 719, which also moves the enhancer's third argument to 799 in
                // the timed cases.
                case ChallengeAndMedalId.B00_PP2Star_6:
                    {
                        var numWins2Star = 6U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 2650, StringId.Quest2StarPracticePuzzle, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        // Plain two-star case. It uses statsBPP2or3Star, no enhancer and true for
                        // the test, with a goal of 6 on PracticePuzzleVictory2or3Star.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundPracticePuzzles, 2650, StringId.Quest2StarPracticePuzzle, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP2or3Star, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, numWins2Star, true));
                    }

                // One-star timed case. The B10 cases are the only ones that use
                // statsBPP1or2or3Star and PracticePuzzleVictory1or2or3Star, and the enhancer's
                // seventh argument is 1.
                case ChallengeAndMedalId.B10_PP1StarTimer_6:
                    {
                        var numWins1StarTimer = 6U;
                        // A countdown of 15, repeated as ContentString("15") in both calls below.
                        var timer = 15;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 2675, StringId.Quest1StarPracticePuzzleTimer, new ContentString("7"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        // Worked values: 719 after the bucket id, 799 (719 + 80) as the enhancer's
                        // third argument, 15 as its last, and a goal of 6U on
                        // PracticePuzzleVictory1or2or3Star.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundPracticePuzzles, 2675, StringId.Quest1StarPracticePuzzleTimer, new ContentString("7"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 799, true, 0, 0, 1, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, numWins1StarTimer, true));
                    }

                // Same arrangement as B01_PP3Star_5, with the goal raised to 6 and the _6 display
                // and bucket values.
                case ChallengeAndMedalId.B01_PP3Star_6:
                    {
                        var numWins3Star = 6U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 2700, StringId.Quest3StarPracticePuzzle, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper07, ChallengeImage.ForegroundPracticePuzzles, 2700, StringId.Quest3StarPracticePuzzle, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3Star, true));
                    }

                // Same arrangement as B20_PP2StarNoMismatch_5 with 6 wins. The int goal is cast
                // again, so (uint)6 gives 6U.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_6:
                    {
                        var numWins2StarNoMismatch = 6;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 2750, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundPracticePuzzles, 2750, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP2or3StarWithReset, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarNoMismatch, false));
                    }

                // The fifth argument 2750 equals that of B20_PP2StarNoMismatch_6 above, so the
                // value in that position is not unique across cases and cannot be used to tell
                // challenges apart.
                case ChallengeAndMedalId.B11_PP2StarTimer_6:
                    {
                        var numWins2StarTimer = 6;
                        // The countdown stays at 20 for the _5, _6 and _7 two-star timer ids and
                        // rises to 30 at _8.
                        var timer = 20;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 2750, StringId.Quest2StarPracticePuzzleTimer, new ContentString("7"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        // Enhancer third argument 799 (719 + 80) and seventh argument 2, with a
                        // goal of 6 on PracticePuzzleVictory2or3Star.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundPracticePuzzles, 2750, StringId.Quest2StarPracticePuzzleTimer, new ContentString("7"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 799, true, 0, 0, 2, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarTimer, true));
                    }

                // Three-star no-mismatch case for _6: statsBPP3StarWithReset, false, and a goal of
                // 6U.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_6:
                    {
                        var numWins3StarNoMismatch = 6U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 2775, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver01, ChallengeImage.ForegroundPracticePuzzles, 2775, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("7"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarNoMismatch, false));
                    }

                // Timed three-star case for _6. It keeps the 25 countdown used at _5 and uses 799
                // as the enhancer's third argument.
                case ChallengeAndMedalId.B12_PP3StarTimer_6:
                    {
                        var numWins3StarTimer = 6U;
                        var timer = 25;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 2800, StringId.Quest3StarPracticePuzzleTimer, new ContentString("7"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundPracticePuzzles, 2800, StringId.Quest3StarPracticePuzzleTimer, new ContentString("7"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 719, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 799, true, 0, 0, 3, false, PlayerType.None, false, 0, timer), StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarTimer, true));
                    }

                // The _7 ids begin here. The display argument becomes "8" and the value after the
                // bucket id becomes 819, so the timed cases use 899.
                case ChallengeAndMedalId.B00_PP2Star_7:
                    {
                        var numWins2Star = 7U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 2825, StringId.Quest2StarPracticePuzzle, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        // Plain two-star case with a goal of 7U on PracticePuzzleVictory2or3Star
                        // and true for the test.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver03, ChallengeImage.ForegroundPracticePuzzles, 2825, StringId.Quest2StarPracticePuzzle, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP2or3Star, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, numWins2Star, true));
                    }

                // One-star timed case for _7. The countdown stays at 15, and the enhancer uses 899
                // and 1.
                case ChallengeAndMedalId.B10_PP1StarTimer_7:
                    {
                        var numWins1StarTimer = 7U;
                        var timer = 15;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 2875, StringId.Quest1StarPracticePuzzleTimer, new ContentString("8"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        // Worked values: 819 + 80 = 899 as the enhancer's third argument, and a
                        // goal of 7 wins on PracticePuzzleVictory1or2or3Star.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver05, ChallengeImage.ForegroundPracticePuzzles, 2875, StringId.Quest1StarPracticePuzzleTimer, new ContentString("8"), new ContentString("15"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 899, true, 0, 0, 1, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, numWins1StarTimer, true));
                    }

                // Its fifth argument 2875 repeats the value of B10_PP1StarTimer_7 just above.
                case ChallengeAndMedalId.B01_PP3Star_7:
                    {
                        var numWins3Star = 7U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 2875, StringId.Quest3StarPracticePuzzle, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        // Live call: TotalPracticePuzzleVictories3Star with a goal of 7U,
                        // statsBPP3Star and no enhancer.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver06, ChallengeImage.ForegroundPracticePuzzles, 2875, StringId.Quest3StarPracticePuzzle, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3Star, true));
                    }

                // No-mismatch two-star case for _7. The int goal 7 is cast to 7U, and false is
                // passed to the test.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_7:
                    {
                        var numWins2StarNoMismatch = 7;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 2900, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 2900, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP2or3StarWithReset, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarNoMismatch, false));
                    }

                // Its fifth argument 2900 repeats that of B20_PP2StarNoMismatch_7 above.
                case ChallengeAndMedalId.B11_PP2StarTimer_7:
                    {
                        var numWins2StarTimer = 7;
                        // Still 20 here, matched by ContentString("20") in both calls.
                        var timer = 20;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 2900, StringId.Quest2StarPracticePuzzleTimer, new ContentString("8"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        // Enhancer 899 and 2, with a goal of (uint)7 on
                        // PracticePuzzleVictory2or3Star.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 2900, StringId.Quest2StarPracticePuzzleTimer, new ContentString("8"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 899, true, 0, 0, 2, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarTimer, true));
                    }

                // Three-star no-mismatch case for _7, using the WithReset list and false.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_7:
                    {
                        var numWins3StarNoMismatch = 7U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 2950, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallSilver10, ChallengeImage.ForegroundPracticePuzzles, 2950, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("8"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarNoMismatch, false));
                    }

                // Timed three-star case for _7 with a countdown of 25; the small background
                // switches to the Gold images from here on.
                case ChallengeAndMedalId.B12_PP3StarTimer_7:
                    {
                        var numWins3StarTimer = 7U;
                        var timer = 25;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 2975, StringId.Quest3StarPracticePuzzleTimer, new ContentString("8"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 2975, StringId.Quest3StarPracticePuzzleTimer, new ContentString("8"), new ContentString("25"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 819, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 899, true, 0, 0, 3, false, PlayerType.None, false, 0, timer), StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarTimer, true));
                    }

                // The _8 ids begin here. The display argument becomes "9" and the value after the
                // bucket id becomes 919, so the timed cases use 999.
                case ChallengeAndMedalId.B00_PP2Star_8:
                    {
                        var numWins2Star = 8U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 3000, StringId.Quest2StarPracticePuzzle, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        // Plain two-star case with a goal of 8U and true for the test.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 3000, StringId.Quest2StarPracticePuzzle, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP2or3Star, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, numWins2Star, true));
                    }

                // One-star timed case for _8. The countdown rises from 15 to 20, so both
                // ContentString("20") literals change with it.
                case ChallengeAndMedalId.B10_PP1StarTimer_8:
                    {
                        var numWins1StarTimer = 8U;
                        var timer = 20;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 3025, StringId.Quest1StarPracticePuzzleTimer, new ContentString("9"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        // Worked values: 919 + 80 = 999 as the enhancer's third argument, seventh
                        // argument 1, last argument 20, and a goal of 8 wins.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 3025, StringId.Quest1StarPracticePuzzleTimer, new ContentString("9"), new ContentString("20"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 999, true, 0, 0, 1, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, numWins1StarTimer, true));
                    }

                // Plain three-star case for _8 with a goal of 8U on
                // TotalPracticePuzzleVictories3Star.
                case ChallengeAndMedalId.B01_PP3Star_8:
                    {
                        var numWins3Star = 8U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 3050, StringId.Quest3StarPracticePuzzle, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 3050, StringId.Quest3StarPracticePuzzle, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP3Star, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3Star, true));
                    }

                // No-mismatch two-star case for _8. The int goal 8 is cast to 8U, with
                // statsBPP2or3StarWithReset and false.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_8:
                    {
                        var numWins2StarNoMismatch = 8;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 3075, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold06, ChallengeImage.ForegroundPracticePuzzles, 3075, StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP2or3StarWithReset, noEnhancer, StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarNoMismatch, false));
                    }

                // Two-star timed case for _8. The countdown rises from 20 to 30.
                case ChallengeAndMedalId.B11_PP2StarTimer_8:
                    {
                        var numWins2StarTimer = 8;
                        // Mirrored by ContentString("30") in both calls below.
                        var timer = 30;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 3100, StringId.Quest2StarPracticePuzzleTimer, new ContentString("9"), new ContentString("30"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 3100, StringId.Quest2StarPracticePuzzleTimer, new ContentString("9"), new ContentString("30"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 999, true, 0, 0, 2, false, PlayerType.None, false, 0, timer), StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, (uint)numWins2StarTimer, true));
                    }

                // Three-star no-mismatch case for _8, using statsBPP3StarWithReset and false.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_8:
                    {
                        var numWins3StarNoMismatch = 8U;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 3125, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 3125, StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("9"), null, null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP3StarWithReset, noEnhancer, StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarNoMismatch, false));
                    }

                // Timed three-star case for _8. The countdown rises from 25 to 45, the largest
                // here.
                case ChallengeAndMedalId.B12_PP3StarTimer_8:
                    {
                        var numWins3StarTimer = 8U;
                        // Mirrored by ContentString("45") in both calls, with the enhancer using
                        // 999 and 3.
                        var timer = 45;
                        if (isCompleted) return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 3150, StringId.Quest3StarPracticePuzzleTimer, new ContentString("9"), new ContentString("45"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, null, null, StatType.Null, null, null);
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigCopper02, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 3150, StringId.Quest3StarPracticePuzzleTimer, new ContentString("9"), new ContentString("45"), null, null, null, ChallengeBucketId.PracticePuzzlesBucket, 919, statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 999, true, 0, 0, 3, false, PlayerType.None, false, 0, timer), StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, numWins3StarTimer, true));
                    }
            }
            // Reached for every id without a case above. isCompleted has no effect then, and
            // callers get null instead of an exception, so the result must be checked before use.
            return null;
        }
    }
}
