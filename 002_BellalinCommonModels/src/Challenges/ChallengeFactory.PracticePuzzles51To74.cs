/*
 * Builds the Challenge for each of 24 practice-puzzle challenge ids and returns null for any other
 * id. Each case has two shapes chosen by isCompleted. A completed challenge carries only display
 * data: images, a rising numeric value, a text id with its content strings, the practice-puzzle
 * bucket and a trailing number. An incomplete challenge takes the same display data plus tracking
 * data: a shared stats set, either a countdown-timer enhancer or the shared noEnhancer, the stat
 * it watches, a starting value read from that stat, and a completion test built from that stat
 * with a target count and a flag.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Within every case, both returns pass identical display arguments, and only the
        /// incomplete return appends the five tracking arguments. Any change to images, text,
        /// content strings or the bucket numbers must therefore be made in both returns of a case,
        /// or the completed and in-progress views of the same challenge will disagree. Each call
        /// with a handled id constructs a new Challenge instance.
        /// </summary>
        private static Challenge GetPracticePuzzles51To74Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Cases follow a repeating tier order of B00, B10, B01, B20, B11, B21, B12, with an id
            // suffix n. For suffix n, the first content string is n+1, the trailing number is
            // (n+1)19 and the completion target is n. For example, suffix 3 gives "4", 419 and
            // target 3. This method covers the last case of tier 1, all of tiers 2 to 4, and the
            // first two cases of tier 5.
            switch (challengeId)
            {
                // This is the last tier-1 case and a three-star timer case. The enhancer's seventh
                // argument 3 matches the three-star text and stat. Its last argument 25 equals the
                // second content string "25". Its third argument follows the tier as (n+1)99,
                // which here is 299.
                case ChallengeAndMedalId.B12_PP3StarTimer_1:
                    // The completed form ends at the trailing number 219. It omits the stats set,
                    // the enhancer and the completion test.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 1550,
                            StringId.Quest3StarPracticePuzzleTimer, new ContentString("2"), new ContentString("25"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 219);
                    // TotalPracticePuzzleVictories3Star appears three times: as the watched stat,
                    // as the argument to StartingValueFromStat and inside the completion test. All
                    // three must stay the same stat. The target 1 is one less than the displayed
                    // "2". StartingValueFromStat runs when this return is built, not later.
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_1, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver08, ChallengeImage.ForegroundPracticePuzzles, 1550,
                         StringId.Quest3StarPracticePuzzleTimer, new ContentString("2"), new ContentString("25"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 219,
                         statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 299, true, 0, 0, 3, false, PlayerType.None, false, 0, 25),
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 1, true));

                // This is the first tier-2 case and a plain two-star case. Because there is no
                // timer, the second content string is null and the shared noEnhancer takes the
                // enhancer slot.
                case ChallengeAndMedalId.B00_PP2Star_2:
                    // The completed form uses trailing number 319, which is the tier-2 value for
                    // every case from here through B12_PP3StarTimer_2.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 1600,
                            StringId.Quest2StarPracticePuzzle, new ContentString("3"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // The stats set statsBPP2or3Star pairs with the PracticePuzzleVictory2or3Star
                    // stat. This pairing recurs in every B00 and B11 case. The target is 2 and the
                    // flag is true.
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver09, ChallengeImage.ForegroundPracticePuzzles, 1600,
                         StringId.Quest2StarPracticePuzzle, new ContentString("3"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 319,
                         statsBPP2or3Star, noEnhancer,
                         StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 2, true));

                // This is a one-star timer case. The enhancer's seventh argument is 1 and its last
                // argument is 15, matching the content string "15". The stats set and stat switch
                // to the 1or2or3Star pair.
                case ChallengeAndMedalId.B10_PP1StarTimer_2:
                    // The "15" content string is kept in the completed form, so the timer value
                    // still appears in its text.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 1625,
                            StringId.Quest1StarPracticePuzzleTimer, new ContentString("3"), new ContentString("15"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // The third enhancer argument 399 is shared by all three timer cases of tier
                    // 2. Changing it here alone would split that tier's timer settings apart.
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallSilver11, ChallengeImage.ForegroundPracticePuzzles, 1625,
                         StringId.Quest1StarPracticePuzzleTimer, new ContentString("3"), new ContentString("15"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 319,
                         statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 399, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                         StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 2, true));

                // This is a plain three-star case. It uses the same shape as B00, with a null
                // second content string and noEnhancer, but with statsBPP3Star and the three-star
                // stat.
                case ChallengeAndMedalId.B01_PP3Star_2:
                    // In its completed form, this case differs from B00_PP2Star_2 in the small
                    // background, the numeric value 1700 and the text id.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B01_PP3Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 1700,
                            StringId.Quest3StarPracticePuzzle, new ContentString("3"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // The target is 2 with the flag true. B21_PP3StarNoMismatch_2 below watches
                    // the same stat with the same target but passes false.
                    return new Challenge(ChallengeAndMedalId.B01_PP3Star_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold01, ChallengeImage.ForegroundPracticePuzzles, 1700,
                         StringId.Quest3StarPracticePuzzle, new ContentString("3"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 319,
                         statsBPP3Star, noEnhancer,
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 2, true));

                // This is the two-star NoMismatch case. Compared with B00_PP2Star_2, its tracking
                // arguments differ in only two places: the statsBPP2or3StarWithReset set and the
                // false flag in the completion test.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_2:
                    // In its completed form, only the text id, the small background and the
                    // numeric value set it apart from the plain two-star case.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 1750,
                           StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null,
                           ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // In this method, a false flag appears in each NoMismatch case and nowhere
                    // else, and always with a WithReset stats set. Keep the two together when
                    // editing.
                    return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold02, ChallengeImage.ForegroundPracticePuzzles, 1750,
                         StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 319,
                         statsBPP2or3StarWithReset, noEnhancer,
                           StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 2, false));

                // This is a two-star timer case. The enhancer's seventh argument is 2 and its last
                // is 20, matching the content string "20". Across the timer ids, the star argument
                // and the last argument move together: B10 uses 1 and 15, B11 uses 2 and 20, and
                // B12 uses 3 and 25.
                case ChallengeAndMedalId.B11_PP2StarTimer_2:
                    // The completed form keeps both content strings, "3" and "20", in the same
                    // order as the in-progress form.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 1800,
                            StringId.Quest2StarPracticePuzzleTimer, new ContentString("3"), new ContentString("20"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // This case shares statsBPP2or3Star and PracticePuzzleVictory2or3Star with
                    // B00_PP2Star_2, so both challenges track the same stat with target 2. Only
                    // the timer enhancer distinguishes them.
                    return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold04, ChallengeImage.ForegroundPracticePuzzles, 1800,
                         StringId.Quest2StarPracticePuzzleTimer, new ContentString("3"), new ContentString("20"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 319,
                         statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 399, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                          StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 2, true));

                // This is the three-star NoMismatch case. It pairs statsBPP3StarWithReset with
                // TotalPracticePuzzleVictories3Star and passes the false flag.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_2:
                    // In its completed form, the second content string is null, as in every
                    // non-timer case.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 1825,
                          StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null,
                          ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // The target 2 matches this tier. Only the stats set and the flag differ from
                    // B01_PP3Star_2's tracking arguments.
                    return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold05, ChallengeImage.ForegroundPracticePuzzles, 1825,
                        StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("3"), null, null, null, null,
                        ChallengeBucketId.PracticePuzzlesBucket, 319,
                         statsBPP3StarWithReset, noEnhancer,
                          StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 2, false));

                // This is the last tier-2 case. Its enhancer differs from B12_PP3StarTimer_1 only
                // in the third argument, 399 instead of 299. The star argument 3 and the last
                // argument 25 stay fixed across the B12 cases.
                case ChallengeAndMedalId.B12_PP3StarTimer_2:
                    // Its numeric value of 1900 also appears in B00_PP2Star_3, so values in this
                    // method do not decrease from case to case but can repeat.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 1900,
                              StringId.Quest3StarPracticePuzzleTimer, new ContentString("3"), new ContentString("25"), null, null, null,
                              ChallengeBucketId.PracticePuzzlesBucket, 319);
                    // The target rises to 2 from the tier-1 version's 1. The displayed first
                    // content string rises with it, to "3".
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_2, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold07, ChallengeImage.ForegroundPracticePuzzles, 1900,
                          StringId.Quest3StarPracticePuzzleTimer, new ContentString("3"), new ContentString("25"), null, null, null,
                          ChallengeBucketId.PracticePuzzlesBucket, 319,
                          statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 399, true, 0, 0, 3, false, PlayerType.None, false, 0, 25),
                           StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 2, true));

                // Tier 3 begins here. The first content string becomes "4", the trailing number
                // 419 and the completion target 3.
                case ChallengeAndMedalId.B00_PP2Star_3:
                    // The completed form is fully determined by the tier values and the B00
                    // pattern: no second content string and trailing number 419.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 1900,
                            StringId.Quest2StarPracticePuzzle, new ContentString("4"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // The tracking arguments match B00_PP2Star_2 except for the target, which is 3
                    // instead of 2.
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold08, ChallengeImage.ForegroundPracticePuzzles, 1900,
                         StringId.Quest2StarPracticePuzzle, new ContentString("4"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP2or3Star, noEnhancer,
                         StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 3, true));

                // This is the tier-3 one-star timer case. Its enhancer's third argument becomes
                // 499, while the star argument 1 and the value 15 are unchanged from
                // B10_PP1StarTimer_2.
                case ChallengeAndMedalId.B10_PP1StarTimer_3:
                    // The completed form keeps the "15" content string alongside the tier value
                    // "4".
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 1975,
                            StringId.Quest1StarPracticePuzzleTimer, new ContentString("4"), new ContentString("15"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // The completion test uses the 1or2or3Star stat with target 3 and the flag
                    // true. It matches the stats set statsBPP1or2or3Star.
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold09, ChallengeImage.ForegroundPracticePuzzles, 1975,
                         StringId.Quest1StarPracticePuzzleTimer, new ContentString("4"), new ContentString("15"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 499, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                         StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 3, true));

                // This is the tier-3 plain three-star case, with a numeric value of 2000 and the
                // three-star stat.
                case ChallengeAndMedalId.B01_PP3Star_3:
                    // The completed form uses the same tier-3 trailing number, 419.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B01_PP3Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 2000,
                            StringId.Quest3StarPracticePuzzle, new ContentString("4"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // The target is 3 with the flag true. The stats set statsBPP3Star is shared
                    // with every B01 and B12 case.
                    return new Challenge(ChallengeAndMedalId.B01_PP3Star_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPracticePuzzles, 2000,
                         StringId.Quest3StarPracticePuzzle, new ContentString("4"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP3Star, noEnhancer,
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 3, true));

                // This is the tier-3 two-star NoMismatch case. Its small background moves to the
                // Platinum series, which continues through B20_PP2StarNoMismatch_4.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_3:
                    // The completed form's arguments mirror the display part of the return below.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 2050,
                           StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // The WithReset set and the false flag again come together here, with target
                    // 3.
                    return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPracticePuzzles, 2050,
                         StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP2or3StarWithReset, noEnhancer,
                           StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 3, false));

                // This is the tier-3 two-star timer case. The enhancer reads 499, 2 and 20, and
                // the second content string "20" matches the last of these.
                case ChallengeAndMedalId.B11_PP2StarTimer_3:
                    // The completed form carries "4" and "20" as its two content strings.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 2100,
                            StringId.Quest2StarPracticePuzzleTimer, new ContentString("4"), new ContentString("20"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // This case tracks PracticePuzzleVictory2or3Star with target 3, the same stat
                    // and target as B00_PP2Star_3.
                    return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPracticePuzzles, 2100,
                         StringId.Quest2StarPracticePuzzleTimer, new ContentString("4"), new ContentString("20"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 499, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                          StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 3, true));

                // This is the tier-3 three-star NoMismatch case, with a numeric value of 2125.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_3:
                    // The completed form has a null second content string because this is not a
                    // timer case.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 2125,
                         StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // The stats set statsBPP3StarWithReset and the false flag distinguish this
                    // case from B01_PP3Star_3, which has the same stat and target.
                    return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPracticePuzzles, 2125,
                        StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("4"), null, null, null, null,
                        ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP3StarWithReset, noEnhancer,
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 3, false));

                // This is the last tier-3 case, a three-star timer with enhancer arguments 499, 3
                // and 25.
                case ChallengeAndMedalId.B12_PP3StarTimer_3:
                    // The "25" content string must stay equal to the enhancer's last argument in
                    // the return below.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 2175,
                            StringId.Quest3StarPracticePuzzleTimer, new ContentString("4"), new ContentString("25"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 419);
                    // The target is 3 on TotalPracticePuzzleVictories3Star with the flag true.
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_3, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPracticePuzzles, 2175,
                         StringId.Quest3StarPracticePuzzleTimer, new ContentString("4"), new ContentString("25"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 419,
                         statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 499, true, 0, 0, 3, false, PlayerType.None, false, 0, 25),
                           StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 3, true));

                // Tier 4 begins here. The first content string is "5", the trailing number 519 and
                // the target 4.
                case ChallengeAndMedalId.B00_PP2Star_4:
                    // The completed form's small background is Platinum07. The big background
                    // remains BackgroundBigCopper01, as in every case of this method.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 2200,
                            StringId.Quest2StarPracticePuzzle, new ContentString("5"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // The tracking arguments match the other B00 cases except for the target,
                    // which is 4.
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPracticePuzzles, 2200,
                         StringId.Quest2StarPracticePuzzle, new ContentString("5"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 519,
                         statsBPP2or3Star, noEnhancer,
                         StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 4, true));

                // This is the tier-4 one-star timer case, with the enhancer's third argument at
                // 599.
                case ChallengeAndMedalId.B10_PP1StarTimer_4:
                    // Its numeric value of 2250 repeats in B01_PP3Star_4, the next case.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 2250,
                            StringId.Quest1StarPracticePuzzleTimer, new ContentString("5"), new ContentString("15"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // This case tracks the 1or2or3Star stat with target 4 and the flag true.
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPracticePuzzles, 2250,
                         StringId.Quest1StarPracticePuzzleTimer, new ContentString("5"), new ContentString("15"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 519,
                         statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 599, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                         StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 4, true));

                // This is the tier-4 plain three-star case. Its numeric value of 2250 equals the
                // previous case's value.
                case ChallengeAndMedalId.B01_PP3Star_4:
                    // The completed form has no second content string and uses trailing number
                    // 519.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B01_PP3Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 2250,
                            StringId.Quest3StarPracticePuzzle, new ContentString("5"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // The target is 4 with the flag true on the three-star stat.
                    return new Challenge(ChallengeAndMedalId.B01_PP3Star_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPracticePuzzles, 2250,
                         StringId.Quest3StarPracticePuzzle, new ContentString("5"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 519,
                         statsBPP3Star, noEnhancer,
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 4, true));

                // This is the tier-4 two-star NoMismatch case, with the last Platinum small
                // background in this method.
                case ChallengeAndMedalId.B20_PP2StarNoMismatch_4:
                    // The completed form keeps only the display arguments.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 2300,
                           StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // The WithReset set and the false flag are paired here with target 4.
                    return new Challenge(ChallengeAndMedalId.B20_PP2StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPracticePuzzles, 2300,
                          StringId.Quest2StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 519,
                         statsBPP2or3StarWithReset, noEnhancer,
                         StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 4, false));

                // This is the tier-4 two-star timer case. From here, the small backgrounds move to
                // the Rainbow series.
                case ChallengeAndMedalId.B11_PP2StarTimer_4:
                    // The completed form carries "5" and "20".
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 2325,
                            StringId.Quest2StarPracticePuzzleTimer, new ContentString("5"), new ContentString("20"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // The enhancer arguments are 599, 2 and 20. The completion test uses target 4.
                    return new Challenge(ChallengeAndMedalId.B11_PP2StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPracticePuzzles, 2325,
                         StringId.Quest2StarPracticePuzzleTimer, new ContentString("5"), new ContentString("20"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 519,
                         statsBPP2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 599, true, 0, 0, 2, false, PlayerType.None, false, 0, 20),
                           StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 4, true));

                // This is the tier-4 three-star NoMismatch case, with a numeric value of 2375.
                case ChallengeAndMedalId.B21_PP3StarNoMismatch_4:
                    // The completed form has a null second content string, like the other
                    // non-timer cases.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 2375,
                            StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // This case uses statsBPP3StarWithReset with the false flag and target 4.
                    return new Challenge(ChallengeAndMedalId.B21_PP3StarNoMismatch_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPracticePuzzles, 2375,
                        StringId.Quest3StarPracticePuzzleNoMismatch, new ContentString("5"), null, null, null, null,
                        ChallengeBucketId.PracticePuzzlesBucket, 519,
                         statsBPP3StarWithReset, noEnhancer,
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 4, false));

                // This is the last tier-4 case, a three-star timer with enhancer arguments 599, 3
                // and 25.
                case ChallengeAndMedalId.B12_PP3StarTimer_4:
                    // The completed form's "25" must match the enhancer's last argument below.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 2400,
                             StringId.Quest3StarPracticePuzzleTimer, new ContentString("5"), new ContentString("25"), null, null, null,
                             ChallengeBucketId.PracticePuzzlesBucket, 519);
                    // The target is 4 on TotalPracticePuzzleVictories3Star with the flag true.
                    return new Challenge(ChallengeAndMedalId.B12_PP3StarTimer_4, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPracticePuzzles, 2400,
                        StringId.Quest3StarPracticePuzzleTimer, new ContentString("5"), new ContentString("25"), null, null, null,
                        ChallengeBucketId.PracticePuzzlesBucket, 519,
                        statsBPP3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 599, true, 0, 0, 3, false, PlayerType.None, false, 0, 25),
                         StatType.TotalPracticePuzzleVictories3Star, StartingValueFromStat(StatType.TotalPracticePuzzleVictories3Star), TestCompletedPracticePuzzle(StatType.TotalPracticePuzzleVictories3Star, 4, true));

                // Tier 5 begins here. The first content string is "6", the trailing number 619 and
                // the target 5.
                case ChallengeAndMedalId.B00_PP2Star_5:
                    // The completed form uses the Rainbow06 small background and trailing number
                    // 619.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B00_PP2Star_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 2450,
                            StringId.Quest2StarPracticePuzzle, new ContentString("6"), null, null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 619);
                    // The tracking arguments follow the B00 pattern with target 5.
                    return new Challenge(ChallengeAndMedalId.B00_PP2Star_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPracticePuzzles, 2450,
                         StringId.Quest2StarPracticePuzzle, new ContentString("6"), null, null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 619,
                         statsBPP2or3Star, noEnhancer,
                         StatType.PracticePuzzleVictory2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory2or3Star, 5, true));

                // This is the last id handled here, a tier-5 one-star timer with the enhancer's
                // third argument at 699.
                case ChallengeAndMedalId.B10_PP1StarTimer_5:
                    // The completed form keeps "6" and "15" as its content strings.
                    if (isCompleted)
                        return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPracticePuzzles, 2475,
                            StringId.Quest1StarPracticePuzzleTimer, new ContentString("6"), new ContentString("15"), null, null, null,
                            ChallengeBucketId.PracticePuzzlesBucket, 619);
                    // The target is 5 on the 1or2or3Star stat with the flag true. The numeric
                    // value 2475 is the highest in this method.
                    return new Challenge(ChallengeAndMedalId.B10_PP1StarTimer_5, ChallengeImage.BackgroundBigCopper01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPracticePuzzles, 2475,
                         StringId.Quest1StarPracticePuzzleTimer, new ContentString("6"), new ContentString("15"), null, null, null,
                         ChallengeBucketId.PracticePuzzlesBucket, 619,
                         statsBPP1or2or3Star, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PracticePuzzle, 699, true, 0, 0, 1, false, PlayerType.None, false, 0, 15),
                         StatType.PracticePuzzleVictory1or2or3Star, StartingValueFromStat(StatType.PracticePuzzleVictory1or2or3Star), TestCompletedPracticePuzzle(StatType.PracticePuzzleVictory1or2or3Star, 5, true));

                // Any id not among these 24 cases returns null instead of throwing, whatever the
                // value of isCompleted.
                default:
                    return null;
            }
        }
    }
}
