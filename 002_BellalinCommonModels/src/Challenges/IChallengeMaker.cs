/*
 * Declares the contracts for one player's challenge tracking and experience progress.
 * IChallengeMaker exposes active and completed challenges and a ChallengeCompleted event. It loads
 * state with CopyFrom, clears it with Reset and hands out an IProgress through Progress. IProgress
 * tracks level and experience, restores from the same ChallengeData type, and keeps separate
 * members for pending, animated and immediate experience.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public interface IChallengeMaker
    {
        event EventHandler<ChallengeEventArgs> ChallengeCompleted;

        bool HasChanges { get; set; }

        /// <summary>
        /// Active challenges come back as a fixed array; completed ones come as a sequence, with
        /// their count and ids exposed separately.
        /// </summary>
        Challenge[] ActiveChallenges { get; }
        IEnumerable<Challenge> CompletedChallenges { get; }

        int NumberOfCompletedChallenges { get; }
        List<ChallengeAndMedalId> CompletedChallengeIds { get; }

        bool HasEverCompletedAChallenge { get; }
        
        List<Challenge> NewlyCompletedChallenges { get; }

        int TotalChallengeCount { get; }

        IProgress Progress { get; }

        bool HasCompletedChallenges { get; }

        void RecalculateActiveChallenges();

        /// <summary>
        /// Takes one enhancer kind plus the full match context (mode, story level, mismatch or
        /// reset flag, rubber banding, modifier settings, active player and everyone in the match)
        /// and returns a single int for that enhancer.
        /// </summary>
        int GetGameplayEnhancerValue(ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool hasMadeMismatchOrResetPuzzle, bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, IPlayer activePlayer, List<IPlayer> allPlayersInMatch);

        /// <summary>
        /// Should this medal be showed based on the medal visibility setting?
        /// </summary>
        bool ShouldShow(Challenge challenge);

        IconId IconFor(Challenge challenge);

        /// <summary>
        /// Takes the same ChallengeData type that IProgress.Restore reads.
        /// </summary>
        void CopyFrom(ChallengeData data);

        void Reset();
    }

    public interface IProgress
    {
        int Level { get; }
        /// <summary>
        /// Paired with RecordMatchStart, which is the member that marks the start of a match.
        /// </summary>
        int LevelAtStartOfMatch { get; }
        float NextLevelPercentComplete { get; }
        int Experience { get; }
        int LevelRelativeExperience { get; }
        int ExperienceNeededForNextLevel { get; }
        int ExperienceImmediate { get; }

        void Restore(ChallengeData data);
        /// <summary>
        /// Each experience gain carries the challenge and medal it came from; GetPendingAnimation
        /// hands those pairs back through its out parameters.
        /// </summary>
        void AddExperience(ChallengeAndMedalId challengeAndMedalId, int xp);
        void FlushPendingExperience();
        /// <summary>
        /// Three separate setters for experience: immediate, authority and animated. They are kept
        /// distinct from the additive AddExperience.
        /// </summary>
        void SetExperienceImmediately(int xp);
        void SetExperienceAuthority(int xp);
        void AnimateExperience(int xp);
        bool GetPendingAnimation(out ChallengeAndMedalId challengeAndMedalId, out int xp);
        /// <summary>
        /// Time-stepped like the other Update members, taking elapsed time as a float.
        /// </summary>
        void Update(float elapsedTime);

        void Reset();
        void RecordToLeaderboard();
        void RecordMatchStart();
    }
}
