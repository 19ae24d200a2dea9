/*
 * Implements IProgress but keeps only Level, Experience and ExperienceImmediate: gains,
 * animations, sounds, leaderboard writes, saving and restoring all do nothing. The constructor
 * starts every instance at level 1 and, for robot player types, seeds experience from a five-entry
 * table indexed by player type. It then derives the level with
 * Progress.CalculateLevelForExperience. SetExperienceAuthority simply calls
 * SetExperienceImmediately, so no authority value is held back.
 */
using System;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Implementation of IProgress which actively does nothing, but maintains some bookkeeping
    /// state, like the number of experience points, so robot players can make interface decisions.
    /// </summary>
    public sealed class NullProgress : IProgress
    {
        /// <summary>
        /// Robot seeds: the first is one point below the level-1 threshold (2000 - 1 = 1999, giving
        /// level 1), and the others sit exactly on the thresholds of levels 4, 9, 19 and 29, which
        /// gives levels 5, 10, 20 and 30.
        /// </summary>
        private static readonly int[] DefaultExperience = new []
			{
        		Progress.CalculateExperienceNeededForLevel(1) - 1, 
				Progress.CalculateExperienceNeededForLevel(4), 
				Progress.CalculateExperienceNeededForLevel(9), 
				Progress.CalculateExperienceNeededForLevel(19), 
				Progress.CalculateExperienceNeededForLevel(29)
        	};
		
		public NullProgress(PlayerType playerType)
		{
			Level = 1;

			if (playerType.IsRobot())
			{
                // The index is the player type's int value minus 2, so robot types are expected to
                // map to 2 through 6, one per table entry.
                SetExperienceImmediately(DefaultExperience[(int)playerType - 2]);
			}
		}

        #region IProgress Members
		public int Level { get; private set; }

		/// <summary>
		/// Same as Level, because no match start is ever recorded.
		/// </summary>
		public int LevelAtStartOfMatch
		{
			get { return Level; }
		}

		/// <summary>
		/// Always zero, because no progress within a level is tracked.
		/// </summary>
		public float NextLevelPercentComplete
		{
			get
			{
				return 0.0f;
			}
		}

		public int Experience { get; private set; }

		public int BufferedExperience { get; private set; }

		public int LevelRelativeExperience
		{
			get
			{
				return 0;
			}
		}

        public int ExperienceNeededForNextLevel
        {
            get
            {
                return 0;
            }
        }

		public int ExperienceImmediate { get; private set; }

		/// <summary>
		/// Gains are ignored, so Experience changes only through the two set methods.
		/// </summary>
		public void AddExperience(ChallengeAndMedalId challengeAndMedalId, int xp) {}

		public void AnimateExperience(int xp) {}

		/// <summary>
		/// Never reports a pending animation.
		/// </summary>
		public bool GetPendingAnimation(out ChallengeAndMedalId challengeAndMedalId, out int xp)
		{
			challengeAndMedalId = ChallengeAndMedalId.Null;
			xp = 0;
			return false;
		}
        
		public void StartAddingExperienceFor(ChallengeAndMedalId challengeAndMedalId)
		{
		}

		public void SetExperienceImmediately(int xp)
		{
			ExperienceImmediate = xp;
			Experience = xp;
            Level = Progress.CalculateLevelForExperience(Experience);
		}

        public void SetExperienceAuthority(int xp)
        {
			SetExperienceImmediately(xp);
        }

		public void Update(float elapsedTime) {}

        public void FlushPendingExperience() {}

		public void Restore(ChallengeData data) { }

		public void Reset() { }

        public void RecordToLeaderboard() {}

		public void RecordMatchStart() {}
        #endregion
    }
}
