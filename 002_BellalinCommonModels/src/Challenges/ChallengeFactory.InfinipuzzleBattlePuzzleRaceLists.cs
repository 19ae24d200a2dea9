using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Appends the second part of the endless-puzzle list to the list it is given. The list is
        /// only added to, never cleared or reordered, so entries land after whatever the caller
        /// already put there. Position in the list is the order players meet these challenges, so
        /// moving a line changes the sequence.
        /// </summary>
        private static void GetInfinipuzzleBucketChallenges2(List<ChallengeAndMedalId> challenges)
        {
            // [Infinipuzzle] other [1/10]
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SSPT); // (1) Launch Silver STOPWATCH Timer
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SSPT); // (2) Score Silver STOPWATCH Modifier (50% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SSPT); // (3) Score Silver STOPWATCH Timer
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SBL); // (4) Score Silver BLITZ Modifier (100% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SBL); // (5) Score Silver BLITZ Timer
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SBL); // (6) Launch Silver BLITZ Timer
            // FastStory entries are placed between the modifier groups rather than in numeric
            // order: 8, 1, 10, 12, 14, 3, 16, 5 and so on. Sorting them by suffix would change
            // which story step sits between which goals.
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_8); // --
            // Gold Launch goals open each later group, while the Silver goals of the same modifier
            // come later in the group. The tiers for one modifier therefore interleave with other
            // modifiers instead of sitting together.
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2FB); // (1) Launch Gold FULLBOARD Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_1); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CB); // (2) Launch Silver COURSE Timer
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CB); // (3) Score Silver COURSE Modifier (50% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CB); // (4) Score Silver COURSE Timer
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RS); // (5) Score Silver RAINBOW Modifier (100% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RS); // (6) Score Silver RAINBOW Timer
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RS); // (7) Launch Silver RAINBOW Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_10); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2W); // (1) Launch Gold WILDCARD Timer
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2DS); // (2) Score Silver DIAMOND Modifier (100% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1DS); // (3) Score Silver DIAMOND Timer
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1DS); // (4) Launch Silver DIAMOND Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_12); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RCL); // (1) Launch Gold RECALL Timer
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CF); // (2) Score Silver CONFETTI Modifier (100% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CF); // (3) Score Silver CONFETTI Timer
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CF); // (4) Launch Silver CONFETTI Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_14); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2S); // (1) Launch Gold SURVIVAL Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_3); // --
            // STOPWATCH shows up twice in this list. The first time is near the top as modifier
            // tier 1 and timer tier 0, and here again as modifier tier 2 and timer tier 1. The id
            // suffix digit, not the comment, tells the two apart.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SSPT); // (2) Score Silver STOPWATCH Modifier (100% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SSPT); // (3) Score Silver STOPWATCH Timer
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SSPT); // (4) Launch Silver STOPWATCH Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_16); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SBL); // (1) Launch Gold BLITZ Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_5); // --
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2CB); // (2) Score Silver COURSE Modifier (100% Points required)
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1CB); // (3) Score Silver COURSE Timer
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1CB); // (4) Launch Silver COURSE Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_18); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2RS); // (1) Launch Gold RAINBOW Timer
            // From this point most groups hold only a Gold Launch goal and a FastStory entry,
            // because the matching Silver goals were already added above.
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_7); // --
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_20); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2DS); // (1) Launch Gold DIAMOND Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_9); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CF); // (1) Launch Gold CONFETTI Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_11); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SSPT); // (1) Launch Gold STOPWATCH Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_13); // --
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2CB); // (1) Launch Gold COURSE Timer
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_15); // --
            // The final FastStory entries come in a row with no goals between them, so they are
            // the last steps before the high-score block.
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_17); // --
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_19); // --
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_21); // --
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_22); // --

            // [Infinipuzzle] high-score
            challenges.Add(ChallengeAndMedalId.F3_InfinipuzzleNewHighscore_0); // (1) set new general infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SB); // (2) set new SIDEBLAST infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0FB); // (3) set new FULLBOARD infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0W); // (4) set new WILDCARD infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RCL); // (5) set new RECALL infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0S); // (6) set new SURVIVAL infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SBL); // (7) set new BLITZ infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0RS); // (8) set new RAINBOW infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0DS); // (9) set new DIAMOND infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CF); // (10) set new CONFETTI infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0SSPT); // (11) set new STOPWATCH infinipuzzle highscore
            challenges.Add(ChallengeAndMedalId.F30_InfinipuzzleNewHighscoreModifier_0CB); // (12) set new COURSE infinipuzzle highscore
        }

        /// <summary>
        /// Builds a new battle list on each call. The caller gets its own list, and changing it
        /// does not affect later calls.
        /// </summary>
        private static List<ChallengeAndMedalId> GetBattleBucketChallenges()
        {
            List<ChallengeAndMedalId> challenges = new List<ChallengeAndMedalId>();

            // The three helpers must run in this order. Each one appends, so their joined output
            // is the full battle sequence, and changing the order would move whole blocks of
            // challenges.
            GetBattleBucketChallenges1(challenges);
            GetBattleBucketChallenges2(challenges);
            GetBattleBucketChallenges3(challenges);

            return challenges;
        }

        /// <summary>
        /// First block of battle challenges, covering elimination and freeplay wins against bots
        /// and humans. An id's suffix counts how many times that challenge type has come up so far,
        /// and a suffix should follow the one before it for the same type across all three helpers.
        /// </summary>
        private static void GetBattleBucketChallenges1(List<ChallengeAndMedalId> challenges)
        {
            // [Elimination] [Bot] [0/?]
            challenges.Add(ChallengeAndMedalId.I0_EliminationMatchVictory_0); // (1) vs bot, single game
            challenges.Add(ChallengeAndMedalId.I00_FreeplayMatchVictory_0); // (1) vs bot, single game
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_0); // (2) vs bot, first time
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_0); // (2) vs bot, first time
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_1); // (3) vs bot, second time
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_1); // (3) vs bot, second time
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_2); // (4) vs bot
            // Here the freeplay handicap entry comes before the elimination one, while the plain
            // bot wins at _2 come after. Order within a shared step is not kept the same from step
            // to step.
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_0); // (4) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_0); // (4) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_2); // (4) vs bot
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_1); // (5) vs bot, second time, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_1); // (5) vs bot, second time, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_0); // (6) vs human, first time
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_3); // (6) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_3); // (6) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_0); // (6) vs human
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_0); // (7) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_0); // (7) vs human, 1% handicapping, every game repeated
            // The Rb ids reuse the suffix of a challenge added earlier, such as I10Rb_..._3 after
            // I10_..._3. They are meant to come after that base entry in the list.
            challenges.Add(ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_0); // (8) vs human Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_3); // (8) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_0); // (9) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_2); // (9) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_3); // (9) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_2); // (9) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_0); // (9) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_0); // (10) vs human Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_1); // (10) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_1); // (11) vs human
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_1); // (11) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_4); // (12) vs bot
            challenges.Add(ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_1); // (13) vs human
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_4); // (14) vs bot
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_3); // (15) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_1); // (16) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_3); // (17) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_1); // (18) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_0); // (19) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_1); // (20) vs human Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_5); // (21) vs bot
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_0); // (22) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_2); // (23) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_4); // (24) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_4); // (24) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_2); // (24) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_5); // (24) vs bot
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_2); // (25) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_2); // (25) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_1); // (25) vs human Repeat-Banner
        }

        /// <summary>
        /// Continues the battle list right after the end of GetBattleBucketChallenges1. Its first
        /// bracketed step, (25), carries on the step where that method stopped.
        /// </summary>
        private static void GetBattleBucketChallenges2(List<ChallengeAndMedalId> challenges)
        {
            challenges.Add(ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_0); // (25) vs human, NoMismatches
            // The I80 and I70 entries mix human and bot opponents. Their comments say spot games
            // are 3+, a rule that the game-setup code has to enforce, since this list only fixes
            // the order.
            challenges.Add(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_0); // (26) vs human/bot Timer-DivineHourglass spot games are 3+
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_3); // (27) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_3); // (27) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_6); // (27) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_5); // (27) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_1); // (28) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_6); // (28) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_3); // (29) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_1); // (30) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_0); // (31) vs human/bot Timer-DivineHourglass spot games are 3+
            challenges.Add(ChallengeAndMedalId.I3_FreeplayMatchVictoryOverAnyHuman_2); // (32) vs human
            challenges.Add(ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_0); // (32) vs human NoMismatches
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_5); // (33) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_3); // (33) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I2_EliminationMatchVictoryOverAnyHuman_2); // (33) vs human
            // I90 appears under two different names, one Freeplay and one Elimination, each with
            // its own _0. They are separate ids, and both are needed.
            challenges.Add(ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_0); // (34) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_0); // (34) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_6); // (35) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I3Rb_FreeplayMatchVictoryOverAnyHuman_2); // (35) vs human Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_4); // (35) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_6); // (36) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_1); // (36) vs human/bot Timer-DivineHourglass NoMismatches, spot games are 3+
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_6); // (36) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_6); // (37) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_2); // (38) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I2Rb_EliminationMatchVictoryOverAnyHuman_2); // (39) vs human Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_4); // (39) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_1); // (40) vs human/bot Timer-DivineHourglass NoMismatch
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_2); // (41) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_1); // (42) vs human NoMismatches
            challenges.Add(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_2); // (43) vs human/bot Timer-DivineHourglass NoMismatches, spot games are 3+
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_7); // (43) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_0); // (44) vs human/bot Timer-DivineHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_7); // (44) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_3); // (45) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_2); // (45) vs human/bot Timer-DivineHourglass NoMismatch
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_3); // (46) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_4); // (47) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_4); // (48) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_5); // (49) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_5); // (50) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_1); // (51) vs human NoMismatches
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_7); // (52) vs bot
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_7); // (53) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_0); // (54) vs human/bot Timer-DivineHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_3); // (55) vs human/bot Timer-DivineHourglass NoMismatches, spot games are 3+
            challenges.Add(ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_1); // (56) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_1); // (56) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_5); // (57) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_6); // (58) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_8); // (58) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_8); // (58) vs bot
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_6); // (59) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_8); // (60) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_5); // (61) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_8); // (62) vs bot
            challenges.Add(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_3); // (63) vs human/bot Timer-DivineHourglass NoMismatches, spot games are 3+
        }

        /// <summary>
        /// The last battle block, added after GetBattleBucketChallenges2. It carries the suffix
        /// counters up to their highest values, for example I4 handicapping up to _11.
        /// </summary>
        private static void GetBattleBucketChallenges3(List<ChallengeAndMedalId> challenges)
        {
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_9); // (63) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I50_EliminationMatchVictoryOverAnyHumanNoMismatch_2); // (63) vs human NoMismatches
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_9); // (64) vs bot
            challenges.Add(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_4); // (64) vs human/bot Timer-DivineHourglass NoMismatch
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_7); // (65) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_4); // (65) vs human/bot Timer-DivineHourglass NoMismatches, spot games are 3+
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_9); // (65) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_7); // (66) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_9); // (67) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_1); // (68) vs human/bot Timer-DivineHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_6); // (69) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I60_FreeplayMatchVictoryOverAnyHumanNoMismatch_2); // (69) vs human NoMismatches
            challenges.Add(ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_1); // (70) vs human/bot Timer-DivineHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_6); // (71) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_4); // (72) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I70_EliminationMatchVictoryOverAnyPlayerTimer_5); // (72) vs human/bot Timer-DivineHourglass NoMismatch
            challenges.Add(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_9); // (73) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_10); // (73) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_2); // (74) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_4); // (75) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I42_FreeplayMatchVictoryOverAnyHumanHandicapping_8); // (76) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_2); // (76) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I41_EliminationMatchVictoryOverAnyHumanHandicapping_8); // (77) vs human, 1% handicapping, every game repeated
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_10); // (78) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I80_FreeplayMatchVictoryOverAnyPlayerTimer_5); // (78) vs human/bot Timer-DivineHourglass NoMismatches, spot games are 3+
            challenges.Add(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_9); // (79) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_10); // (80) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I90_EliminationMatchVictoryOverAnyPlayerTimerNoMismatches_2); // (81) vs human/bot Timer-DivineHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I40_FreeplayMatchVictoryOverBotHandicapping_11); // (81) vs bot, handicapping
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_5); // (81) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_5); // (82) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I91_FreeplayMatchVictoryOverAnyPlayerTimerNoMismatches_2); // (83) vs human/bot Timer-DivineHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_7); // (84) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_7); // (85) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I4_EliminationMatchVictoryOverBotHandicapping_11); // (86) vs bot, handicapping
            // The list order here is the order the entries are added. The bracketed numbers in the
            // comments do not decide the order.
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_10); // (87) vs bot
            challenges.Add(ChallengeAndMedalId.I1_EliminationMatchVictoryOverBot_11); // (88) vs bot
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_6); // (87) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_8); // (89) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I90_FreeplayMatchVictoryOverBotTimerNoMismatches_3); // (90) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I9_EliminationMatchVictoryOverBotTimerNoMismatches_3); // (90) vs bot Timer-DivinerHourglass NoMismatches
            challenges.Add(ChallengeAndMedalId.I10_FreeplayMatchVictoryOverBot_11); // (91) vs bot free-spot
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_6); // (92) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_8); // (93) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_7); // (94) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_9); // (95) vs bot NoMismatches
            // The Rb repeat entries again come right after, or close to, the base entry with the
            // same suffix.
            challenges.Add(ChallengeAndMedalId.I10Rb_FreeplayMatchVictoryOverBot_11); // (95) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_9); // (96) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I8_FreeplayMatchVictoryOverBotTimer_7); // (96) vs bot Timer-DivineHourglass
            challenges.Add(ChallengeAndMedalId.I1Rb_EliminationMatchVictoryOverBot_11); // (96) vs bot Repeat-Banner
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_10); // (97) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_10); // (98) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I5_EliminationMatchVictoryOverBotNoMismatch_11); // (99) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I6_FreeplayMatchVictoryOverBotNoMismatch_11); // (100) vs bot NoMismatches
            challenges.Add(ChallengeAndMedalId.I7_EliminationMatchVictoryOverBotTimer_8); // (101) vs bot Timer-DivineHourglass
        }

        /// <summary>
        /// Builds a new puzzle-race list on each call by running twelve appending helpers one after
        /// another.
        /// </summary>
        private static List<ChallengeAndMedalId> GetPuzzleRaceBucketChallenges()
        {
            List<ChallengeAndMedalId> challenges = new List<ChallengeAndMedalId>();

            // The helpers are numbered 1 through 12, and that numbering is the order their
            // challenges appear in. Each helper adds to the same list, so skipping a call or
            // moving one shifts every later entry.
            GetPuzzleRaceBucketChallenges1(challenges);
            GetPuzzleRaceBucketChallenges2(challenges);
            GetPuzzleRaceBucketChallenges3(challenges);
            GetPuzzleRaceBucketChallenges4(challenges);
            GetPuzzleRaceBucketChallenges5(challenges);
            GetPuzzleRaceBucketChallenges6(challenges);
            GetPuzzleRaceBucketChallenges7(challenges);
            GetPuzzleRaceBucketChallenges8(challenges);
            GetPuzzleRaceBucketChallenges9(challenges);
            GetPuzzleRaceBucketChallenges10(challenges);
            GetPuzzleRaceBucketChallenges11(challenges);
            GetPuzzleRaceBucketChallenges12(challenges);

            // The list returned holds only what the twelve helpers added. It is never null, and it
            // is empty only if none of them added anything.
            return challenges;
        }
    }
}
