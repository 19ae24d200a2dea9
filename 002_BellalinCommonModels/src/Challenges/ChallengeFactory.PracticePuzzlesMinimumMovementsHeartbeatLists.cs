/*
 * Supplies fixed, hand-ordered lists of ChallengeAndMedalId values for several challenge buckets,
 * as part of the static ChallengeFactory partial class. Three practice-puzzle helpers append their
 * entries to a list the caller passes in. The minimum-movements and heartbeat methods each
 * allocate a new list and return it. The heartbeat method fills its list by passing that one
 * instance to two further helpers in turn. None of the methods shown keeps fields; each works only
 * on the list it is given or creates, so entry order comes solely from the sequence of Add calls
 * and helper calls.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Appends 76 entries to the caller's list without clearing it. Anything already in the
        /// list stays in front of these entries. Calling this twice on one list adds every entry
        /// twice, because List&lt;T&gt;.Add never checks for duplicates. The list must be non-null,
        /// or the first Add throws a NullReferenceException. Two families are interleaved here: 60
        /// B3_PP3Star entries and 16 B30_PP3StarNoMismatch entries.
        /// </summary>
        private static void GetPracticePuzzlesBucketChallenges4(List<ChallengeAndMedalId> challenges)
        {
            // Position follows line order. If the list arrives empty, this entry lands at index 0
            // and the final entry of this method at index 75. Inserting, removing or reordering a
            // line shifts the index of every entry after it.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS_CB);
            // First B30_PP3StarNoMismatch entry in this method. In this method those entries carry
            // two tokens after _11_, while the B3_PP3Star entries around them carry three. In the
            // other two practice-puzzle helpers, every entry carries three tokens after _11_.
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CF_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_DS_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_CF);
            // Last of the 76 additions, so a list that started empty has Count 76 when this method
            // returns.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_DS_SSPT);
        }

        /// <summary>
        /// Appends 83 entries to the caller's list under the same rules as the previous helper: no
        /// clearing, no duplicate check, and a null list fails on the first Add. Its first 28
        /// additions mix 12 B3_PP3Star entries with 16 B30_PP3StarNoMismatch entries; everything
        /// after that is from the B30 family. If the 76-entry helper ran first on the same empty
        /// list, these entries occupy indices 76 through 158.
        /// </summary>
        private static void GetPracticePuzzlesBucketChallenges5(List<ChallengeAndMedalId> challenges)
        {
            // First of the 12 B3_PP3Star entries in this method, all of which fall within its
            // first 28 additions.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_SSPT);
            // First B30_PP3StarNoMismatch entry here. Unlike that family's entries in the previous
            // helper, it carries three tokens after _11_.
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_W);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_DS_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SBL);
            // Last B3_PP3Star entry added anywhere in these helpers. Every practice-puzzle entry
            // from here to the end of the last helper belongs to the B30_PP3StarNoMismatch family.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RCL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S);
            // Final of the 83 additions; a list that started empty has Count 83 when this method
            // returns.
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT);
        }

        /// <summary>
        /// Appends 39 entries, all from the B30_PP3StarNoMismatch family, under the same rules:
        /// existing entries stay in front, repeats are not filtered, and a null list fails on the
        /// first Add. The three helpers add 76 + 83 + 39 = 198 entries in total. A list filled by
        /// all three from empty ends with Count 198, and this method's entries sit at indices 159
        /// through 197.
        /// </summary>
        private static void GetPracticePuzzlesBucketChallenges6(List<ChallengeAndMedalId> challenges)
        {
            // Because every entry in this method is B30_PP3StarNoMismatch, a list filled by this
            // helper alone holds no B3_PP3Star entries.
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_SSPT);
            // Last of the 39 additions. For a list passed in holding n entries, this one ends at
            // index n + 38.
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_CB);
        }

        /// <summary>
        /// Builds and returns a new list on every call, so each caller gets its own instance and
        /// changes to it do not reach other callers or later calls. It holds 99 entries,
        /// C_MinMoves_0 through C_MinMoves_98, added in ascending numeric order with none skipped.
        /// As a result, each entry's index equals the number in its name: index 0 holds
        /// C_MinMoves_0 and index 98 holds C_MinMoves_98.
        /// </summary>
        private static List<ChallengeAndMedalId> GetMinimumMovementsBucketChallenges()
        {
            // The list is created without a capacity, so it grows as entries are added. List<T>
            // starts at 4 and doubles, so filling 99 entries passes through capacities 4, 8, 16,
            // 32, 64 and 128, leaving 29 unused slots at return.
            List<ChallengeAndMedalId> challenges = new List<ChallengeAndMedalId>();
            // The sequence starts at 0, not 1, which keeps each index equal to the number in the
            // entry's name. Starting at 1 would put every entry one position below its number.
            challenges.Add(ChallengeAndMedalId.C_MinMoves_0);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_1);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_2);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_3);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_4);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_5);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_6);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_7);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_8);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_9);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_10);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_11);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_12);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_13);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_14);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_15);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_16);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_17);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_18);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_19);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_20);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_21);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_22);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_23);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_24);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_25);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_26);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_27);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_28);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_29);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_30);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_31);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_32);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_33);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_34);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_35);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_36);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_37);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_38);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_39);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_40);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_41);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_42);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_43);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_44);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_45);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_46);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_47);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_48);
            // Index 49 is the middle of the 99 entries, with 49 entries before it and 49 after.
            challenges.Add(ChallengeAndMedalId.C_MinMoves_49);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_50);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_51);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_52);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_53);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_54);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_55);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_56);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_57);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_58);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_59);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_60);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_61);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_62);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_63);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_64);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_65);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_66);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_67);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_68);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_69);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_70);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_71);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_72);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_73);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_74);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_75);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_76);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_77);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_78);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_79);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_80);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_81);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_82);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_83);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_84);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_85);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_86);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_87);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_88);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_89);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_90);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_91);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_92);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_93);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_94);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_95);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_96);
            challenges.Add(ChallengeAndMedalId.C_MinMoves_97);
            // Last entry. An entry appended after it keeps the index-equals-number pattern only if
            // it is C_MinMoves_99.
            challenges.Add(ChallengeAndMedalId.C_MinMoves_98);
            // Count here is 99 on every call, since the method always starts from a fresh list.
            return challenges;
        }

        /// <summary>
        /// Builds a new list on every call, hands that same instance to two helpers in turn, then
        /// returns it. The first helper always receives an empty list; the second receives whatever
        /// the first left in it. Swapping the two calls would change which helper sees the empty
        /// list. The returned instance is not cached, so separate calls give separate lists.
        /// </summary>
        private static List<ChallengeAndMedalId> GetHeartbeatBucketChallenges()
        {
            // The list starts empty, so the first helper below receives a list with Count 0.
            List<ChallengeAndMedalId> challenges = new List<ChallengeAndMedalId>();
            GetHeartbeatBucketChallenges1(challenges);
            // Runs second on the same instance, so it starts from an empty list only if the first
            // helper added nothing.
            GetHeartbeatBucketChallenges2(challenges);
            // No copy is made; the list returned is the same instance both helpers worked on.
            return challenges;
        }
    }
}
