/*
 * Fills a caller-supplied list with fixed tug-of-war challenge and medal identifiers, one method
 * per numbered bucket. Each method is a hard-coded sequence of `List.Add` calls with no branching,
 * so the result depends only on which method runs. Neither method clears the list or checks what
 * it already holds, so calling both on one list, or one method twice, stacks their entries in call
 * order. A null list throws on the first `Add`. Across the two methods no identifier is added
 * twice, so their buckets do not overlap.
 */
using Bellalin.Common.Models;
using System.Collections.Generic;
namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Appends 46 identifiers to the end of `challenges`, after anything it already holds.
        /// Because `List.Add` keeps insertion order, the order of these lines is the order a reader
        /// of the list sees. So moving a line changes positions even when the set of values stays
        /// the same. For example, if the list held 3 items before the call, the first value added
        /// here ends up at index 3 and the last at index 48.
        /// </summary>
        private static void GetTugOfWarBucketChallenges10(List<ChallengeAndMedalId> challenges)
        {
            // The suffix numbers are not sorted. Within the H531 group they run 7, 16, 24, 33 and
            // then later 8, 17, 25. Keep this order rather than sorting when editing.
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_7);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_35);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_58);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_70);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_44);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_16);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_53);
            // The two H23 timer identifiers, suffixes 8 and 9, are added only in this bucket.
            // Bucket 11 has none.
            challenges.Add(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_8);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_24);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_81);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_61);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_33);
            challenges.Add(ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_9);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_47);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_70);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_78);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_41);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_87);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_50);
            // Several families are interleaved here. H030Rb with suffix 104, for instance, sits
            // between H531 entries. Any code that relies on a family's position in the list sees
            // it only through this line order.
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_104);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_58);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_116);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_67);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_75);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_84);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_93);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_62);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_82);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_59);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_71);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_8);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_79);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_17);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_25);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_88);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_34);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_42);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_94);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_51);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_59);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_68);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_105);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_71);

            // The blank line above only separates the statements. The three additions below are
            // still part of bucket 10 and run in the same pass.
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_76);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_85);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_117);
        }
        /// <summary>
        /// Appends 28 identifiers to `challenges` in the order written, without clearing the list
        /// first. None of these values appears in bucket 10, so calling both methods on one list
        /// gives 74 entries with no repeats. The only repeats would come from entries the caller
        /// had already placed in the list.
        /// </summary>
        private static void GetTugOfWarBucketChallenges11(List<ChallengeAndMedalId> challenges)
        {
            // Bucket 11 mostly continues the H531 suffixes just past those used in bucket 10. For
            // example, bucket 10 stops at 25 and 34, and this bucket adds 26 and 35.
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_26);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_80);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_83);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_35);
            challenges.Add(ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_89);
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_106);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_43);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_52);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_60);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_69);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_95);

            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_77);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_86);
            // Two statements share this line. The second adds H531 suffix 44, so this line
            // accounts for two of the 28 entries and is easy to miss when counting or reordering.
            challenges.Add(ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_118); challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_44);
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_107);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_53);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_61);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_70);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_78);
            // H030Rb suffix 119 is the last of the four H030Rb entries in this bucket. The others
            // are 83, 95 and 107.
            challenges.Add(ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_119);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_87);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_62);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_71);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_79);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_88);
            // After suffix 88 on the previous line, the sequence drops back to 80 and then 89. The
            // list therefore ends with 88, 80, 89 in that order, not in ascending order.
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_80);
            challenges.Add(ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_89);
        }
    }
}
