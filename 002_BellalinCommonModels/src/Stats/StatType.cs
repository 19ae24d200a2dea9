/*
 * Declares the stat identifiers for the game's statistics model in one enum. Its members name
 * counters, bests, streaks and derived figures across modes, story worlds, bot and human
 * opponents, handicaps and modifiers. Many members carry a StatLifetime attribute choosing a
 * StatLifetimeType, and many others carry a ComplexStat attribute listing the StatType members
 * they are built from. Both attributes are metadata on the enum's fields and are read through
 * reflection, apart from the integer value. Members without either attribute supply only a name
 * and a number, and each number is fixed by position in the declaration, not by region.
 */
namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// StatType uses the default int underlying type and gives no member an explicit value, so each
    /// member's number is its zero-based position in the declaration. Inserting, deleting or
    /// reordering a member shifts the number of every member below it. Anything that keeps these
    /// stats as integers rather than names, such as saved data or network messages, would then read
    /// a different stat. Regions, comments and blank lines do not affect numbering.
    /// </summary>
    public enum StatType
    {
        /// <summary>
        /// Null is declared first and so equals 0, which is also default(StatType). A StatType
        /// field that was never assigned, or an integer 0 cast back to StatType, comes out as Null
        /// rather than as a real stat. Moving any member above Null would give that zero meaning to
        /// the moved member.
        /// </summary>
        Null,

        #region Match Stats (Lifespan = per match)

        /// <summary>
        /// Every member from here to DecisecondsElapsedSinceFirstBlockShotInSession carries
        /// StatLifetimeType.Match and no ComplexStat list. The tag does not change the integer,
        /// which is 1 for PointsInSession because it directly follows Null at 0.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        PointsInSession,

        /// <summary>
        /// WinsInSession is 2 by position. No ComplexStat list in this enum names it, so nothing
        /// derived depends on it and it can be renamed without touching any attribute.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        WinsInSession,

        /// <summary>
        /// FastestTimeToCompletePuzzleInSession is 3. The attribute records only how long the value
        /// lives. Nothing in the enum says whether a value is summed, replaced or compared against
        /// a previous best, so those rules live wherever StatType values are consumed.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        FastestTimeToCompletePuzzleInSession,

        /// <summary>
        /// DeathsInSession is 4. The same quantity also exists as DeathsInRound in the Round region
        /// and as BestDeathsInRound in the Forever region. These are three separate members with
        /// separate numbers, not one stat viewed at three scopes.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        DeathsInSession,

        /// <summary>
        /// MatchesInSession is 5 and is the second component of AccuracyInSession. Renaming it
        /// means editing that attribute too. Moving it only changes the number that the compiler
        /// stores in the attribute, because the attribute refers to the constant by name.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        MatchesInSession,

        /// <summary>
        /// MissilesFiredInSession is 6 and is the first component listed for AccuracyInSession. The
        /// untagged lifetime counter MissilesFired, declared near the end of the enum, is a
        /// different member with a different number.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        MissilesFiredInSession,

        /// <summary>
        /// BlocksSmashedInSession is 7. TotalBlocksSmashed is built from the eleven per-mode
        /// BlockSmashed counters instead, and the untagged BlocksSmashed declared later is yet
        /// another distinct member.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        BlocksSmashedInSession,

        [StatLifetime(StatLifetimeType.Match)]
        BoardEmptiedInSession,

        /// <summary>
        /// MismatchesInSession is 9. Its per-round relative MismatchesInRound carries the Round
        /// tag, and BestMismatchesInRound carries the Forever tag.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        MismatchesInSession,

        /// <summary>
        /// BlocksRemovedBeforeRemovingFromCenter (10) and BlocksReachedBottomPlayableRow (11) lack
        /// the InSession suffix of their neighbours. They still carry the same Match tag, and the
        /// tag, not the name, is what gives them the per-match lifetime.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        BlocksRemovedBeforeRemovingFromCenter,

        [StatLifetime(StatLifetimeType.Match)]
        BlocksReachedBottomPlayableRow,

        /// <summary>
        /// The five reset counters here run from StoryLevelResetsInSession at 12 to
        /// TugOfWarResetsInSession at 16. TotalPuzzleResets does not list them. It adds up the
        /// lifetime totals TotalResetsStoryLevel, TotalResetsPuzzleRace and their siblings,
        /// declared in later regions.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        StoryLevelResetsInSession,

        [StatLifetime(StatLifetimeType.Match)]
        StoryInfinipuzzleResetsInSession,

        [StatLifetime(StatLifetimeType.Match)]
        StoryPracticePuzzleResetsInSession,

        [StatLifetime(StatLifetimeType.Match)]
        PuzzleRaceResetsInSession,

        [StatLifetime(StatLifetimeType.Match)]
        TugOfWarResetsInSession,

        /// <summary>
        /// A decisecond is a tenth of a second, so by its name 12.5 seconds would be held as 125.
        /// This is the last Match-tagged member before the complex block and has the value 17.
        /// </summary>
        [StatLifetime(StatLifetimeType.Match)]
        DecisecondsElapsedSinceFirstBlockShotInSession,
        #endregion

        #region Complex Stats

        /// <summary>
        /// AccuracyInSession is the first complex member and has the value 18; adding one more
        /// Match member above would make it 19. Its ComplexStat lists two plain session counters
        /// declared above, missiles first and matches second. It carries no StatLifetime tag of its
        /// own.
        /// </summary>
        [ComplexStat(
            StatType.MissilesFiredInSession,
            StatType.MatchesInSession
        )]
        AccuracyInSession,

        /// <summary>
        /// Both components, FurthestStoryLevelCompleted and NumberOfSkippedLevels, are declared
        /// much further down without attributes. C# accepts these forward references because each
        /// member's value depends only on its position, so the compiler can resolve the constants
        /// regardless of order.
        /// </summary>
        [ComplexStat(
            StatType.FurthestStoryLevelCompleted,
            StatType.NumberOfSkippedLevels
        )]
        PercentStoryModeComplete,

        /// <summary>
        /// The only component is SegmentsClearedInRound, a Round-tagged stat. The complex member
        /// itself has no lifetime tag, so a one-element ComplexStat list is enough to mark a value
        /// as derived from a single source.
        /// </summary>
        [ComplexStat(
            StatType.SegmentsClearedInRound
        )]
        CurrentSegmentInRound,

        /// <summary>
        /// This member shares SegmentsClearedInRound with CurrentSegmentInRound and adds
        /// RowsInRound. Both components carry the Round tag, and RowsInRound is listed first.
        /// </summary>
        [ComplexStat(
            StatType.RowsInRound,
            StatType.SegmentsClearedInRound
        )]
        TotalSegmentsInRound,

        /// <summary>
        /// The thirty-six components are grouped by star tier: worlds 1 to 12 at one star, then at
        /// two stars, then at three stars. The plain members they point to are declared grouped by
        /// world instead, in the Story Mode region. The order of this list therefore does not
        /// follow their numeric order.
        /// </summary>
        [ComplexStat(
            StatType.TotalPracticePuzzleWorld1Victories1Star,
            StatType.TotalPracticePuzzleWorld2Victories1Star,
            StatType.TotalPracticePuzzleWorld3Victories1Star,
            StatType.TotalPracticePuzzleWorld4Victories1Star,
            StatType.TotalPracticePuzzleWorld5Victories1Star,
            StatType.TotalPracticePuzzleWorld6Victories1Star,
            StatType.TotalPracticePuzzleWorld7Victories1Star,
            StatType.TotalPracticePuzzleWorld8Victories1Star,
            StatType.TotalPracticePuzzleWorld9Victories1Star,
            StatType.TotalPracticePuzzleWorld10Victories1Star,
            StatType.TotalPracticePuzzleWorld11Victories1Star,
            StatType.TotalPracticePuzzleWorld12Victories1Star,

            StatType.TotalPracticePuzzleWorld1Victories2Star,
            StatType.TotalPracticePuzzleWorld2Victories2Star,
            StatType.TotalPracticePuzzleWorld3Victories2Star,
            StatType.TotalPracticePuzzleWorld4Victories2Star,
            StatType.TotalPracticePuzzleWorld5Victories2Star,
            StatType.TotalPracticePuzzleWorld6Victories2Star,
            StatType.TotalPracticePuzzleWorld7Victories2Star,
            StatType.TotalPracticePuzzleWorld8Victories2Star,
            StatType.TotalPracticePuzzleWorld9Victories2Star,
            StatType.TotalPracticePuzzleWorld10Victories2Star,
            StatType.TotalPracticePuzzleWorld11Victories2Star,
            StatType.TotalPracticePuzzleWorld12Victories2Star,

            StatType.TotalPracticePuzzleWorld1Victories3Star,
            StatType.TotalPracticePuzzleWorld2Victories3Star,
            StatType.TotalPracticePuzzleWorld3Victories3Star,
            StatType.TotalPracticePuzzleWorld4Victories3Star,
            StatType.TotalPracticePuzzleWorld5Victories3Star,
            StatType.TotalPracticePuzzleWorld6Victories3Star,
            StatType.TotalPracticePuzzleWorld7Victories3Star,
            StatType.TotalPracticePuzzleWorld8Victories3Star,
            StatType.TotalPracticePuzzleWorld9Victories3Star,
            StatType.TotalPracticePuzzleWorld10Victories3Star,
            StatType.TotalPracticePuzzleWorld11Victories3Star,
            StatType.TotalPracticePuzzleWorld12Victories3Star
        )]
        PracticePuzzleVictory1or2or3Star,

        /// <summary>
        /// This list is exactly the last twenty-four entries of PracticePuzzleVictory1or2or3Star,
        /// in the same order. It drops the twelve one-star counters and keeps the two- and
        /// three-star counters for all twelve worlds.
        /// </summary>
        [ComplexStat(
            StatType.TotalPracticePuzzleWorld1Victories2Star,
            StatType.TotalPracticePuzzleWorld2Victories2Star,
            StatType.TotalPracticePuzzleWorld3Victories2Star,
            StatType.TotalPracticePuzzleWorld4Victories2Star,
            StatType.TotalPracticePuzzleWorld5Victories2Star,
            StatType.TotalPracticePuzzleWorld6Victories2Star,
            StatType.TotalPracticePuzzleWorld7Victories2Star,
            StatType.TotalPracticePuzzleWorld8Victories2Star,
            StatType.TotalPracticePuzzleWorld9Victories2Star,
            StatType.TotalPracticePuzzleWorld10Victories2Star,
            StatType.TotalPracticePuzzleWorld11Victories2Star,
            StatType.TotalPracticePuzzleWorld12Victories2Star,

            StatType.TotalPracticePuzzleWorld1Victories3Star,
            StatType.TotalPracticePuzzleWorld2Victories3Star,
            StatType.TotalPracticePuzzleWorld3Victories3Star,
            StatType.TotalPracticePuzzleWorld4Victories3Star,
            StatType.TotalPracticePuzzleWorld5Victories3Star,
            StatType.TotalPracticePuzzleWorld6Victories3Star,
            StatType.TotalPracticePuzzleWorld7Victories3Star,
            StatType.TotalPracticePuzzleWorld8Victories3Star,
            StatType.TotalPracticePuzzleWorld9Victories3Star,
            StatType.TotalPracticePuzzleWorld10Victories3Star,
            StatType.TotalPracticePuzzleWorld11Victories3Star,
            StatType.TotalPracticePuzzleWorld12Victories3Star
        )]
        PracticePuzzleVictory2or3Star,

        #region PuzzleRace

        /// <summary>
        /// This region holds the first of four matching fifteen-member ladders, one each for
        /// PuzzleRace, TugOfWar, Elimination and Freeplay. Each "OrHarder" entry lists its own bot
        /// tier plus every harder tier through Nightmare: five components for Beginner, four for
        /// Easy, three for Medium and two for Hard. No Nightmare-or-harder entry exists, since that
        /// would hold a single component.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotPuzzleRace,
            StatType.TotalMatchVictoriesOverEasyBotPuzzleRace,
            StatType.TotalMatchVictoriesOverMediumBotPuzzleRace,
            StatType.TotalMatchVictoriesOverHardBotPuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderPuzzleRace,

        /// <summary>
        /// The Easy-or-harder list is the Beginner-or-harder list minus its first element, leaving
        /// four bot tiers.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotPuzzleRace,
            StatType.TotalMatchVictoriesOverMediumBotPuzzleRace,
            StatType.TotalMatchVictoriesOverHardBotPuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace
        )]
        TotalMatchVictoriesOverEasyBotOrHarderPuzzleRace,

        /// <summary>
        /// Three components remain here: the Medium, Hard and Nightmare match-victory counters.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotPuzzleRace,
            StatType.TotalMatchVictoriesOverHardBotPuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace
        )]
        TotalMatchVictoriesOverMediumBotOrHarderPuzzleRace,

        /// <summary>
        /// The Hard-or-harder list holds two components. This is the shortest rung of the ladder.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotPuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotPuzzleRace
        )]
        TotalMatchVictoriesOverHardBotOrHarderPuzzleRace,

        /// <summary>
        /// The human entry combines only the two ranked-human counters, higher-ranked first. The
        /// later TotalMatchVictoriesOverNetworkHumanPuzzleRace is not part of this list.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanPuzzleRace,
            StatType.TotalMatchVictoriesOverLowerRankedHumanPuzzleRace
        )]
        TotalMatchVictoriesOverAnyHumanPuzzleRace,

        /// <summary>
        /// The consecutive ladder repeats the same five-to-two shape. Here each component is a
        /// counter tagged StatLifetimeType.UntilLoss in the Running Lifetime region, while the
        /// complex member carries no tag of its own.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderConsecutivePuzzleRace,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        TotalMatchVictoriesOverEasyBotOrHarderConsecutivePuzzleRace,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        TotalMatchVictoriesOverMediumBotOrHarderConsecutivePuzzleRace,
        
        /// <summary>
        /// This is the two-component end of the consecutive match ladder for PuzzleRace.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        TotalMatchVictoriesOverHardBotOrHarderConsecutivePuzzleRace,

        /// <summary>
        /// The higher- and lower-ranked human consecutive match counters are both UntilLoss-tagged
        /// members declared in the PuzzleRace running region.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
            StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace
        )]
        TotalMatchVictoriesOverAnyHumanConsecutivePuzzleRace,

        /// <summary>
        /// These names begin with "ConsecutiveRound" but list the TotalRoundVictories…Consecutive
        /// counters. The round ladder follows the same five, four, three and two component shape as
        /// the match ladders above.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        ConsecutiveRoundVictoriesOverBeginnerBotOrHarderPuzzleRace,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        ConsecutiveRoundVictoriesOverEasyBotOrHarderPuzzleRace,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        ConsecutiveRoundVictoriesOverMediumBotOrHarderPuzzleRace,
        
        [ComplexStat(
            StatType.TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace
        )]
        ConsecutiveRoundVictoriesOverHardBotOrHarderPuzzleRace,

        /// <summary>
        /// This entry closes the PuzzleRace ladder, the last of its fifteen complex members.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
            StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace
        )]
        ConsecutiveRoundVictoriesOverAnyHumanPuzzleRace,
        #endregion

        #region TugOfWar

        /// <summary>
        /// TugOfWar repeats the PuzzleRace layout exactly: four match rungs, an any-human entry,
        /// four consecutive match rungs and another any-human entry. It ends with four consecutive
        /// round rungs and a final any-human entry, for fifteen members that differ only by the
        /// TugOfWar suffix.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotTugOfWar,
            StatType.TotalMatchVictoriesOverEasyBotTugOfWar,
            StatType.TotalMatchVictoriesOverMediumBotTugOfWar,
            StatType.TotalMatchVictoriesOverHardBotTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotTugOfWar,
            StatType.TotalMatchVictoriesOverMediumBotTugOfWar,
            StatType.TotalMatchVictoriesOverHardBotTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar
        )]
        TotalMatchVictoriesOverEasyBotOrHarderTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotTugOfWar,
            StatType.TotalMatchVictoriesOverHardBotTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar
        )]
        TotalMatchVictoriesOverMediumBotOrHarderTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotTugOfWar
        )]
        TotalMatchVictoriesOverHardBotOrHarderTugOfWar,

        /// <summary>
        /// The any-human total for TugOfWar lists the higher-ranked then the lower-ranked counter,
        /// the same order used in every mode.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanTugOfWar,
            StatType.TotalMatchVictoriesOverLowerRankedHumanTugOfWar
        )]
        TotalMatchVictoriesOverAnyHumanTugOfWar,

        /// <summary>
        /// The components here are the UntilLoss-tagged TugOfWar consecutive match counters, five
        /// tiers from Beginner through Nightmare.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        TotalMatchVictoriesOverEasyBotOrHarderConsecutiveTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        TotalMatchVictoriesOverMediumBotOrHarderConsecutiveTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        TotalMatchVictoriesOverHardBotOrHarderConsecutiveTugOfWar,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
            StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar
        )]
        TotalMatchVictoriesOverAnyHumanConsecutiveTugOfWar,

        /// <summary>
        /// The round variant points at TotalRoundVictoriesOver…ConsecutiveTugOfWar counters, which
        /// are declared after the per-tier round victory counter in each opponent group.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        ConsecutiveRoundVictoriesOverBeginnerBotOrHarderTugOfWar,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        ConsecutiveRoundVictoriesOverEasyBotOrHarderTugOfWar,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        ConsecutiveRoundVictoriesOverMediumBotOrHarderTugOfWar,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar
        )]
        ConsecutiveRoundVictoriesOverHardBotOrHarderTugOfWar,

        /// <summary>
        /// This is the last TugOfWar complex entry, combining the two ranked-human consecutive
        /// round counters.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
            StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar
        )]
        ConsecutiveRoundVictoriesOverAnyHumanTugOfWar,
        #endregion

        #region Elimination

        /// <summary>
        /// Elimination follows the same fifteen-entry shape. Every component name ends in
        /// Elimination, and no component here is itself complex.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotElimination,
            StatType.TotalMatchVictoriesOverEasyBotElimination,
            StatType.TotalMatchVictoriesOverMediumBotElimination,
            StatType.TotalMatchVictoriesOverHardBotElimination,
            StatType.TotalMatchVictoriesOverNightmareBotElimination
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotElimination,
            StatType.TotalMatchVictoriesOverMediumBotElimination,
            StatType.TotalMatchVictoriesOverHardBotElimination,
            StatType.TotalMatchVictoriesOverNightmareBotElimination
        )]
        TotalMatchVictoriesOverEasyBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotElimination,
            StatType.TotalMatchVictoriesOverHardBotElimination,
            StatType.TotalMatchVictoriesOverNightmareBotElimination
        )]
        TotalMatchVictoriesOverMediumBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotElimination,
            StatType.TotalMatchVictoriesOverNightmareBotElimination
        )]
        TotalMatchVictoriesOverHardBotOrHarderElimination,

        /// <summary>
        /// The any-human total for Elimination combines the higher- and lower-ranked match victory
        /// counters.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanElimination,
            StatType.TotalMatchVictoriesOverLowerRankedHumanElimination
        )]
        TotalMatchVictoriesOverAnyHumanElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination
        )]
        TotalMatchVictoriesOverEasyBotOrHarderConsecutiveElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination
        )]
        TotalMatchVictoriesOverMediumBotOrHarderConsecutiveElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveElimination
        )]
        TotalMatchVictoriesOverHardBotOrHarderConsecutiveElimination,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination,
            StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination
        )]
        TotalMatchVictoriesOverAnyHumanConsecutiveElimination,

        /// <summary>
        /// The consecutive round rungs for Elimination list UntilLoss-tagged counters declared in
        /// the Elimination running region.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination
        )]
        ConsecutiveRoundVictoriesOverBeginnerBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverEasyBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination
        )]
        ConsecutiveRoundVictoriesOverEasyBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination
        )]
        ConsecutiveRoundVictoriesOverMediumBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverHardBotConsecutiveElimination,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveElimination
        )]
        ConsecutiveRoundVictoriesOverHardBotOrHarderElimination,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination,
            StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination
        )]
        ConsecutiveRoundVictoriesOverAnyHumanElimination,
        #endregion

        #region Freeplay

        /// <summary>
        /// Freeplay is the fourth copy of the fifteen-entry ladder. Its components are the
        /// Freeplay-suffixed counters from the Freeplay running region.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotFreeplay,
            StatType.TotalMatchVictoriesOverEasyBotFreeplay,
            StatType.TotalMatchVictoriesOverMediumBotFreeplay,
            StatType.TotalMatchVictoriesOverHardBotFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotFreeplay
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotFreeplay,
            StatType.TotalMatchVictoriesOverMediumBotFreeplay,
            StatType.TotalMatchVictoriesOverHardBotFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotFreeplay
        )]
        TotalMatchVictoriesOverEasyBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotFreeplay,
            StatType.TotalMatchVictoriesOverHardBotFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotFreeplay
        )]
        TotalMatchVictoriesOverMediumBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotFreeplay
        )]
        TotalMatchVictoriesOverHardBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanFreeplay,
            StatType.TotalMatchVictoriesOverLowerRankedHumanFreeplay
        )]
        TotalMatchVictoriesOverAnyHumanFreeplay,

        /// <summary>
        /// The consecutive match ladder for Freeplay starts at five components with the Beginner
        /// tier.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        TotalMatchVictoriesOverBeginnerBotOrHarderConsecutiveFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverEasyBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        TotalMatchVictoriesOverEasyBotOrHarderConsecutiveFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        TotalMatchVictoriesOverMediumBotOrHarderConsecutiveFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        TotalMatchVictoriesOverHardBotOrHarderConsecutiveFreeplay,

        [ComplexStat(
            StatType.TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay,
            StatType.TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay
        )]
        TotalMatchVictoriesOverAnyHumanConsecutiveFreeplay,

        /// <summary>
        /// The consecutive round ladder for Freeplay also starts at five components.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        ConsecutiveRoundVictoriesOverBeginnerBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverEasyBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        ConsecutiveRoundVictoriesOverEasyBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        ConsecutiveRoundVictoriesOverMediumBotOrHarderFreeplay,

        [ComplexStat(
            StatType.TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay
        )]
        ConsecutiveRoundVictoriesOverHardBotOrHarderFreeplay,

        /// <summary>
        /// This entry ends the four mode ladders. The members below are cross-mode aggregates
        /// rather than per-tier rungs.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay,
            StatType.TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay
        )]
        ConsecutiveRoundVictoriesOverAnyHumanFreeplay,
        #endregion

        /// <summary>
        /// This entry mixes scopes: PuzzleRace contributes a round victory count, while the two
        /// story sources are match victory counters. All three are plain members without
        /// attributes.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesPuzzleRace,
            StatType.TotalMatchVictoriesStoryLevel,
            StatType.TotalMatchVictoriesStoryPracticePuzzles
        )]
        TotalPuzzlesSolved,

        /// <summary>
        /// The five lifetime reset totals cover PuzzleRace, three story variants and TugOfWar. The
        /// per-session reset counters at the top of the enum are different members and are not
        /// listed.
        /// </summary>
        [ComplexStat(
            StatType.TotalResetsPuzzleRace,
            StatType.TotalResetsStoryLevel,
            StatType.TotalResetsStoryPracticePuzzles,
            StatType.TotalResetsStoryInfinipuzzle,
            StatType.TotalResetsTugOfWar
        )]
        TotalPuzzleResets,

        /// <summary>
        /// Ten components are listed. The first four are themselves complex, each combining that
        /// mode's victories and losses just below, and the other six are plain counters. Resolving
        /// this value therefore needs two levels: for example, TotalGamesPuzzleRacePlayed expands
        /// to TotalMatchVictoriesPuzzleRace and TotalMatchLossesPuzzleRace.
        /// </summary>
        [ComplexStat(
            StatType.TotalGamesPuzzleRacePlayed,
            StatType.TotalGamesFreeplayPlayed,
            StatType.TotalGamesEliminationPlayed,
            StatType.TotalGamesTugOfWarPlayed,
            StatType.TotalMatchLossesMarathon,
            StatType.TotalMatchLossesHeartbeat,
            StatType.TotalMatchLossesInfinipuzzle,
            StatType.TotalMatchVictoriesStoryPracticePuzzles,
            StatType.TotalMatchVictoriesStoryLevel,
            StatType.TotalMatchVictoriesStoryInfinipuzzle
        )]
        TotalGamesPlayed,

        /// <summary>
        /// This member is a component of TotalGamesPlayed and is also listed by
        /// PuzzleRaceGameWinPercentage. Its own list is victories first, then losses.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesPuzzleRace,
            StatType.TotalMatchLossesPuzzleRace
        )]
        TotalGamesPuzzleRacePlayed,

        /// <summary>
        /// This member is used by TotalGamesPlayed, EliminationGameWinPercentage,
        /// TotalGamesBattlePlayed and BattleGameWinPercentage, so changing its list changes all
        /// four.
        /// </summary>
        [ComplexStat(
            StatType.TotalMatchVictoriesElimination,
            StatType.TotalMatchLossesElimination
        )]
        TotalGamesEliminationPlayed,

        [ComplexStat(
            StatType.TotalMatchVictoriesFreeplay,
            StatType.TotalMatchLossesFreeplay
        )]
        TotalGamesFreeplayPlayed,

        [ComplexStat(
            StatType.TotalMatchVictoriesTugOfWar,
            StatType.TotalMatchLossesTugOfWar
        )]
        TotalGamesTugOfWarPlayed,

        /// <summary>
        /// The shape matches TotalGamesPlayed, with round totals in the first four slots. The last
        /// six components are identical to TotalGamesPlayed's: three match-loss counters and three
        /// story match-victory counters.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundsPuzzleRacePlayed,
            StatType.TotalRoundsFreeplayPlayed,
            StatType.TotalRoundsEliminationPlayed,
            StatType.TotalRoundsTugOfWarPlayed,
            StatType.TotalMatchLossesMarathon,
            StatType.TotalMatchLossesHeartbeat,
            StatType.TotalMatchLossesInfinipuzzle,
            StatType.TotalMatchVictoriesStoryPracticePuzzles,
            StatType.TotalMatchVictoriesStoryLevel,
            StatType.TotalMatchVictoriesStoryInfinipuzzle
        )]
        TotalRoundsPlayed,

        /// <summary>
        /// This member appears in TotalRoundsPlayed, PuzzleRaceRoundWinPercentage and
        /// AverageTimePerPuzzlePuzzleRace. Its own list is round victories first, then round
        /// losses.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundVictoriesPuzzleRace,
            StatType.TotalRoundLossesPuzzleRace
        )]
        TotalRoundsPuzzleRacePlayed,

        [ComplexStat(
            StatType.TotalRoundVictoriesElimination,
            StatType.TotalRoundLossesElimination
        )]
        TotalRoundsEliminationPlayed,

        [ComplexStat(
            StatType.TotalRoundVictoriesFreeplay,
            StatType.TotalRoundLossesFreeplay
        )]
        TotalRoundsFreeplayPlayed,

        [ComplexStat(
            StatType.TotalRoundVictoriesTugOfWar,
            StatType.TotalRoundLossesTugOfWar
        )]
        TotalRoundsTugOfWarPlayed,

        /// <summary>
        /// Nine timers are listed. SecondsElapsedSinceFirstBlockShotInStoryMode is itself complex
        /// and declared further down over thirty-six per-world story timers, so this total reaches
        /// them only through that nested member.
        /// </summary>
        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat,
            StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle,
            StatType.SecondsElapsedSinceFirstBlockShotInMarathon,
            StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryMode,
            StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace,
            StatType.SecondsElapsedSinceFirstBlockShotInFreeplay,
            StatType.SecondsElapsedSinceFirstBlockShotInElimination,
            StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar
        )]
        TotalPlayTimeInSeconds,

        /// <summary>
        /// Eleven per-mode BlockSmashed counters are listed, including the three story variants.
        /// The session counter BlocksSmashedInSession and the untagged BlocksSmashed are different
        /// members and are not part of this list.
        /// </summary>
        [ComplexStat(
            StatType.HeartbeatBlockSmashed,
            StatType.InfinipuzzleBlockSmashed,
            StatType.MarathonBlockSmashed,
            StatType.PracticePuzzleBlockSmashed,
            StatType.StoryModePuzzleBlockSmashed,
            StatType.StoryModeInfinipuzzleBlockSmashed,
            StatType.StoryModeBossBattleBlockSmashed,
            StatType.PuzzleRaceBlockSmashed,
            StatType.FreeplayBlockSmashed,
            StatType.EliminationBlockSmashed,
            StatType.TugOfWarBlockSmashed
        )]
        TotalBlocksSmashed,

        /// <summary>
        /// Four wildcard counters are listed: Marathon, Heartbeat, Freeplay and Elimination.
        /// HeartbeatWildcardSmashedWithoutMistake is a separate member and is not among them.
        /// </summary>
        [ComplexStat(
            StatType.MarathonWildcardSmashed,
            StatType.HeartbeatWildcardSmashed,
            StatType.FreeplayWildcardSmashed,
            StatType.EliminationWildcardSmashed
        )]
        TotalWildcardsSmashed,

        /// <summary>
        /// Each of the eight win-percentage members lists a played total first and a victory count
        /// second. The played totals are complex, so PuzzleRaceRoundWinPercentage reaches
        /// TotalRoundVictoriesPuzzleRace twice: once directly and once through
        /// TotalRoundsPuzzleRacePlayed.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundsPuzzleRacePlayed,
            StatType.TotalRoundVictoriesPuzzleRace
            )]
        PuzzleRaceRoundWinPercentage,

        /// <summary>
        /// The game-level version pairs TotalGamesPuzzleRacePlayed, which expands to match
        /// victories and losses, with TotalMatchVictoriesPuzzleRace.
        /// </summary>
        [ComplexStat(
            StatType.TotalGamesPuzzleRacePlayed,
            StatType.TotalMatchVictoriesPuzzleRace
            )]
        PuzzleRaceGameWinPercentage,

        [ComplexStat(
            StatType.TotalRoundsEliminationPlayed,
            StatType.TotalRoundVictoriesElimination
            )]
        EliminationRoundWinPercentage,

        [ComplexStat(
            StatType.TotalGamesEliminationPlayed,
            StatType.TotalMatchVictoriesElimination
            )]
        EliminationGameWinPercentage,

        [ComplexStat(
            StatType.TotalRoundsFreeplayPlayed,
            StatType.TotalRoundVictoriesFreeplay
            )]
        FreeplayRoundWinPercentage,

        [ComplexStat(
            StatType.TotalGamesFreeplayPlayed,
            StatType.TotalMatchVictoriesFreeplay
            )]
        FreeplayGameWinPercentage,

        [ComplexStat(
            StatType.TotalRoundsTugOfWarPlayed,
            StatType.TotalRoundVictoriesTugOfWar
            )]
        TugOfWarRoundWinPercentage,

        /// <summary>
        /// This is the last of the eight per-mode percentages. The TugOfWar game total expands to
        /// TotalMatchVictoriesTugOfWar and TotalMatchLossesTugOfWar.
        /// </summary>
        [ComplexStat(
            StatType.TotalGamesTugOfWarPlayed,
            StatType.TotalMatchVictoriesTugOfWar
        )]
        TugOfWarGameWinPercentage,

        /// <summary>
        /// Thirty-six world timers are listed in three groups of twelve: story puzzles, story
        /// infinipuzzles, then boss battles. FavoriteMode lists the same thirty-six, but with boss
        /// battles before infinipuzzles.
        /// </summary>
        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12
        )]
        SecondsElapsedSinceFirstBlockShotInStoryMode,

        /// <summary>
        /// The twelve one-star counters, worlds 1 to 12, form the first third of
        /// PracticePuzzleVictory1or2or3Star's list.
        /// </summary>
        [ComplexStat(
            StatType.TotalPracticePuzzleWorld1Victories1Star,
            StatType.TotalPracticePuzzleWorld2Victories1Star,
            StatType.TotalPracticePuzzleWorld3Victories1Star,
            StatType.TotalPracticePuzzleWorld4Victories1Star,
            StatType.TotalPracticePuzzleWorld5Victories1Star,
            StatType.TotalPracticePuzzleWorld6Victories1Star,
            StatType.TotalPracticePuzzleWorld7Victories1Star,
            StatType.TotalPracticePuzzleWorld8Victories1Star,
            StatType.TotalPracticePuzzleWorld9Victories1Star,
            StatType.TotalPracticePuzzleWorld10Victories1Star,
            StatType.TotalPracticePuzzleWorld11Victories1Star,
            StatType.TotalPracticePuzzleWorld12Victories1Star
        )]
        TotalPracticePuzzleVictories1Star,

        /// <summary>
        /// This list holds the twelve two-star counters in world order. It is also the first half
        /// of PracticePuzzleVictory2or3Star's list.
        /// </summary>
        [ComplexStat(
            StatType.TotalPracticePuzzleWorld1Victories2Star,
            StatType.TotalPracticePuzzleWorld2Victories2Star,
            StatType.TotalPracticePuzzleWorld3Victories2Star,
            StatType.TotalPracticePuzzleWorld4Victories2Star,
            StatType.TotalPracticePuzzleWorld5Victories2Star,
            StatType.TotalPracticePuzzleWorld6Victories2Star,
            StatType.TotalPracticePuzzleWorld7Victories2Star,
            StatType.TotalPracticePuzzleWorld8Victories2Star,
            StatType.TotalPracticePuzzleWorld9Victories2Star,
            StatType.TotalPracticePuzzleWorld10Victories2Star,
            StatType.TotalPracticePuzzleWorld11Victories2Star,
            StatType.TotalPracticePuzzleWorld12Victories2Star
        )]
        TotalPracticePuzzleVictories2Star,

        /// <summary>
        /// This list holds the twelve three-star counters in world order.
        /// </summary>
        [ComplexStat(
            StatType.TotalPracticePuzzleWorld1Victories3Star,
            StatType.TotalPracticePuzzleWorld2Victories3Star,
            StatType.TotalPracticePuzzleWorld3Victories3Star,
            StatType.TotalPracticePuzzleWorld4Victories3Star,
            StatType.TotalPracticePuzzleWorld5Victories3Star,
            StatType.TotalPracticePuzzleWorld6Victories3Star,
            StatType.TotalPracticePuzzleWorld7Victories3Star,
            StatType.TotalPracticePuzzleWorld8Victories3Star,
            StatType.TotalPracticePuzzleWorld9Victories3Star,
            StatType.TotalPracticePuzzleWorld10Victories3Star,
            StatType.TotalPracticePuzzleWorld11Victories3Star,
            StatType.TotalPracticePuzzleWorld12Victories3Star
        )]
        TotalPracticePuzzleVictories3Star,

        /// <summary>
        /// The component list is identical to TotalPracticePuzzleVictories3Star's. Anything that
        /// treats the two differently has to decide by the member itself, since the attribute data
        /// is the same.
        /// </summary>
        [ComplexStat(
            StatType.TotalPracticePuzzleWorld1Victories3Star,
            StatType.TotalPracticePuzzleWorld2Victories3Star,
            StatType.TotalPracticePuzzleWorld3Victories3Star,
            StatType.TotalPracticePuzzleWorld4Victories3Star,
            StatType.TotalPracticePuzzleWorld5Victories3Star,
            StatType.TotalPracticePuzzleWorld6Victories3Star,
            StatType.TotalPracticePuzzleWorld7Victories3Star,
            StatType.TotalPracticePuzzleWorld8Victories3Star,
            StatType.TotalPracticePuzzleWorld9Victories3Star,
            StatType.TotalPracticePuzzleWorld10Victories3Star,
            StatType.TotalPracticePuzzleWorld11Victories3Star,
            StatType.TotalPracticePuzzleWorld12Victories3Star
        )]
        MaxPracticePuzzleVictories3Star,

        /// <summary>
        /// Twelve per-world plain counters from the ElapsedTimes region are combined here, worlds 1
        /// to 12 in order.
        /// </summary>
        [ComplexStat(
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11,
            StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12
        )]
        TotalResetsBeforeSolvingInStoryModePuzzle,

        /// <summary>
        /// Each of the three handicap components is tagged StatLifetimeType.UntilHandicapChanged.
        /// The complex member itself has no tag.
        /// </summary>
        [ComplexStat(
            StatType.ConsecutiveRoundPlaysUsingHandicapLevel1,
            StatType.ConsecutiveRoundPlaysUsingHandicapLevel2,
            StatType.ConsecutiveRoundPlaysUsingHandicapLevel3
        )]
        ConsecutiveRoundPlaysUsingHandicapLevel1or2or3,

        /// <summary>
        /// This is the level 1 list minus its first element, leaving handicap levels 2 and 3.
        /// </summary>
        [ComplexStat(
            StatType.ConsecutiveRoundPlaysUsingHandicapLevel2,
            StatType.ConsecutiveRoundPlaysUsingHandicapLevel3
        )]
        ConsecutiveRoundPlaysUsingHandicapLevel2or3,

        /// <summary>
        /// The match-scope version lists the three ConsecutiveMatchPlaysUsingHandicapLevel
        /// counters, which sit three values above their round counterparts.
        /// </summary>
        [ComplexStat(
            StatType.ConsecutiveMatchPlaysUsingHandicapLevel1,
            StatType.ConsecutiveMatchPlaysUsingHandicapLevel2,
            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3
        )]
        ConsecutiveMatchPlaysUsingHandicapLevel1or2or3,

        [ComplexStat(
            StatType.ConsecutiveMatchPlaysUsingHandicapLevel2,
            StatType.ConsecutiveMatchPlaysUsingHandicapLevel3
        )]
        ConsecutiveMatchPlaysUsingHandicapLevel2or3,

        #region Averages
        /// <summary>
        /// Three components are listed: missed matches, match losses and matches made, all plain
        /// Heartbeat counters.
        /// </summary>
        [ComplexStat(
            StatType.HeartbeatMatchMissed,
            StatType.TotalMatchLossesHeartbeat,
            StatType.HeartbeatMatchMade
        )]
        HeartbeatAverageStreak,

        /// <summary>
        /// Marathon uses the same three-slot layout as Heartbeat, with its own missed, loss and
        /// made counters.
        /// </summary>
        [ComplexStat(
            StatType.MarathonMatchMissed,
            StatType.TotalMatchLossesMarathon,
            StatType.MarathonMatchMade
        )]
        MarathonAverageStreak,

        /// <summary>
        /// The middle slot here holds TotalRoundsFreeplayPlayed, a complex round total, where
        /// Heartbeat and Marathon use a plain loss counter.
        /// </summary>
        [ComplexStat(
            StatType.FreeplayMatchMissed,
            StatType.TotalRoundsFreeplayPlayed,
            StatType.FreeplayMatchMade
        )]
        FreeplayAverageStreak,

        /// <summary>
        /// Elimination mirrors Freeplay, with the complex TotalRoundsEliminationPlayed in the
        /// middle slot.
        /// </summary>
        [ComplexStat(
            StatType.EliminationMatchMissed,
            StatType.TotalRoundsEliminationPlayed,
            StatType.EliminationMatchMade
        )]
        EliminationAverageStreak,
        #endregion

        #region Favorites
        /// <summary>
        /// Forty-four timers are listed: seven mode timers, thirty-six per-world story timers and
        /// the practice-puzzle timer last. The complex SecondsElapsedSinceFirstBlockShotInStoryMode
        /// is not used, so the story worlds appear as separate entries instead of one combined
        /// figure.
        /// </summary>
        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInHeartbeat,
            StatType.SecondsElapsedSinceFirstBlockShotInMarathon,
            StatType.SecondsElapsedSinceFirstBlockShotInInfinipuzzle,
            StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace,
            StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar,
            StatType.SecondsElapsedSinceFirstBlockShotInFreeplay,
            StatType.SecondsElapsedSinceFirstBlockShotInElimination,

            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12,

            StatType.SecondsElapsedSinceFirstBlockShotInPracticePuzzle
        )]
        FavoriteMode,

        /// <summary>
        /// Each of the twelve per-world averages pairs that world's story puzzle timer with the
        /// same FurthestStoryLevelCompleted. The second component is shared by all twelve and is
        /// not specific to the world.
        /// </summary>
        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld1,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld2,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld3,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld4,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld5,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld6,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld7,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld8,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld9,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld10,

        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld11,

        /// <summary>
        /// This is the last per-world average. FurthestStoryLevelCompleted is named by fourteen
        /// complex members in all: these twelve, PercentStoryModeComplete and
        /// OverallAverageTimePerPuzzle.
        /// </summary>
        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,
            StatType.FurthestStoryLevelCompleted
        )]
        AverageTimePerPuzzleWorld12,

        /// <summary>
        /// The order is reversed relative to the per-world averages: FurthestStoryLevelCompleted
        /// comes first, followed by the twelve story puzzle timers.
        /// </summary>
        [ComplexStat(
            StatType.FurthestStoryLevelCompleted,

            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
            StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12
        )]
        OverallAverageTimePerPuzzle,

        /// <summary>
        /// Twenty-four components are listed: the twelve EasiestWorldNPuzzle members, then the
        /// twelve matching attempt counters. World N's puzzle entry sits at position N and its
        /// attempts at position N plus twelve, so world 5 uses positions 5 and 17.
        /// </summary>
        [ComplexStat(
             StatType.EasiestWorld1Puzzle,
             StatType.EasiestWorld2Puzzle,
             StatType.EasiestWorld3Puzzle,
             StatType.EasiestWorld4Puzzle,
             StatType.EasiestWorld5Puzzle,
             StatType.EasiestWorld6Puzzle,
             StatType.EasiestWorld7Puzzle,
             StatType.EasiestWorld8Puzzle,
             StatType.EasiestWorld9Puzzle,
             StatType.EasiestWorld10Puzzle,
             StatType.EasiestWorld11Puzzle,
             StatType.EasiestWorld12Puzzle,

            StatType.EasiestWorld1PuzzleAttempts,
            StatType.EasiestWorld2PuzzleAttempts,
            StatType.EasiestWorld3PuzzleAttempts,
            StatType.EasiestWorld4PuzzleAttempts,
            StatType.EasiestWorld5PuzzleAttempts,
            StatType.EasiestWorld6PuzzleAttempts,
            StatType.EasiestWorld7PuzzleAttempts,
            StatType.EasiestWorld8PuzzleAttempts,
            StatType.EasiestWorld9PuzzleAttempts,
            StatType.EasiestWorld10PuzzleAttempts,
            StatType.EasiestWorld11PuzzleAttempts,
            StatType.EasiestWorld12PuzzleAttempts
         )]
        EasiestOverallPuzzle,

        /// <summary>
        /// The hardest-puzzle list uses the same two halves as the easiest one, so world 12's
        /// entries sit at positions 12 and 24.
        /// </summary>
        [ComplexStat(
            StatType.HardestWorld1Puzzle,
            StatType.HardestWorld2Puzzle,
            StatType.HardestWorld3Puzzle,
            StatType.HardestWorld4Puzzle,
            StatType.HardestWorld5Puzzle,
            StatType.HardestWorld6Puzzle,
            StatType.HardestWorld7Puzzle,
            StatType.HardestWorld8Puzzle,
            StatType.HardestWorld9Puzzle,
            StatType.HardestWorld10Puzzle,
            StatType.HardestWorld11Puzzle,
            StatType.HardestWorld12Puzzle,

            StatType.HardestWorld1PuzzleAttempts,
            StatType.HardestWorld2PuzzleAttempts,
            StatType.HardestWorld3PuzzleAttempts,
            StatType.HardestWorld4PuzzleAttempts,
            StatType.HardestWorld5PuzzleAttempts,
            StatType.HardestWorld6PuzzleAttempts,
            StatType.HardestWorld7PuzzleAttempts,
            StatType.HardestWorld8PuzzleAttempts,
            StatType.HardestWorld9PuzzleAttempts,
            StatType.HardestWorld10PuzzleAttempts,
            StatType.HardestWorld11PuzzleAttempts,
            StatType.HardestWorld12PuzzleAttempts
         )]
        HardestOverallPuzzle,

        /// <summary>
        /// Rounds played comes first, then the PuzzleRace timer. The round total expands further
        /// into round victories and losses.
        /// </summary>
        [ComplexStat(
            StatType.TotalRoundsPuzzleRacePlayed,
            StatType.SecondsElapsedSinceFirstBlockShotInPuzzleRace
        )]
        AverageTimePerPuzzlePuzzleRace,
        #endregion

        #region Battle Stats

        /// <summary>
        /// The Battle region combines Elimination and Freeplay figures pairwise, with Elimination
        /// listed first in each pair.
        /// </summary>
        [ComplexStat(
            StatType.SecondsElapsedSinceFirstBlockShotInElimination,
            StatType.SecondsElapsedSinceFirstBlockShotInFreeplay
        )]
        SecondsElapsedSinceFirstBlockShotInBattle,

        /// <summary>
        /// Both components are complex game totals, so this value expands to four plain counters:
        /// victories and losses for each of the two modes.
        /// </summary>
        [ComplexStat(
            StatType.TotalGamesEliminationPlayed,
            StatType.TotalGamesFreeplayPlayed
        )]
        TotalGamesBattlePlayed,

        /// <summary>
        /// Four components are listed: both played totals first, then both victory counters. The
        /// single-mode percentages above alternate played and victories within a two-item list
        /// instead.
        /// </summary>
        [ComplexStat(
            StatType.TotalGamesEliminationPlayed,
            StatType.TotalGamesFreeplayPlayed,
            StatType.TotalMatchVictoriesElimination,
            StatType.TotalMatchVictoriesFreeplay
        )]
        BattleGameWinPercentage,

        /// <summary>
        /// The two BlockSmashed counters combined here are also components of TotalBlocksSmashed.
        /// </summary>
        [ComplexStat(
            StatType.EliminationBlockSmashed,
            StatType.FreeplayBlockSmashed
        )]
        BattleBlockSmashed,

        [ComplexStat(
            StatType.EliminationWildcardSmashed,
            StatType.FreeplayWildcardSmashed
        )]
        BattleWildcardsSmashed,

        /// <summary>
        /// Matches made in the two battle modes are combined; BattleMatchMissed below pairs the two
        /// missed counters the same way.
        /// </summary>
        [ComplexStat(
            StatType.EliminationMatchMade,
            StatType.FreeplayMatchMade
        )]
        BattleMatchMade,
      
        [ComplexStat(
            StatType.EliminationMatchMissed,
            StatType.FreeplayMatchMissed
        )]
        BattleMatchMissed,
       
        /// <summary>
        /// The components are the Forever-tagged best triplet streaks of the two modes, not the
        /// Round-tagged current streaks.
        /// </summary>
        [ComplexStat(
            StatType.BestEliminationTripletStreak,
            StatType.BestFreeplayTripletStreak
        )]
        BestBattleTripletStreak,
       
        /// <summary>
        /// Six components are listed as three pairs: missed matches, a played figure, and matches
        /// made. The played pair combines TotalRoundsEliminationPlayed with
        /// TotalGamesFreeplayPlayed, and both of these are complex.
        /// </summary>
        [ComplexStat(
            StatType.EliminationMatchMissed,
            StatType.FreeplayMatchMissed,

            StatType.TotalRoundsEliminationPlayed,
            StatType.TotalGamesFreeplayPlayed,

            StatType.EliminationMatchMade,
            StatType.FreeplayMatchMade
        )]
        BattleAverageStreak,

        /// <summary>
        /// Both components are Battle aggregates from this region. Resolving it reaches four plain
        /// counters: two BlockSmashed counters and two timers.
        /// </summary>
        [ComplexStat(
            StatType.BattleBlockSmashed,
            StatType.SecondsElapsedSinceFirstBlockShotInBattle
        )]
        BattleBlocksPerSecond,
        #endregion

        /// <summary>
        /// The segment total comes first, then the TugOfWar timer. TotalTugOfWarSegmentsCleared is
        /// a plain member declared near the end of the enum.
        /// </summary>
        [ComplexStat(
            StatType.TotalTugOfWarSegmentsCleared,
            StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar
        )]
        AverageSecondsPerSegmentTugOfWar,

        /// <summary>
        /// The components are the complex TugOfWar game total and the plain TugOfWar seconds timer.
        /// No deciseconds member is among them.
        /// </summary>
        [ComplexStat(
            StatType.TotalGamesTugOfWarPlayed,
            StatType.SecondsElapsedSinceFirstBlockShotInTugOfWar
        )]
        AverageDecisecondsElapsedSinceFirstBlockShotInTugOfWar,

        #region Modifier Stats
        /// <summary>
        /// Eleven round-play counters are listed, one per named modifier from Wildcards to
        /// RowShift. TotalInfinipuzzleRoundPlaysUsingNoModifier is not included, and the same
        /// eleven-name order repeats in every modifier list below.
        /// </summary>
        [ComplexStat(
            StatType.TotalInfinipuzzleRoundPlaysUsingWildcards,
            StatType.TotalInfinipuzzleRoundPlaysUsingShotBlockers,
            StatType.TotalInfinipuzzleRoundPlaysUsingFloatingBlockers,
            StatType.TotalInfinipuzzleRoundPlaysUsingDoubleShot,
            StatType.TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock,
            StatType.TotalInfinipuzzleRoundPlaysUsingSprouts,
            StatType.TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock,
            StatType.TotalInfinipuzzleRoundPlaysUsingColumnFlip,
            StatType.TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough,
            StatType.TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3,
            StatType.TotalInfinipuzzleRoundPlaysUsingRowShift
        )]
        InfinipuzzleFavoriteModifier,

        /// <summary>
        /// Twenty-two components are listed: the eleven win counters, then the eleven loss counters
        /// in the same modifier order. Modifier k sits at positions k and k plus eleven, so
        /// ColumnFlip, the eighth, is at 8 and 19.
        /// </summary>
        [ComplexStat(
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift,

            StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift
        )]
        PuzzleRaceFavoriteModifier,

        // Number of losses with modifier
        [ComplexStat(
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
            StatType.TotalLossesPuzzleRaceRoundPlaysUsingRowShift
        )]
        PuzzleRaceWorstModifier,

        /// <summary>
        /// This is the first half of PuzzleRaceFavoriteModifier's list; the worst-modifier entry
        /// above uses the second half. None of these lists includes a NoModifier counter.
        /// </summary>
        [ComplexStat(
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
            StatType.TotalWinsPuzzleRaceRoundPlaysUsingRowShift
        )]
        PuzzleRaceBestModifier,

        // Highest score for infinipuzzle
        [ComplexStat(
            StatType.BestInfinipuzzleRoundUsingWildcards,
            StatType.BestInfinipuzzleRoundUsingShotBlockers,
            StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
            StatType.BestInfinipuzzleRoundUsingDoubleShot,
            StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
            StatType.BestInfinipuzzleRoundUsingSprouts,
            StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
            StatType.BestInfinipuzzleRoundUsingColumnFlip,
            StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
            StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
            StatType.BestInfinipuzzleRoundUsingRowShift
        )]
        InfinipuzzleBestModifier,

        // Maximum number of wins with modifier
        [ComplexStat(
            StatType.TotalMatchWinsPuzzleRacePlaysUsingWildcards,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingShotBlockers,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingFloatingBlockers,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingDoubleShot,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingRepeatedColorLock,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingSprouts,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingStaggeredBlockLock,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingColumnFlip,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingSecondShotPassThrough,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingNoRepeatedColumns3,
            StatType.TotalMatchWinsPuzzleRacePlaysUsingRowShift
        )]
        MaxWinsPuzzleRaceRoundPlaysUsingModifiers,

        /// <summary>
        /// The component list is identical to InfinipuzzleBestModifier's: eleven
        /// BestInfinipuzzleRoundUsing counters without NoModifier.
        /// </summary>
        [ComplexStat(
            StatType.BestInfinipuzzleRoundUsingWildcards,
            StatType.BestInfinipuzzleRoundUsingShotBlockers,
            StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
            StatType.BestInfinipuzzleRoundUsingDoubleShot,
            StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
            StatType.BestInfinipuzzleRoundUsingSprouts,
            StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
            StatType.BestInfinipuzzleRoundUsingColumnFlip,
            StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
            StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
            StatType.BestInfinipuzzleRoundUsingRowShift
        )]
        MaxInfinipuzzleScoreInRoundUsingModifiers,
        #endregion
        #endregion

        #region Last Match
        /// <summary>
        /// An explicit empty StatType array tags this member as complex while naming no sources.
        /// </summary>
        [ComplexStat(new StatType[] { })]
        CurrentPracticePuzzleDifficulty,
        /// <summary>
        /// An attribute applies only to the member directly below it. PlaceInSession and the eleven
        /// members that follow it in this region, up to ConsecutiveMatchesInSession, therefore
        /// carry no lifetime or component data.
        /// </summary>
        PlaceInSession,
        FlawlessRoundInSession,
        BestWinningStreakInSession,
        CurrentWinningStreakInSession,
        FirstRoundWonInSession,
        LastRoundWonInSession,
        /// <summary>
        /// LongestTimeToBeDefeated and PointsBehindLeader sit in this untagged run even though
        /// their names do not end in InSession.
        /// </summary>
        LongestTimeToBeDefeated,
        PointsBehindLeader,
        /// <summary>
        /// The rubber-banding session counters here are plain. The consecutive rubber-banding
        /// members further down carry StatLifetimeType.UntilRubberBandingChanged instead.
        /// </summary>
        RoundsPlayedWithRubberBandingAddedInSession,
        WinsWithRubberBandingAddedInSession,
        LossesInSession,
        ConsecutiveMatchesInSession,
        #endregion

        #region Round Stats (Lifespan = per round segment)

        /// <summary>
        /// The Round region holds thirty-five members, each tagged StatLifetimeType.Round. Their
        /// order matters for the Forever region below, which repeats them with a Best prefix in
        /// exactly the same sequence.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        BlocksInRound,

        [StatLifetime(StatLifetimeType.Round)]
        DeathsInRound,

        // Heartbeat
        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatScoreInRound,

        /// <summary>
        /// Each Heartbeat figure appears twice, once plain and once with a BeforeMismatch suffix,
        /// as separate Round-tagged members.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatScoreBeforeMismatch,

        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatTripletStreak,

        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatTripletStreakBeforeMismatch,

        /// <summary>
        /// The all-blocks-cleared pair follows the same plain and BeforeMismatch pattern. The
        /// untagged TotalHeartbeatAllBlocksCleared declared later is a separate lifetime member.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatAllBlocksCleared,

        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatAllBlocksClearedBeforeMismatch,

        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatWildcardTriplets,

        [StatLifetime(StatLifetimeType.Round)]
        HeartbeatWildcardTripletsBeforeMismatch,

        // Marathon
        [StatLifetime(StatLifetimeType.Round)]
        MarathonScoreInRound,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonScoreBeforeMismatch,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonTripletStreak,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonTripletStreakBeforeMismatch,

        /// <summary>
        /// GlassRaised appears only in the Marathon group, which therefore has ten Round members
        /// against Heartbeat's eight.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        MarathonGlassRaised,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonGlassRaisedBeforeMismatch,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonAllBlocksCleared,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonAllBlocksClearedBeforeMismatch,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonWildcardTriplets,

        [StatLifetime(StatLifetimeType.Round)]
        MarathonWildcardTripletsBeforeMismatch,

        // Infinipuzzle
        [StatLifetime(StatLifetimeType.Round)]
        InfinipuzzleScoreInRound,

        [StatLifetime(StatLifetimeType.Round)]
        InfinipuzzleAllBlocksCleared,

        /// <summary>
        /// InfinipuzzleSegmentsCleared and TugOfWarSegmentsCleared are per-round values. The
        /// lifetime totals TotalInfinipuzzleSegmentsCleared and TotalTugOfWarSegmentsCleared are
        /// separate plain members near the end of the enum.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        InfinipuzzleSegmentsCleared,

        /// <summary>
        /// TugOfWarSegmentsCleared sits under the Infinipuzzle heading. Only its position and its
        /// Round tag matter; the comment heading has no effect.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        TugOfWarSegmentsCleared,

        // PuzzleRace
        [StatLifetime(StatLifetimeType.Round)]
        PuzzleRaceResetsInRound,

        // Tug-of-war
        [StatLifetime(StatLifetimeType.Round)]
        TugOfWarResetsInRound,

        /// <summary>
        /// ConsecutiveMatchesInRound is round-scoped. CurrentConsecutiveMatchesInSession, tagged
        /// UntilMistake, and the plain ConsecutiveMatchesInSession are different members.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        ConsecutiveMatchesInRound,

        [StatLifetime(StatLifetimeType.Round)]
        MatchesInRound,

        [StatLifetime(StatLifetimeType.Round)]
        PointsInRound,

        /// <summary>
        /// RowsInRound is a component of TotalSegmentsInRound.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        RowsInRound,

        [StatLifetime(StatLifetimeType.Round)]
        MismatchesInRound,

        /// <summary>
        /// SegmentsClearedInRound is the only Round-tagged member that complex stats refer to,
        /// appearing in both CurrentSegmentInRound and TotalSegmentsInRound.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        SegmentsClearedInRound,

        [StatLifetime(StatLifetimeType.Round)]
        HorizontalMovementsInRound,

        /// <summary>
        /// FreeplayTripletStreak and EliminationTripletStreak are the last two Round members. Their
        /// Forever counterparts feed BestBattleTripletStreak.
        /// </summary>
        [StatLifetime(StatLifetimeType.Round)]
        FreeplayTripletStreak,

        [StatLifetime(StatLifetimeType.Round)]
        EliminationTripletStreak,

        #endregion

        #region Forever Stats

        /// <summary>
        /// Each Forever member is its Round counterpart with a Best prefix, in the same order, and
        /// the two blocks sit back to back with thirty-five members each. So every Best value is
        /// exactly 35 above its round value; BestBlocksInRound equals BlocksInRound plus 35. Adding
        /// a member to only one block breaks that spacing for everything after it.
        /// </summary>
        [StatLifetime(StatLifetimeType.Forever)]
        BestBlocksInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestDeathsInRound,

        // Heartbeat
        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatScoreInRound,

        /// <summary>
        /// BestHeartbeatScoreBeforeMismatch is BestHeartbeatScoreInRound plus one, matching the
        /// order of the Round block.
        /// </summary>
        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatScoreBeforeMismatch,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatTripletStreak,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatTripletStreakBeforeMismatch,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatAllBlocksCleared,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatAllBlocksClearedBeforeMismatch,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatWildcardTriplets,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHeartbeatWildcardTripletsBeforeMismatch,

        // Marathon
        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonScoreInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonScoreBeforeMismatch, 

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonTripletStreak,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonTripletStreakBeforeMismatch,

        /// <summary>
        /// The Marathon glass pair keeps its place in the Best sequence, so BestMarathonGlassRaised
        /// is MarathonGlassRaised plus 35.
        /// </summary>
        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonGlassRaised,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonGlassRaisedBeforeMismatch,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonAllBlocksCleared,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonAllBlocksClearedBeforeMismatch,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonWildcardTriplets,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMarathonWildcardTripletsBeforeMismatch,

        // Infinipuzzle
        [StatLifetime(StatLifetimeType.Forever)]
        BestInfinipuzzleScoreInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestInfinipuzzleAllBlocksCleared,

        [StatLifetime(StatLifetimeType.Forever)]
        BestInfinipuzzleSegmentsCleared,

        /// <summary>
        /// BestTugOfWarSegmentsCleared stays under the Infinipuzzle heading, mirroring the position
        /// of its round counterpart.
        /// </summary>
        [StatLifetime(StatLifetimeType.Forever)]
        BestTugOfWarSegmentsCleared,

        // PuzzleRace
        [StatLifetime(StatLifetimeType.Forever)]
        BestPuzzleRaceResetsInRound,

        // Tug-of-war
        [StatLifetime(StatLifetimeType.Forever)]
        BestTugOfWarResetsInRound,

        /// <summary>
        /// BestConsecutiveMatchesInRound through BestMismatchesInRound repeat the round scalars in
        /// the same order: consecutive matches, matches, points, rows, mismatches.
        /// </summary>
        [StatLifetime(StatLifetimeType.Forever)]
        BestConsecutiveMatchesInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMatchesInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestPointsInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestRowsInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestMismatchesInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestSegmentsClearedInRound,

        [StatLifetime(StatLifetimeType.Forever)]
        BestHorizontalMovementsInRound,

        /// <summary>
        /// BestFreeplayTripletStreak and BestEliminationTripletStreak are the two components of
        /// BestBattleTripletStreak.
        /// </summary>
        [StatLifetime(StatLifetimeType.Forever)]
        BestFreeplayTripletStreak,

        [StatLifetime(StatLifetimeType.Forever)]
        BestEliminationTripletStreak,

        #endregion

        #region Best consecutive victories
        #region PuzzleRace Mode

        /// <summary>
        /// Every member in these four regions carries StatLifetimeType.UntilLoss, the same tag as
        /// the running consecutive counters in the Running Lifetime region. The Best names alone
        /// separate them from those counters. For PuzzleRace, round and match entries alternate, so
        /// each match entry is its round entry plus one.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesConsecutiveBestPuzzleRace,

        /// <summary>
        /// The overall PuzzleRace match entry follows its round entry. The seven opponent pairs
        /// follow in the order Beginner, Easy, Medium, Hard, Nightmare, lower-ranked human,
        /// higher-ranked human.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestPuzzleRace,

        #endregion

        #region Elimination Mode

        /// <summary>
        /// The Elimination block opens with the overall match entry alone, so it holds fifteen
        /// members against PuzzleRace's sixteen. The opponent pairs still alternate round then
        /// match.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestElimination,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestElimination,

        #endregion

        #region Freeplay Mode

        /// <summary>
        /// The Freeplay block opens with its overall match entry, followed by
        /// TotalRoundVictoriesConsecutiveBestBattle.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveBestFreeplay,

        /// <summary>
        /// This Battle-named member sits inside the Freeplay region and is tagged UntilLoss like
        /// its neighbours.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesConsecutiveBestBattle,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestFreeplay,

        #endregion

        #region TugOfWar Mode

        /// <summary>
        /// The TugOfWar block has the full sixteen members, starting with an overall round and
        /// match pair like PuzzleRace.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,

        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveBestTugOfWar,
        #endregion
        #endregion

        /// <summary>
        /// These twenty-four date members carry no attributes. All twelve Started members come
        /// first and then all twelve Completed members, so DateWorldNCompleted is DateWorldNStarted
        /// plus 12; DateWorld3Completed is DateWorld3Started plus 12.
        /// </summary>
        DateWorld1Started,
        DateWorld2Started,
        DateWorld3Started,
        DateWorld4Started,
        DateWorld5Started,
        DateWorld6Started,
        DateWorld7Started,
        DateWorld8Started,
        DateWorld9Started,
        DateWorld10Started,
        DateWorld11Started,
        DateWorld12Started,
        /// <summary>
        /// The completed dates begin here, in world order 1 to 12.
        /// </summary>
        DateWorld1Completed,
        DateWorld2Completed,
        DateWorld3Completed,
        DateWorld4Completed,
        DateWorld5Completed,
        DateWorld6Completed,
        DateWorld7Completed,
        DateWorld8Completed,
        DateWorld9Completed,
        DateWorld10Completed,
        DateWorld11Completed,
        DateWorld12Completed,
        /// <summary>
        /// ScoreGreaterThanLowestScore is a plain member with no attribute.
        /// </summary>
        ScoreGreaterThanLowestScore,
        /// <summary>
        /// FurthestStoryLevelCompleted has no attribute but is a component of fourteen complex
        /// members. Renaming it touches all of them, while moving it only renumbers it.
        /// </summary>
        FurthestStoryLevelCompleted,
        /// <summary>
        /// The three deciseconds members carry no attributes, unlike the Match-tagged
        /// DecisecondsElapsedSinceFirstBlockShotInSession.
        /// </summary>
        BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat,
        /// <summary>
        /// Shortest and longest TugOfWar times are separate plain members.
        /// AverageDecisecondsElapsedSinceFirstBlockShotInTugOfWar is complex and does not list
        /// either of them.
        /// </summary>
        ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,
        LongestDecisecondsElapsedSinceFirstBlockShotInTugOfWar,

        /// <summary>
        /// Twelve members are declared here: NoModifier, then the eleven named modifiers in the
        /// standard order. MaxWinsPuzzleRaceRoundPlaysUsingModifiers lists only the eleven named
        /// ones.
        /// </summary>
        TotalMatchWinsPuzzleRacePlaysUsingNoModifier,
        TotalMatchWinsPuzzleRacePlaysUsingWildcards,
        TotalMatchWinsPuzzleRacePlaysUsingShotBlockers,
        TotalMatchWinsPuzzleRacePlaysUsingFloatingBlockers,
        TotalMatchWinsPuzzleRacePlaysUsingDoubleShot,
        TotalMatchWinsPuzzleRacePlaysUsingRepeatedColorLock,
        TotalMatchWinsPuzzleRacePlaysUsingSprouts,
        TotalMatchWinsPuzzleRacePlaysUsingStaggeredBlockLock,
        TotalMatchWinsPuzzleRacePlaysUsingColumnFlip,
        TotalMatchWinsPuzzleRacePlaysUsingSecondShotPassThrough,
        TotalMatchWinsPuzzleRacePlaysUsingNoRepeatedColumns3,
        TotalMatchWinsPuzzleRacePlaysUsingRowShift,

        /// <summary>
        /// The NoModifier best comes first. InfinipuzzleBestModifier and
        /// MaxInfinipuzzleScoreInRoundUsingModifiers list only the eleven entries after it.
        /// </summary>
        BestInfinipuzzleRoundUsingNoModifier,
        BestInfinipuzzleRoundUsingWildcards,
        BestInfinipuzzleRoundUsingShotBlockers,
        BestInfinipuzzleRoundUsingFloatingBlockers,
        BestInfinipuzzleRoundUsingDoubleShot,
        BestInfinipuzzleRoundUsingRepeatedColorLock,
        BestInfinipuzzleRoundUsingSprouts,
        BestInfinipuzzleRoundUsingStaggeredBlockLock,
        BestInfinipuzzleRoundUsingColumnFlip,
        BestInfinipuzzleRoundUsingSecondShotPassThrough,
        BestInfinipuzzleRoundUsingNoRepeatedColumns3,
        BestInfinipuzzleRoundUsingRowShift,

        /// <summary>
        /// MinMoves28 carries no attribute and is not named in any ComplexStat list.
        /// </summary>
        MinMoves28,

        /// <summary>
        /// The four all-blocks-cleared and glass totals are plain lifetime members. The
        /// Round-tagged members of similar names are separate values.
        /// </summary>
        TotalHeartbeatAllBlocksCleared,
        TotalInfinipuzzleAllBlocksCleared,
        TotalMarathonAllBlocksCleared,
        TotalMarathonGlassRaised,

        /// <summary>
        /// MatchCompleted through ElapsedTime form a run of twenty-four untagged members. None of
        /// them is a component of a complex stat.
        /// </summary>
        MatchCompleted,
        MatchMissed,
        BlocksSmashed,
        PuzzleResetsInSession,
        HeartbeatScoreInSession,
        MarathonScoreInSession,
        InfinipuzzleScoreInSession,
        HandicapsInSession,
        HandicapWinsInSession,
        /// <summary>
        /// Eight mode victory members follow here, distinct from the victory counters in the
        /// Running Lifetime region.
        /// </summary>
        EliminationModeVictory,
        FreeplayModeVictory,
        MarathonModeVictory,
        PuzzleModeVictory,
        PracticePuzzleVictory,
        HeartbeatModeVictory,
        PuzzleRaceModeVictory,
        TugOfWarModeVictory,
        InfinipuzzleStoryVictory,
        /// <summary>
        /// Five robot tiers are declared here, Beginner to Nightmare, matching the bot tiers used
        /// in the per-opponent counters.
        /// </summary>
        BeginnerRobotDefeated,
        EasyRobotDefeated,
        MediumRobotDefeated,
        HardRobotDefeated,
        NightmareRobotDefeated,
        /// <summary>
        /// ElapsedTime is a plain member, separate from the per-mode
        /// SecondsElapsedSinceFirstBlockShot timers.
        /// </summary>
        ElapsedTime,

        // Consecutive color streaks
        [StatLifetime(StatLifetimeType.UntilMistake)]
        ConsecutiveBlueBlocksInRound,

        /// <summary>
        /// The four colour streaks each carry StatLifetimeType.UntilMistake, in the order blue,
        /// red, yellow, green.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilMistake)]
        ConsecutiveRedBlocksInRound,

        [StatLifetime(StatLifetimeType.UntilMistake)]
        ConsecutiveYellowBlocksInRound,

        [StatLifetime(StatLifetimeType.UntilMistake)]
        ConsecutiveGreenBlocksInRound,

        /// <summary>
        /// MatchMissedInRound follows the colour streaks but carries no lifetime attribute.
        /// </summary>
        MatchMissedInRound,

        /// <summary>
        /// The Best colour block repeats the five members above in the same order, so each Best
        /// value is 5 above its source; BestConsecutiveBlueBlocksInRound is
        /// ConsecutiveBlueBlocksInRound plus 5. None of the five carries an attribute.
        /// </summary>
        BestConsecutiveBlueBlocksInRound,
        BestConsecutiveRedBlocksInRound,
        BestConsecutiveYellowBlocksInRound,
        BestConsecutiveGreenBlocksInRound,
        /// <summary>
        /// BestMatchMissedInRound closes the mirrored block and is MatchMissedInRound plus 5.
        /// </summary>
        BestMatchMissedInRound,

        /// <summary>
        /// LongestWinningStreakPuzzleRace is a plain member, separate from the UntilLoss
        /// consecutive PuzzleRace counters.
        /// </summary>
        LongestWinningStreakPuzzleRace,

        /// <summary>
        /// Medal_Over9000_Awarded is declared apart from the main Medal_ run further down and
        /// carries no attribute.
        /// </summary>
        Medal_Over9000_Awarded,

        /// <summary>
        /// The twelve easiest-attempt counters are the second half of EasiestOverallPuzzle's list.
        /// The EasiestWorldNPuzzle members come twenty-four values later, so EasiestWorld1Puzzle is
        /// EasiestWorld1PuzzleAttempts plus 24.
        /// </summary>
        EasiestWorld1PuzzleAttempts,
        EasiestWorld2PuzzleAttempts,
        EasiestWorld3PuzzleAttempts,
        EasiestWorld4PuzzleAttempts,
        EasiestWorld5PuzzleAttempts,
        EasiestWorld6PuzzleAttempts,
        EasiestWorld7PuzzleAttempts,
        EasiestWorld8PuzzleAttempts,
        EasiestWorld9PuzzleAttempts,
        EasiestWorld10PuzzleAttempts,
        EasiestWorld11PuzzleAttempts,
        EasiestWorld12PuzzleAttempts,

        /// <summary>
        /// The hardest-attempt counters sit between the two easiest blocks. HardestWorldNPuzzle is
        /// also HardestWorldNPuzzleAttempts plus 24.
        /// </summary>
        HardestWorld1PuzzleAttempts,
        HardestWorld2PuzzleAttempts,
        HardestWorld3PuzzleAttempts,
        HardestWorld4PuzzleAttempts,
        HardestWorld5PuzzleAttempts,
        HardestWorld6PuzzleAttempts,
        HardestWorld7PuzzleAttempts,
        HardestWorld8PuzzleAttempts,
        HardestWorld9PuzzleAttempts,
        HardestWorld10PuzzleAttempts,
        HardestWorld11PuzzleAttempts,
        HardestWorld12PuzzleAttempts,

        /// <summary>
        /// These twelve members form the first half of EasiestOverallPuzzle's component list.
        /// </summary>
        EasiestWorld1Puzzle,
        EasiestWorld2Puzzle,
        EasiestWorld3Puzzle,
        EasiestWorld4Puzzle,
        EasiestWorld5Puzzle,
        EasiestWorld6Puzzle,
        EasiestWorld7Puzzle,
        EasiestWorld8Puzzle,
        EasiestWorld9Puzzle,
        EasiestWorld10Puzzle,
        EasiestWorld11Puzzle,
        EasiestWorld12Puzzle,

        /// <summary>
        /// These twelve members form the first half of HardestOverallPuzzle's component list.
        /// </summary>
        HardestWorld1Puzzle,
        HardestWorld2Puzzle,
        HardestWorld3Puzzle,
        HardestWorld4Puzzle,
        HardestWorld5Puzzle,
        HardestWorld6Puzzle,
        HardestWorld7Puzzle,
        HardestWorld8Puzzle,
        HardestWorld9Puzzle,
        HardestWorld10Puzzle,
        HardestWorld11Puzzle,
        HardestWorld12Puzzle,

        #region Consecutive matches

        /// <summary>
        /// This member shares the UntilMistake tag with the colour streaks. The plain
        /// ConsecutiveMatchesInSession is a different member.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilMistake)]
        CurrentConsecutiveMatchesInSession,

        #region Consecutive runs using modifier

        /// <summary>
        /// Twenty-four members are tagged UntilModifierChanged here. The twelve round counters come
        /// first, NoModifier then the eleven named modifiers, followed by the twelve match counters
        /// in the same order. So each match counter is its round counter plus 12.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingNoModifier,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingWildcards,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingShotBlockers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingFloatingBlockers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingDoubleShot,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingRepeatedColorLock,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingSprouts,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingStaggeredBlockLock,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingColumnFlip,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingSecondShotPassThrough,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingNoRepeatedColumns3,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsingRowShift,

        /// <summary>
        /// The match-scope modifier streaks start here, twelve values above
        /// ConsecutiveRoundPlaysUsingNoModifier.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingNoModifier,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingWildcards,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingShotBlockers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingFloatingBlockers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingDoubleShot,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingRepeatedColorLock,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingSprouts,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingStaggeredBlockLock,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingColumnFlip,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingSecondShotPassThrough,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingNoRepeatedColumns3,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsingRowShift,

        /// <summary>
        /// The random-modifier tiers run from 1OrMore to 10OrMore and then 11, which is the count
        /// of named modifiers.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing1OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing2OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing3OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing4OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing5OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing6OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing7OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing8OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing9OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing10OrMoreRandomModifiers,

        /// <summary>
        /// The top tier has no OrMore suffix; with eleven named modifiers, eleven is the largest
        /// count possible.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveRoundPlaysUsing11RandomModifiers,

        /// <summary>
        /// The match tiers mirror the eleven round tiers, so each is its round tier plus 11.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing1OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing2OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing3OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing4OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing5OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing6OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing7OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing8OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing9OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing10OrMoreRandomModifiers,

        [StatLifetime(StatLifetimeType.UntilModifierChanged)]
        ConsecutiveMatchPlaysUsing11RandomModifiers,
        #endregion

        #region Consecutive handicap runs
        /// <summary>
        /// Three round levels come first, then three match levels, all tagged UntilHandicapChanged.
        /// The handicap complex members above combine these by level.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilHandicapChanged)]
        ConsecutiveRoundPlaysUsingHandicapLevel1,

        [StatLifetime(StatLifetimeType.UntilHandicapChanged)]
        ConsecutiveRoundPlaysUsingHandicapLevel2,

        [StatLifetime(StatLifetimeType.UntilHandicapChanged)]
        ConsecutiveRoundPlaysUsingHandicapLevel3,

        /// <summary>
        /// Each match handicap counter is its round counterpart plus 3.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilHandicapChanged)]
        ConsecutiveMatchPlaysUsingHandicapLevel1,

        [StatLifetime(StatLifetimeType.UntilHandicapChanged)]
        ConsecutiveMatchPlaysUsingHandicapLevel2,

        [StatLifetime(StatLifetimeType.UntilHandicapChanged)]
        ConsecutiveMatchPlaysUsingHandicapLevel3,
        #endregion
        #endregion

        #region Consecutive rubber banding runs

        /// <summary>
        /// The round and match rubber-banding streaks use their own tag, UntilRubberBandingChanged.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilRubberBandingChanged)]
        ConsecutiveRoundPlaysWithRubberBandingEnabled,

        [StatLifetime(StatLifetimeType.UntilRubberBandingChanged)]
        ConsecutiveMatchPlaysWithRubberBandingEnabled,

        #endregion

        #region Story Mode Stats

        /// <summary>
        /// These six story counters carry no attributes. TotalMatchVictoriesStoryLevel is used by
        /// TotalPuzzlesSolved, TotalGamesPlayed and TotalRoundsPlayed.
        /// </summary>
        TotalMatchVictoriesStoryLevel,
        TotalResetsStoryLevel,
        TotalMatchVictoriesStoryInfinipuzzle,
        TotalResetsStoryInfinipuzzle,
        TotalMatchVictoriesStoryPracticePuzzles,
        TotalResetsStoryPracticePuzzles,

        /// <summary>
        /// The thirty-six practice counters are ordered by world, then by star. World N with S
        /// stars sits 3(N−1)+(S−1) values above TotalPracticePuzzleWorld1Victories1Star, so World4
        /// two-star is 10 above it.
        /// </summary>
        TotalPracticePuzzleWorld1Victories1Star,
        TotalPracticePuzzleWorld1Victories2Star,
        TotalPracticePuzzleWorld1Victories3Star,

        TotalPracticePuzzleWorld2Victories1Star,
        TotalPracticePuzzleWorld2Victories2Star,
        TotalPracticePuzzleWorld2Victories3Star,

        TotalPracticePuzzleWorld3Victories1Star,
        TotalPracticePuzzleWorld3Victories2Star,
        TotalPracticePuzzleWorld3Victories3Star,

        TotalPracticePuzzleWorld4Victories1Star,
        TotalPracticePuzzleWorld4Victories2Star,
        TotalPracticePuzzleWorld4Victories3Star,

        TotalPracticePuzzleWorld5Victories1Star,
        TotalPracticePuzzleWorld5Victories2Star,
        TotalPracticePuzzleWorld5Victories3Star,

        TotalPracticePuzzleWorld6Victories1Star,
        TotalPracticePuzzleWorld6Victories2Star,
        TotalPracticePuzzleWorld6Victories3Star,

        TotalPracticePuzzleWorld7Victories1Star,
        TotalPracticePuzzleWorld7Victories2Star,
        TotalPracticePuzzleWorld7Victories3Star,

        TotalPracticePuzzleWorld8Victories1Star,
        TotalPracticePuzzleWorld8Victories2Star,
        TotalPracticePuzzleWorld8Victories3Star,

        TotalPracticePuzzleWorld9Victories1Star,
        TotalPracticePuzzleWorld9Victories2Star,
        TotalPracticePuzzleWorld9Victories3Star,

        TotalPracticePuzzleWorld10Victories1Star,
        TotalPracticePuzzleWorld10Victories2Star,
        TotalPracticePuzzleWorld10Victories3Star,

        TotalPracticePuzzleWorld11Victories1Star,
        TotalPracticePuzzleWorld11Victories2Star,
        TotalPracticePuzzleWorld11Victories3Star,

        TotalPracticePuzzleWorld12Victories1Star,
        TotalPracticePuzzleWorld12Victories2Star,
        TotalPracticePuzzleWorld12Victories3Star,

        #endregion

        #region Running Lifetime (Running stat can be Incremented, Maxed, Set or Minned)

        #region PuzzleRace Mode

        /// <summary>
        /// The first three members name Heartbeat, Marathon and Infinipuzzle, yet sit in the
        /// PuzzleRace region. Their placement changes only their numbers.
        /// </summary>
        TotalMatchLossesHeartbeat,
        TotalMatchLossesMarathon,
        TotalMatchLossesInfinipuzzle,
        /// <summary>
        /// TotalRoundVictoriesPuzzleRace is a component of TotalPuzzlesSolved,
        /// TotalRoundsPuzzleRacePlayed and PuzzleRaceRoundWinPercentage.
        /// </summary>
        TotalRoundVictoriesPuzzleRace,
        /// <summary>
        /// The attribute tags only the next member. Untagged totals and UntilLoss consecutive
        /// counters therefore sit interleaved in one sequence.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesConsecutivePuzzleRace,
        TotalRoundLossesPuzzleRace,
        TotalMatchVictoriesPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutivePuzzleRace,
        TotalMatchLossesPuzzleRace,

        /// <summary>
        /// Each of the seven opponent groups has seven members: round victories, consecutive round
        /// victories, round losses, match victories, consecutive match victories, draws and match
        /// losses. Two of the seven are tagged UntilLoss. Each group's entry is therefore the
        /// previous group's plus 7.
        /// </summary>
        TotalRoundVictoriesOverBeginnerBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutivePuzzleRace,
        TotalRoundLossesToBeginnerBotPuzzleRace,
        TotalMatchVictoriesOverBeginnerBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutivePuzzleRace,
        /// <summary>
        /// Draw counters appear only in the per-opponent groups; the overall PuzzleRace totals have
        /// no draw member.
        /// </summary>
        TotalMatchDrawsWithBeginnerBotPuzzleRace,
        TotalMatchLossesToBeginnerBotPuzzleRace,

        TotalRoundVictoriesOverEasyBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutivePuzzleRace,
        TotalRoundLossesToEasyBotPuzzleRace,
        TotalMatchVictoriesOverEasyBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutivePuzzleRace,
        TotalMatchDrawsWithEasyBotPuzzleRace,
        TotalMatchLossesToEasyBotPuzzleRace,

        TotalRoundVictoriesOverMediumBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutivePuzzleRace,
        TotalRoundLossesToMediumBotPuzzleRace,
        TotalMatchVictoriesOverMediumBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutivePuzzleRace,
        TotalMatchDrawsWithMediumBotPuzzleRace,
        TotalMatchLossesToMediumBotPuzzleRace,

        TotalRoundVictoriesOverHardBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutivePuzzleRace,
        TotalRoundLossesToHardBotPuzzleRace,
        TotalMatchVictoriesOverHardBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutivePuzzleRace,
        TotalMatchDrawsWithHardBotPuzzleRace,
        TotalMatchLossesToHardBotPuzzleRace,
        
        TotalRoundVictoriesOverNightmareBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutivePuzzleRace,
        TotalRoundLossesToNightmareBotPuzzleRace,
        TotalMatchVictoriesOverNightmareBotPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutivePuzzleRace,
        TotalMatchDrawsWithNightmareBotPuzzleRace,
        TotalMatchLossesToNightmareBotPuzzleRace,

        TotalRoundVictoriesOverLowerRankedHumanPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
        TotalRoundLossesToLowerRankedHumanPuzzleRace,
        TotalMatchVictoriesOverLowerRankedHumanPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutivePuzzleRace,
        TotalMatchDrawsWithLowerRankedHumanPuzzleRace,
        TotalMatchLossesToLowerRankedHumanPuzzleRace,

        TotalRoundVictoriesOverHigherRankedHumanPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
        TotalRoundLossesToHigherRankedHumanPuzzleRace,
        TotalMatchVictoriesOverHigherRankedHumanPuzzleRace,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutivePuzzleRace,
        TotalMatchDrawsWithHigherRankedHumanPuzzleRace,
        TotalMatchLossesToHigherRankedHumanPuzzleRace,

        /// <summary>
        /// TotalResetsPuzzleRace is one of the five components of TotalPuzzleResets.
        /// </summary>
        TotalResetsPuzzleRace,

        #endregion

        #region Elimination Mode

        /// <summary>
        /// The Elimination overall group has five members, with only the match consecutive counter
        /// tagged. Its opponent groups keep the seven-member pattern.
        /// </summary>
        TotalRoundVictoriesElimination,
        TotalRoundLossesElimination,
        TotalMatchVictoriesElimination,
        /// <summary>
        /// TotalMatchVictoriesConsecutiveElimination is UntilLoss-tagged, like its counterparts in
        /// the other modes.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveElimination,
        TotalMatchLossesElimination,

        TotalRoundVictoriesOverBeginnerBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveElimination,
        TotalRoundLossesToBeginnerBotElimination,
        TotalMatchVictoriesOverBeginnerBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveElimination,
        TotalMatchDrawsWithBeginnerBotElimination,
        TotalMatchLossesToBeginnerBotElimination,

        TotalRoundVictoriesOverEasyBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveElimination,
        TotalRoundLossesToEasyBotElimination,
        TotalMatchVictoriesOverEasyBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveElimination,
        TotalMatchDrawsWithEasyBotElimination,
        TotalMatchLossesToEasyBotElimination,

        TotalRoundVictoriesOverMediumBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveElimination,
        TotalRoundLossesToMediumBotElimination,
        TotalMatchVictoriesOverMediumBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveElimination,
        TotalMatchDrawsWithMediumBotElimination,
        TotalMatchLossesToMediumBotElimination,

        TotalRoundVictoriesOverHardBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveElimination,
        TotalRoundLossesToHardBotElimination,
        TotalMatchVictoriesOverHardBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveElimination,
        TotalMatchDrawsWithHardBotElimination,
        TotalMatchLossesToHardBotElimination,

        TotalRoundVictoriesOverNightmareBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveElimination,
        TotalRoundLossesToNightmareBotElimination,
        TotalMatchVictoriesOverNightmareBotElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveElimination,
        TotalMatchDrawsWithNightmareBotElimination,
        TotalMatchLossesToNightmareBotElimination,

        TotalRoundVictoriesOverLowerRankedHumanElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveElimination,
        TotalRoundLossesToLowerRankedHumanElimination,
        TotalMatchVictoriesOverLowerRankedHumanElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveElimination,
        TotalMatchDrawsWithLowerRankedHumanElimination,
        TotalMatchLossesToLowerRankedHumanElimination,

        TotalRoundVictoriesOverHigherRankedHumanElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveElimination,
        TotalRoundLossesToHigherRankedHumanElimination,
        TotalMatchVictoriesOverHigherRankedHumanElimination,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveElimination,
        TotalMatchDrawsWithHigherRankedHumanElimination,
        TotalMatchLossesToHigherRankedHumanElimination,

        #endregion

        #region Freeplay Mode

        /// <summary>
        /// The Freeplay overall group lists round and match totals and then, last,
        /// TotalRoundVictoriesConsecutiveBattle.
        /// </summary>
        TotalRoundVictoriesFreeplay,
        TotalRoundLossesFreeplay,
        TotalMatchVictoriesFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveFreeplay,
        TotalMatchLossesFreeplay,
        /// <summary>
        /// This Battle-named counter carries the UntilLoss tag and sits inside the Freeplay region.
        /// </summary>
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesConsecutiveBattle,

        TotalRoundVictoriesOverBeginnerBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveFreeplay,
        TotalRoundLossesToBeginnerBotFreeplay,
        TotalMatchVictoriesOverBeginnerBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveFreeplay,
        TotalMatchDrawsWithBeginnerBotFreeplay,
        TotalMatchLossesToBeginnerBotFreeplay,

        TotalRoundVictoriesOverEasyBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveFreeplay,
        TotalRoundLossesToEasyBotFreeplay,
        TotalMatchVictoriesOverEasyBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveFreeplay,
        TotalMatchDrawsWithEasyBotFreeplay,
        TotalMatchLossesToEasyBotFreeplay,

        TotalRoundVictoriesOverMediumBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveFreeplay,
        TotalRoundLossesToMediumBotFreeplay,
        TotalMatchVictoriesOverMediumBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveFreeplay,
        TotalMatchDrawsWithMediumBotFreeplay,
        TotalMatchLossesToMediumBotFreeplay,

        TotalRoundVictoriesOverHardBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveFreeplay,
        TotalRoundLossesToHardBotFreeplay,
        TotalMatchVictoriesOverHardBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveFreeplay,
        TotalMatchDrawsWithHardBotFreeplay,
        TotalMatchLossesToHardBotFreeplay,

        TotalRoundVictoriesOverNightmareBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveFreeplay,
        TotalRoundLossesToNightmareBotFreeplay,
        TotalMatchVictoriesOverNightmareBotFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveFreeplay,
        TotalMatchDrawsWithNightmareBotFreeplay,
        TotalMatchLossesToNightmareBotFreeplay,

        TotalRoundVictoriesOverLowerRankedHumanFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveFreeplay,
        TotalRoundLossesToLowerRankedHumanFreeplay,
        TotalMatchVictoriesOverLowerRankedHumanFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveFreeplay,
        TotalMatchDrawsWithLowerRankedHumanFreeplay,
        TotalMatchLossesToLowerRankedHumanFreeplay,

        TotalRoundVictoriesOverHigherRankedHumanFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveFreeplay,
        TotalRoundLossesToHigherRankedHumanFreeplay,
        TotalMatchVictoriesOverHigherRankedHumanFreeplay,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveFreeplay,
        TotalMatchDrawsWithHigherRankedHumanFreeplay,
        TotalMatchLossesToHigherRankedHumanFreeplay,

        #endregion

        #region TugOfWar Mode

        /// <summary>
        /// The TugOfWar overall group has six members: round and match victories, each with its
        /// consecutive counter, and losses.
        /// </summary>
        TotalRoundVictoriesTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesConsecutiveTugOfWar,
        TotalRoundLossesTugOfWar,
        TotalMatchVictoriesTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesConsecutiveTugOfWar,
        TotalMatchLossesTugOfWar,

        TotalRoundVictoriesOverBeginnerBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverBeginnerBotConsecutiveTugOfWar,
        TotalRoundLossesToBeginnerBotTugOfWar,
        TotalMatchVictoriesOverBeginnerBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverBeginnerBotConsecutiveTugOfWar,
        TotalMatchDrawsWithBeginnerBotTugOfWar,
        TotalMatchLossesToBeginnerBotTugOfWar,

        TotalRoundVictoriesOverEasyBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverEasyBotConsecutiveTugOfWar,
        TotalRoundLossesToEasyBotTugOfWar,
        TotalMatchVictoriesOverEasyBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverEasyBotConsecutiveTugOfWar,
        TotalMatchDrawsWithEasyBotTugOfWar,
        TotalMatchLossesToEasyBotTugOfWar,

        TotalRoundVictoriesOverMediumBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverMediumBotConsecutiveTugOfWar,
        TotalRoundLossesToMediumBotTugOfWar,
        TotalMatchVictoriesOverMediumBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverMediumBotConsecutiveTugOfWar,
        TotalMatchDrawsWithMediumBotTugOfWar,
        TotalMatchLossesToMediumBotTugOfWar,

        TotalRoundVictoriesOverHardBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHardBotConsecutiveTugOfWar,
        TotalRoundLossesToHardBotTugOfWar,
        TotalMatchVictoriesOverHardBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHardBotConsecutiveTugOfWar,
        TotalMatchDrawsWithHardBotTugOfWar,
        TotalMatchLossesToHardBotTugOfWar,

        TotalRoundVictoriesOverNightmareBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverNightmareBotConsecutiveTugOfWar,
        TotalRoundLossesToNightmareBotTugOfWar,
        TotalMatchVictoriesOverNightmareBotTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverNightmareBotConsecutiveTugOfWar,
        TotalMatchDrawsWithNightmareBotTugOfWar,
        TotalMatchLossesToNightmareBotTugOfWar,

        TotalRoundVictoriesOverLowerRankedHumanTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
        TotalRoundLossesToLowerRankedHumanTugOfWar,
        TotalMatchVictoriesOverLowerRankedHumanTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverLowerRankedHumanConsecutiveTugOfWar,
        TotalMatchDrawsWithLowerRankedHumanTugOfWar,
        TotalMatchLossesToLowerRankedHumanTugOfWar,

        TotalRoundVictoriesOverHigherRankedHumanTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalRoundVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
        TotalRoundLossesToHigherRankedHumanTugOfWar,
        TotalMatchVictoriesOverHigherRankedHumanTugOfWar,
        [StatLifetime(StatLifetimeType.UntilLoss)]
        TotalMatchVictoriesOverHigherRankedHumanConsecutiveTugOfWar,
        TotalMatchDrawsWithHigherRankedHumanTugOfWar,
        TotalMatchLossesToHigherRankedHumanTugOfWar,

        /// <summary>
        /// TotalResetsTugOfWar is the last of the five components of TotalPuzzleResets.
        /// </summary>
        TotalResetsTugOfWar,
        #endregion

        #region ElapsedTimes

        /// <summary>
        /// Eight mode timers are declared here. Several complex members combine them in different
        /// subsets: TotalPlayTimeInSeconds, FavoriteMode and the Battle aggregates.
        /// </summary>
        SecondsElapsedSinceFirstBlockShotInMarathon,
        SecondsElapsedSinceFirstBlockShotInHeartbeat,
        SecondsElapsedSinceFirstBlockShotInInfinipuzzle,
        SecondsElapsedSinceFirstBlockShotInPracticePuzzle,
        SecondsElapsedSinceFirstBlockShotInPuzzleRace,
        SecondsElapsedSinceFirstBlockShotInFreeplay,
        SecondsElapsedSinceFirstBlockShotInElimination,
        SecondsElapsedSinceFirstBlockShotInTugOfWar,

        /// <summary>
        /// The story timers come in three blocks of twelve: puzzle, infinipuzzle, boss battle.
        /// World N puzzle is World1 plus N−1, its infinipuzzle timer 12 further and its boss timer
        /// 24 further.
        /// </summary>
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11,
        SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12,

        /// <summary>
        /// The infinipuzzle timers are listed second in
        /// SecondsElapsedSinceFirstBlockShotInStoryMode but last among the story timers in
        /// FavoriteMode.
        /// </summary>
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11,
        SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12,

        /// <summary>
        /// The boss battle timers close the three twelve-member story timer blocks.
        /// </summary>
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
        SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,

        /// <summary>
        /// These twelve reset counters are the components of
        /// TotalResetsBeforeSolvingInStoryModePuzzle.
        /// </summary>
        ResetsBeforeSolvingInStoryModePuzzleWorld1,
        ResetsBeforeSolvingInStoryModePuzzleWorld2,
        ResetsBeforeSolvingInStoryModePuzzleWorld3,
        ResetsBeforeSolvingInStoryModePuzzleWorld4,
        ResetsBeforeSolvingInStoryModePuzzleWorld5,
        ResetsBeforeSolvingInStoryModePuzzleWorld6,
        ResetsBeforeSolvingInStoryModePuzzleWorld7,
        ResetsBeforeSolvingInStoryModePuzzleWorld8,
        ResetsBeforeSolvingInStoryModePuzzleWorld9,
        ResetsBeforeSolvingInStoryModePuzzleWorld10,
        ResetsBeforeSolvingInStoryModePuzzleWorld11,
        ResetsBeforeSolvingInStoryModePuzzleWorld12,

        /// <summary>
        /// Eleven modes each get a MatchMade and a BlockSmashed member, interleaved in pairs, so
        /// each BlockSmashed value is its MatchMade value plus 1.
        /// </summary>
        StoryModeBossBattleMatchMade,
        StoryModeBossBattleBlockSmashed,
        StoryModeInfinipuzzleMatchMade,
        StoryModeInfinipuzzleBlockSmashed,
        StoryModePuzzleMatchMade,
        StoryModePuzzleBlockSmashed,
        HeartbeatMatchMade,
        HeartbeatBlockSmashed,
        MarathonMatchMade,
        MarathonBlockSmashed,
        InfinipuzzleMatchMade,
        InfinipuzzleBlockSmashed,
        PuzzleRaceMatchMade,
        PuzzleRaceBlockSmashed,
        FreeplayMatchMade,
        FreeplayBlockSmashed,
        EliminationMatchMade,
        EliminationBlockSmashed,
        TugOfWarMatchMade,
        TugOfWarBlockSmashed,
        PracticePuzzleMatchMade,
        PracticePuzzleBlockSmashed,

        /// <summary>
        /// The missed counters follow the same eleven-mode order as the made and smashed pairs
        /// above.
        /// </summary>
        StoryModeBossBattleMatchMissed,
        StoryModeInfinipuzzleMatchMissed,
        StoryModePuzzleMatchMissed,
        HeartbeatMatchMissed,
        MarathonMatchMissed,
        InfinipuzzleMatchMissed,
        PuzzleRaceMatchMissed,
        FreeplayMatchMissed,
        EliminationMatchMissed,
        TugOfWarMatchMissed,
        PracticePuzzleMatchMissed,

        #endregion
        #endregion

        /// <summary>
        /// Four of these wildcard counters feed TotalWildcardsSmashed.
        /// HeartbeatWildcardSmashedWithoutMistake is declared here but is not among them.
        /// </summary>
        HeartbeatWildcardSmashed,
        HeartbeatWildcardSmashedWithoutMistake,
        MarathonWildcardSmashed,
        FreeplayWildcardSmashed,
        EliminationWildcardSmashed,

        /// <summary>
        /// TotalTugOfWarSegmentsCleared is the first component of AverageSecondsPerSegmentTugOfWar.
        /// </summary>
        TotalInfinipuzzleSegmentsCleared,
        TotalTugOfWarSegmentsCleared,

        /// <summary>
        /// ChallengesCompleted is a plain member with no attribute.
        /// </summary>
        ChallengesCompleted,

        /// <summary>
        /// The three multiplayer counters are plain members and appear in no component list.
        /// </summary>
        MultiplayerVictories,
        MultiplayerGamesPlayed,
        MultiplayerLosses,
        /// <summary>
        /// NumberOfSkippedLevels is the second component of PercentStoryModeComplete.
        /// </summary>
        NumberOfSkippedLevels,
        /// <summary>
        /// MissilesFired is untagged and separate from the Match-tagged MissilesFiredInSession used
        /// by AccuracyInSession.
        /// </summary>
        MissilesFired,
        DistanceTraveled,
        /// <summary>
        /// The twenty-one Medal_…_Awarded members from Medal_Winner_Awarded to
        /// Medal_BlockBreaker_Awarded carry no attributes.
        /// </summary>
        Medal_Winner_Awarded,
        Medal_SecondPlace_Awarded,
        Medal_ThirdPlace_Awarded,
        Medal_FastestFingers_Awarded,
        Medal_FlawlessRound_Awarded,
        Medal_WinFirstRound_Awarded,
        Medal_RubberBander_Awarded,
        Medal_WinningStreak_Awarded,
        Medal_ShutOut_Awarded,
        Medal_Invincible_Awarded,
        Medal_TripletStreak_Awarded,
        Medal_ComeBack_Awarded,
        Medal_EpicComeBack_Awarded,
        Medal_Marksman_Awarded,
        Medal_LongestLifespan_Awarded,
        Medal_BoardCleared_Awarded,
        Medal_Razzmatazz_Awarded,
        Medal_NewHighScore_Awarded,
        Medal_PuzzleSolved_Awarded,
        Medal_PuzzleSolvedFlawlessly_Awarded,
        Medal_BlockBreaker_Awarded,

        /// <summary>
        /// Eleven per-mode medal counters are declared here. They cover the same eleven modes as
        /// the MatchMade and BlockSmashed pairs, but in a different order.
        /// </summary>
        MedalsEarnedInFreeplay,
        MedalsEarnedInMarathon,
        MedalsEarnedInStoryModePuzzle,
        MedalsEarnedInPracticePuzzle,
        MedalsEarnedInElimination,
        MedalsEarnedInHeartbeat,
        MedalsEarnedInPuzzleRace,
        MedalsEarnedInInfinipuzzle,
        MedalsEarnedInStoryModeBossBattle,
        MedalsEarnedInTugOfWar,
        MedalsEarnedInStoryModeInfinipuzzle,

        /// <summary>
        /// Twelve win counters are declared: NoModifier then the eleven named modifiers. The three
        /// PuzzleRace favourite, best and worst lists use the eleven named ones.
        /// </summary>
        TotalWinsPuzzleRaceRoundPlaysUsingNoModifier,
        TotalWinsPuzzleRaceRoundPlaysUsingWildcards,
        TotalWinsPuzzleRaceRoundPlaysUsingShotBlockers,
        TotalWinsPuzzleRaceRoundPlaysUsingFloatingBlockers,
        TotalWinsPuzzleRaceRoundPlaysUsingDoubleShot,
        TotalWinsPuzzleRaceRoundPlaysUsingRepeatedColorLock,
        TotalWinsPuzzleRaceRoundPlaysUsingSprouts,
        TotalWinsPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
        TotalWinsPuzzleRaceRoundPlaysUsingColumnFlip,
        TotalWinsPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
        TotalWinsPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
        TotalWinsPuzzleRaceRoundPlaysUsingRowShift,

        /// <summary>
        /// The loss counters use the same twelve-entry order, so each is its win counterpart plus
        /// 12.
        /// </summary>
        TotalLossesPuzzleRaceRoundPlaysUsingNoModifier,
        TotalLossesPuzzleRaceRoundPlaysUsingWildcards,
        TotalLossesPuzzleRaceRoundPlaysUsingShotBlockers,
        TotalLossesPuzzleRaceRoundPlaysUsingFloatingBlockers,
        TotalLossesPuzzleRaceRoundPlaysUsingDoubleShot,
        TotalLossesPuzzleRaceRoundPlaysUsingRepeatedColorLock,
        TotalLossesPuzzleRaceRoundPlaysUsingSprouts,
        TotalLossesPuzzleRaceRoundPlaysUsingStaggeredBlockLock,
        TotalLossesPuzzleRaceRoundPlaysUsingColumnFlip,
        TotalLossesPuzzleRaceRoundPlaysUsingSecondShotPassThrough,
        TotalLossesPuzzleRaceRoundPlaysUsingNoRepeatedColumns3,
        TotalLossesPuzzleRaceRoundPlaysUsingRowShift,

        /// <summary>
        /// The Infinipuzzle play counters follow the same twelve-entry order.
        /// InfinipuzzleFavoriteModifier lists the last eleven.
        /// </summary>
        TotalInfinipuzzleRoundPlaysUsingNoModifier,
        TotalInfinipuzzleRoundPlaysUsingWildcards,
        TotalInfinipuzzleRoundPlaysUsingShotBlockers,
        TotalInfinipuzzleRoundPlaysUsingFloatingBlockers,
        TotalInfinipuzzleRoundPlaysUsingDoubleShot,
        TotalInfinipuzzleRoundPlaysUsingRepeatedColorLock,
        TotalInfinipuzzleRoundPlaysUsingSprouts,
        TotalInfinipuzzleRoundPlaysUsingStaggeredBlockLock,
        TotalInfinipuzzleRoundPlaysUsingColumnFlip,
        TotalInfinipuzzleRoundPlaysUsingSecondShotPassThrough,
        TotalInfinipuzzleRoundPlaysUsingNoRepeatedColumns3,
        TotalInfinipuzzleRoundPlaysUsingRowShift,

        /// <summary>
        /// The three network-human victory counters are plain and are not part of any any-human
        /// total.
        /// </summary>
        TotalMatchVictoriesOverNetworkHumanPuzzleRace,
        TotalMatchVictoriesOverNetworkHumanTugOfWar,
        TotalMatchVictoriesOverNetworkHumanBattle,

        /// <summary>
        /// Experience is a plain member with no attribute.
        /// </summary>
        Experience,

        /// <summary>
        /// The two three-Nightmare-bot counters carry no attributes.
        /// </summary>
        TotalMatchVictoriesOverThreeNightmareBotsTugOfWar,
        TotalMatchVictoriesOverThreeNightmareBotsBattle,

        /// <summary>
        /// LastStat takes its value from its position like any other member. It is one more than
        /// TotalMatchVictoriesOverThreeNightmareBotsBattle and one less than
        /// Medal_PracticePuzzleSolved_Awarded.
        /// </summary>
        LastStat,

        /// <summary>
        /// The three practice-puzzle medal members follow LastStat, so their values are larger than
        /// LastStat's.
        /// </summary>
        Medal_PracticePuzzleSolved_Awarded,
        Medal_PracticePuzzleSolvedFlawlessly_Awarded,
        Medal_PracticePuzzleWithModifierSolved_Awarded,
        /// <summary>
        /// WildcardTripletsInRound2 is the final member, four values above LastStat, and carries no
        /// attribute.
        /// </summary>
        WildcardTripletsInRound2
    }
}
