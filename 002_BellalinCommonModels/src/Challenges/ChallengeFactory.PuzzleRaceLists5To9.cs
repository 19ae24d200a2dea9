/*
 * Fills caller-supplied lists with fixed, hand-ordered runs of ChallengeAndMedalId values, one run
 * per method for the puzzle-race buckets numbered five to nine. Each method takes a
 * List<ChallengeAndMedalId>, appends its own hard-coded entries with List.Add in source order, and
 * returns nothing. None of them clears, sorts, deduplicates or checks the list first, so new
 * entries always land after whatever the list already holds. The methods share no fields and need
 * no call order among themselves; the only thing they share is whatever list the caller passes in.
 */
namespace Bellalin.Common.Models.Challenges
{
    using System.Collections.Generic;

    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Appends exactly 50 values, one per Add line, to the end of the given list. If the list
        /// already holds 3 entries, it ends with Count 53, and this method's first value sits at
        /// index 3. A null list throws NullReferenceException on the first Add, before anything is
        /// appended. Calling it twice on one list adds all 50 values again, because List.Add keeps
        /// duplicates.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges5(List<ChallengeAndMedalId> challenges)
        {
            // Index 0 of this method's run. The numeric suffix is part of the enum member's name,
            // not its position: the entry ending in _7 lands at relative index 0 here.
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_7);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_19);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_30);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_26);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_2);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_42);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_53);
            // Entries from different name families are interleaved on purpose by hand rather than
            // grouped, so the run reads in mixed order. List keeps insertion order, so moving this
            // line changes the index of every later entry in the run. That matters to any code
            // that reads the list by position.
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_7);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_7);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_8);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_6);
            // This is the only G2_ entry in this method. Its suffix _2 matches no position here;
            // it sits at relative index 11.
            challenges.Add(ChallengeAndMedalId.G2_PuzzleRaceMatchVictoryTimer_2);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_10);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_16);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_28);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_10);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_24);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_19);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_12);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_30);
            challenges.Add(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_9);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_9);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_65);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_11);
            // Relative index 24, the middle of the 50-entry run. Across this method the G030_
            // suffixes rise steadily: 7, 19, 30, 42, 53, 65, 75, 87, 98, 110, 121. G030_ makes up
            // 11 of the 50 entries.
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_75);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_7);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_87);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_17);
            challenges.Add(ChallengeAndMedalId.G31_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_8);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_24);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_41);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_10);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_19);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_27);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_25);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_22);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_4);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_98);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_27);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_6);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_40);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_29);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_110);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_23);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_15);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_121);
            // Last of the 50 entries, at relative index 49. Starting from an empty list, the
            // list's capacity grows 4, 8, 16, 32, 64 as entries are added, so this run alone
            // leaves Count 50 in a backing array of 64.
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_30);
        }

        /// <summary>
        /// Appends exactly 49 values to the end of the given list, in source order, with no
        /// clearing or duplicate check. Used on an empty list, the last entry sits at index 48.
        /// Used right after GetPuzzleRaceBucketChallenges5 on the same list, this run starts at
        /// index 50 and ends at index 98. No G030_ suffix listed here appears in any of the other
        /// four methods, so chaining the calls adds no repeats of that family.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges6(List<ChallengeAndMedalId> challenges)
        {
            // Relative index 0 of this method's run. The G030_ suffixes in this method rise as 31,
            // 43, 54, 66, 77, 89, 99, 111, 122, which is 9 entries.
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_10);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_27);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_31);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_18);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_34);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_43);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_13);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_54);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_8);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_66);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_12);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_13);
            // No earlier line in this file adds a G23 value. Both G23 entries here, _0 and _2, are
            // next to each other in the run, separated by one other entry.
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_0);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_20);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_2);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_14);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_19);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_14);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_77);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_4);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_89);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_14);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_16);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_31);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_21);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_17);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24);
            challenges.Add(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_9);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_8);
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_38);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_52);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_18);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_64);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_25);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_99);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_33);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_111);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_21);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_37);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_10);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_28);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_16);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_30);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_122);
            // The last three entries are a G00_ value and two G031RmRb values. They are appended
            // after all the other families, so they occupy relative indexes 46, 47 and 48.
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_10);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_3);
            // Final Add of this method; the run stops here at 49 entries. Nothing else is added
            // after this line, and the list is returned to the caller by reference, with no copy
            // made.
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_7);
        }

        /// <summary>
        /// Appends exactly 48 values in source order to the end of the given list. On an empty list
        /// the entries take indexes 0 to 47. A null list throws on the first Add, so a partly
        /// filled list can only result from an exception thrown by List itself partway through.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges7(List<ChallengeAndMedalId> challenges)
        {
            // Relative index 0. The G030_ entries in this method are placed later in the run and
            // carry suffixes 9, 21, 55, 67, 78, 90, 101, 113, 123, rising in source order.
            challenges.Add(ChallengeAndMedalId.G031_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_42);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_11);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_22);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_20);
            challenges.Add(ChallengeAndMedalId.G31Rb_PuzzleRaceMatchVictoryOverAnyHumanNoResets_2);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_18);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_16);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_18);
            challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_1);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_7);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_2);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_23);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_8);
            // The G030_ entries on this line and the next, suffixes 9 and 21, sit at relative
            // indexes 14 and 15. They are the two lowest G030_ suffixes in this method.
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_9);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_21);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_10);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_5);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_55);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_67);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_20);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_24);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_76);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_19);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_4);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_78);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_6);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_22);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_12);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_88);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_35);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_39);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_31);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_9);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_90);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_27);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_14);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_19);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_23);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_22);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_101);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_113);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_123);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_15);
            challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_3);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_10);
            // Last of the 48 entries, at relative index 47. If this method follows methods 5 and 6
            // on one empty list, it lands at absolute index 50 + 49 + 47 = 146.
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_22);
        }

        /// <summary>
        /// Appends exactly 44 values in source order to the end of the given list, leaving existing
        /// entries untouched. On an empty list the run fills indexes 0 to 43, and the list's
        /// capacity reaches 64 after the 33rd Add. Repeating the call doubles every entry, since
        /// nothing here checks for values already present.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges8(List<ChallengeAndMedalId> challenges)
        {
            // Relative index 0. The G030_ suffixes in this method are 33, 45, 79, 91, 102, 114,
            // 125, which is 7 entries, rising in source order.
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28);
            challenges.Add(ChallengeAndMedalId.G33_PuzzleRaceMatchVictoryUsingModifierNoResets_20);
            challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_5);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_13);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_33);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_24);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_26);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_19);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_25);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_32);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_45);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_2);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_26);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_23);
            challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_7);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_8);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_79);
            challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_91);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_8);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_102);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_114);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_11);
            challenges.Add(ChallengeAndMedalId.G030Rm_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_25);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_16);
            challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_10);
            challenges.Add(ChallengeAndMedalId.G00_PuzzleRaceMatchVictoryOverBot_11);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_30);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_5);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_44);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_28);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_10);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_125);
            // The only G2Rb value in this file, at relative index 34. The only other G2 name
            // shown, G2_..._2, is in GetPuzzleRaceBucketChallenges5.
            challenges.Add(ChallengeAndMedalId.G2Rb_PuzzleRaceMatchVictoryTimer_2);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_25);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_100);
            challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_3);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_28);
            challenges.Add(ChallengeAndMedalId.G031Rb_PuzzleRaceMatchVictoryOverAnyHumanUsingModifier_43);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_29);
            challenges.Add(ChallengeAndMedalId.G33Rm_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_18);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_112);
            // Final Add of this method, at relative index 43, which completes the 44-entry run. No
            // return value signals how many entries were added; the caller sees the change only
            // through the list's Count.
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_16);
        }

        /// <summary>
        /// Appends exactly 36 values, the shortest run of the five methods, in source order to the
        /// end of the given list. On an empty list the entries fill indexes 0 to 35, leaving Count
        /// 36 in a backing array of 64. Like the other methods, it neither clears nor deduplicates
        /// the list, and a null list throws on the first Add.
        /// </summary>
        private static void GetPuzzleRaceBucketChallenges9(List<ChallengeAndMedalId> challenges)
        {
            // Relative index 0. The G030_ suffixes in this method are 10, 22, 57, 69, 103, 115,
            // 126, which is 7 entries, rising in source order. The G030Rb entries here are 56, 68
            // and 124, also rising.
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_10);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_34);
            challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_1);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_22);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_56);
            challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_3);
            challenges.Add(ChallengeAndMedalId.G30_PuzzleRaceMatchVictoryOverBotNoResets_11);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_57);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_27);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_8);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_26);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_68);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_2);
            challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_5);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_5);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_12);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_19);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_14);
            challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_14);
            challenges.Add(ChallengeAndMedalId.G031Rm_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_38);
            challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_31);
            challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_124);
            challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_27);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_17);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_69);
            challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_7);
            challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_9);
            challenges.Add(ChallengeAndMedalId.G63_PuzzleRaceMatchVictoryUsingModifierHandicappingNoResets_32);
            challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_22);
            challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_31);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_103);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_115);
            challenges.Add(ChallengeAndMedalId.G00Rb_PuzzleRaceMatchVictoryOverBot_11);
            challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_126);
            challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_11);
            // Last of the 36 entries, at relative index 35. Run after methods 5 to 8 on one empty
            // list, the totals are 50 + 49 + 48 + 44 + 36 = 227 entries, so this value lands at
            // absolute index 226.
            challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_11);
        }
    }
}
