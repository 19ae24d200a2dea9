/*
 * Supplies four fixed puzzle-race challenge lists for the static ChallengeFactory. Each private
 * method appends a hard-coded sequence of ChallengeAndMedalId members to a list the caller passes
 * in, and returns nothing. The methods read no fields and keep no state, so their only effect is
 * to extend that list in place. Calling a method twice, or calling several methods on one list,
 * concatenates the entries in call order. Because each member is named directly, renaming or
 * removing one in ChallengeAndMedalId breaks compilation of this file rather than failing at run
 * time.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges {
    public static partial class ChallengeFactory {
        /// <summary>
        /// Appends 60 entries after whatever challenges already holds; it never clears, checks or
        /// deduplicates the list. A null argument throws NullReferenceException on the first Add,
        /// before anything is added. Example: a list already holding 3 entries ends with Count 63,
        /// and G0_PuzzleRaceMatchVictory_0 sits at index 3. Being private, this is reachable only
        /// from other parts of the partial ChallengeFactory class.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges1(List<ChallengeAndMedalId> challenges) {
            // G0_..._0 and G0Rb_..._0 on the next line are distinct enum members, so both are
            // added. Neither family has any other suffix in this file.
            challenges.Add(ChallengeAndMedalId.G0_PuzzleRaceMatchVictory_0);
            challenges.Add(ChallengeAndMedalId.G0Rb_PuzzleRaceMatchVictoryRubberBanding_0);
            // In this method the G00_..._OverBot family takes suffixes _0 to _5, spread through
            // the list. The sequence continues with _6 and _7 in the second bucket, _8 in the
            // third and _9 in the fourth, one run split across the four methods.
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_0);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_1);
            challenges.Add(ChallengeAndMedalId.G3_PuzzleRaceMatchVictoryNoResets_0);
            // G5_..._Handicapping appears only in this method, as _0, _1 and _2. None of the other
            // three buckets adds any member of that family.
            challenges.Add(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_0);
            // G30_..._OverBotNoResets takes _0 to _4 here, then _5 and _6 in the second bucket, _7
            // in the third and _8 in the fourth. The G30Rb_ members with matching suffixes are
            // separate values.
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_0);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_0);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_2);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_1);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_1);
            // G50_..._OverBotHandicapping runs _0 to _2 in this method, _3 and _4 in the second,
            // _5 in the third and _6 in the fourth. Each suffix appears exactly once across the
            // file.
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_0);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_2);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_3);
            challenges.Add(ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_0);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_3);
            // The G031_..._OverAnyHumanUsingModifier entries in this method take suffixes 0, 4, 8,
            // 12, 1, 5, 16 and 20, in that order of insertion. List position therefore does not
            // follow suffix value.
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_0);
            // G2_..._Timer appears only twice in the file: _0 here and _1 in the second bucket.
            // The third and fourth buckets add no Timer member.
            challenges.Add(ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_0);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_2);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_4);
            challenges.Add(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_1);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_4);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_4);
            challenges.Add(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_0);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_0);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_5);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_1);
            // G030_..._OverBotUsingModifier_0 is followed later by _12 and only then by _1.
            // Inserting or moving a line shifts the index of every entry after it, because
            // List.Add keeps insertion order.
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_0);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_1);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_8);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_3);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_12);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_12);
            // G6_..._HandicappingNoResets is split one per bucket: _0 here, _1 in the second, _2
            // in the third. The fourth bucket adds none.
            challenges.Add(ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_0);
            // G00Rb_..._OverBot_3 differs from the G00_..._OverBot_3 added earlier. An equal name
            // suffix does not make these two lines a duplicate.
            challenges.Add(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_3);
            challenges.Add(ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_1);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_5);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_6);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_2);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_7);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_3);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_0);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_1);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_1);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_13);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_5);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_24);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_16);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_36);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_20);
            // The first G031Rm_ members added, _0 and then _4 a few lines below. Later buckets
            // continue this family with other suffixes.
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_0);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_4);
            // G63_..._UsingModifierHandicappingNoResets starts here with _0, and this method adds
            // only _0 and _3. The remaining suffixes of this family are spread over the other
            // three buckets.
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_0);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_4);
            challenges.Add(ChallengeAndMedalId.G5_PuzzleRaceMatchVictoryHandicapping_2);
            challenges.Add(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_2);
            // G51_..._OverAnyHumanHandicapping has _0 here, _1 in the second bucket and _2 in the
            // fourth. The third bucket adds none.
            challenges.Add(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_0);
            // This is the 60th and last entry. A list that started empty now has Count 60, with
            // this member at index 59.
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_3);
        }

        /// <summary>
        /// Appends 71 entries, the most of the four methods, under the same append-only,
        /// no-null-check contract. Starting from an empty List with default capacity, 71 adds grow
        /// the backing array through 4, 8, 16, 32, 64 and finally 128 slots.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges2(List<ChallengeAndMedalId> challenges) {
            // Picks up the G00_..._OverBot family at _6, following _5, the last of that family
            // added by the first bucket.
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_6);
            challenges.Add(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_1);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_4);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_8);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_5);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_9);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_2);
            challenges.Add(ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_14);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_9);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_2);
            // G30Rb_..._OverBotNoResets_3 and the next line's G30_..._OverBotNoResets_5 are
            // separate members, both added. The Rb variant has only _3 and _6 in this file.
            challenges.Add(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_3);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_5);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_3);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_3);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_25);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_13);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_37);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_0);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_24);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_3);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_48);
            challenges.Add(ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_1);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_28);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_6);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_8);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_60);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_9);
            // The first G63Rm_ member in the file. This method adds _0, _3, _6 and _9. The third
            // bucket adds _12 and _15, and the fourth adds _1, _4, _18 and _21.
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_0);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_12);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_3);
            // G00Rb_..._OverBot_6 is the second of only two G00Rb_ members in the file. The other,
            // _3, is in the first bucket.
            challenges.Add(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_6);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_2);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_7);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_6);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_4);
            challenges.Add(ChallengeAndMedalId.G03_PuzzleRaceMatchVictoryUsingModifier_10);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_3);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_6);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_5);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_7);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_10);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_15);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_11);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_26);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_17);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_38);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_4);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_49);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_16);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_61);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_6);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_21);
            challenges.Add(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1);
            // G31Rb_..._NoResets_0 is added right after the separate member G31_..._NoResets_1.
            // The Rb family continues with _1 in the fourth bucket.
            challenges.Add(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_0);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_32);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_36);
            challenges.Add(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_1);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_6);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_12);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_5);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_9);
            // G63_..._NoResets_1 comes after _6, _9 and _12 in this method. Within this family,
            // lower suffixes do not come first in list order.
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_72);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_15);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_6);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_1);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_4);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_20);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_84);
            // The 71st and last entry, at index 70 when the list started empty.
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_9);
        }

        /// <summary>
        /// Appends 45 entries, the fewest of the four methods; the append-only contract is the
        /// same. From an empty list, the backing array grows through 4, 8, 16, 32 and 64 slots,
        /// leaving 19 unused.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges3(List<ChallengeAndMedalId> challenges) {
            // The first member of the G33_..._UsingModifierNoResets family. This method adds _0
            // and _2, the fourth adds _4 and _6, and the first two buckets add none.
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_0);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_7);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_12);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_10);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_12);
            // G53Rm_ members appear only from this method on. This method adds _0 and, near its
            // end, _3; the fourth adds _6 and _9.
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_0);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_9);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_8);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_5);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_10);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_6);
            // This is the only G00_..._OverBot member in this method, suffix _8, between the
            // second bucket's _7 and the fourth bucket's _9.
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_8);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_13);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_7);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_12);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_17);
            challenges.Add(ChallengeAndMedalId.G01_PuzzleRaceMatchVictoryOverAnyHuman_2);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_13);
            challenges.Add(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_6);
            // G031Rb_ members are added only here and in the fourth bucket. This method adds _3
            // and _7, and the fourth adds _11 and _15.
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_3);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_27);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_39);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_24);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_14);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_15);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_25);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_50);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_18);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_7);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_15);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_7);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_28);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_29);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_2);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_21);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_62);
            challenges.Add(ChallengeAndMedalId.G03Rm_PuzzleRaceMatchVictoryUsingRandomModifier_9);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_73);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_40);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_5);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_85);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_96);
            challenges.Add(ChallengeAndMedalId.G6_PuzzleRaceMatchVictoryHandicappingNoResets_2);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_3);
            // The 45th and last entry, at index 44 from an empty start.
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_108);
        }

        /// <summary>
        /// Appends 55 entries with the same contract: the list is extended, never cleared or
        /// checked. From an empty list the array reaches 64 slots. If one list received all four
        /// methods in numeric order, it would hold 60 + 71 + 45 + 55 = 231 entries.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges4(List<ChallengeAndMedalId> challenges) {
            // The method opens with G63Rm_..._1, even though the G63Rm_ family started at _0 in
            // the second bucket. Each method's order stands on its own and is not sorted.
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_1);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_18);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_6);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_18);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_29);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_41);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_8);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_51);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_2);
            // G00_..._OverBot_9 is the last of that family: suffixes _0 to _5, _6 and _7, _8, and
            // _9 are split across the four buckets in that order.
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_9);
            // G030Rb_ members appear only in this method, as _4 and _16 a couple of lines below.
            // They are distinct from the G030_ members with the same suffixes.
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_4);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_17);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_16);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_63);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_22);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_4);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_74);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_9);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_14);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_6);
            // G30_..._OverBotNoResets_8 closes that family, which carries one more suffix in each
            // later bucket after the first bucket's _0 to _4.
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_8);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_6);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_9);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_33);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_5);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_4);
            challenges.Add(ChallengeAndMedalId.G51_PuzzleRaceMatchVictoryOverAnyHumanHandicapping_2);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_86);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_4);
            // G33Rm_ members appear only in this method, as _0 here and _2 further down.
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_0);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_37);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_18);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_13);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_18);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_21);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_21);
            challenges.Add(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_1);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_16);
            // G01Rb_..._OverAnyHuman_2 completes a family placed one per bucket: _0 in the first,
            // _1 in the second, none in the third, _2 here.
            challenges.Add(ChallengeAndMedalId.G01Rb_PuzzleRaceMatchVictoryOverAnyHuman_2);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_24);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_15);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_6);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_2);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_11);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_21);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_32);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_15);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_27);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_97);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_36);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_109);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_120);
            // The 55th and last entry, at index 54 from an empty start, or at index 230 if the
            // first three methods had already filled the same list in order.
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21);
        }
    }
}
