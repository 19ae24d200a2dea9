/*
 * Fills caller-supplied lists with fixed, hard-coded sequences of ChallengeAndMedalId values, one
 * sequence for each numbered bucket from 5 to 9. Each private static method takes a
 * List<ChallengeAndMedalId>, appends its entries in exactly the written order and returns nothing.
 * The caller's list is the only output, and the class keeps no state between calls. Nothing is
 * cleared, checked or deduplicated, so entries go after whatever the list already holds, and
 * calling a method twice on one list adds its whole sequence twice. A null list makes the first
 * Add throw a NullReferenceException before anything is added.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
	public static partial class ChallengeFactory
	{
		/// <summary>
		/// Appends 41 entries for bucket 5. With a list holding n items on entry, Count becomes n +
		/// 41, the first entry below lands at index n and the last at index n + 40. For an empty
		/// list, H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76 ends up at index 0 and
		/// H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_82 at index 40. If anything
		/// reads these entries by position, inserting or removing a line shifts every later index
		/// by one.
		/// </summary>
		private static void GetTugOfWarBucketChallenges5 (List<ChallengeAndMedalId> challenges)
		{
			// Lands at index n, directly after the entries the caller already placed in the list.
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_76);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_5);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_2);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_7);
			challenges.Add (ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_9);
			// The H031Rb_ entries run in pairs four apart across the five methods: 3 and 7 here,
			// 11 and 15 in bucket 6, 19 and 23 in bucket 7, 27 and 31 in bucket 8, 35 and 39 in
			// bucket 9.
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_3);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_10);
			// The H50_ family appears once in each of the five methods, with suffixes 7, 8, 9, 10
			// and 11 from bucket 5 to bucket 9. This is suffix 7.
			challenges.Add (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_7);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_11);
			challenges.Add (ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_10);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_14);
			// H33_ entries occur only in buckets 5 and 6 of this file: suffixes 6 and 7 here, and
			// 8 and 9 in the next method.
			challenges.Add (ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_6);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_17);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_19);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_14);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_30);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_21);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_42);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_19);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_53);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_22);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_65);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_28);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_24);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_99);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_28);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_31);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_39);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_48);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_36);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_56);
			challenges.Add (ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_7);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_65);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_88);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_7);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_73);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_45);
			// This is the sole H2_ entry in the file. The other Timer entries carry the H23_
			// prefix and first appear in bucket 6.
			challenges.Add (ChallengeAndMedalId.H2_TugOfWarMatchVictoryTimer_2);
			// H51_ entries appear only in buckets 5, 6 and 7, as suffixes 6, 7 and 8. Buckets 8
			// and 9 have none.
			challenges.Add (ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_6);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_111);
			// The last entry of bucket 5, at index n + 40.
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_82);
		}

		/// <summary>
		/// Appends 43 entries for bucket 6, the longest of the five sequences. Count grows from n
		/// to n + 43, and items already in the list keep their positions. Like the other buckets,
		/// it interleaves entries from several prefixed families in one fixed order instead of
		/// grouping them by prefix.
		/// </summary>
		private static void GetTugOfWarBucketChallenges6 (List<ChallengeAndMedalId> challenges)
		{
			// Lands at index n. For an empty list, this is index 0.
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_6);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_15);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_31);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_23);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_3);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_32);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_40);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_43);
			challenges.Add (ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_7);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_8);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_18);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_54);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_12);
			// The first of bucket 6's two H031Rb_ entries. The second, suffix 15, comes later in
			// the list.
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_11);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_20);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_20);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_66);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_22);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_29);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_77);
			challenges.Add (ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_8);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_25);
			// H00Rb_ suffixes do not rise with the bucket number. Bucket 5 holds 9, this bucket
			// holds 8, bucket 7 holds 10 and bucket 9 holds 11, and bucket 8 holds none.
			challenges.Add (ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_8);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_49);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_29);
			// The H23_ Timer entries start here and run in pairs through bucket 9: 0 and 1 here, 2
			// and 3 in bucket 7, 4 and 5 in bucket 8, and 6 and 7 in bucket 9.
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_0);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_57);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_37);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_32);
			// Bucket 6's only H50_ entry, suffix 8, between bucket 5's 7 and bucket 7's 9.
			challenges.Add (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_8);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_66);
			challenges.Add (ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_9);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_89);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_100);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_15);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_74);
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_1);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_112);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_36);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_46);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_83);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_54);
			// The last of the 43 entries, at index n + 42.
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_63);
		}

		/// <summary>
		/// Appends 42 entries for bucket 7, running from
		/// H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7 at index n to
		/// H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81 at index n + 41. This
		/// method holds the last H51_ entry in the file (suffix 8), bucket 7's H50_ entry (suffix
		/// 9), and its pair of H23_ Timer entries.
		/// </summary>
		private static void GetTugOfWarBucketChallenges7 (List<ChallengeAndMedalId> challenges)
		{
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_7);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_4);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_13);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_16);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_24);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_9);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_33);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_21);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_41);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_21);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_30);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_26);
			// The final H51_ entry in the file. Buckets 8 and 9 add none.
			challenges.Add (ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_8);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_32);
			// One of only two H00_ entries in the file. The other is suffix 10 in bucket 5.
			challenges.Add (ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_11);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_55);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_50);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_44);
			// Bucket 7's single H50_ entry, suffix 9.
			challenges.Add (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_9);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_58);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_67);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_30);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_38);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_33);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_37);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_47);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_67);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_55);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_75);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_78);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_84);
			challenges.Add (ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_10);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_19);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_90);
			// The first of bucket 7's two H23_ Timer entries. Suffix 3 follows a few lines below.
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_2);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_101);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_64);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_72);
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_3);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_113);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_23);
			// The last entry of bucket 7, at index n + 41.
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_81);
		}

		/// <summary>
		/// Appends 37 entries for bucket 8, so Count goes from n to n + 37. Unlike the other
		/// buckets, it opens with its H50_ entry, and it contains no H00_, H00Rb_, H2_, H33_ or
		/// H51_ entries. The remaining families fill the sequence in the interleaved order written.
		/// </summary>
		private static void GetTugOfWarBucketChallenges8 (List<ChallengeAndMedalId> challenges)
		{
			// Bucket 8's single H50_ entry, suffix 10, lands at index n, the first position this
			// method fills.
			challenges.Add (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_10);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_8);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_17);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_10);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_25);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_22);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_56);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_27);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_5);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_14);
			// The first of bucket 8's two H23_ Timer entries. The second, suffix 5, follows a few
			// lines below.
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_4);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_34);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_33);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_34);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_68);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_45);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_42);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_22);
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_5);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_51);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_79);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_59);
			// The second of bucket 8's two H031Rb_ entries, suffix 31, four above the 27 earlier
			// in this list.
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_31);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_68);
			challenges.Add (ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_38);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_76);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_31);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_39);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_91);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_48);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_56);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_102);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_65);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_85);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_73);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_82);
			// The last entry of bucket 8, at index n + 36.
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_114);
		}

		/// <summary>
		/// Appends 34 entries for bucket 9, the shortest of the five sequences. For an empty list,
		/// the result fills indexes 0 through 33. The file's highest H50_ (11), H00Rb_ (11),
		/// H031Rb_ (39) and H23_ (7) suffixes all sit here. Calling all five methods once each on
		/// one empty list gives 41 + 43 + 42 + 37 + 34 = 197 entries.
		/// </summary>
		private static void GetTugOfWarBucketChallenges9 (List<ChallengeAndMedalId> challenges)
		{
			// Lands at index n. If buckets 5 to 8 were appended earlier to the same empty list,
			// that index is 163.
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_6);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_15);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_26);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_34);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_23);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_11);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_46);
			challenges.Add (ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_11);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_35);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_32);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_57);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_40);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_43);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_49);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_23);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_52);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_69);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_57);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_60);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_66);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_103);
			// The first of bucket 9's two H23_ Timer entries. Suffix 7, the last in the file's run
			// of 0 to 7, follows a few lines below.
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_6);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_35);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_80);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_74);
			challenges.Add (ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_7);
			challenges.Add (ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_92);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_69);
			// The last H50_ entry, suffix 11, closing the run of 7 to 11 that spans the five
			// methods.
			challenges.Add (ChallengeAndMedalId.H50_TugOfWarMatchVictoryOverBotHandicapping_11);
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_77);
			challenges.Add (ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_83);
			challenges.Add (ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_39);
			challenges.Add (ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_115);
			// The last entry of bucket 9, at index n + 33. After the method returns, the caller's
			// list holds n + 34 items.
			challenges.Add (ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_86);
		}
	}
}
