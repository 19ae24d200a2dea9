#region Using Statements
using System;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
#endregion

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Immutable definition of one challenge apart from HasBeenCompleted and StartingValue; the two
    /// delegates supply the per-challenge logic for the starting value and completion test.
    /// </summary>
    public sealed class Challenge
    {
		#region Public Types
		public delegate void CalculateStartingValueDelegate(Challenge challenge, IPlayerProfile profile);
		public delegate bool TestCompletedDelegate(Challenge challenge, IPlayerProfile profile);
		#endregion

		#region Public Properties
		public ChallengeAndMedalId Id { get; private set; }

		public ChallengeImage IconBackgroundBigTexture { get; private set; }
		
		public ChallengeImage IconForegroudSmallTexture { get; private set; }

		public ChallengeImage IconForegroundTexture { get; private set; }

		public int Xp { get; private set; }

		public StringId Description { get; private set; }

        public ContentString? DescriptionContent0 { get; private set; }

        public ContentString? DescriptionContent1 { get; private set; }

        public ContentString? DescriptionContent2 { get; private set; }

        public ContentString? DescriptionContent3 { get; private set; }

        public ContentString? DescriptionContent4 { get; private set; }

        public bool HasBeenCompleted { get; set; }

        public int StartingValue { get; set; }

		public ChallengeBucketId ChallengeBucketId { get; private set; }

		public int MinimumCompletedStoryLevelIdPrerequisite { get; private set; }

        /// <summary>
        /// Stat types that affect this challenge but are not necessarily stats we want to upload to leaderboards
        /// </summary>
        public StatType[] StatsToWatch
        {
            // Returns the array passed to the constructor, not a copy, so callers must not change
            // its contents.
            get { return statsToWatch; }
        }
        private StatType[] statsToWatch;

		public ChallengeGameplayEnhancer Enhancer { get; private set; } 

        public StatType StartingStat { get; private set; }

        public CalculateStartingValueDelegate CalculateStartingValue { get; private set; }

        public TestCompletedDelegate TestCompleted { get; private set; }
        #endregion
        
        #region Public Methods
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture,
				ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
				int xp, StringId description,
                ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? descriptionContent3, ContentString? descriptionContent4,
				ChallengeBucketId challengeBucketId,
				int minimumCompletedStoryLevelIdPrerequisite,
				StatType[] statsToWatch,
				ChallengeGameplayEnhancer enhancer,
				StatType startingStat,
				CalculateStartingValueDelegate calculateStartingValue,
				TestCompletedDelegate testCompleted)
        {
            Id = id;
            IconBackgroundBigTexture = iconBackgroundBigTexture;
            IconForegroudSmallTexture = iconForegroundSmallTexture;
            IconForegroundTexture = iconForegroundTexture;
            Xp = xp;
            Description = description;
            DescriptionContent0 = descriptionContent0;
            DescriptionContent1 = descriptionContent1;
            DescriptionContent2 = descriptionContent2;
            DescriptionContent3 = descriptionContent3;
            DescriptionContent4 = descriptionContent4;
            ChallengeBucketId = challengeBucketId;
            MinimumCompletedStoryLevelIdPrerequisite = minimumCompletedStoryLevelIdPrerequisite;
            this.statsToWatch = statsToWatch;
            Enhancer = enhancer;
            StartingStat = startingStat;
            CalculateStartingValue = calculateStartingValue;
            TestCompleted = testCompleted;
        }
        #endregion

        /// <summary>
        /// See if this challenge is watching for changes to a given stat.
        /// </summary>
        public bool IsWatchingStat(StatType stat)
        {
            for (int i = 0; i < statsToWatch.Length; ++i)
            {
                if (statsToWatch[i] == stat)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Check to see if this particular challenge is valid for the player.
        /// Not available if done, not available if active, not available if
        /// it has a prerequisite level which hasn't yet been completed.
        /// </summary>
        public bool IsAvailable(Challenge[] activeChallenges, IPlayerProfile profile)
        {
			// A completed challenge is never offered again, whatever the prerequisite.
			if (HasBeenCompleted) return false;

			for (int i = 0; i < activeChallenges.Length; i++)
			{
				if (activeChallenges[ i ] != null)
				{
					// Ids are compared with Equals, so a different instance with the same Id still
					// counts as active.
					if (activeChallenges[ i ].Id.Equals(Id)) return false;
				}
			}

			// -1 means there is no story-level prerequisite; profile is not read in that case.
			if (MinimumCompletedStoryLevelIdPrerequisite == -1) return true;

			ILevelStatus levelStatus = profile.GetLevelStatus(MinimumCompletedStoryLevelIdPrerequisite);

			// Any other value must be a level id the profile can report a status for.
			return levelStatus.IsCleared();
		}

		public override string ToString()
		{
			return Description.ToString();
		}
    }
}
