/*
 * Tracks a player's four active challenges, drawn at random from a ChallengeBucketManager, along
 * with completed challenges and experience progress. The constructor subscribes to the profile's
 * stat events. When an increment completes an active challenge that watches that stat, the
 * completion is marked in the bucket manager, experience is awarded, the completion stat is
 * bumped, a quest score is saved and ChallengeCompleted is raised. Completed challenges keep their
 * slots until RecalculateActiveChallenges or CopyFrom clears them, records their buckets and
 * refills the empty slots, and CopyFrom also restores saved ChallengeData, including an older
 * string-based format. NullChallengeMaker is an IChallengeMaker whose queries return empty results
 * and whose restore and reset calls throw.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Challenges
{
    public sealed class ChallengeMaker : IChallengeMaker
    {        
        /// <summary>
        /// Raised once per challenge completed in OnStatIncremented, after all bookkeeping and the
        /// score save.
        /// </summary>
        public event EventHandler<ChallengeEventArgs> ChallengeCompleted;

        /// <summary>
        /// Set true when a completion is recorded, or when RecalculateActiveChallenges places a new
        /// challenge in a slot; nothing in this class sets it back to false.
        /// </summary>
        public bool HasChanges { get; set; }

        public Challenge[] ActiveChallenges
        {
            // Returns the internal array itself, so writing an element changes the active slots;
            // empty slots are null.
            get { return activeChallenges; }
        }

        public int NumberOfCompletedChallenges
        {
            get
            {
                // The unlock flag makes every known challenge count as completed, here and in
                // HasEverCompletedAChallenge.
                if ( Overworld.UnlockEverythingHack )
                {
                    return challengeBucketManager.AllChallengesById.Length;
                }
                return challengeBucketManager.CompletedChallenges.Count;
            }
        }

        public IEnumerable<Challenge> CompletedChallenges
        {
            get
            {
                // Under the unlock flag nothing is yielded; otherwise each completed id becomes a
                // Challenge lazily, one per step of the enumeration.
                if ( Overworld.UnlockEverythingHack )
                {
                    yield break;
                }

                foreach ( ChallengeAndMedalId id in challengeBucketManager.CompletedChallenges )
                {
                    Challenge challenge = challengeBucketManager.GetChallenge( id, isCompleted: true );
                    yield return challenge;
                }
            }
        }

        public bool HasEverCompletedAChallenge
        {
            get
            {
                if ( Overworld.UnlockEverythingHack )
                {
                    return true;
                }
                return challengeBucketManager.CompletedChallenges.Count > 0;
            }
        }

        public int TotalChallengeCount
        {
            get { return challengeBucketManager.TotalChallengeCount; }
        }

        /// <summary>
        /// ID's for completed challenges
        /// </summary>
        public List<ChallengeAndMedalId> CompletedChallengeIds
        {
            get
            {
                // This is the bucket manager's own list, so changing it changes the recorded
                // completions.
                return challengeBucketManager.CompletedChallenges;
            }
        }

        /// <summary>
        /// Filled by OnStatIncremented in completion order and emptied only by Reset.
        /// </summary>
        public List<Challenge> NewlyCompletedChallenges
        {
            get;
            private set;
        }

        public IProgress Progress
        {
            get;
            private set;
        }

        /// <summary>
        /// Raised by OnStatIncremented and lowered when RecalculateActiveChallenges or CopyFrom
        /// clears the completed slots.
        /// </summary>
        public bool HasCompletedChallenges
        {
            get;
            private set;
        }

        /// <summary>
        /// Fixes the length of activeChallenges, so at most four challenges are active at once.
        /// </summary>
        private const int NumberOfConcurrentChallenges = 4;

        private readonly Challenge[] activeChallenges;
        private readonly IRandomHelper random;
        private readonly IPlayerProfile profile;
        /// <summary>
        /// Source of challenge definitions, random picks and the list of completed ids.
        /// </summary>
        private ChallengeBucketManager challengeBucketManager;
        /// <summary>
        /// Bitwise OR of the bucket ids of the challenges removed by the latest clear that removed
        /// any; it is passed to the bucket manager when replacements are picked.
        /// </summary>
        private ushort justUsedBucketBits;

        /// <summary>
        /// Slots start empty, and nothing is picked until RecalculateActiveChallenges, CopyFrom or
        /// Reset runs. The stat subscription links this object to the profile's stat events from
        /// construction on.
        /// </summary>
        public ChallengeMaker( IRandomHelper random, IPlayerProfile profile, ChallengeBucketManager challengeBuckets )
        {
            challengeBucketManager = challengeBuckets;
            this.Progress = new Progress( profile );
            this.random = random;
            this.profile = profile;
            this.profile.Stats.StatIncremented += OnStatIncremented;
            activeChallenges = new Challenge[NumberOfConcurrentChallenges];
            justUsedBucketBits = 0;
            NewlyCompletedChallenges = new List<Challenge>();
        }

        // Recalculates the current collection challenges 
        public void RecalculateActiveChallenges()
        {
            // Clearing first frees the completed slots and records their buckets in
            // justUsedBucketBits before any replacement is picked.
            ClearCompletedChallenges();
            // Passing true flags the object as changed, because the new picks are not yet saved.
            PopulateEmptyChallenges( true );
            HasCompletedChallenges = false;
        }

        /// <summary>
        /// Both overloads simply have the target copy the saved data.
        /// </summary>
        public static void Merge( ChallengeData from, IChallengeMaker to )
        {
            to.CopyFrom( from );
        }

        public static void Merge( ChallengeData from, ChallengeData to )
        {
            to.CopyFrom( from );
        }

        // Given the conditions specified by the arguments, returns the gameplay enhancer's value associated with the current challenge; or, -1
        public int GetGameplayEnhancerValue( ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool hasMadeMismatchOrResetPuzzle, bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, IPlayer activePlayer, List<IPlayer> allPlayersInMatch )
        {
            // Slots are checked in array order, and the first one whose enhancer passes every
            // nested test returns its Value. The star test adds one to the selected difficulty
            // index, so index 2 counts as three stars and meets a requirement of 3. Story-level
            // matching applies only to the four puzzle-style modes; other modes ignore
            // StoryLevelId.
            for ( int i = 0; i < activeChallenges.Length; i++ )
            {
                // Empty slots, completed challenges, and enhancers of another type or mode are
                // passed over.
                if ( activeChallenges[i] != null && !activeChallenges[i].HasBeenCompleted && activeChallenges[i].Enhancer.EnhancerType == enhancerType && activeChallenges[i].Enhancer.ModeType == modeType )
                {
                    // Active after first mismatch? Meets first mismatch requirements?
                    if ( activeChallenges[i].Enhancer.ActiveAfterFirstMismatch || !hasMadeMismatchOrResetPuzzle )
                    {
                        // Has required modifier bits?
                        if ( activeChallenges[i].Enhancer.RequiredModifierBits == 0 || configurationModifierSettings.ContainsAllRequiredBits( activeChallenges[i].Enhancer.RequiredModifierBits ) )
                        {
                            // Has minimum random modifiers?
                            if ( activeChallenges[i].Enhancer.MinimumRandomModifiers == 0 || configurationModifierSettings.GetNumberWithStatus( true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None ) >= activeChallenges[i].Enhancer.MinimumRandomModifiers )
                            {
                                // Requires rubber banding and has rubber banding? Or, does not require rubber banding?
                                if ( !activeChallenges[i].Enhancer.RequiresRubberBandingToBeEnabled | isRubberBandingEnabled )
                                {
                                    // Has minimum practice puzzle stars?
                                    if ( activeChallenges[i].Enhancer.RequiredMinimumPracticePuzzleStars == 0 || ( PracticePuzzleDifficultySelectionMenu.DifficultyIndex + 1 ) >= activeChallenges[i].Enhancer.RequiredMinimumPracticePuzzleStars )
                                    {
                                        // If ModeType is StandardStoryPuzzle, PracticePuzzle, PuzzleBossBattle, or InfinitePuzzleStory, then does the StoryLevelID match as well, or doesn't require a StoryLevelID?
                                        if ( ( modeType != ModeType.InfinitePuzzleStory && modeType != ModeType.PuzzleBossBattle && modeType != ModeType.PracticePuzzle && modeType != ModeType.StandardStoryPuzzle ) || activeChallenges[i].Enhancer.StoryLevelId == storyLevelId )
                                        {
                                            // With one player or none, the competitor requirement
                                            // is not checked, so a matching enhancer returns its
                                            // value directly.
                                            if ( allPlayersInMatch.Count > 1 )
                                            {
                                                // Are there at least minimum player and minimum competitive opponent requirements?
                                                PlayerType enhancerCompetitorType = activeChallenges[i].Enhancer.MinimumCompetitorLevel;
                                                // None means the enhancer sets no competitor
                                                // requirement.
                                                if ( enhancerCompetitorType != PlayerType.None )
                                                {
                                                    // Counts the other players whose PlayerState is not
                                                    // None and who meet the required level.
                                                    int qualifyingOpponentNumber = 0;

                                                    // Loop though all players in match, and check for specified competition
                                                    foreach ( IPlayer player in allPlayersInMatch )
                                                    {
                                                        // Ignore current player...
                                                        if ( !player.Equals( activePlayer ) && player.PlayerState != PlayerState.None )
                                                        {
                                                            // Is an ordinary opponent, not a band mate?
                                                            if ( enhancerCompetitorType.IsRobot() )
                                                            {
                                                                // Robot tiers form a ladder, and an opponent counts
                                                                // when its type is at or above the required tier;
                                                                // for example, a RobotMedium requirement accepts
                                                                // Medium, Hard and Nightmare robots.
                                                                switch ( enhancerCompetitorType )
                                                                {
                                                                    case PlayerType.RobotBeginner:
                                                                        if ( player.PlayerType == PlayerType.RobotBeginner || player.PlayerType == PlayerType.RobotEasy || player.PlayerType == PlayerType.RobotMedium || player.PlayerType == PlayerType.RobotHard || player.PlayerType == PlayerType.RobotNightmare )
                                                                        {
                                                                            ++qualifyingOpponentNumber;
                                                                        }
                                                                        break;
                                                                    case PlayerType.RobotEasy:
                                                                        if ( player.PlayerType == PlayerType.RobotEasy || player.PlayerType == PlayerType.RobotMedium || player.PlayerType == PlayerType.RobotHard || player.PlayerType == PlayerType.RobotNightmare )
                                                                        {
                                                                            ++qualifyingOpponentNumber;
                                                                        }
                                                                        break;
                                                                    case PlayerType.RobotMedium:
                                                                        if ( player.PlayerType == PlayerType.RobotMedium || player.PlayerType == PlayerType.RobotHard || player.PlayerType == PlayerType.RobotNightmare )
                                                                        {
                                                                            ++qualifyingOpponentNumber;
                                                                        }
                                                                        break;
                                                                    case PlayerType.RobotHard:
                                                                        if ( player.PlayerType == PlayerType.RobotHard || player.PlayerType == PlayerType.RobotNightmare )
                                                                        {
                                                                            ++qualifyingOpponentNumber;
                                                                        }
                                                                        break;
                                                                    case PlayerType.RobotNightmare:
                                                                        if ( player.PlayerType == PlayerType.RobotNightmare )
                                                                        {
                                                                            ++qualifyingOpponentNumber;
                                                                        }
                                                                        break;
                                                                }
                                                            }
                                                            else if ( enhancerCompetitorType.IsHuman() )
                                                            {
                                                                // Competitor must be higher ranked?
                                                                if ( activeChallenges[i].Enhancer.CompetitorMustBeHigherRanked )
                                                                {
                                                                    // An opponent with experience equal to the active
                                                                    // player's still counts, since the test is >=.
                                                                    if ( player.Challenges.Progress.Experience >= activePlayer.Challenges.Progress.Experience )
                                                                    {
                                                                        ++qualifyingOpponentNumber;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Without the ranking rule, every other counted
                                                                    // player qualifies under a human requirement,
                                                                    // whatever its own type.
                                                                    ++qualifyingOpponentNumber;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Skip this challenge if there are too few qualifying opponents
                                                    if ( qualifyingOpponentNumber < activeChallenges[i].Enhancer.MinimumNumberOfCompetitors )
                                                    {
                                                        // Moves on to the next slot instead of returning, so
                                                        // a later challenge can still supply a value.
                                                        continue;
                                                    }
                                                }
                                            }
                                            return activeChallenges[i].Enhancer.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // -1 means no active, uncompleted challenge matched.
            return -1;
        }

        //All the challenges in our challenges list should be shown
        public bool ShouldShow( Challenge challenge )
        {
            // A completed challenge is always shown; an uncompleted one only when its Id matches
            // an active slot.
            if ( challenge.HasBeenCompleted )
            {
                return true;
            }
            else
            {
                for ( int i = 0; i < activeChallenges.Length; i++ )
                {
                    if ( activeChallenges[i] != null && activeChallenges[i].Id == challenge.Id )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public IconId IconFor( Challenge challenge )
        {
            // Checks in the same order as ShouldShow: a checkmark for completed, a star for
            // active, and none otherwise.
            if ( challenge.HasBeenCompleted )
            {
                return IconId.Checkmark;
            }
            else
            {
                for ( int i = 0; i < activeChallenges.Length; i++ )
                {
                    if ( activeChallenges[i] != null && activeChallenges[i].Id == challenge.Id )
                    {
                        return IconId.Star;
                    }
                }
            }

            return IconId.None;
        }

        public void CopyFrom( ChallengeData data )
        {
            // Null data leaves progress, slots and flags unchanged.
            if ( data == null )
            {
                return;
            }

            // Progress is restored first, then slots and completed ids. Clearing afterwards
            // replaces any restored slot whose challenge already counts as completed.
            Progress.Restore( data );
            RestoreActiveChallenges( data );
            ClearCompletedChallenges();
            // Passing false means picks made right after a load are not flagged as unsaved
            // changes.
            PopulateEmptyChallenges( false );
            HasCompletedChallenges = false;
        }

        public void Reset()
        {
            // Everything is emptied before CopyFrom runs, so the fresh ChallengeData refills the
            // slots through the same restore-and-populate path.
            Progress.Reset();
            for ( int i = 0; i < activeChallenges.Length; i++ )
            {
                activeChallenges[i] = null;
            }
            NewlyCompletedChallenges.Clear();
            challengeBucketManager.Reset();
            CopyFrom( new ChallengeData() );
        }

        private void PopulateEmptyChallenges( bool shouldMarkAsDirty )
        {
            // Only null slots are filled; a slot stays null when PickRandomChallenge returns null.
            for ( int i = 0; i < activeChallenges.Length; i++ )
            {
                if ( activeChallenges[i] == null )
                {
                    activeChallenges[i] = PickRandomChallenge();

                    // Right now this check is necessary because, vs arcade single player in cocos, profile is passed as null.
                    Challenge newChallenge = activeChallenges[i];
                    if ( newChallenge != null )
                    {
                        // With no starting-value calculator the challenge counts from 0; otherwise
                        // the calculator is called with the challenge and the profile.
                        if ( newChallenge.CalculateStartingValue == null )
                        {
                            newChallenge.StartingValue = 0;
                        }
                        else
                        {
                            newChallenge.CalculateStartingValue( newChallenge, profile );
                        }
                        // The change flag is raised only when a slot actually received a
                        // challenge.
                        if ( shouldMarkAsDirty )
                        {
                            HasChanges = true;
                        }
                    }
                }
            }
        }

        private Challenge PickRandomChallenge()
        {
            // Hands the bucket manager the profile, the random source, the current slots and the
            // recently used bucket bits for its pick.
            return challengeBucketManager.GetRandomChallenge( profile, random, activeChallenges, justUsedBucketBits );
        }

        private void ClearCompletedChallenges()
        {
            // Example: completed challenges in buckets 0x2 and 0x8 give bits 0x0A, and both of
            // their slots become null.
            ushort bits = 0;
            for ( int i = 0; i < activeChallenges.Length; i++ )
            {
                if ( activeChallenges[i] != null && activeChallenges[i].HasBeenCompleted )
                {
                    bits |= (ushort) activeChallenges[i].ChallengeBucketId;
                    activeChallenges[i] = null;
                }
            }
            // A pass that clears nothing keeps the previous bits rather than zeroing them.
            if ( bits != 0 )
            {
                justUsedBucketBits = bits;
            }
        }

        private void OnStatIncremented( object sender, StatEvent e )
        {                                    
            // Test all active challenges to see if any have been completed, including one or more just started.
            if ( ExpoSettings.Instance.AllowChallenges && profile.Entitlement.CanCompleteQuests == FeatureAvailability.Unlocked )
            {
                // Runs only when challenges are allowed and the profile's entitlement unlocks
                // quests; only uncompleted challenges that watch the changed stat are tested.
                for (int i = 0; i < ActiveChallenges.Length; i++)
                {
                    Challenge challenge = ActiveChallenges[i];
                    if ( challenge != null && challenge.IsWatchingStat(e.Stat) && !challenge.HasBeenCompleted && challenge.TestCompleted(challenge, profile))
                    {
                        // The completion is recorded in the bucket manager first, then experience,
                        // leaderboard, stat and score are updated, and listeners are notified
                        // last.
                        challengeBucketManager.MarkChallengeAsComplete( challenge.Id );
                        HasChanges = true;
                        Progress.AddExperience( challenge.Id, challenge.Xp );
                        Progress.RecordToLeaderboard();
                        // This increment feeds the count read just below.
                        profile.Stats.Increment( StatType.ChallengesCompleted );
                        HasCompletedChallenges = true;
                        NewlyCompletedChallenges.Add( challenge );

                        int challengesCompleted = profile.Stats.Get( StatType.ChallengesCompleted );
                        // The achievement call repeats on every completion once the count has
                        // reached 25.
                        if ( challengesCompleted >= 25 )
                        {
                            AchievementTracker.Instance.CompleteAchievementDirect( profile, AchievementId.Complete25Challenges );
                        }
                        // The score value is the total number of completed challenges; it is saved
                        // only when a scoreboard service exists.
                        Score score = new Score( ScoreboardId.Quests, null, 0, profile.CharacterIndex, challengesCompleted, profile.PlatformServicesType, profile );
                        if ( Game.ScoreboardService != null )
                        {
                            Game.ScoreboardService.SaveHighScore( ScoreboardId.Quests, score );
                        }

                        if ( ChallengeCompleted != null )
                        {
                            ChallengeCompleted( this, new ChallengeEventArgs( challenge ) );
                        }
                    }
                }
            }
        }

        private void RestoreActiveChallenges( ChallengeData data )
        {
            // When data is null or challenges are disabled, slots and completion marks are left
            // untouched, and the legacy restore is skipped as well.
            if ( data == null || !ExpoSettings.Instance.AllowChallenges )
            {
                return;
            }

            // Migration path from 1.2 challenges list of strings to 1.3 challenge ids and starting values
            // performed in this order, existing starting values will overwrite migrated legacy values
            // migrating from CompletedChallenges is not needed as the profile save on the byte arrays followed by
            // an immediate data save will get this included in the save upgrade
            if ( data.ActiveChallengeIds != null )
            {
                // Slot i takes saved id i, and an id of 0 marks an empty slot. Indexes are written
                // directly into the slots, so the saved array must hold at most four ids.
                for ( int i = 0; i < data.ActiveChallengeIds.Length; i++ )
                {
                    if ( data.ActiveChallengeIds[i] != 0 )
                    {
                        ActiveChallenges[i] = challengeBucketManager.GetChallenge( data.ActiveChallengeIds[i], false );
                        // A starting value is applied only when the parallel array is long enough
                        // to have entry i.
                        if ( data.ActiveChallengeStartingValues != null && data.ActiveChallengeStartingValues.Length > i )
                        {
                            ActiveChallenges[i].StartingValue = data.ActiveChallengeStartingValues[i];
                        }
                    }
                }
            }

            if ( data.CompletedChallengeIds != null )
            {
                foreach ( ChallengeAndMedalId id in data.CompletedChallengeIds )
                {
                    // Zero ids are skipped as empty entries.
                    if ( id != 0 )
                    {
                        challengeBucketManager.MarkChallengeAsComplete( id );
                    }
                }
            }

            // The legacy fields are handled after the new ones, so a legacy entry can replace a
            // slot or starting value restored above.
            RestoreLegacyActiveChallenges( data );
        }

        private void RestoreLegacyActiveChallenges( ChallengeData data )
        {
            // Legacy saves stored ids as strings. Each known id is compared by its ToString text,
            // and the first slot holding that text gets a fresh, uncompleted challenge.
            if ( data.ActiveChallenges != null )
            {
                foreach ( ChallengeAndMedalId id in challengeBucketManager.AllChallenges )
                {
                    for ( int i = 0; i < data.ActiveChallenges.Length; i++ )
                    {
                        if ( id.ToString().Equals( data.ActiveChallenges[i] ) )
                        {
                            ActiveChallenges[i] = ChallengeFactory.GetChallenge( id, challengeBucketManager.AllChallengesById, false );
                            break;
                        }
                    }
                }
            }

            if ( data.ActiveChallengeStartingValues != null )
            {
                // Applies to every non-null slot by index, including slots filled from
                // ActiveChallengeIds; this array must also hold at most four entries.
                for ( int i = 0; i < data.ActiveChallengeStartingValues.Length; i++ )
                {
                    if ( ActiveChallenges[i] != null )
                    {
                        ActiveChallenges[i].StartingValue = data.ActiveChallengeStartingValues[i];
                    }
                }
            }

            if ( data.CompletedChallenges != null )
            {
                // Completed names are matched the same way, and the break marks each known id at
                // most once per pass.
                foreach ( ChallengeAndMedalId id in challengeBucketManager.AllChallenges )
                {
                    foreach ( string completedChallenge in data.CompletedChallenges )
                    {
                        if ( id.ToString().Equals( completedChallenge ) )
                        {
                            challengeBucketManager.MarkChallengeAsComplete( id );
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Used where no real challenge tracking runs: nothing is active or shown, TotalChallengeCount
    /// is 1, and CopyFrom, Reset and GetDescriptionFor throw NotSupportedException.
    /// </summary>
    public sealed class NullChallengeMaker : IChallengeMaker
    {
        public event EventHandler<ChallengeEventArgs> ChallengeCompleted;

        public bool HasChanges { get; set; }

        public NullChallengeMaker( IPlayerProfile profile, PlayerType playerType )
        {
            this.ActiveChallenges = new Challenge[]{};
            // Human players still get a real Progress built from the profile; other player types
            // get a NullProgress for that type.
            Progress = playerType.IsHuman() ? (IProgress)new Progress( profile ) : new NullProgress(playerType);
            NewlyCompletedChallenges = new List<Challenge>();
        }

        public Challenge[] ActiveChallenges { get; private set; }

        public IEnumerable<Challenge> CompletedChallenges { get; private set; }

        public int NumberOfCompletedChallenges { get; set; }

        public bool HasEverCompletedAChallenge { get; set; }

        public List<Challenge> NewlyCompletedChallenges { get; set; }

        public List<ChallengeAndMedalId> CompletedChallengeIds { get; set; }

        public IEnumerable<Challenge> AllChallenges { get; private set; }

        public int TotalChallengeCount
        {
            get { return 1; }
        }

        public IProgress Progress { get; private set; }

        public bool HasCompletedChallenges { get; private set; }

        public string GetDescriptionFor(Challenge challenge)
        {
            throw new NotSupportedException();
        }

        public void RecalculateActiveChallenges()
        {
        }

        public int GetGameplayEnhancerValue( ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool hasMadeMismatch, bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, IPlayer activePlayer, List<IPlayer> allPlayersInMatch )
        {
            // -1 matches the no-match result of ChallengeMaker.GetGameplayEnhancerValue.
            return -1;
        }

        public bool ShouldShow( Challenge challenge )
        {
            return false;
        }

        public IconId IconFor( Challenge challenge )
        {
            return IconId.None;
        }

        public void CopyFrom(ChallengeData data)
        {
            // Callers must not restore saved data into this object; it throws rather than ignoring
            // the data.
            throw new NotSupportedException();
        }

        public void Reset()
        {
            throw new NotSupportedException();
        }
    }
}
