/*
 * Builds the Challenge for each puzzle-race challenge id listed in the switch, and returns null
 * for any other id. Each case checks isCompleted first. A completed challenge keeps the same
 * images, numeric fields, description template, description arguments and bucket, but it gets null
 * stats, a null enhancer, StatType.Null, and no starting value or test, so no stored stat is read.
 * Otherwise the live variant is built from the shared statsGPuzzleRaceMatchVictories list, an
 * enhancer (noEnhancer or a countdown timer), a progress stat, a starting value read from that
 * stat by StartingValueFromStat, and a test whose first stat-and-value pair names that same stat.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges {
    public static partial class ChallengeFactory {
        /// <summary>
        /// Each call builds a new Challenge. isCompleted only picks which of the two constructor
        /// calls in the matched case runs; it never changes which id is built. Every case here uses
        /// PuzzleRaceBucket, the ForegroundPuzzleRace image and StringId.PuzzleRace as the first
        /// description argument.
        /// </summary>
        private static Challenge GetPuzzleRace1290To1315Challenge(ChallengeAndMedalId challengeId, bool isCompleted) {
            // Cases fall into two groups by test helper. Every TestStat case tests its progress
            // stat against StatStorage.StatValue.One and then adds conditions. Every
            // reset-on-query case tests its progress stat against a win count that equals the
            // number shown as the second description argument, for example Three beside "3".
            // Changing one of those counts without the other makes the text and the check
            // disagree.
            switch (challengeId) {
                // Description parameters here: "2" is the count of 2 passed to the reset-on-query
                // test. Progress is counted on the consecutive nightmare-bot
                // victory stat. The "10" parameter must stay in step with the
                // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers condition.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28:
                    // Returning here skips StartingValueFromStat and the test helper, so a
                    // completed challenge reads no stat. The last five arguments (null stats, null
                    // enhancer, StatType.Null, null starting value, null test) are the same in
                    // every completed branch in this method.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("10"), null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                    // Progress starts from the current stored value of the consecutive
                    // nightmare-bot stat. The test adds two more conditions, each written as a
                    // stat followed by the value it is compared with:
                    // ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers at One and
                    // ConsecutiveMatchPlaysWithRubberBandingEnabled at One.
                    return new Challenge(
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallGold11, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("10"), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                            StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // Timer challenge with rubber banding. Progress is the consecutive-wins stat,
                // tested with wildcard plays and rubber-banding plays as conditions. Unlike the
                // bot cases, it supplies a CountdownTimer ChallengeGameplayEnhancer for
                // ModeType.PuzzleRace instead of noEnhancer.
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5:
                    // The completed copy still shows "35" and the Wildcards modifier name, but its
                    // enhancer slot is null, so no timer object is built for a finished challenge.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierWildcards), null, null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null);
                    // The enhancer's last argument, 35, is the same number the description shows
                    // as "35". Its fifth argument is 1 here, and 16, 128 and 256 in the other
                    // timer cases. Its eighth argument is true in the two timer cases that test
                    // rubber banding and false in the two that do not. The progress stat is tested
                    // against One.
                    return new Challenge(
                        ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum01, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("35"), new ContentString(StringId.ConfigurationModifierWildcards), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        statsGPuzzleRaceMatchVictories,
                        new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 1, 0, 0, true, PlayerType.None, false, 0, 35),
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingWildcards, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // Hard-bot case with rubber banding. Progress is consecutive wins over a hard bot
                // or harder, tested by the reset-on-query helper with Three. Row-shift plays and
                // rubber-banding plays are each required at One.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80:
                    // The description is ordered mode, count "3", opponent RobotHardPlural,
                    // modifier RowShift. Every case here with an OverPlayer…UsingModifier template
                    // passes its arguments in that order.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    // The threshold Three matches the "3" in the description. The fifth
                    // description slot is null, as it is in every case in this method; unused
                    // slots are passed as null rather than left out.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum02, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingRowShift, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // No-resets challenge. A win counts only with the six-or-more random modifiers
                // stat and rubber banding at One, and PuzzleRaceResetsInSession at Zero. Each case
                // here whose template name contains NoResets adds that Zero pair.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9:
                    // Only mode and "6" fill the description; the remaining three slots are null.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 609, null, null, StatType.Null, null, null);
                    // The "6" in the description sits beside the 6OrMoreRandomModifiers condition.
                    // TestStat gets four stat-and-value pairs here, as in each TestStat no-resets
                    // case in this method, so the helper takes a varying number of pairs.
                    return new Challenge(
                        ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum03, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("6"), null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        609,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One,
                            StatType.PuzzleRaceResetsInSession, StatStorage.StatValue.Zero
                        ));
                // Same template and conditions as the previous case, except that the
                // random-modifier stat is the seven-or-more one. The small background is
                // Platinum04 instead of Platinum03.
                case ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11:
                    // The only number in the description is "7". The numeric fields 5850 and 709
                    // are the same as in the live branch below.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("7"), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    // Progress and starting value both use the plain consecutive-wins stat, tested
                    // against One. The 7OrMoreRandomModifiers pair, the rubber-banding pair and
                    // the reset-count pair are the extra conditions passed with it.
                    return new Challenge(
                        ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum04, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("7"), null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One,
                            StatType.PuzzleRaceResetsInSession, StatStorage.StatValue.Zero
                        ));
                // Nightmare-bot wildcards case without rubber banding. Its template has no
                // RubberBanding suffix and its test has no rubber-banding pair, which leaves only
                // the wildcard plays condition beside the three-win threshold.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34:
                    // The description follows mode, count, opponent, modifier: "3",
                    // RobotNightmarePlural and the Wildcards modifier name, with the fifth slot
                    // null.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.PuzzleRaceBucket, 309, null, null, StatType.Null, null, null);
                    // The reset-on-query helper gets one extra pair, wildcard plays at One, so
                    // this call has two pairs in all. Like TestStat, the helper accepts a varying
                    // number of pairs.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierWildcards), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        309,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingWildcards, StatStorage.StatValue.One
                        ));
                // Eleven random modifiers with rubber banding, against nightmare bots. It needs
                // consecutive wins up to the threshold passed to the reset-on-query helper below.
                case ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29:
                    // The "11" in the fourth description slot sits beside the
                    // ConsecutiveMatchPlaysUsing11RandomModifiers condition below, so changing the
                    // required modifier count means changing both.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                    // Progress uses the reset-on-query test with 2 on the consecutive nightmare-bot
                    // stat, as the description shows "2".
                    return new Challenge(
                        ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString("11"), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 2,
                            StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // Second rubber-banding timer case. It is shaped like the 35-second wildcards
                // case, but RepeatedColorLock is both the modifier shown and the plays stat
                // tested, and the figure shown is "30".
                case ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7:
                    // The description shows "30" and the RepeatedColorLock name. The enhancer is
                    // null here, as in every completed branch, so the timer exists only on the
                    // live challenge.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("30"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                    // The enhancer differs from the 35-second case only in its fifth value (16
                    // instead of 1) and its last value (30 instead of 35). The eighth value stays
                    // true, as in the other timer case that tests rubber banding.
                    return new Challenge(
                        ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum07, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierTimerRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("30"), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409,
                        statsGPuzzleRaceMatchVictories,
                        new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 16, 0, 0, true, PlayerType.None, false, 0, 30),
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // Nightmare-bot no-resets case with no modifier. Progress is tracked on
                // TotalMatchVictoriesOverNightmareBotPuzzleRace and tested by the reset-on-query
                // helper with Three.
                case ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11:
                    // The fourth description slot is null, and no modifier is named in this
                    // description. The numeric field after the bucket is -1, as in the
                    // handicapping bot case further down; the other cases pass a positive number
                    // there.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null);
                    // The added pairs are rubber-banding plays at One and
                    // PuzzleRaceResetsInSession at Zero. This gives the no-resets condition even
                    // though the call goes through the reset-on-query helper rather than TestStat.
                    return new Challenge(
                        ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One,
                            StatType.PuzzleRaceResetsInSession, StatStorage.StatValue.Zero
                        ));
                // Double-shot counterpart of the hard-bot row-shift case above. It needs three
                // consecutive wins over a hard bot or harder, with double-shot plays and
                // rubber-banding plays each at One.
                case ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92:
                    // The completed branch uses Platinum09 and the same numeric pair, 5825 and
                    // 809, as the live branch below.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                    // StartingValueFromStat reads the same hard-bot stat that the test names
                    // first, so the starting point and the tested counter refer to one stat. Every
                    // live branch in this method pairs them this way.
                    return new Challenge(
                        ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingDoubleShot, StatStorage.StatValue.One, 
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // Nightmare-bot RepeatedColorLock case without rubber banding. It uses a three-win
                // reset-on-query threshold and one extra pair for repeated-color-lock plays.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46:
                    // The description arguments are mode, "3", RobotNightmarePlural, the
                    // RepeatedColorLock name, then null. The "3" matches the reset threshold Three
                    // below.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.PuzzleRaceBucket, 409, null, null, StatType.Null, null, null);
                    // This case shares the 409 value with the RepeatedColorLock timer case. The
                    // two differ in opponent and in test helper, and this one uses noEnhancer
                    // instead of a timer.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        409,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, StatStorage.StatValue.One
                        ));
                // Row-shift no-resets case with rubber banding. It uses four TestStat pairs, with
                // the resets-in-session stat required at Zero.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13:
                    // The second description slot holds a modifier name, not a number, because
                    // this description shows no count. Slots three to five are null.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    // Progress is the plain consecutive-wins stat at One, with row-shift plays,
                    // rubber-banding plays and the reset count as the extra pairs. The double-shot
                    // no-resets case further down is built the same way with a different modifier
                    // stat.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingRowShift, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One,
                            StatType.PuzzleRaceResetsInSession, StatStorage.StatValue.Zero
                        ));
                // Sixty-second timer case without rubber banding. Its template has no
                // RubberBanding suffix and its test has no rubber-banding pair, only column-flip
                // plays at One.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16:
                    // First case here to use BackgroundSmallRainbow01. The description carries
                    // "60" and the ColumnFlip modifier name.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null, ChallengeBucketId.PuzzleRaceBucket, 909, null, null, StatType.Null, null, null);
                    // The enhancer's last argument, 60, matches the "60" in the description. Its
                    // eighth argument is false, as in the other timer case that does not test
                    // rubber banding, and its fifth argument is 128.
                    return new Challenge(
                        ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow01, ChallengeImage.ForegroundPuzzleRace, 5825, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierColumnFlip), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        909,
                        statsGPuzzleRaceMatchVictories,
                        new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 128, 0, 0, false, PlayerType.None, false, 0, 60),
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingColumnFlip, StatStorage.StatValue.One
                        ));
                // Random-modifier case against human opponents. Progress is consecutive wins over
                // any human, three of them by the reset-on-query threshold, with eleven random
                // modifiers and rubber banding each at One.
                case ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39:
                    // The description lists mode, "3", PlayerHumanPlural and "11". The 5875 value
                    // here is also used by the four handicapping cases that follow.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("11"), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                    // The threshold Three matches the "3", and the "11" sits beside the
                    // ConsecutiveMatchPlaysUsing11RandomModifiers pair.
                    return new Challenge(
                        ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingRandomModifierRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString("11"), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One
                        ));
                // Handicapping case with random modifiers. It is a TestStat case requiring the
                // ten-or-more random modifiers stat and the HandicapLevel2or3 plays stat, each at
                // One.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25:
                    // The description has two numbers: "10" beside the modifier stat and "2"
                    // beside the HandicapLevel2or3 stat. Every handicapping template used in this
                    // method ends in Plural.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                    // No rubber-banding pair is tested here. The only conditions after the
                    // consecutive-wins stat are the 10OrMoreRandomModifiers plays stat and the
                    // HandicapLevel2or3 plays stat.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("10"), new ContentString("2"), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, StatStorage.StatValue.One
                        ));
                // Handicapping no-resets case. It requires seven-or-more random modifiers,
                // handicap level 3 and zero resets in session, all through TestStat.
                case ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17:
                    // Here "7" pairs with the 7OrMoreRandomModifiers stat and "3" with the
                    // HandicapLevel3 stat. The third description slot is a number, not a name.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    // Four pairs: the consecutive-wins stat at One, then the modifier-count stat,
                    // the handicap-level stat, and PuzzleRaceResetsInSession at Zero.
                    return new Challenge(
                        ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingNoResetsPlural, new ContentString(StringId.PuzzleRace), new ContentString("7"), new ContentString("3"), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, StatStorage.StatValue.One,
                            StatType.PuzzleRaceResetsInSession, StatStorage.StatValue.Zero
                        ));
                // Nightmare-bot handicapping case with no modifier condition. It needs three
                // consecutive wins by the reset-on-query threshold, plus handicap level 3 plays at
                // One.
                case ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11:
                    // Both "3" arguments are used. The second slot is the win count, matching
                    // StatValue.Three, and the fourth sits beside the HandicapLevel3 stat. As in
                    // the nightmare-bot no-resets case, the number after the bucket is -1.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null, ChallengeBucketId.PuzzleRaceBucket, -1, null, null, StatType.Null, null, null);
                    // Only one condition pair follows the nightmare-bot stat, so this challenge
                    // tests neither a modifier nor rubber banding.
                    return new Challenge(
                        ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow05, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString("3"), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        -1,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, StatStorage.StatValue.One
                        ));
                // Same shape as the ten-modifier handicapping case, but with eleven random
                // modifiers and the small background Rainbow06.
                case ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28:
                    // The description numbers "11" and "2" sit beside the 11RandomModifiers stat
                    // and the HandicapLevel2or3 stat.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("2"), null, null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                    // TestStat gets three pairs, with the consecutive-wins stat at One first. The
                    // starting value is read from that same stat.
                    return new Challenge(
                        ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingRandomModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString("11"), new ContentString("2"), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsing11RandomModifiers, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, StatStorage.StatValue.One
                        ));
                // Row-shift case against nightmare bots without rubber banding. Only two
                // consecutive wins are needed, so the threshold is StatValue.Two rather than
                // Three.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81:
                    // The count "2" in this case and the next is the lower of the two win counts,
                    // 2 and 3, that the bot cases in this method show.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    // Two pairs in all: the nightmare-bot stat at Two and row-shift plays at One.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRowShift), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StatStorage.StatValue.Two,
                            StatType.ConsecutiveMatchPlaysUsingRowShift, StatStorage.StatValue.One
                        ));
                // Double-shot version of the case above. It needs two consecutive nightmare-bot
                // wins, with double-shot plays at One.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93:
                    // This case uses Rainbow08 and 809; every DoubleShot case in this method
                    // passes 809 in that slot.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                    // The reset-on-query helper gets StatValue.Two, matching the "2" in the
                    // description.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("2"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StatStorage.StatValue.Two,
                            StatType.ConsecutiveMatchPlaysUsingDoubleShot, StatStorage.StatValue.One
                        ));
                // Row-shift handicapping case. It is a TestStat challenge with row-shift plays and
                // handicap level 3 plays, each at One.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20:
                    // The second description slot is the RowShift name and the third is "3". Both
                    // UsingModifierHandicappingPlural cases here use the order mode, modifier,
                    // level.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 709, null, null, StatType.Null, null, null);
                    // Progress and starting value both use the plain consecutive-wins stat; no
                    // rubber-banding pair or reset pair is tested.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow09, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("3"), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        709,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingRowShift, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, StatStorage.StatValue.One
                        ));
                // Double-shot no-resets case with rubber banding. It is built like the row-shift
                // no-resets case but uses the double-shot plays stat.
                case ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15:
                    // The description is mode and the DoubleShot name only, with three null slots
                    // after them.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                    // Four TestStat pairs. The PuzzleRaceResetsInSession pair at Zero supplies the
                    // no-resets condition named in the template.
                    return new Challenge(
                        ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResetsRubberBanding, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), null, null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingDoubleShot, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatStorage.StatValue.One,
                            StatType.PuzzleRaceResetsInSession, StatStorage.StatValue.Zero
                        ));
                // Sixty-second timer case with the second-shot pass-through modifier and no rubber
                // banding. It is the last case in this method that builds a countdown-timer
                // enhancer.
                case ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18:
                    // The completed form shows "60" and the SecondShotPassThrough name, and leaves
                    // the timer out.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, ChallengeBucketId.PuzzleRaceBucket, 1009, null, null, StatType.Null, null, null);
                    // The enhancer differs from the column-flip timer case only in its fifth
                    // argument, 256 instead of 128. Both pass false in the eighth slot and 60
                    // last.
                    return new Challenge(
                        ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18, ChallengeImage.BackgroundBigRainbow01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundPuzzleRace, 5850, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.PuzzleRace), new ContentString("60"), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1009,
                        statsGPuzzleRaceMatchVictories,
                        new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.PuzzleRace, -1, true, 256, 0, 0, false, PlayerType.None, false, 0, 60),
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, StatStorage.StatValue.One
                        ));
                // First case to use the BackgroundBigRainbow02 image. It needs three consecutive
                // wins over a hard bot or harder, with no-repeated-columns-3 plays at One and no
                // rubber banding.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127:
                    // The completed branch uses SmallCopper01. The three remaining cases all pair
                    // BigRainbow02 with a Copper small background.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null, ChallengeBucketId.PuzzleRaceBucket, 1109, null, null, StatType.Null, null, null);
                    // Two pairs: the hard-bot stat at Three, matching the "3", and
                    // NoRepeatedColumns3 plays at One.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierNoRepeatedColumns3), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        1109,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingNoRepeatedColumns3, StatStorage.StatValue.One
                        ));
                // Double-shot handicapping case. TestStat checks the consecutive-wins stat,
                // double-shot plays and handicap level 3 plays, each at One.
                case ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23:
                    // The description order (mode, DoubleShot name, "3") follows the row-shift
                    // handicapping case, and the "3" sits beside the HandicapLevel3 stat.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), null, null, ChallengeBucketId.PuzzleRaceBucket, 809, null, null, StatType.Null, null, null);
                    // Neither a reset pair nor a rubber-banding pair is included. The starting
                    // value is read from the same consecutive-wins stat.
                    return new Challenge(
                        ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryUsingModifierHandicappingPlural, new ContentString(StringId.PuzzleRace), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), null, null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        809,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace),
                        TestStat(StatType.TotalMatchVictoriesConsecutivePuzzleRace, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingDoubleShot, StatStorage.StatValue.One,
                            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, StatStorage.StatValue.One
                        ));
                // Sprouts case against nightmare bots. It needs three consecutive wins by the
                // reset-on-query threshold, with sprouts plays at One.
                case ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58:
                    // The description is mode, "3", RobotNightmarePlural, the Sprouts name, then
                    // null. The numeric values are 5875 and 509 in both branches.
                    if (isCompleted) return new Challenge(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.PuzzleRaceBucket, 509, null, null, StatType.Null, null, null);
                    // The threshold Three matches the "3". Only the sprouts pair is added, so
                    // rubber banding and resets are not part of this test.
                    return new Challenge(
                        ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58, ChallengeImage.BackgroundBigRainbow02, ChallengeImage.BackgroundSmallCopper03, ChallengeImage.ForegroundPuzzleRace, 5875, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.PuzzleRace), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null,
                        ChallengeBucketId.PuzzleRaceBucket,
                        509,
                        statsGPuzzleRaceMatchVictories,
                        noEnhancer,
                        StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, 
                        StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace),
                        TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace, StatStorage.StatValue.Three,
                            StatType.ConsecutiveMatchPlaysUsingSprouts, StatStorage.StatValue.One
                        ));
                // Any id without a case here yields null: no Challenge is built, and isCompleted
                // has no effect.
                default:
                    return null;
            }
        }
    }
}
