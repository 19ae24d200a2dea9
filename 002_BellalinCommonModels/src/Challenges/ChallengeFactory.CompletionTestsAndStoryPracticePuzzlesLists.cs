/*
 * Builds the predicates that decide whether a challenge counts as completed for a player profile,
 * and the ordered lists of challenge and medal ids for the story and practice-puzzle buckets. Each
 * factory method captures its arguments in a Challenge.TestCompletedDelegate closure that is later
 * called with a challenge and a profile and reads stats, selected level or world, and puzzle
 * settings from the profile. Many of these closures also call CalculateStartingValue on the
 * challenge when a condition fails. Other stats are compared directly against the profile's
 * current values. The bucket methods fill a new list in a fixed order, and the practice-puzzle one
 * does so through helpers that append in sequence.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a test that passes only when TestStatInternal accepts statTypeA against
        /// minimumValueA and the profile's current statTypeB is at least minimumValueB. Any failed
        /// condition makes it call CalculateStartingValue before returning false. For example, with
        /// minimumValueB 3 and a current statTypeB of 2, the test fails and the starting value is
        /// recalculated even if statTypeA alone would have passed.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB)
        {
            // The lambda captures the four arguments, so every call of the returned delegate uses
            // the same stats and thresholds against whatever profile it is given.
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // The && short-circuits: statTypeB is read only after TestStatInternal returns
                // true. statTypeB is compared by its absolute value from the profile, not relative
                // to the challenge's starting value.
                if (TestStatInternal(challenge, profile, statTypeA, minimumValueA) && profile.Stats.Get(statTypeB) >= minimumValueB)
                {
                    return true;
                }

                // Reached on any failed condition, whichever one failed. The starting value is
                // recomputed from the current profile before the next query.
                challenge.CalculateStartingValue(challenge, profile);

                return false;
            });
        }

        /// <summary>
        /// Three-stat form of the test above: TestStatInternal must accept statTypeA, and statTypeB
        /// and statTypeC must each be at least their minimum by absolute value. With minimums 10
        /// and 4 for B and C, values 10 and 3 fail on C and trigger the recalculation.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB, StatType statTypeC, int minimumValueC)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // Conditions are checked left to right and stop at the first false one. C is never
                // read if A or B already fails.
                if (TestStatInternal(challenge, profile, statTypeA, minimumValueA) 
                    && profile.Stats.Get(statTypeB) >= minimumValueB 
                    && profile.Stats.Get(statTypeC) >= minimumValueC)
                {
                    return true;
                }

                // A failed query of this three-stat test recalculates the starting value in the
                // same way as the two-stat form.
                challenge.CalculateStartingValue(challenge, profile);

                return false;
            });
        }

        /// <summary>
        /// Returns a test that needs TestStatInternal to accept statType and statWhichMustEqualZero
        /// to be exactly zero. A value of 1 in that stat fails the test, and so does a negative
        /// value, since the check is equality and not "at most zero". On failure the starting value
        /// is recalculated.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statType, int minimumValue, StatType statWhichMustEqualZero)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // The zero check runs only after TestStatInternal returns true.
                if (TestStatInternal(challenge, profile, statType, minimumValue) && profile.Stats.Get(statWhichMustEqualZero) == 0)
                {
                    return true;
                }

                // The recalculation also happens when only the zero check failed.
                challenge.CalculateStartingValue(challenge, profile);

                return false;
            });
        }

        /// <summary>
        /// Combines the two-stat and must-be-zero forms. TestStatInternal must accept statTypeA,
        /// statTypeB must be at least minimumValueB, and statWhichMustEqualZero must equal zero.
        /// Any failure recalculates the starting value and returns false.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried(StatType statTypeA, int minimumValueA, StatType statTypeB, int minimumValueB, StatType statWhichMustEqualZero)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // The zero-stat condition is evaluated last, so it is read only when the first two
                // conditions hold.
                if (TestStatInternal(challenge, profile, statTypeA, minimumValueA) 
                    && profile.Stats.Get(statTypeB) >= minimumValueB 
                    && profile.Stats.Get(statWhichMustEqualZero) == 0)
                {
                    return true;
                }

                // A failure in any of the three conditions leads here before false is returned.
                challenge.CalculateStartingValue(challenge, profile);

                return false;
            });
        }

        /// <summary>
        /// Returns a test tied to one level. If the profile's selected level is not levelId, it
        /// recalculates the starting value and fails. Otherwise it returns TestStatInternal for
        /// statType with a minimum of 1.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestLevelCompleted(StatType statType, int levelId)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // The level check runs before any stat is read. A query while a different level is
                // selected never reaches TestStatInternal.
                if (profile.SelectedLevelId != levelId)
                {
                    // Only the wrong-level path recalculates here. When the level matches but
                    // TestStatInternal returns false, this method leaves the starting value
                    // untouched.
                    challenge.CalculateStartingValue(challenge, profile);
                    return false;
                }

                // A minimum of 1 is passed, so the stat is tested against one unit for the
                // selected level.
                return TestStatInternal(challenge, profile, statType, 1);
            });
        }

        /// <summary>
        /// Returns a test that ignores the challenge argument and only compares the profile's
        /// FurthestStoryLevelCompleted stat with levelId. With levelId 5, a furthest value of 5 or
        /// more passes and 4 fails. Nothing is recalculated on failure.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedStory(int levelId)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                return profile.Stats.Get(StatType.FurthestStoryLevelCompleted) >= levelId;
            });
        }

        /// <summary>
        /// Returns a test for a practice puzzle in one world. It fails, after recalculating the
        /// starting value, when the profile's selected world differs from worldIndex, or when
        /// canReset is false and the session has at least one reset. Otherwise it returns
        /// TestStatInternal for statType with a minimum of 1.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, int worldIndex, bool canReset)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // When canReset is true, !canReset is false, so the reset count is not read at
                // all. When canReset is false, a reset count of 1 or more fails the test even in
                // the right world.
                if (profile.SelectedWorld != worldIndex 
                    || (!canReset && profile.Stats.Get(StatType.StoryPracticePuzzleResetsInSession) > 0))
                {
                    // The wrong-world and disallowed-reset cases both recalculate the starting
                    // value before failing.
                    challenge.CalculateStartingValue(challenge, profile);
                    return false;
                }

                return TestStatInternal(challenge, profile, statType, 1);
            });
        }

        /// <summary>
        /// Extends the practice-puzzle test with a bit mask. Once the world and reset checks pass,
        /// every bit set in requiredModifierBits must also be set in the profile's practice-puzzle
        /// settings packet before TestStatInternal is consulted.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, int worldIndex, bool canReset, ushort requiredModifierBits)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // Same world and reset gate as the three-argument form. It is checked before the
                // settings are touched.
                if (profile.SelectedWorld != worldIndex
                    || (!canReset && profile.Stats.Get(StatType.StoryPracticePuzzleResetsInSession) > 0))
                {
                    // The recalculation happens only on this path. The null-settings and mask
                    // failures below return false without it.
                    challenge.CalculateStartingValue(challenge, profile);
                    return false;
                }

                // Missing practice-puzzle settings make the test fail outright, so the mask is
                // never applied to a null object.
                if (profile.PracticePuzzleSettings == null)
                {
                    return false;
                }

                // ANDing the packet with the mask keeps only the required bits. The result equals
                // the mask only if all of them are set. For a mask of 0b0101, a packet of 0b0111
                // passes and 0b0110 gives 0b0100 and fails. A mask of 0 always satisfies this
                // check. TestStatInternal runs only after the mask matches.
                return ((profile.PracticePuzzleSettings.ConfigurationModifierSettingsPacket & requiredModifierBits) == requiredModifierBits)
                    && TestStatInternal(challenge, profile, statType, 1);
            });
        }

        /// <summary>
        /// The same test with the required modifier bits given as pattern flags.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, int worldIndex, bool canReset, PatternMatrix requiredModifiers)
        {
            // The explicit cast turns the PatternMatrix value into the ushort mask the bit test
            // expects, so both overloads share one closure body.
            return TestCompletedPracticePuzzle(statType, worldIndex, canReset, (ushort)requiredModifiers);
        }

        /// <summary>
        /// The same test with the world index given unsigned.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestCompletedPracticePuzzle(StatType statType, uint worldIndex, bool canReset)
        {
            // Casts the unsigned index to int so it can be compared with the profile's selected
            // world in the int-based overload.
            return TestCompletedPracticePuzzle(statType, (int)worldIndex, canReset);
        }

        /// <summary>
        /// Returns a test that holds back until scoreStat exceeds scoreToTestStat. Until then it
        /// keeps the challenge's starting value equal to the current testStat and fails. After that
        /// it returns TestStatInternal for testStat against minimumTestValue. With scoreToTestStat
        /// 1000, a score of exactly 1000 still counts as "not yet", and 1001 starts the real test.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAfterScore(StatType testStat, int minimumTestValue, StatType scoreStat, int scoreToTestStat)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // The comparison is <=, so reaching the threshold exactly is not enough to start
                // testing.
                if (profile.Stats.Get(scoreStat) <= scoreToTestStat)
                {
                    // The starting value is assigned directly from the test stat instead of going
                    // through CalculateStartingValue. The baseline therefore follows testStat
                    // right up to the moment the score threshold is crossed.
                    challenge.StartingValue = profile.Stats.Get(testStat);
                    return false;
                }

                return TestStatInternal(challenge, profile, testStat, minimumTestValue);
            });
        }

        /// <summary>
        /// Returns a test that needs infinipuzzle settings to exist, all bits of
        /// requiredModifierBits to be set in their packet, and TestStatInternal to accept statType
        /// at minimumValue. It never touches the challenge's starting value, so no failure here
        /// recalculates anything.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAgainstInfinipuzzleModifierBits(StatType statType, int minimumValue, ushort requiredModifierBits)
        {
            return new Challenge.TestCompletedDelegate((Challenge challenge, Players.Profiles.IPlayerProfile profile) =>
            {
                // The null check comes first, so the packet is read only when settings exist. The
                // mask is checked as in the practice-puzzle test, and TestStatInternal runs last.
                return ((profile.InfinipuzzleSettings != null)
                     && ((profile.InfinipuzzleSettings.ConfigurationModifierSettingsPacket & requiredModifierBits) == requiredModifierBits)
                     && TestStatInternal(challenge, profile, statType, minimumValue));
            });
        }

        /// <summary>
        /// Builds a new list of the 37 story ids, A_Story_0 through A_Story_36, in ascending order.
        /// A fresh list is created on every call, so a caller that changes it does not affect later
        /// calls.
        /// </summary>
        private static List<ChallengeAndMedalId> GetStoryBucketChallenges()
        {
            // The list starts empty and grows through the Add calls below, which define its order.
            var challenges = new List<ChallengeAndMedalId>();

            challenges.Add(ChallengeAndMedalId.A_Story_0);
            challenges.Add(ChallengeAndMedalId.A_Story_1);
            challenges.Add(ChallengeAndMedalId.A_Story_2);
            challenges.Add(ChallengeAndMedalId.A_Story_3);
            challenges.Add(ChallengeAndMedalId.A_Story_4);
            challenges.Add(ChallengeAndMedalId.A_Story_5);
            challenges.Add(ChallengeAndMedalId.A_Story_6);
            challenges.Add(ChallengeAndMedalId.A_Story_7);
            challenges.Add(ChallengeAndMedalId.A_Story_8);
            challenges.Add(ChallengeAndMedalId.A_Story_9);
            challenges.Add(ChallengeAndMedalId.A_Story_10);
            challenges.Add(ChallengeAndMedalId.A_Story_11);
            challenges.Add(ChallengeAndMedalId.A_Story_12);
            challenges.Add(ChallengeAndMedalId.A_Story_13);
            challenges.Add(ChallengeAndMedalId.A_Story_14);
            challenges.Add(ChallengeAndMedalId.A_Story_15);
            challenges.Add(ChallengeAndMedalId.A_Story_16);
            challenges.Add(ChallengeAndMedalId.A_Story_17);
            challenges.Add(ChallengeAndMedalId.A_Story_18);
            challenges.Add(ChallengeAndMedalId.A_Story_19);
            challenges.Add(ChallengeAndMedalId.A_Story_20);
            challenges.Add(ChallengeAndMedalId.A_Story_21);
            challenges.Add(ChallengeAndMedalId.A_Story_22);
            challenges.Add(ChallengeAndMedalId.A_Story_23);
            challenges.Add(ChallengeAndMedalId.A_Story_24);
            challenges.Add(ChallengeAndMedalId.A_Story_25);
            challenges.Add(ChallengeAndMedalId.A_Story_26);
            challenges.Add(ChallengeAndMedalId.A_Story_27);
            challenges.Add(ChallengeAndMedalId.A_Story_28);
            challenges.Add(ChallengeAndMedalId.A_Story_29);
            challenges.Add(ChallengeAndMedalId.A_Story_30);
            challenges.Add(ChallengeAndMedalId.A_Story_31);
            challenges.Add(ChallengeAndMedalId.A_Story_32);
            challenges.Add(ChallengeAndMedalId.A_Story_33);
            challenges.Add(ChallengeAndMedalId.A_Story_34);
            challenges.Add(ChallengeAndMedalId.A_Story_35);
            challenges.Add(ChallengeAndMedalId.A_Story_36);

            return challenges;
        }

        /// <summary>
        /// Creates one list and passes it through six helper methods in turn, each appending its
        /// ids. The call order therefore fixes where each helper's block sits in the result. Moving
        /// a call changes the positions of every id after it.
        /// </summary>
        private static List<ChallengeAndMedalId> GetPracticePuzzlesBucketChallenges()
        {
            // The same list instance is shared by all six helpers, which append to it and return
            // nothing.
            var challenges = new List<ChallengeAndMedalId>();

            GetPracticePuzzlesBucketChallenges1(challenges);
            GetPracticePuzzlesBucketChallenges2(challenges);
            GetPracticePuzzlesBucketChallenges3(challenges);
            GetPracticePuzzlesBucketChallenges4(challenges);
            GetPracticePuzzlesBucketChallenges5(challenges);
            GetPracticePuzzlesBucketChallenges6(challenges);

            return challenges;
        }

        /// <summary>
        /// Appends seventy ids: ten groups, for suffixes 0 through 9, of seven ids each. Each group
        /// keeps the same sequence of B00, B10, B01, B20, B11, B21, B12, so an id's position is its
        /// suffix times seven plus its slot in that sequence.
        /// </summary>
        private static void GetPracticePuzzlesBucketChallenges1(List<ChallengeAndMedalId> challenges)
        {
            // First group, suffix 0. This slot order is repeated unchanged for every later suffix.
            challenges.Add(ChallengeAndMedalId.B00_PP2Star_0);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_0);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_0);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_0);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_0);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_0);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_0);

            // Suffix 1 group, same seven-slot order.
            challenges.Add(ChallengeAndMedalId.B00_PP2Star_1);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_1);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_1);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_1);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_1);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_1);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_1);

            challenges.Add(ChallengeAndMedalId.B00_PP2Star_2);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_2);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_2);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_2);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_2);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_2);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_2);

            challenges.Add(ChallengeAndMedalId.B00_PP2Star_3);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_3);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_3);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_3);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_3);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_3);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_3);

            challenges.Add(ChallengeAndMedalId.B00_PP2Star_4);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_4);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_4);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_4);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_4);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_4);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_4);

            challenges.Add(ChallengeAndMedalId.B00_PP2Star_5);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_5);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_5);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_5);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_5);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_5);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_5);

            // Suffix 6 group. Keeping the slot order identical across groups keeps the positional
            // pattern intact.
            challenges.Add(ChallengeAndMedalId.B00_PP2Star_6);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_6);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_6);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_6);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_6);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_6);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_6);

            challenges.Add(ChallengeAndMedalId.B00_PP2Star_7);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_7);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_7);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_7);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_7);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_7);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_7);

            challenges.Add(ChallengeAndMedalId.B00_PP2Star_8);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_8);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_8);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_8);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_8);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_8);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_8);

            // Last group in this helper, suffix 9. The next helper continues with suffix 10.
            challenges.Add(ChallengeAndMedalId.B00_PP2Star_9);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_9);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_9);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_9);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_9);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_9);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_9);
        }

        /// <summary>
        /// Appends the seven-slot group for suffix 10, then the first run of suffix-11 ids, which
        /// mix B3 and B30 entries with varying tag suffixes. That is 66 ids in total.
        /// </summary>
        private static void GetPracticePuzzlesBucketChallenges2(List<ChallengeAndMedalId> challenges)
        {
            // Suffix 10 uses the same seven-slot order as the groups in the first helper.
            challenges.Add(ChallengeAndMedalId.B00_PP2Star_10);
            challenges.Add(ChallengeAndMedalId.B10_PP1StarTimer_10);
            challenges.Add(ChallengeAndMedalId.B01_PP3Star_10);
            challenges.Add(ChallengeAndMedalId.B20_PP2StarNoMismatch_10);
            challenges.Add(ChallengeAndMedalId.B11_PP2StarTimer_10);
            challenges.Add(ChallengeAndMedalId.B21_PP3StarNoMismatch_10);
            challenges.Add(ChallengeAndMedalId.B12_PP3StarTimer_10);

            // From here the ids no longer follow a fixed repeating pattern. The written order is
            // the bucket order, and B3 and B30 entries are interleaved as listed.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_DS_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_CF_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_W);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_CB);
            // First B30 entry in the list. From this point B30 and B3 ids alternate irregularly
            // rather than forming separate blocks.
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W);
        }

        /// <summary>
        /// Appends the next 58 suffix-11 ids directly after the previous helper's entries, still
        /// interleaving B3 and B30 ids in the written order.
        /// </summary>
        private static void GetPracticePuzzlesBucketChallenges3(List<ChallengeAndMedalId> challenges)
        {
            // Continues straight on from the last id appended by the second helper. Reordering
            // lines here shifts every later position in the bucket.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL);
            // Three-tag B3 ids and two-tag B30 ids keep alternating with no regrouping, so the
            // order stays exactly as written.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_FB_CB);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_RCL);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CF_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_DS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_W_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SSPT_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_RS);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CF_CB);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_SSPT);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_W_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_RS);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_SSPT);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF);
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SBL);
            challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF);
            // Last id added by this helper. The fourth helper appends next.
            challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_RS);
        }
    }
}
