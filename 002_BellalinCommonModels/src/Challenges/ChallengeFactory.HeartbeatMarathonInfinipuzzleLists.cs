/*
 * Builds fixed, ordered lists of ChallengeAndMedalId values for the Heartbeat, Marathon and
 * Infinipuzzle buckets of ChallengeFactory. Each method ending in 1 or 2 appends a hard-coded run
 * of values to the end of a list the caller passes in. Each method that returns a list creates an
 * empty one, fills it with its 1 method and then its 2 method, and hands it back. These methods
 * read and write no fields, so the result depends only on the list passed in and on the call
 * order. The number at the end of each Add line is the zero-based index that value ends up at, and
 * it is only correct when the list starts empty and the 1 method runs first.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Appends 52 Heartbeat values, which land at indices 0 to 51 when the list is empty on
        /// entry. It returns nothing and changes the caller's list in place. A null list throws
        /// NullReferenceException at the first Add, before anything is added. List.Add accepts
        /// repeats, so adding a value a second time would give it two indices rather than failing.
        /// </summary>
        private static void GetHeartbeatBucketChallenges1(List<ChallengeAndMedalId> challenges)
        {
            // Index 0, so on a freshly filled list challenges[0] is this E7 value. Each family in
            // this bucket has suffixes that rise along the list: E0 values run _0 to _6 at indices
            // 2, 6, 10, 15, 31, 41 and 62.
            challenges.Add(ChallengeAndMedalId.E7_HeartbeatScore_0       );   // 0
            challenges.Add(ChallengeAndMedalId.E00_HeartbeatNoMismatch_0 );   // 1
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_0       );   // 2
            // The first E1 value is at index 3. E1 recurs at 11, 43 and 64, with suffixes _1, _2
            // and _3.
            challenges.Add(ChallengeAndMedalId.E1_HeartbeatTripletStreak_0);   // 3
            challenges.Add(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_0     );   // 4
            challenges.Add(ChallengeAndMedalId.E00_HeartbeatNoMismatch_1 );   // 5
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_1       );   // 6
            // E01 is the first name here that joins two conditions, NoMismatch and Timer. Values
            // with joined names sit between single-condition values rather than in a block of
            // their own.
            challenges.Add(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_0 );   // 7
            // The E3 values are at 8, 22 and 52. The E30, E31, E32, E33 and E34 values that share
            // the BlocksCleared stem are spread through the rest of the list.
            challenges.Add(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_0);   // 8
            challenges.Add(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_0);   // 9
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_2       );   // 10
            challenges.Add(ChallengeAndMedalId.E1_HeartbeatTripletStreak_1);   // 11
            // E30 appears six times in this bucket, at indices 12, 24, 33, 44, 54 and 65. Its
            // suffix rises from _0 to _5 in that order.
            challenges.Add(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_0   );   // 12
            // E80 is at 13, 40 and 70. Moving any line above this one up or down by one row shifts
            // this index by one, and every number on the lines between moves with it.
            challenges.Add(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_0      );   // 13
            challenges.Add(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_0);   // 14
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_3       );   // 15
            challenges.Add(ChallengeAndMedalId.E00_HeartbeatNoMismatch_2 );   // 16
            challenges.Add(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_0  );   // 17
            challenges.Add(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_1);   // 18
            challenges.Add(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_0  );   // 19
            // E31 first appears at 20. Its later values are at 35, 56, 67 and 73, with suffixes _1
            // to _4.
            challenges.Add(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_0);   // 20
            challenges.Add(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_1     );   // 21
            challenges.Add(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_1);   // 22
            challenges.Add(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_1);   // 23
            challenges.Add(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_1   );   // 24
            challenges.Add(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_1  );   // 25
            challenges.Add(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_1);   // 26
            // E40 first appears at 27. It recurs at 47, 51 and 57, so its last value is appended
            // by the 2 method.
            challenges.Add(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_0 );   // 27
            challenges.Add(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_0);   // 28
            challenges.Add(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_0     );   // 29
            // E6 is at 30 and 48. Its NoMismatch form, E60, only appears later, at 63 and 72.
            challenges.Add(ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_0);   // 30
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_4       );   // 31
            challenges.Add(ChallengeAndMedalId.E00_HeartbeatNoMismatch_3 );   // 32
            challenges.Add(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_2   );   // 33
            challenges.Add(ChallengeAndMedalId.E5_HeartbeatNoRemovingFromCenter_2  );   // 34
            challenges.Add(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_1);   // 35
            // The E43 values are at 36, 45 and 59. This line ends differently in spacing only, and
            // the Add call is the same as on the other lines.
            challenges.Add(ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_0)   ; // 36
            challenges.Add(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_1);   // 37
            challenges.Add(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_1  );   // 38
            challenges.Add(ChallengeAndMedalId.E01_HeartbeatNoMismatchTimer_2);   // 39
            challenges.Add(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_1   );   // 40
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_5       );   // 41
            challenges.Add(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_2);   // 42
            challenges.Add(ChallengeAndMedalId.E1_HeartbeatTripletStreak_2);   // 43
            challenges.Add(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_3   );   // 44
            challenges.Add(ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_1);   // 45
            challenges.Add(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_2     );   // 46
            challenges.Add(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_1 );   // 47
            challenges.Add(ChallengeAndMedalId.E6_HeartbeatClearAfterBlocksHaveReachedBottomRow_1);   // 48
            challenges.Add(ChallengeAndMedalId.E8_HeartbeatScoreWithinMoves_2     );   // 49
            challenges.Add(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_1   );   // 50
            // Index 51 is the last value from this method. The next value lands at 52 only if
            // GetHeartbeatBucketChallenges2 is called next on the same list.
            challenges.Add(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_2 );   // 51
        }
        /// <summary>
        /// Appends 25 more Heartbeat values, which land at 52 to 76 after the 52 from
        /// GetHeartbeatBucketChallenges1. If it ran alone on an empty list, they would sit at 0 to
        /// 24 and every number on its lines would be off by 52.
        /// </summary>
        private static void GetHeartbeatBucketChallenges2(List<ChallengeAndMedalId> challenges)
        {
            // Index 52 is where the two methods meet. Inserting a line into
            // GetHeartbeatBucketChallenges1 moves this value to 53 and renumbers everything below
            // it.
            challenges.Add(ChallengeAndMedalId.E3_HeartbeatBlocksCleared_2);   // 52
            challenges.Add(ChallengeAndMedalId.E00_HeartbeatNoMismatch_4 );   // 53
            challenges.Add(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_4   );   // 54
            challenges.Add(ChallengeAndMedalId.E4_HeartbeatWildcardTriplet_2  );   // 55
            challenges.Add(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_2);   // 56
            challenges.Add(ChallengeAndMedalId.E40_HeartbeatWildcardTripletTimer_3 );   // 57
            challenges.Add(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_3);   // 58
            challenges.Add(ChallengeAndMedalId.E43_HeartbeatWildcardTripletAfterScore_2   );   // 59
            challenges.Add(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_3     );   // 60
            challenges.Add(ChallengeAndMedalId.E34_HeartbeatBlocksClearedAfterScoreNoMismatch_2   );   // 61
            challenges.Add(ChallengeAndMedalId.E0_HeartbeatTimer_6       );   // 62
            // The E60 values are at 63 and 72. They occur only in this method.
            challenges.Add(ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_0);   // 63
            challenges.Add(ChallengeAndMedalId.E1_HeartbeatTripletStreak_3);   // 64
            challenges.Add(ChallengeAndMedalId.E30_HeartbeatBlocksClearedTimer_5   );   // 65
            challenges.Add(ChallengeAndMedalId.E10_HeartbeatTripletStreakAfterScore_2   );   // 66
            challenges.Add(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_3);   // 67
            // E41 is at 68 and 75. Both values come only from this method.
            challenges.Add(ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_0 );   // 68
            challenges.Add(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_4     );   // 69
            challenges.Add(ChallengeAndMedalId.E80_HeartbeatScoreWithinMovesNoMismatch_2        );   // 70
            challenges.Add(ChallengeAndMedalId.E33_HeartbeatBlocksClearedAfterScore_4   );   // 71
            challenges.Add(ChallengeAndMedalId.E60_HeartbeatClearAfterBlocksHaveReachedBottomRowNoMismatch_1);   // 72
            challenges.Add(ChallengeAndMedalId.E31_HeartbeatBlocksClearedNoMismatch_4);   // 73
            challenges.Add(ChallengeAndMedalId.E32_HeartbeatBlocksClearedTimerNoMismatch_5     );   // 74
            challenges.Add(ChallengeAndMedalId.E41_HeartbeatWildcardTripletNoMismatch_1 );   // 75
            // Index 76 is the last Heartbeat value, so filling an empty list with both methods in
            // order gives Count 77. E9 occurs only on this line.
            challenges.Add(ChallengeAndMedalId.E9_HeartbeatNewHighscore_0);   // 76
        }

        /// <summary>
        /// Returns a new list on every call, so a caller can change it without affecting later
        /// calls. On this list GetMarathonBucketChallenges1 fills indices 0 to 48, then
        /// GetMarathonBucketChallenges2 fills 49 to 90, giving Count 91.
        /// </summary>
        private static List<ChallengeAndMedalId> GetMarathonBucketChallenges()
        {
            // Starting from an empty list is what makes the first value of
            // GetMarathonBucketChallenges1 land at index 0, as its line numbers expect.
            List<ChallengeAndMedalId> toReturn = new List<ChallengeAndMedalId>();
            GetMarathonBucketChallenges1(toReturn);
            // Must come after the call above. If the two calls were swapped, the 42 values below
            // would take indices 0 to 41 and the earlier 49 would move to 42 to 90.
            GetMarathonBucketChallenges2(toReturn);
            return toReturn;
        }
        /// <summary>
        /// Appends 49 Marathon values, which land at indices 0 to 48 on the empty list from
        /// GetMarathonBucketChallenges. Like the Heartbeat methods, it changes the list in place
        /// and returns nothing.
        /// </summary>
        private static void GetMarathonBucketChallenges1(List<ChallengeAndMedalId> challenges)
        {
            // The D3 family opens the bucket at index 0 and recurs at 7 and 32. Its NoMismatch
            // form, D31, is at 1 and 3 and appears nowhere else.
            challenges.Add(ChallengeAndMedalId.D3_MarathonGlassRaised_0       );   // 0
            challenges.Add(ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_0 );   // 1
            challenges.Add(ChallengeAndMedalId.D0_MarathonTimer_0             );   // 2
            challenges.Add(ChallengeAndMedalId.D31_MarathonGlassRaisedNoMismatch_1 );   // 3
            challenges.Add(ChallengeAndMedalId.D00_MarathonNoMismatch_0       );   // 4
            // The D5 values are at 5, 20 and 58. The D50 to D54 values that share the
            // WildcardTriplet stem are spread over both methods.
            challenges.Add(ChallengeAndMedalId.D5_MarathonWildcardTriplet_0       );   // 5
            challenges.Add(ChallengeAndMedalId.D1_MarathonTripletStreak_0     );   // 6
            challenges.Add(ChallengeAndMedalId.D3_MarathonGlassRaised_1       );   // 7
            challenges.Add(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_0  );   // 8
            challenges.Add(ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_0      );   // 9
            challenges.Add(ChallengeAndMedalId.D4_MarathonBlocksCleared_0     );   // 10
            challenges.Add(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_0  );   // 11
            challenges.Add(ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_0);   // 12
            challenges.Add(ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_0  );   // 13
            challenges.Add(ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_0 );   // 14
            challenges.Add(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_0  );   // 15
            // For example, challenges[16] on the list from GetMarathonBucketChallenges is
            // D7_MarathonScoreWithinMoves_0. Its later values are at 47, 70 and 83.
            challenges.Add(ChallengeAndMedalId.D7_MarathonScoreWithinMoves_0      );   // 16
            challenges.Add(ChallengeAndMedalId.D00_MarathonNoMismatch_1       );   // 17
            challenges.Add(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_1  );   // 18
            challenges.Add(ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_1 );   // 19
            challenges.Add(ChallengeAndMedalId.D5_MarathonWildcardTriplet_1       );   // 20
            challenges.Add(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_0    );   // 21
            // D34 appears four times: at 22, 40 and 43 in this method, and at 56 in
            // GetMarathonBucketChallenges2. Its suffixes run _0 to _3 in that order.
            challenges.Add(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_0);   // 22
            challenges.Add(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_0  );   // 23
            challenges.Add(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_0     );   // 24
            challenges.Add(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_0);   // 25
            challenges.Add(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_1 );   // 26
            challenges.Add(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_0   );   // 27
            challenges.Add(ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_0);   // 28
            challenges.Add(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_0     );   // 29
            challenges.Add(ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_1   );   // 30
            challenges.Add(ChallengeAndMedalId.D0_MarathonTimer_1             );   // 31
            // Index 32 holds the third D3 value. Inserting a line above it would move it to 33 and
            // shift every later index, including all of those in GetMarathonBucketChallenges2.
            challenges.Add(ChallengeAndMedalId.D3_MarathonGlassRaised_2       );   // 32
            challenges.Add(ChallengeAndMedalId.D1_MarathonTripletStreak_1     );   // 33
            challenges.Add(ChallengeAndMedalId.D30_MarathonGlassRaisedTimer_1      );   // 34
            challenges.Add(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_2  );   // 35
            challenges.Add(ChallengeAndMedalId.D32_MarathonGlassRaisedTimerNoMismatch_1);   // 36
            challenges.Add(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_1  );   // 37
            challenges.Add(ChallengeAndMedalId.D33_MarathonGlassRaisedAfterScore_2 );   // 38
            challenges.Add(ChallengeAndMedalId.D4_MarathonBlocksCleared_1     );   // 39
            challenges.Add(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_1);   // 40
            challenges.Add(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_1   );   // 41
            challenges.Add(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_1    );   // 42
            challenges.Add(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_2);   // 43
            challenges.Add(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_1   );   // 44
            challenges.Add(ChallengeAndMedalId.D53_MarathonWildcardTripletAfterScore_2 );   // 45
            challenges.Add(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_0     );   // 46
            challenges.Add(ChallengeAndMedalId.D7_MarathonScoreWithinMoves_1  );   // 47
            // Index 48 ends this method. GetMarathonBucketChallenges2 starts at 49, so moving a
            // line from one method to the other keeps Count at 91 but renumbers every value in
            // between.
            challenges.Add(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_1     );   // 48
        }
        /// <summary>
        /// Appends 42 Marathon values, which land at 49 to 90 when they follow the 49 from
        /// GetMarathonBucketChallenges1. On an empty list they would land at 0 to 41.
        /// </summary>
        private static void GetMarathonBucketChallenges2(List<ChallengeAndMedalId> challenges)
        {
            // Index 49, the third D00 value. D00 recurs at 74 as its last value, _3.
            challenges.Add(ChallengeAndMedalId.D00_MarathonNoMismatch_2       );   // 49
            challenges.Add(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_2    );   // 50
            challenges.Add(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_1);   // 51
            challenges.Add(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_1  );   // 52
            challenges.Add(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_2   );   // 53
            challenges.Add(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_3     );   // 54
            challenges.Add(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_1);   // 55
            challenges.Add(ChallengeAndMedalId.D34_MarathonGlassRaisedAfterScoreNoMismatch_3);   // 56
            challenges.Add(ChallengeAndMedalId.D4_MarathonBlocksCleared_2     );   // 57
            challenges.Add(ChallengeAndMedalId.D5_MarathonWildcardTriplet_2       );   // 58
            challenges.Add(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_2     );   // 59
            challenges.Add(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_2     );   // 60
            // From 61 on, the D6, D70 and D60 families appear, and none of them occur in
            // GetMarathonBucketChallenges1. D6 is at 61 and 72, D70 at 62 and 85, and D60 at 80
            // and 86.
            challenges.Add(ChallengeAndMedalId.D6_MarathonClearAfterBlocksHaveReachedBottomRow_0);   // 61
            challenges.Add(ChallengeAndMedalId.D70_MarathonScoreWithinMovesNoMismatch_0       );   // 62
            // D40 is at 21, 42, 50, 63 and 76, with suffixes rising from _0 to _4. Of the D4 stem,
            // D40 has the most entries.
            challenges.Add(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_3    );   // 63
            challenges.Add(ChallengeAndMedalId.D1_MarathonTripletStreak_2     );   // 64
            challenges.Add(ChallengeAndMedalId.D41_MarathonBlocksClearedNoMismatch_2);   // 65
            challenges.Add(ChallengeAndMedalId.D43_MarathonBlocksClearedAfterScore_3   );   // 66
            challenges.Add(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_2  );   // 67
            challenges.Add(ChallengeAndMedalId.D10_MarathonTripletStreakAfterScore_2  );   // 68
            challenges.Add(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_2    );   // 69
            challenges.Add(ChallengeAndMedalId.D7_MarathonScoreWithinMoves_2      );   // 70
            challenges.Add(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_3        );   // 71
            challenges.Add(ChallengeAndMedalId.D6_MarathonClearAfterBlocksHaveReachedBottomRow_1 );   // 72
            challenges.Add(ChallengeAndMedalId.D0_MarathonTimer_2                );   // 73
            challenges.Add(ChallengeAndMedalId.D00_MarathonNoMismatch_3          );   // 74
            challenges.Add(ChallengeAndMedalId.D51_MarathonWildcardTripletNoMismatch_2   );   // 75
            challenges.Add(ChallengeAndMedalId.D40_MarathonBlocksClearedTimer_4    );   // 76
            challenges.Add(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_3   );   // 77
            challenges.Add(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_3     );   // 78
            challenges.Add(ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_1  );   // 79
            challenges.Add(ChallengeAndMedalId.D60_MarathonClearAfterBlocksHaveReachedBottomRowNoMismatch_0      );   // 80
            challenges.Add(ChallengeAndMedalId.D50_MarathonWildcardTripletTimer_4  );   // 81
            // D42 is at 29, 48, 59, 71 and 82, which is five entries split across the two methods.
            challenges.Add(ChallengeAndMedalId.D42_MarathonBlocksClearedTimerNoMismatch_4          );   // 82
            challenges.Add(ChallengeAndMedalId.D7_MarathonScoreWithinMoves_3         );   // 83
            challenges.Add(ChallengeAndMedalId.D44_MarathonBlocksClearedAfterScoreNoMismatch_3     );   // 84
            challenges.Add(ChallengeAndMedalId.D70_MarathonScoreWithinMovesNoMismatch_1  );   // 85
            challenges.Add(ChallengeAndMedalId.D60_MarathonClearAfterBlocksHaveReachedBottomRowNoMismatch_1  );   // 86
            challenges.Add(ChallengeAndMedalId.D54_MarathonWildcardTripletAfterScoreNoMismatch_2  );   // 87
            challenges.Add(ChallengeAndMedalId.D01_MarathonNoMismatchTimer_4     );   // 88
            challenges.Add(ChallengeAndMedalId.D52_MarathonWildcardTripletTimerNoMismatch_4   );   // 89
            // Index 90 is the last Marathon value, so the returned list has Count 91. Like the
            // Heartbeat list, it ends on its NewHighscore value, and D8 occurs only here.
            challenges.Add(ChallengeAndMedalId.D8_MarathonNewHighscore_0);   // 90
        }

        /// <summary>
        /// Has the same steps as GetMarathonBucketChallenges: a new empty list,
        /// GetInfinipuzzleBucketChallenges1 fills indices 0 to 65, and whatever
        /// GetInfinipuzzleBucketChallenges2 appends starts at 66.
        /// </summary>
        private static List<ChallengeAndMedalId> GetInfinipuzzleBucketChallenges()
        {
            List<ChallengeAndMedalId> toReturn = new List<ChallengeAndMedalId>();
            GetInfinipuzzleBucketChallenges1(toReturn);
            GetInfinipuzzleBucketChallenges2(toReturn);
            return toReturn;
        }
        /// <summary>
        /// Appends 66 Infinipuzzle values, which land at indices 0 to 65 on the empty list from
        /// GetInfinipuzzleBucketChallenges. Here many names end in a digit followed by letters,
        /// such as _0SB, and those letters are kept as they stand.
        /// </summary>
        private static void GetInfinipuzzleBucketChallenges1(List<ChallengeAndMedalId> challenges)
        {
            // Indices 0 to 3 hold only the F0, F1 and F00 values, with no Modifier in their names.
            // The first Modifier value is at 4.
            challenges.Add(ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_0                                 );  // 0
            challenges.Add(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_0                    );  // 1
            challenges.Add(ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_1                                 );  // 2
            challenges.Add(ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_0                        );  // 3
            // Indices 4 to 6 bring in the _0SB, _0FB and _0W forms of F01. A suffix brought in by
            // F01 _0 later returns as F10 _0, F01 _1 and F02 _0 in that order: SB at 7 to 9, FB at
            // 11 to 13, W at 18 to 20.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SB                           );  // 4
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0FB                           );  // 5
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0W                            );  // 6
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SB             );  // 7
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SB                           );  // 8
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SB                   );  // 9
            // RCL follows the same steps as SB, FB and W. It is brought in here at 10, and its F10
            // _0, F01 _1 and F02 _0 forms sit at 22, 23 and 24.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RCL                          );  // 10
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0FB             );  // 11
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1FB                           );  // 12
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0FB                   );  // 13
            challenges.Add(ChallengeAndMedalId.F0_InfinipuzzleBlocksCleared_2                                 );  // 14
            challenges.Add(ChallengeAndMedalId.F00_InfinipuzzleBlocksClearedTimer_1                        );  // 15
            challenges.Add(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_1                    );  // 16
            // The S suffix is brought in at 17 and follows at 27 to 29. SBL, at 21, follows at 34
            // to 36, and RS, at 26, follows at 42 to 44.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0S                            );  // 17
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0W             );  // 18
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1W                            );  // 19
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0W                    );  // 20
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SBL                          );  // 21
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RCL            );  // 22
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RCL                          );  // 23
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RCL                  );  // 24
            // FastStory values are at 25, 48, 56 and 64, with suffixes _0, _2, _4 and _6 in that
            // order.
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_0                                      );  // 25
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0RS                           );  // 26
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0S              );  // 27
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1S                            );  // 28
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0S                    );  // 29
            // Index 30 starts a second round for SB: F01 _2, then F02 _1 and F10 _1 at 31 and 32.
            // FB, W, RCL and S repeat these three lines at 37, 45, 53 and 61.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2SB                           );  // 30
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1SB                   );  // 31
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1SB             );  // 32
            // DS is brought in at 33 and follows at 50 to 52. CF, at 41, follows at 58 to 60.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0DS                          );  // 33
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0SBL            );  // 34
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1SBL                          );  // 35
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0SBL                 );  // 36
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2FB                           );  // 37
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1FB                   );  // 38
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1FB             );  // 39
            challenges.Add(ChallengeAndMedalId.F1_InfinipuzzleSegmentsClearedTimer_2                    );  // 40
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CF                          );  // 41
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0RS             );  // 42
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1RS                          );  // 43
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0RS                 );  // 44
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2W                           );  // 45
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1W                    );  // 46
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1W              );  // 47
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_2                                      );  // 48
            // SSPT at 49 and CB at 57 are brought in with F01 _0. None of their F10, F01 _1 or F02
            // forms occur between indices 0 and 65.
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0SSPT                        );  // 49
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0DS             );  // 50
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1DS                          );  // 51
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0DS                  );  // 52
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2RCL                         );  // 53
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1RCL                  );  // 54
            // Index 55 closes the second round for RCL. Its F01 _2 and F02 _1 forms sit just
            // above, at 53 and 54.
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1RCL            );  // 55 
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_4                                      );  // 56
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_0CB                          );  // 57
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_0CF             );  // 58
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_1CF                          );  // 59
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_0CF                  );  // 60
            challenges.Add(ChallengeAndMedalId.F01_InfinipuzzleBlocksClearedModifier_2S                            );  // 61
            challenges.Add(ChallengeAndMedalId.F02_InfinipuzzleBlocksClearedModifierTimer_1S                   );  // 62
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_1S              );  // 63
            challenges.Add(ChallengeAndMedalId.F2_InfinipuzzleFastStory_6                                      );  // 64
            // Index 65 is the last value from this method and is the third F10 value for SB, _2.
            // The first value that GetInfinipuzzleBucketChallenges2 appends will land at 66.
            challenges.Add(ChallengeAndMedalId.F10_InfinipuzzleSegmentsClearedModifierTimer_2SB             );  // 65
        }
    }
}
