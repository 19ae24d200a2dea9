/*
 * Builds ordered lists of ChallengeAndMedalId values for the puzzle race and tug of war buckets,
 * as one part of the static partial ChallengeFactory class. Each numbered fill method appends a
 * fixed run of enum values to a list it is given. It adds them in source order, without clearing
 * the list and without checking for duplicates. GetTugOfWarBucketChallenges creates one new list
 * and passes it through its eleven fill methods in ascending number, so each method's entries land
 * after those of every earlier call. The puzzle race fill methods here also take their list from
 * the caller and only append to it.
 */
namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Appends 29 puzzle race values after whatever the list already holds, so its first entry
		/// lands at the list's Count on entry. Within a prefix group the suffixes are spread out
		/// rather than grouped; for example, G53Rm 8, 11, 25 and 28 sit at scattered points in the
		/// run. Position therefore follows this Add order alone, and moving one line changes the
		/// index of every entry after it. A null list throws NullReferenceException at the first
		/// Add, before anything is appended.
		/// </summary>
		private static void GetPuzzleRaceBucketChallenges10(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// First entry of this run; on an empty list it would sit at index 0, otherwise right
			// after the caller's existing entries.
			challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_14);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_8);
			// Adjacent to G53Rm suffix 8 above, but it is a separate enum member and a separate
			// list entry.
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_11);
			challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_35);
			challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_28);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_5);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_80);
			challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_9);
			challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_11);
			// The G030 and G030Rb prefixes are distinct members that are interleaved through this
			// run, so entries of one prefix are not contiguous.
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_34);
			challenges.Add(ChallengeAndMedalId.G030RmRb_PuzzleRaceMatchVictoryOverBotUsingRandomModifier_29);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_7);
			challenges.Add(ChallengeAndMedalId.G30Rb_PuzzleRaceMatchVictoryOverBotNoResets_11);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_92);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_46);
			challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_13);
			challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_16);
			challenges.Add(ChallengeAndMedalId.G031RmRb_PuzzleRaceMatchVictoryOverAnyHumanUsingRandomModifier_39);
			// G53Rm suffix 25 is added here, well after suffixes 8 and 11, so the members of one
			// group are spread across the bucket.
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_25);
			challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_17);
			challenges.Add(ChallengeAndMedalId.G50_PuzzleRaceMatchVictoryOverBotHandicapping_11);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_28);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_81);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_93);
			challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_20);
			challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_15);
			challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_18);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_127);
			// Last of the 29 entries, so the list's Count has grown by exactly 29 when this method
			// returns.
			challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_23);
		}

		/// <summary>
		/// Appends 37 puzzle race values, the longest puzzle race run in this file, to the caller's
		/// list, in the order written. Suffix numbers are shared across prefixes: 104 is a G030Rb
		/// member while 105 is a G030 member. A suffix therefore does not identify an entry without
		/// its prefix.
		/// </summary>
		private static void GetPuzzleRaceBucketChallenges11(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// First of the 37 entries; its index equals the list's Count when this method is
			// called.
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_58);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_9);
			challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_17);
			challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_26);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_11);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_70);
			challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_20);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_11);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_14);
			challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_19);
			challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_13);
			challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_15);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_17);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_23);
			// G030Rb suffix 104 is followed later by G030 suffix 105; the two lines belong to
			// different members even though their numbers are consecutive.
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_104);
			challenges.Add(ChallengeAndMedalId.G23_PuzzleRaceMatchVictoryUsingModifierTimer_20);
			challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_29);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_116);
			challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_23);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_105);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_117);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_35);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_20);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_82);
			challenges.Add(ChallengeAndMedalId.G53_PuzzleRaceMatchVictoryUsingModifierHandicapping_32);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_94);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_23);
			challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_17);
			challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_26);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_129);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_13);
			challenges.Add(ChallengeAndMedalId.G33Rb_PuzzleRaceMatchVictoryUsingModifierNoResets_21);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_47);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_15);
			challenges.Add(ChallengeAndMedalId.G33RmRb_PuzzleRaceMatchVictoryUsingRandomModifierNoResets_19);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_128);
			// Last of the 37 entries; the Count has grown by exactly 37 when the method returns.
			challenges.Add(ChallengeAndMedalId.G63Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicappingNoResets_29);
		}

		/// <summary>
		/// Appends 15 puzzle race values, the shortest run in this file, again only appending and
		/// never removing. Its tail is almost all G030Rb members, with suffixes 83, 95, 107, 119
		/// and 131 in ascending order.
		/// </summary>
		private static void GetPuzzleRaceBucketChallenges12(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// First of the 15 entries; any value already present in the list stays ahead of it.
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_26);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_17);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_59);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_106);
			challenges.Add(ChallengeAndMedalId.G53Rm_PuzzleRaceMatchVictoryUsingRandomModifierHandicapping_29);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_71);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_118);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_19);
			challenges.Add(ChallengeAndMedalId.G23Rb_PuzzleRaceMatchVictoryUsingModifierTimer_21);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_83);
			challenges.Add(ChallengeAndMedalId.G030_PuzzleRaceMatchVictoryOverBotUsingModifier_130);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_95);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_107);
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_119);
			// Last of the 15 entries and the highest G030Rb suffix added in this file.
			challenges.Add(ChallengeAndMedalId.G030Rb_PuzzleRaceMatchVictoryOverBotUsingModifier_131);
		}

		/// <summary>
		/// Returns a new list on each call, so a caller that changes it does not affect the result
		/// of later calls. The fill order fixes every index. Buckets 1 to 4 add 40, 47, 32 and 36
		/// values, so bucket 2 starts at index 40, bucket 3 at 87, bucket 4 at 119 and bucket 5 at
		/// 155. Adding or removing one line in an early bucket shifts the index of every later
		/// entry by one.
		/// </summary>
		private static System.Collections.Generic.List<ChallengeAndMedalId> GetTugOfWarBucketChallenges()
		{
			// Starts empty, so the first value that bucket 1 appends is at index 0 of the result.
			System.Collections.Generic.List<ChallengeAndMedalId> challenges = new System.Collections.Generic.List<ChallengeAndMedalId>();
			// Must run first so that its 40 entries take indices 0 to 39.
			GetTugOfWarBucketChallenges1(challenges);
			// Appends after bucket 1; a swap of these two calls would move bucket 2's entries to
			// the front.
			GetTugOfWarBucketChallenges2(challenges);
			GetTugOfWarBucketChallenges3(challenges);
			GetTugOfWarBucketChallenges4(challenges);
			// From here on, each call keeps appending at the current end of the same list
			// instance.
			GetTugOfWarBucketChallenges5(challenges);
			GetTugOfWarBucketChallenges6(challenges);
			GetTugOfWarBucketChallenges7(challenges);
			GetTugOfWarBucketChallenges8(challenges);
			GetTugOfWarBucketChallenges9(challenges);
			GetTugOfWarBucketChallenges10(challenges);
			// Last fill call; nothing is added after it.
			GetTugOfWarBucketChallenges11(challenges);
			// Returned as built, with no sorting or de-duplication, so the order is exactly the
			// sequence of Add calls across the eleven methods.
			return challenges;
		}

		/// <summary>
		/// Appends 40 tug of war values. When called first from GetTugOfWarBucketChallenges, these
		/// take indices 0 to 39. Several member families are mixed throughout the run rather than
		/// grouped, so related members are not contiguous in the result.
		/// </summary>
		private static void GetTugOfWarBucketChallenges1(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// Index 0 of the tug of war list when this is the first fill call.
			challenges.Add(ChallengeAndMedalId.H0_TugOfWarMatchVictory_0);
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_0);
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_1);
			challenges.Add(ChallengeAndMedalId.H3_TugOfWarMatchVictoryNoResets_0);
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_2);
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_3);
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_0);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_0);
			// H00 suffix 4 is followed next in this bucket by suffix 6, because suffix 5 is
			// appended later in bucket 2.
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_4);
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_0);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_12);
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_1);
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_2);
			// The H00 suffixes in this bucket run 0, 1, 2, 3, 4 and 6. Suffixes 5 and 7 come in
			// bucket 2, 9 in bucket 3 and 8 in bucket 4, so a suffix predicts neither the bucket
			// nor the position.
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_6);
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_3);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_1);
			challenges.Add(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_0);
			challenges.Add(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_0);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_13);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_0);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_24);
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_1);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_1);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_36);
			challenges.Add(ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_0);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_2);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_2);
			// H530 suffix 0 is followed two lines later by suffix 9, while suffixes 1 and 10 open
			// their own places in bucket 2.
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_0);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_14);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_9);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_3);
			challenges.Add(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_0);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_25);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_37);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_48);
			challenges.Add(ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_1);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_60);
			challenges.Add(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_1);
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_4);
			// Last of the 40 entries, at index 39 of the list built by
			// GetTugOfWarBucketChallenges.
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_2);
		}

		/// <summary>
		/// Appends 47 values, the most of any fill method in this file. When called second, these
		/// occupy indices 40 to 86. The run continues families from bucket 1, such as H530 suffixes
		/// 1, 10, 18 and 27, so no family is confined to a single bucket.
		/// </summary>
		private static void GetTugOfWarBucketChallenges2(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// Index 40 when called second. H00Rb suffix 6 comes here, ahead of suffix 5, which
			// bucket 3 appends later.
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_6);
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_3);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_4);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_3);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_15);
			challenges.Add(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_2);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_1);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_26);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_38);
			challenges.Add(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_1);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_10);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_49);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_18);
			challenges.Add(ChallengeAndMedalId.H01_TugOfWarMatchVictoryOverAnyHuman_2);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_61);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_72);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_27);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_84);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_5);
			// H00 suffix 5 is appended here, after suffix 6 from bucket 1, so the list is not
			// ordered by suffix within a family.
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_5);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_27);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_6);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_39);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_50);
			challenges.Add(ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_1);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_62);
			challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_4);
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_7);
			challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_16);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_2);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_73);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_11);
			challenges.Add(ChallengeAndMedalId.H01Rb_TugOfWarMatchVictoryOverAnyHuman_2);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_19);
			// First H031 member in the tug of war list; its other suffixes are spread over buckets
			// 2 to 4.
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_0);
			challenges.Add(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_3);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_85);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_28);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_7);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_36);
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_4);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_96);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_45);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_108);
			// H33 suffixes 0 and 1 appear at the end of this bucket, and suffixes 2 to 5 follow in
			// buckets 3 and 4.
			challenges.Add(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_0);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_4);
			// Last of the 47 entries, at index 86 when this is the second fill call.
			challenges.Add(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_1);
		}

		/// <summary>
		/// Appends 32 values, which land at indices 87 to 118 when called third. The mix of
		/// families continues, including the first H531 members, whose suffixes 0 and 9 both appear
		/// here.
		/// </summary>
		private static void GetTugOfWarBucketChallenges3(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// Index 87 when called third.
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_8);
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_9);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_3);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_5);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_12);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_17);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_1);
			challenges.Add(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_2);
			challenges.Add(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_4);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_20);
			// First H531 member added to the tug of war list; later suffixes of this family follow
			// in bucket 4.
			challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_0);
			challenges.Add(ChallengeAndMedalId.H03_TugOfWarMatchVictoryUsingModifier_9);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_51);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_63);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_74);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_29);
			challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_9);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_37);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_86);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_46);
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_5);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_54);
			challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_28);
			challenges.Add(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_3);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_5);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_97);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_109);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_8);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_63);
			challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_40);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_12);
			// Last of the 32 entries, at index 118. H00Rb suffix 5 lands here, well after suffix 6
			// from bucket 2, so the members of one family are scattered across buckets.
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_5);
		}

		/// <summary>
		/// Appends 36 values, which sit at indices 119 to 154 when called fourth. The run ends with
		/// the highest H530 suffixes in this file, 72 and 81, alongside further H031 and H531
		/// members.
		/// </summary>
		private static void GetTugOfWarBucketChallenges4(System.Collections.Generic.List<ChallengeAndMedalId> challenges)
		{
			// Index 119 when called fourth.
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_4);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_13);
			challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_1);
			challenges.Add(ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_6);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_2);
			challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_52);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_6);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_18);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_21);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_30);
			challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_10);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_6);
			challenges.Add(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_4);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_38);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_29);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_41);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_9);
			// H00Rb suffix 7 is added here, after suffixes 5 and 6 from buckets 3 and 2.
			challenges.Add(ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_7);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_47);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_55);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_75);
			challenges.Add(ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_5);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_64);
			challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_64);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_87);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_13);
			challenges.Add(ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_5);
			// H00 suffix 8 is added here, although suffix 9 was already appended in bucket 3.
			challenges.Add(ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_8);
			challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_18);
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_16);
			challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_27);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_98);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_72);
			challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_81);
			challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_110);
			// Last of the 36 entries, at index 154. The next fill call, for bucket 5, continues
			// appending from index 155.
			challenges.Add(ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_20);
		}
	}
}
