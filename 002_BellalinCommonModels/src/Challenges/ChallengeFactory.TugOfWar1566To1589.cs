/*
 * Maps each of a fixed set of Tug of War challenge ids to a newly built Challenge, and returns
 * null for any id it does not list. Each listed id has two constructor calls with the same display
 * arguments. When the challenge is not yet completed, the call also passes the shared stat group,
 * an enhancer, the stat being tracked, a starting value read from that stat and a completion test.
 * When it is completed, only the display arguments are passed. Nothing is cached, so every call
 * builds a fresh Challenge, and for an open challenge it reads the stat's starting value again.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Takes the id to look up and whether that challenge is already completed. The flag only
        /// chooses between the full constructor form and the display-only form; it never changes a
        /// display field. For example, with isCompleted false, H530_..._23 yields a challenge whose
        /// test asks for 3 on the nightmare-bot consecutive stat. With true, it yields the same
        /// texts and images with no stat group, enhancer, tracked stat or test.
        /// </summary>
        private static Challenge GetTugOfWar1566To1589Challenge(ChallengeAndMedalId challengeId, bool isCompleted)
        {
            // Every case ends in a return in both branches of its if, so no case reaches the next
            // one and no break is needed. In every case, the tracked stat, the stat given to
            // StartingValueFromStat and the first stat in the test are the same value. A change to
            // one of them has to be made to all three.
            switch (challengeId)
            {
                // The test asks for 3 on the nightmare-bot consecutive victory stat, and for 1 on
                // each of the RepeatedColorLock and handicap level 1-3 play stats. The "3" display
                // string mirrors that first threshold, and the plural RobotNightmarePlural text
                // goes with it.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_23:              
                    // When isCompleted is false, the tracking form is used. The else branch
                    // repeats every display argument of the tracking form and drops only the
                    // trailing tracking arguments, so an edit to a text, image or number has to be
                    // made in both calls.
                    if (isCompleted == false)
                    {
                        // The positional layout is shared by every tracking call in this switch:
                        // three images, a number, the quest text, four content strings and a fifth
                        // slot that may be null, the bucket, and a number that here follows the
                        // modifier (RepeatedColorLock takes 409). Then come the stat group, the
                        // enhancer, the tracked stat, its starting value and the test. The
                        // singular handicapping text goes with a null fifth slot and the level 1-3
                        // handicap stat.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        // This is the display-only form: the first thirteen arguments of the call
                        // above, unchanged, ending at the bucket and 409.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum05, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409);
                    }

                // One human win is checked with TestStat rather than the reset variant. In this
                // switch, every entry whose first threshold is 1 uses TestStat, and every entry
                // whose first threshold is 2 or 3 uses TestStatAndResetStartingValueWhenQueried.
                // The fifth string "2" pairs with the level 2-3 handicap stat, and the plural
                // handicapping text goes with that filled fifth string.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_3:              
                    if (isCompleted == false)
                    {
                        // TogglingBlockers in the display strings is matched with
                        // ConsecutiveMatchPlaysUsingFloatingBlockers in the test. That same
                        // pairing appears in all three TogglingBlockers entries here, and each of
                        // them carries 209.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum06, ChallengeImage.ForegroundTugOfWar, 4650, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierTogglingBlockers), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 209);
                    }

                // Same shape as the _23 entry, with Sprouts in place of RepeatedColorLock. It
                // keeps thresholds of 3, 1 and 1 and the nightmare-bot stat, but uses Platinum08
                // for the small background and 4675 in the number slot.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_32:              
                    if (isCompleted == false)
                    {
                        // Sprouts is matched with ConsecutiveMatchPlaysUsingSprouts and the number
                        // 509. The handicap condition stays at levels 1 to 3 because the fifth
                        // slot is null and the quest text is singular.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum08, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotNightmarePlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509);
                    }

                // RobotHardPlural pairs with
                // TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar; every RobotHardPlural
                // entry in this switch uses that stat. The thresholds are 3 hard-bot wins, 1
                // StaggeredBlockLock play and 1 play at handicap level 2 or 3.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_40:              
                    if (isCompleted == false)
                    {
                        // The plural handicapping text goes with the fifth string "2" and the
                        // level 2-3 handicap stat. StaggeredBlockLock, its play stat and 609
                        // appear together in each entry that uses that modifier.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum09, ChallengeImage.ForegroundTugOfWar, 4675, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 609);
                    }

                // This entry uses a modifier but no handicap. The test therefore has two
                // stat-threshold pairs (3 hard-bot wins, 1 Sprouts play) instead of three, and the
                // quest text is the plain UsingModifier string.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_43:              
                    if (isCompleted == false)
                    {
                        // It shares Sprouts and 509 with the _32 entry but tracks the hard-bot
                        // stat instead of the nightmare-bot stat. Its number slot holds 4700.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum10, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509);
                    }

                // This entry uses a handicap without a modifier. The fourth string is "3" rather
                // than a modifier name and matches ConsecutiveMatchPlaysUsingHandicapLevel3. With
                // no modifier, the trailing number is -1, as in the other modifier-free entry,
                // H00Rb_8.
                case ChallengeAndMedalId.H51_TugOfWarMatchVictoryOverAnyHumanHandicapping_7:              
                    if (isCompleted == false)
                    {
                        // The threshold 2 on the AnyHuman consecutive stat matches the "2" display
                        // string. Because it is above 1, the reset variant of the test is used.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallPlatinum11, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString("3"), null, ChallengeBucketId.TugOfWarBucket, -1);
                    }

                // Rb entries pair the RubberBanding quest text with a
                // ConsecutiveMatchPlaysWithRubberBandingEnabled condition of 1 in the test. This
                // one also needs 3 hard-bot wins and 1 FloatingBlockers play.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_8:              
                    if (isCompleted == false)
                    {
                        // It carries 209 like the other TogglingBlockers entries. The Rb marker
                        // changes only the quest text and the extra test condition; the bucket and
                        // the number after it stay the same as in entries without it.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow02, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, ChallengeBucketId.TugOfWarBucket, 209);
                    }

                // Against humans, PlayerHumanPlural with "3" maps to the AnyHuman consecutive stat
                // at threshold 3, plus one StaggeredBlockLock play.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_18:              
                    if (isCompleted == false)
                    {
                        // The _40 entry combines StaggeredBlockLock with a handicap, but this
                        // entry has no handicap condition, so its test ends after the modifier
                        // pair and the quest text is the plain UsingModifier string.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow03, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609);
                    }

                // A single nightmare-bot win uses the singular RobotNightmare string with "1"; the
                // plural RobotNightmarePlural string goes with "3" elsewhere. The threshold of 1
                // means TestStat is used.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_54:              
                    if (isCompleted == false)
                    {
                        // The test reads the nightmare-bot consecutive stat at 1 and
                        // StaggeredBlockLock at 1, and 609 again follows StaggeredBlockLock.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingStaggeredBlockLock, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow04, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierStaggeredBlockLock), null, ChallengeBucketId.TugOfWarBucket, 609);
                    }

                // This entry mirrors H531_3 with Wildcards in place of TogglingBlockers: one human
                // win (singular PlayerHuman with "1"), a fifth string of "2", the level 2-3
                // handicap stat and TestStat.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_12:              
                    if (isCompleted == false)
                    {
                        // Wildcards pairs with ConsecutiveMatchPlaysUsingWildcards and the number
                        // 309, as it also does in the Rb_20 entry.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow06, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.PlayerHuman), new ContentString(StringId.ConfigurationModifierWildcards), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 309);
                    }

                // A rubber-banding entry against humans: 3 on the AnyHuman consecutive stat, 1
                // RepeatedColorLock play and 1 play with rubber banding enabled.
                case ChallengeAndMedalId.H031Rb_TugOfWarMatchVictoryOverAnyHumanUsingModifier_11:              
                    if (isCompleted == false)
                    {
                        // 409 follows RepeatedColorLock here, just as in the _23 and H531_20
                        // entries.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow07, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409);
                    }

                // It has the same modifier and threshold as Rb_11, but its third condition is the
                // level 1-3 handicap stat instead of rubber banding, with the singular
                // handicapping text and a null fifth slot.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_20:              
                    if (isCompleted == false)
                    {
                        // Its small background is Rainbow08. No two entries in this switch use the
                        // same small background.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRepeatedColorLock, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow08, ChallengeImage.ForegroundTugOfWar, 4700, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRepeatedColorLock), null, ChallengeBucketId.TugOfWarBucket, 409);
                    }

                // A hard-bot rubber-banding entry with Wildcards, with thresholds of 3, 1 and 1.
                // Its number slot holds 4725 rather than the 4700 of the entries just before it.
                case ChallengeAndMedalId.H030Rb_TugOfWarMatchVictoryOverBotUsingModifier_20:              
                    if (isCompleted == false)
                    {
                        // The test combines the hard-bot consecutive stat at 3 with the Wildcards
                        // play stat and the rubber-banding play stat, each at 1.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingWildcards, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow10, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierWildcards), null, ChallengeBucketId.TugOfWarBucket, 309);
                    }

                // One nightmare-bot win with RowShift. The threshold of 1 means TestStat is used,
                // and 709 follows RowShift.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_66:              
                    if (isCompleted == false)
                    {
                        // As in _54, the singular RobotNightmare string goes with "1". The test
                        // has two pairs because there is no handicap or rubber-banding condition.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold01, ChallengeImage.BackgroundSmallRainbow11, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709);
                    }

                // From this entry on, the large background is BackgroundBigGold02, and the small
                // backgrounds run through the Copper series before ending on Silver02.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_22:              
                    if (isCompleted == false)
                    {
                        // The test asks for 3 human consecutive wins and 1 RowShift play, with no
                        // handicap or rubber-banding condition.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 4750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper01, ChallengeImage.ForegroundTugOfWar, 4750, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierRowShift), null, ChallengeBucketId.TugOfWarBucket, 709);
                    }

                // Sprouts with a handicap against humans: singular handicapping text, a null fifth
                // slot, the level 1-3 handicap stat and thresholds of 3, 1 and 1.
                case ChallengeAndMedalId.H531_TugOfWarMatchVictoryOverAnyHumanUsingModifierHandicapping_29:              
                    if (isCompleted == false)
                    {
                        // Its number slot holds 4725 while the entry before it holds 4750, so
                        // these values are not in ascending order within the switch.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingSprouts, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel1or2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper02, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingSingular, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierSprouts), null, ChallengeBucketId.TugOfWarBucket, 509);
                    }

                // A DoubleShot entry with threshold 2 on the hard-bot consecutive stat, matching
                // the "2" display string. Because the threshold is above 1, the reset variant is
                // used.
                case ChallengeAndMedalId.H030_TugOfWarMatchVictoryOverBotUsingModifier_77:              
                    if (isCompleted == false)
                    {
                        // 809 follows DoubleShot here, as it does in the _25 and _57 entries.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper04, ChallengeImage.ForegroundTugOfWar, 4725, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);
                    }

                // This entry names no opponent. It tracks TotalMatchVictoriesConsecutiveTugOfWar,
                // the second content string is the modifier name itself, and the last three
                // content strings are null.
                case ChallengeAndMedalId.H33_TugOfWarMatchVictoryUsingModifierNoResets_8:              
                    if (isCompleted == false)
                    {
                        // The test passes a third stat, TugOfWarResetsInSession, with no threshold
                        // after it, unlike the stat-threshold pairs in every other entry. With a
                        // first threshold of 1, it goes through TestStat, and 1009 follows
                        // SecondShotPassThrough.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.TugOfWarBucket, 1009, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingSecondShotPassThrough, 1, StatType.TugOfWarResetsInSession));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper05, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryUsingModifierNoResets, new ContentString(StringId.TugOfWar), new ContentString(StringId.ConfigurationModifierSecondShotPassThrough), null, null, null, ChallengeBucketId.TugOfWarBucket, 1009);
                    }

                // This is the human counterpart of _77: 2 on the AnyHuman consecutive stat and 1
                // DoubleShot play, with the reset variant because the first threshold is 2.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_25:              
                    if (isCompleted == false)
                    {
                        // The display string "2" and the test's threshold of 2 have to change
                        // together.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper06, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), null, ChallengeBucketId.TugOfWarBucket, 809);
                    }

                // It tracks TotalMatchVictoriesOverNightmareBotTugOfWar, the only tracked stat in
                // this switch without Consecutive in its name, together with the rubber-banding
                // play stat at 1.
                case ChallengeAndMedalId.H00Rb_TugOfWarMatchVictoryOverBot_8:              
                    if (isCompleted == false)
                    {
                        // With no modifier, the fourth and fifth content strings are null and the
                        // trailing number is -1, as in H51_7.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.TugOfWarBucket, -1, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar), TestStat(StatType.TotalMatchVictoriesOverNightmareBotTugOfWar, 1, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper08, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerRubberBanding, new ContentString(StringId.TugOfWar), new ContentString("1"), new ContentString(StringId.RobotNightmare), null, null, ChallengeBucketId.TugOfWarBucket, -1);
                    }

                // Hard bots with RowShift and a handicap: plural handicapping text, a fifth string
                // of "2", the level 2-3 handicap stat and thresholds of 3, 1 and 1.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_49:              
                    if (isCompleted == false)
                    {
                        // 709 follows RowShift here, as it does in the _66 and _22 entries.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingRowShift, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel2or3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper09, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotHardPlural), new ContentString(StringId.ConfigurationModifierRowShift), new ContentString("2"), ChallengeBucketId.TugOfWarBucket, 709);
                    }

                // ColumnFlip with threshold 2 against humans. Its play stat is
                // ConsecutiveMatchPlaysUsingColumnFlip, and 909 follows ColumnFlip, which appears
                // only in this entry.
                case ChallengeAndMedalId.H031_TugOfWarMatchVictoryOverAnyHumanUsingModifier_29:              
                    if (isCompleted == false)
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar, 2, StatType.ConsecutiveMatchPlaysUsingColumnFlip, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper10, ChallengeImage.ForegroundTugOfWar, 4775, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifier, new ContentString(StringId.TugOfWar), new ContentString("2"), new ContentString(StringId.PlayerHumanPlural), new ContentString(StringId.ConfigurationModifierColumnFlip), null, ChallengeBucketId.TugOfWarBucket, 909);
                    }

                // This is the only entry that builds its own ChallengeGameplayEnhancer instead of
                // passing noEnhancer. It is a CountdownTimer for ModeType.TugOfWar whose last
                // argument, 35, matches the "35" display string. Changing one without the other
                // would make the shown text disagree with the enhancer argument.
                case ChallengeAndMedalId.H23_TugOfWarMatchVictoryUsingModifierTimer_0:              
                    if (isCompleted == false)
                    {
                        // The enhancer exists only in the tracking form, so a completed timer
                        // challenge carries none. The test asks for 1 on the general consecutive
                        // stat and 1 FloatingBlockers play, which is paired with TogglingBlockers
                        // as in the other such entries.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.TugOfWarBucket, 209, statsHTugOfWarMatchVictories, new ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType.CountdownTimer, ModeType.TugOfWar, -1, true, 4, 0, 0, false, PlayerType.None, false, 0, 35), StatType.TotalMatchVictoriesConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar), TestStat(StatType.TotalMatchVictoriesConsecutiveTugOfWar, 1, StatType.ConsecutiveMatchPlaysUsingFloatingBlockers, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallCopper11, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryUsingModifierTimer, new ContentString(StringId.TugOfWar), new ContentString("35"), new ContentString(StringId.ConfigurationModifierTogglingBlockers), null, null, ChallengeBucketId.TugOfWarBucket, 209);
                    }

                // This is the only RobotMediumPlural entry, and it pairs with the
                // MediumBotOrHarder consecutive stat. The fifth string "3" goes with the level-3
                // handicap stat and the plural handicapping text.
                case ChallengeAndMedalId.H530_TugOfWarMatchVictoryOverBotUsingModifierHandicapping_57:              
                    if (isCompleted == false)
                    {
                        // The test asks for 3 medium-or-harder wins, 1 DoubleShot play and 1 play
                        // at handicap level 3. Since the first threshold is above 1, the reset
                        // variant is used.
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809, statsHTugOfWarMatchVictories, noEnhancer, StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, StartingValueFromStat(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar), TestStatAndResetStartingValueWhenQueried(StatType.TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar, 3, StatType.ConsecutiveMatchPlaysUsingDoubleShot, 1, StatType.ConsecutiveMatchPlaysUsingHandicapLevel3, 1));
                    }
                    else
                    {
                        return new Challenge(challengeId, ChallengeImage.BackgroundBigGold02, ChallengeImage.BackgroundSmallSilver02, ChallengeImage.ForegroundTugOfWar, 4800, StringId.QuestMultiplayerMatchVictoryOverPlayerUsingModifierHandicappingPlural, new ContentString(StringId.TugOfWar), new ContentString("3"), new ContentString(StringId.RobotMediumPlural), new ContentString(StringId.ConfigurationModifierDoubleShot), new ContentString("3"), ChallengeBucketId.TugOfWarBucket, 809);
                    }
            }

            // This line is reached for every id not handled above, so callers of this method have
            // to be ready for a null result.
            return null;
        }
    }
}
