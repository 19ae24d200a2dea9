/*
 * Builds the Tug of War challenge objects for one fixed group of challenge ids.
 * GetTugOfWar1490To1515Challenge switches on the id and returns a new Challenge on each call, or
 * null when the id is not in this group. Each listed id has two constructor calls, chosen by
 * isCompleted. The incomplete form adds a tail of arguments: the shared
 * statsHTugOfWarMatchVictories and noEnhancer values, a tracked StatType, a starting value read
 * from that same stat, and a test built by TestStat or TestStatAndResetStartingValueWhenQueried.
 * The completed form stops after the thirteen display and bucket arguments. The method keeps no
 * state of its own.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// What is the unique set of challenges?  Just this list, but that's
    /// a lot of hardcoded challenge stuff.  I mean, tests and bucket
    /// assignments.  Level ranges help with counting but don't matter
    /// otherwise.
    /// </summary>
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Returns a fresh Challenge for each listed id and null for anything else, so callers must
        /// check for null. The order of the cases has no effect on which one runs. In the order
        /// given, the fifth constructor argument never decreases: it runs from 4100 in the first
        /// cases to 4325 in the last.
        /// </summary>
        private static Challenge GetTugOfWar1490To1515Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Several pairings hold in every case below, and an edit must keep them. The count
            // shown as a ContentString literal equals the first threshold in the test call. Each
            // modifier text goes with one bucket number and one play stat. The opponent text
            // matches the stat family of the tracked stat. Every case uses ForegroundTugOfWar,
            // TugOfWarBucket and StringId.TugOfWar as the first display string.
            switch (challengeId)
            {
                // Human opponents with the toggling-blockers modifier. The test checks
                // TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar against 3 and
                // ConsecutiveMatchPlaysUsingFloatingBlockers against 1, and the displayed "3" is
                // the same number as that first threshold. The text
                // ConfigurationModifierTogglingBlockers is paired here with the FloatingBlockers
                // play stat and with bucket number 209.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_2:
                    {
                        // Only an incomplete challenge gets the tracking tail. The reset-on-query
                        // test form is used here, with a threshold of 3. Every
                        // TestStatAndResetStartingValueWhenQueried call in this method has a
                        // threshold of 2 or 3, and every plain TestStat call has a threshold of 1.
                        if (!isCompleted)
                        {
                            // The tracked stat, the StartingValueFromStat argument and the first
                            // stat in the test are the same StatType. This holds in every case
                            // here, so changing the tracked stat means changing all three
                            // references together.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow06,
                                ChallengeImage.ForegroundTugOfWar,
                                4100,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                209,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                        }

                        // The completed form repeats the first thirteen arguments of the
                        // incomplete form unchanged, down to the 209 bucket number. Editing images
                        // or text in only one branch would make the two forms of this id differ.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow06,
                            ChallengeImage.ForegroundTugOfWar,
                            4100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209);
                    }

                // Rubber-banding variant against medium bots, marked by the RubberBanding text id.
                // The test has three conditions: 3 on
                // TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 1 on
                // ConsecutiveMatchPlaysUsingStaggeredBlockLock, and 1 on
                // ConsecutiveMatchPlaysWithRubberBandingEnabled. Staggered block lock goes with
                // bucket number 609 here, as in every case that names it.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_52:
                    {
                        // Extra conditions follow the first stat and threshold as stat, value
                        // pairs. This case has two pairs, the same shape the handicapping cases
                        // use for their modifier and handicap-level conditions.
                        if (!isCompleted)
                        {
                            // RobotMediumPlural matches the MediumBotOrHarder stat. Across the
                            // method, RobotMedium text goes with that stat family, RobotHard with
                            // HardBotOrHarder, RobotNightmare with NightmareBot, and PlayerHuman
                            // text with AnyHuman.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow07,
                                ChallengeImage.ForegroundTugOfWar,
                                4100,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                609,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }

                        // Completed form for the rubber-banding medium-bot case, keeping
                        // Rainbow07, 4100 and 609 as above. No two cases here share a small
                        // background image.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow07,
                            ChallengeImage.ForegroundTugOfWar,
                            4100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609);
                    }

                // A single win against a nightmare bot with toggling blockers. The count text is
                // "1", and the test is TestStat on the consecutive nightmare-bot stat with 1, plus
                // FloatingBlockers with 1. This case shares 209 and the toggling-blockers text
                // with the first human case.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_6:
                    {
                        // The threshold is 1, so plain TestStat is used rather than the
                        // reset-on-query form. Only the opponent text, its stat, the count and the
                        // small background Rainbow08 differ from the first case.
                        if (!isCompleted)
                        {
                            // The singular RobotNightmare text is used with a count of "1". That
                            // pairing of singular text with "1" holds for each singular opponent
                            // text in this method.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow08,
                                ChallengeImage.ForegroundTugOfWar,
                                4100,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                209,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                        }

                        // Completed form, with the same 4100, 209 and Rainbow08 as the incomplete
                        // branch and no tracking arguments.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow08,
                            ChallengeImage.ForegroundTugOfWar,
                            4100,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierTogglingBlockers),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            209);
                    }

                // Nightmare bot with wildcards, and the first case whose fifth argument rises to
                // 4125. Wildcards go with bucket number 309 and with
                // ConsecutiveMatchPlaysUsingWildcards in the test, here with a threshold of 1 on
                // the consecutive nightmare-bot stat.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_18:
                    {
                        // Plain TestStat, since the threshold is 1. The tracked stat is the
                        // consecutive nightmare-bot counter, not
                        // TotalMatchVictoriesOverNightmareBotTugOfWar, which the later no-modifier
                        // nightmare case uses.
                        if (!isCompleted)
                        {
                            // The display arguments place the modifier text fourth and leave the
                            // fifth null, as every case without a plural handicapping text id
                            // does.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow10,
                                ChallengeImage.ForegroundTugOfWar,
                                4125,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                        }

                        // Completed form, keeping 4125, Rainbow10 and the 309 bucket number paired
                        // with wildcards.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver01,
                            ChallengeImage.BackgroundSmallRainbow10,
                            ChallengeImage.ForegroundTugOfWar,
                            4125,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.RobotNightmare),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309);
                    }

                // First handicapping case, using the plural handicapping text id. Its fifth
                // display argument "3" matches ConsecutiveMatchPlaysUsingHandicapLevel3 in the
                // test. The test asks for 3 medium-or-harder bot wins, 1 repeated-color-lock play
                // and 1 level-3 handicap play.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_21:
                    {
                        // Reset-on-query test with threshold 3. Repeated color lock goes with
                        // bucket number 409 and ConsecutiveMatchPlaysUsingRepeatedColorLock in
                        // every case that names it.
                        if (!isCompleted)
                        {
                            // The fifth ContentString is non-null only in the
                            // UsingModifierHandicappingPlural cases, where it carries the handicap
                            // level text. In every other case it is null.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver01,
                                ChallengeImage.BackgroundSmallRainbow11,
                                ChallengeImage.ForegroundTugOfWar,
                                4150,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                new ContentString("3"),
                                ChallengeBucketId.TugOfWarBucket,
                                409,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }

                        // Completed form. It must keep the handicap text "3" in the fifth slot so
                        // both forms show the same wording.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver01,
                        ChallengeImage.BackgroundSmallRainbow11,
                        ChallengeImage.ForegroundTugOfWar,
                        4150,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        409);
                    }

                // Same shape as the previous case, with Sprouts in place of repeated color lock:
                // bucket number 509, play stat ConsecutiveMatchPlaysUsingSprouts, and handicap
                // text "3" paired with HandicapLevel3. From this case on, the big background is
                // BackgroundBigSilver02; the first five cases use BackgroundBigSilver01.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_30:
                    {
                        // Trace of the test: the medium-or-harder stat with 3, then Sprouts with
                        // 1, then HandicapLevel3 with 1. The first threshold 3 matches the "3"
                        // shown as the count.
                        if (!isCompleted)
                        {
                            // Copper01 begins the run of copper small backgrounds that follows the
                            // rainbow ones.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper01,
                                ChallengeImage.ForegroundTugOfWar,
                                4150,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                new ContentString("3"),
                                ChallengeBucketId.TugOfWarBucket,
                                509,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                        }

                        // Completed form, carrying the same two "3" texts: the win count and the
                        // handicap level.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper01,
                        ChallengeImage.ForegroundTugOfWar,
                        4150,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        new ContentString("3"),
                        ChallengeBucketId.TugOfWarBucket,
                        509);
                    }

                // Human opponents with wildcards and the singular handicapping text. The count is
                // "2", the fifth display argument is null, and the handicap condition uses
                // ConsecutiveMatchPlaysUsingHandicapLevel1or2or3. Every singular handicapping case
                // here uses that level stat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_10:
                    {
                        // Trace of the test: TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar
                        // with 2, then Wildcards with 1, then HandicapLevel1or2or3 with 1. A
                        // threshold of 2 selects the reset-on-query form.
                        if (!isCompleted)
                        {
                            // Wildcards again pair with 309. The singular handicapping text sits
                            // in the sixth argument, with the opponent text still
                            // PlayerHumanPlural.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper02,
                                ChallengeImage.ForegroundTugOfWar,
                                4150,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }

                        // Completed form with 4150, Copper02 and 309 as in the incomplete branch.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper02,
                            ChallengeImage.ForegroundTugOfWar,
                            4150,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309);
                    }

                // Human opponents with wildcards and no handicap condition, needing 3 consecutive
                // human wins and 1 wildcard play. Its fifth argument, 4175, is the only value here
                // between 4150 and 4200.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_6:
                    {
                        // The reset-on-query test with threshold 3, and a single extra pair for
                        // the wildcard play stat.
                        if (!isCompleted)
                        {
                            // Shares text id, modifier and bucket number 309 with the wildcard
                            // nightmare case. It differs in opponent, count and images.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper04,
                                ChallengeImage.ForegroundTugOfWar,
                                4175,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierWildcards),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                309,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1));
                        }

                        // Completed form, keeping Copper04 and 4175.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper04,
                            ChallengeImage.ForegroundTugOfWar,
                            4175,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierWildcards),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            309);
                    }

                // The NoResets text takes only the game name and the modifier text, so the last
                // three display arguments are null. The tracked stat is
                // TotalMatchVictoriesConsecutiveTugOfWar, which names no opponent. The test ends
                // with StatType.TugOfWarResetsInSession alone, with no value after it, unlike
                // every other extra condition here.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_4:
                    {
                        // Plain TestStat with threshold 1. Both no-resets cases in this method are
                        // built this way and differ only in modifier, play stat, bucket number,
                        // images and the fifth argument.
                        if (!isCompleted)
                        {
                            // Staggered block lock sits in the third display slot here, because
                            // this text id has no count or opponent. It still pairs with bucket
                            // number 609.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper05,
                                ChallengeImage.ForegroundTugOfWar,
                                4200,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                new ContentString(StringId.TugOfWar),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                null,
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                609,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.TugOfWarResetsInSession));
                        }

                        // Completed form with the same three trailing nulls and 609.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper05,
                            ChallengeImage.ForegroundTugOfWar,
                            4200,
                            StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                            new ContentString(StringId.TugOfWar),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            null,
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609);
                    }

                // Hard bots with staggered block lock and the singular handicapping text. The test
                // needs 3 on TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 1
                // staggered-block-lock play and 1 play at HandicapLevel1or2or3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_38:
                    {
                        // A threshold of 3 selects the reset-on-query form. The two extra pairs
                        // are the modifier play stat and the handicap level stat, in that order,
                        // as in every case with a handicap condition.
                        if (!isCompleted)
                        {
                            // RobotHardPlural matches the HardBotOrHarder stat family used in the
                            // tracking tail.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper06,
                                ChallengeImage.ForegroundTugOfWar,
                                4200,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                609,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }

                        // Completed form with 4200, Copper06 and 609.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper06,
                            ChallengeImage.ForegroundTugOfWar,
                            4200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609);
                    }

                // Hard bots with repeated color lock: 2 consecutive hard-or-harder wins and 1
                // repeated-color-lock play, with no handicap condition.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_29:
                    {
                        // Threshold 2, so the reset-on-query test is used with a single extra
                        // pair.
                        if (!isCompleted)
                        {
                            // Repeated color lock pairs with 409, matching the handicapping
                            // medium-bot case that uses the same modifier.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper08,
                                ChallengeImage.ForegroundTugOfWar,
                                4200,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                409,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                        }

                        // Completed form keeping Copper08, the count "2" and 409.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper08,
                            ChallengeImage.ForegroundTugOfWar,
                            4200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            409);
                    }

                // Hard bots with Sprouts: 2 consecutive hard-or-harder wins and 1 sprouts play.
                // Bucket number 509 matches the Sprouts pairing.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_41:
                    {
                        // Same test shape as the previous case, with only the play stat changed to
                        // ConsecutiveMatchPlaysUsingSprouts.
                        if (!isCompleted)
                        {
                            // Differs from the previous case only in small background, modifier
                            // text, bucket number and play stat.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper09,
                                ChallengeImage.ForegroundTugOfWar,
                                4200,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                509,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }

                        // Completed form keeping Copper09 and 509.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper09,
                            ChallengeImage.ForegroundTugOfWar,
                            4200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierSprouts),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            509);
                    }

                // Human opponents with repeated color lock: 2 consecutive human wins and 1
                // repeated-color-lock play.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_9:
                    {
                        // Threshold 2 selects the reset-on-query form. The tracked stat is the
                        // AnyHuman consecutive counter, matching PlayerHumanPlural.
                        if (!isCompleted)
                        {
                            // Bucket number 409 pairs with the repeated-color-lock text, as in
                            // each case that names that modifier.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper10,
                                ChallengeImage.ForegroundTugOfWar,
                                4200,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                409,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1));
                        }

                        // Completed form keeping Copper10 and 409.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallCopper10,
                            ChallengeImage.ForegroundTugOfWar,
                            4200,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("2"),
                            new ContentString(StringId.PlayerHumanPlural),
                            new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            409);
                    }

                // Rubber-banding case with no modifier. The fourth and fifth display arguments are
                // null and the bucket number is -1, as in every case here that names no modifier.
                // The tracked stat is the non-consecutive
                // TotalMatchVictoriesOverHardBotOrHarderTugOfWar, with threshold 2 and one extra
                // pair for rubber-banding plays.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_7:
                    {
                        // Even though the stat is not a consecutive counter, the threshold of 2
                        // still goes with the reset-on-query form, matching the threshold rule
                        // seen in the other cases.
                        if (!isCompleted)
                        {
                            // The rubber-banding text without a modifier is
                            // QuestMultiplayerMatchVictoryOverPlayerRubberBanding, not the
                            // UsingModifierRubberBanding id used by the other rubber-banding
                            // cases.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallCopper11,
                                ChallengeImage.ForegroundTugOfWar,
                                4225,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("2"),
                                new ContentString(StringId.RobotHardPlural),
                                null,
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                -1,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderTugOfWar, 2, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }

                        // Completed form keeping -1 as the bucket number and both trailing nulls.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallCopper11,
                        ChallengeImage.ForegroundTugOfWar,
                        4225,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.RobotHardPlural),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1);
                    }

                // Hard bots with row shift and the singular handicapping text. The test needs 3
                // consecutive hard-or-harder wins, 1 row-shift play and 1 play at
                // HandicapLevel1or2or3. Row shift pairs with bucket number 709.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_47:
                    {
                        // Reset-on-query test with threshold 3 and two extra pairs: the modifier
                        // first, then the handicap level.
                        if (!isCompleted)
                        {
                            // Silver02 begins the run of silver small backgrounds.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver02,
                                ChallengeImage.ForegroundTugOfWar,
                                4225,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotHardPlural),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                709,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }

                        // Completed form keeping 4225 and 709.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver02,
                            ChallengeImage.ForegroundTugOfWar,
                            4225,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotHardPlural),
                            new ContentString(StringId.ConfigurationModifierRowShift),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            709);
                    }

                // Medium bots with double shot and the plural handicapping text. The fifth display
                // argument is "2", and it goes with ConsecutiveMatchPlaysUsingHandicapLevel2or3.
                // The plural cases that show "3" use HandicapLevel3 instead. Double shot pairs
                // with 809.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_55:
                    {
                        // Trace of the test: the medium-or-harder stat with 3, DoubleShot with 1,
                        // and HandicapLevel2or3 with 1. The displayed count "3" matches the first
                        // threshold.
                        if (!isCompleted)
                        {
                            // The fifth argument steps up to 4250 here.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver03,
                                ChallengeImage.ForegroundTugOfWar,
                                4250,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierDoubleShot),
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                809,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }

                        // Completed form, keeping the handicap text "2" in the fifth slot.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallSilver03,
                            ChallengeImage.ForegroundTugOfWar,
                            4250,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("3"),
                            new ContentString(StringId.RobotMediumPlural),
                            new ContentString(StringId.ConfigurationModifierDoubleShot),
                            new ContentString("2"),
                            ChallengeBucketId.TugOfWarBucket,
                            809);
                    }

                // Medium bots with double shot and no handicap: 3 consecutive medium-or-harder
                // wins and 1 double-shot play, with bucket number 809.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_75:
                    {
                        // Same test as the previous case without the handicap pair.
                        if (!isCompleted)
                        {
                            // Shares 4250, bucket number 809 and the medium-bot text with the
                            // previous case. The text id is the non-handicapping one.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver04,
                                ChallengeImage.ForegroundTugOfWar,
                                4250,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierDoubleShot),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                809,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                        }

                        // Completed form keeping Silver04 and 809.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver04,
                        ChallengeImage.ForegroundTugOfWar,
                        4250,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierDoubleShot),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        809);
                    }

                // Second no-resets case, with row shift: plain TestStat on
                // TotalMatchVictoriesConsecutiveTugOfWar with 1, then RowShift with 1, then
                // TugOfWarResetsInSession with no value after it.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_5:
                    {
                        // Threshold 1, so plain TestStat is used, as in the other no-resets case.
                        if (!isCompleted)
                        {
                            // Row shift sits in the third display slot, with the last three
                            // display arguments null, and pairs with 709.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver06,
                                ChallengeImage.ForegroundTugOfWar,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                                new ContentString(StringId.TugOfWar),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                null,
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                709,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.TugOfWarResetsInSession));
                        }

                        // Completed form with 4275, Silver06 and 709.
                        return new Challenge(
                    challengeId,
                    ChallengeImage.BackgroundBigSilver02,
                    ChallengeImage.BackgroundSmallSilver06,
                    ChallengeImage.ForegroundTugOfWar,
                    4275,
                    StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets,
                    new ContentString(StringId.TugOfWar),
                    new ContentString(StringId.ConfigurationModifierRowShift),
                    null,
                    null,
                    null,
                    ChallengeBucketId.TugOfWarBucket,
                    709);
                    }

                // Medium bots with column flip and the plural handicapping text, handicap text "2"
                // paired with HandicapLevel2or3. Column flip pairs with bucket number 909 and
                // ConsecutiveMatchPlaysUsingColumnFlip.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_64:
                    {
                        // Reset-on-query test with threshold 3, then the ColumnFlip and
                        // HandicapLevel2or3 pairs.
                        if (!isCompleted)
                        {
                            // Same shape as the double-shot handicapping case, with the modifier,
                            // play stat, bucket number, images and fifth argument changed.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver07,
                                ChallengeImage.ForegroundTugOfWar,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                new ContentString("2"),
                                ChallengeBucketId.TugOfWarBucket,
                                909,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }

                        // Completed form keeping the "2" handicap text and 909.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver07,
                        ChallengeImage.ForegroundTugOfWar,
                        4275,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        new ContentString("2"),
                        ChallengeBucketId.TugOfWarBucket,
                        909);
                    }

                // Rubber-banding medium-bot case with row shift: 3 consecutive medium-or-harder
                // wins, 1 row-shift play and 1 rubber-banding play, with bucket number 709.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_64:
                    {
                        // The rubber-banding pair comes after the modifier pair, in the same order
                        // as the staggered-block-lock rubber-banding case.
                        if (!isCompleted)
                        {
                            // Uses the UsingModifierRubberBanding text id, since a modifier is
                            // named.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver08,
                                ChallengeImage.ForegroundTugOfWar,
                                4275,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierRowShift),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                709,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                        }

                        // Completed form keeping Silver08, 4275 and 709.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver08,
                        ChallengeImage.ForegroundTugOfWar,
                        4275,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierRowShift),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        709);
                    }

                // Medium bots with column flip and no handicap: 3 consecutive medium-or-harder
                // wins and 1 column-flip play. Bucket number 909.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_87:
                    {
                        // A single extra pair, since there is no handicap or rubber-banding
                        // condition.
                        if (!isCompleted)
                        {
                            // The fifth argument reaches 4300, which the next several cases share.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver10,
                                ChallengeImage.ForegroundTugOfWar,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.RobotMediumPlural),
                                new ContentString(StringId.ConfigurationModifierColumnFlip),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                909,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                        }

                        // Completed form keeping Silver10 and 909.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver10,
                        ChallengeImage.ForegroundTugOfWar,
                        4300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.RobotMediumPlural),
                        new ContentString(StringId.ConfigurationModifierColumnFlip),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        909);
                    }

                // Human opponents with Sprouts: 2 consecutive human wins and 1 sprouts play, with
                // bucket number 509.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_13:
                    {
                        // Threshold 2 selects the reset-on-query form.
                        if (!isCompleted)
                        {
                            // The display count "2" matches the first threshold below.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallSilver11,
                                ChallengeImage.ForegroundTugOfWar,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("2"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString(StringId.ConfigurationModifierSprouts),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                509,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                        }

                        // Completed form keeping Silver11 and 509.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallSilver11,
                        ChallengeImage.ForegroundTugOfWar,
                        4300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("2"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString(StringId.ConfigurationModifierSprouts),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        509);
                    }

                // Handicapping without a modifier. The plural handicapping text puts the handicap
                // level "2" in the fourth display slot, where modifier cases put the modifier
                // text, and leaves the fifth null. With no modifier named, the bucket number is
                // -1. The test needs 3 consecutive human wins and 1 play at HandicapLevel2or3.
                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_5:
                    {
                        // Reset-on-query test with a single extra pair for the handicap level. The
                        // "2" shown matches the Level2or3 stat, as in the other plural
                        // handicapping cases that show "2".
                        if (!isCompleted)
                        {
                            // Gold01 begins the run of gold small backgrounds.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallGold01,
                                ChallengeImage.ForegroundTugOfWar,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("3"),
                                new ContentString(StringId.PlayerHumanPlural),
                                new ContentString("2"),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                -1,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                        }

                        // Completed form keeping "2" in the fourth slot and -1.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold01,
                        ChallengeImage.ForegroundTugOfWar,
                        4300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("3"),
                        new ContentString(StringId.PlayerHumanPlural),
                        new ContentString("2"),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1);
                    }

                // The simplest test in the method: TestStat with one stat, threshold 1 and no
                // extra conditions. The stat is the non-consecutive
                // TotalMatchVictoriesOverNightmareBotTugOfWar, and with no modifier the bucket
                // number is -1.
                case ChallengeAndMedalId.H00_TugOfWarMatchVictoryOverBot_8:
                    {
                        // Threshold 1, so plain TestStat is used, with nothing after the
                        // threshold.
                        if (!isCompleted)
                        {
                            // The plain QuestMultiplayerMatchVictoryOverPlayer text takes only
                            // game name, count and opponent, so the last two display arguments are
                            // null.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallGold02,
                                ChallengeImage.ForegroundTugOfWar,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayer,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("1"),
                                new ContentString(StringId.RobotNightmare),
                                null,
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                -1,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverNightmareBotTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 1));
                        }

                        // Completed form keeping Gold02, 4300 and -1.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold02,
                        ChallengeImage.ForegroundTugOfWar,
                        4300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayer,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.RobotNightmare),
                        null,
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        -1);
                    }

                // A single human win with repeated color lock and the singular handicapping text.
                // It uses the singular PlayerHuman text with count "1". The test needs 1
                // consecutive human win, 1 repeated-color-lock play and 1 play at
                // HandicapLevel1or2or3.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_18:
                    {
                        // Plain TestStat even with two extra pairs, because the threshold is 1.
                        // Which test form is used follows the threshold, not the number of
                        // conditions.
                        if (!isCompleted)
                        {
                            // Repeated color lock pairs with 409 here as elsewhere. The fifth
                            // display argument is null, as in each singular handicapping case.
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallGold04,
                                ChallengeImage.ForegroundTugOfWar,
                                4300,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("1"),
                                new ContentString(StringId.PlayerHuman),
                                new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                409,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                        }

                        // Completed form keeping Gold04, PlayerHuman and 409.
                        return new Challenge(
                        challengeId,
                        ChallengeImage.BackgroundBigSilver02,
                        ChallengeImage.BackgroundSmallGold04,
                        ChallengeImage.ForegroundTugOfWar,
                        4300,
                        StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular,
                        new ContentString(StringId.TugOfWar),
                        new ContentString("1"),
                        new ContentString(StringId.PlayerHuman),
                        new ContentString(StringId.ConfigurationModifierRepeatedColorLock),
                        null,
                        ChallengeBucketId.TugOfWarBucket,
                        409);
                    }

                // A single human win with staggered block lock: plain TestStat on the consecutive
                // human stat with 1, then StaggeredBlockLock with 1. Its fifth argument, 4325, is
                // the highest in the method.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_16:
                    {
                        // Threshold 1, so plain TestStat is used, with the single modifier pair.
                        if (!isCompleted)
                        {
                            // Staggered block lock pairs with 609. The singular PlayerHuman text
                            // goes with count "1".
                            return new Challenge(
                                challengeId,
                                ChallengeImage.BackgroundBigSilver02,
                                ChallengeImage.BackgroundSmallGold05,
                                ChallengeImage.ForegroundTugOfWar,
                                4325,
                                StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                                new ContentString(StringId.TugOfWar),
                                new ContentString("1"),
                                new ContentString(StringId.PlayerHuman),
                                new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                                null,
                                ChallengeBucketId.TugOfWarBucket,
                                609,
                                statsHTugOfWarMatchVictories,
                                noEnhancer,
                                StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,
                                StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar),
                                TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                        }

                        // Completed form keeping Gold05, 4325 and 609.
                        return new Challenge(
                            challengeId,
                            ChallengeImage.BackgroundBigSilver02,
                            ChallengeImage.BackgroundSmallGold05,
                            ChallengeImage.ForegroundTugOfWar,
                            4325,
                            StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier,
                            new ContentString(StringId.TugOfWar),
                            new ContentString("1"),
                            new ContentString(StringId.PlayerHuman),
                            new ContentString(StringId.ConfigurationModifierStaggeredBlockLock),
                            null,
                            ChallengeBucketId.TugOfWarBucket,
                            609);
                    }

                // Any id not matched above, including ids served by other methods of this partial
                // class, reaches this branch whatever isCompleted is.
                default:
                    // No Challenge is built for an unlisted id, so the caller gets null rather
                    // than an exception.
                    return null;
            }
        }
    }
}
