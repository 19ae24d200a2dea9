/*
 * Holds one challenge's fixed definition: its id, three images, an xp reward, a description string
 * id with up to five optional content strings, a bucket, a story-level prerequisite, the stats it
 * watches, a gameplay enhancer, a starting stat and two optional callbacks. Only HasBeenCompleted
 * and StartingValue can change after construction, and other code sets them. Every overload chains
 * through this(...) into the first constructor, mapping its own argument names and order onto it
 * and filling what it lacks with null, StatType.Null or -1. IsAvailable combines the completed
 * flag, the active challenges and the profile's level status, and IsWatchingStat scans the watched
 * stats.
 */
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
    /// Equals is not overridden here, so challenges are matched by comparing their Id values, as
    /// IsAvailable does, rather than by reference.
    /// </summary>
    public sealed class Challenge
    {
		#region Public Types
		/// <summary>
		/// Returns nothing, so any starting value it works out must be written back through its
		/// arguments; it is kept in CalculateStartingValue and may be null.
		/// </summary>
		public delegate void CalculateStartingValueDelegate(Challenge challenge, IPlayerProfile profile);
		/// <summary>
		/// Answers whether the challenge counts as done for the given profile; it is kept in
		/// TestCompleted and is null when no test was passed.
		/// </summary>
		public delegate bool TestCompletedDelegate(Challenge challenge, IPlayerProfile profile);
		#endregion

		#region Public Properties
		/// <summary>
		/// Key of the challenge; IsAvailable compares it with Equals against each active challenge
		/// so the same challenge is not offered twice.
		/// </summary>
		public ChallengeAndMedalId Id { get; private set; }

		/// <summary>
		/// The three images keep this order in every overload, even where the arguments are named
		/// as badge or saved images.
		/// </summary>
		public ChallengeImage IconBackgroundBigTexture { get; private set; }
		
		public ChallengeImage IconForegroundSmallTexture { get; private set; }

		public ChallengeImage IconForegroundTexture { get; private set; }

		/// <summary>
		/// Experience reward as passed in; overloads name this argument subParameterId,
		/// challengeStrengthLevel, priorityRating or points, and all of them land here.
		/// </summary>
		public int Xp { get; private set; }

		/// <summary>
		/// ToString returns this value's ToString, so text views of a challenge show the
		/// description rather than the id.
		/// </summary>
		public StringId Description { get; private set; }

        /// <summary>
        /// The five content slots are nullable and overloads with fewer slots pass null for the
        /// later ones, so readers must check HasValue on each.
        /// </summary>
        public ContentString? DescriptionContent0 { get; private set; }

        public ContentString? DescriptionContent1 { get; private set; }

        public ContentString? DescriptionContent2 { get; private set; }

        public ContentString? DescriptionContent3 { get; private set; }

        /// <summary>
        /// Several overloads, such as the displayQueueIndex, sortOrder and subject forms, always
        /// pass null for this fifth slot.
        /// </summary>
        public ContentString? DescriptionContent4 { get; private set; }

        /// <summary>
        /// Set by other code; once it is true, IsAvailable returns false before it looks at
        /// anything else.
        /// </summary>
        public bool HasBeenCompleted { get; set; }

        /// <summary>
        /// Public and never assigned in this class, so it stays 0 until other code sets it.
        /// </summary>
        public int StartingValue { get; set; }

		/// <summary>
		/// One overload defaults this to PuzzleRaceBucket when the argument is omitted.
		/// </summary>
		public ChallengeBucketId ChallengeBucketId { get; private set; }

		/// <summary>
		/// Story level id that must be cleared before IsAvailable offers the challenge, with -1
		/// meaning none. Overloads fill it from arguments named displayQueueIndex, sortOrder,
		/// challengeSortOrder, moneyReward or challengeId. The id-typed overload turns
		/// ChallengeAndMedalId.Null into -1 and casts any other id to int.
		/// </summary>
		public int MinimumCompletedStoryLevelIdPrerequisite { get; private set; }

        /// <summary>
        /// Stat types that affect this challenge but are not necessarily stats we want to upload to leaderboards
        /// </summary>
        public StatType[] StatsToWatch
        {
            // Returns the stored array itself, so a caller that changes its elements changes what
            // IsWatchingStat sees. It is null for challenges built without a stats array, such as
            // the display-only form.
            get { return statsToWatch; }
        }
        /// <summary>
        /// Holds the same array reference the constructor received, not a copy.
        /// </summary>
        private StatType[] statsToWatch;

		/// <summary>
		/// Null for the display-only form and for any overload whose enhancer argument is left at
		/// its default.
		/// </summary>
		public ChallengeGameplayEnhancer Enhancer { get; private set; } 

        /// <summary>
        /// StatType.Null when no starting stat was given, which is the default in most overloads
        /// and is forced by the display-only form.
        /// </summary>
        public StatType StartingStat { get; private set; }

        /// <summary>
        /// Null unless a callback was supplied, so callers must check it before invoking it.
        /// </summary>
        public CalculateStartingValueDelegate CalculateStartingValue { get; private set; }

        /// <summary>
        /// Null unless a test was supplied, so callers must check it before invoking it.
        /// </summary>
        public TestCompletedDelegate TestCompleted { get; private set; }
        #endregion
        
        #region Public Methods
        /// <summary>
        /// Stores every argument exactly as given, with no checks. Because each overload ends here,
        /// adding a field means adding it here and in every overload's chained call.
        /// </summary>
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
				CalculateStartingValueDelegate calculateStartingValue = null,
				TestCompletedDelegate testCompleted = null)
        {
            Id = id;
            IconBackgroundBigTexture = iconBackgroundBigTexture;
            IconForegroundSmallTexture = iconForegroundSmallTexture;
            IconForegroundTexture = iconForegroundTexture;
            Xp = xp;
            Description = description;
            DescriptionContent0 = descriptionContent0;
            DescriptionContent1 = descriptionContent1;
            DescriptionContent2 = descriptionContent2;
            DescriptionContent3 = descriptionContent3;
            DescriptionContent4 = descriptionContent4;
            ChallengeBucketId = challengeBucketId;
            // In the moneyReward overload a long is cast to int before it reaches this line, and
            // in the default unchecked context that cast keeps only the low 32 bits.
            MinimumCompletedStoryLevelIdPrerequisite = minimumCompletedStoryLevelIdPrerequisite;
            this.statsToWatch = statsToWatch;
            Enhancer = enhancer;
            StartingStat = startingStat;
            // Both callbacks may be null here, because the display-only form omits them and many
            // overloads default them to null.
            CalculateStartingValue = calculateStartingValue;
            TestCompleted = testCompleted;
        }

        /// <summary>
        /// Display-only form (completed challenges): no stats, enhancer or tests; -1 means no
        /// story-level prerequisite.
        /// </summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? descriptionContent3, ContentString? descriptionContent4, ChallengeBucketId challengeBucketId, int minimumCompletedStoryLevelIdPrerequisite = -1)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                descriptionContent3, descriptionContent4, challengeBucketId, minimumCompletedStoryLevelIdPrerequisite, null, null, StatType.Null)
        {
        }

        /// <summary>
        /// A prerequisite given as a challenge id: Null means none.
        /// </summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? descriptionContent3, ContentString? descriptionContent4, ChallengeBucketId challengeBucketId, ChallengeAndMedalId minimumCompletedStoryLevelIdPrerequisite,
                StatType[] statsToWatch, ChallengeGameplayEnhancer enhancer, StatType startingStat, CalculateStartingValueDelegate calculateStartingValue, TestCompletedDelegate testCompleted)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                descriptionContent3, descriptionContent4, challengeBucketId, minimumCompletedStoryLevelIdPrerequisite == ChallengeAndMedalId.Null ? -1 : (int)minimumCompletedStoryLevelIdPrerequisite,
                statsToWatch, enhancer, startingStat, calculateStartingValue, testCompleted)
        {
        }

        // The forms below take the arguments under the names other factory pieces give them; each
        // name stands in the place of the parameter of the first constructor at the same position.

        /// <summary>Two description contents; the level prerequisite is called displayQueueIndex.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int subParameterId, StringId titleStringId, ContentString? parameterString, ChallengeBucketId bucketId, int displayQueueIndex, ContentString? parameterString2 = null,
                StatType[] requiredStats = null, ChallengeGameplayEnhancer gameplayEnhancer = null, StatType statToReset = StatType.Null,
                CalculateStartingValueDelegate statToResetStartingValueFunction = null, TestCompletedDelegate testFn = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, subParameterId, titleStringId, parameterString, parameterString2, null, null, null,
                bucketId, displayQueueIndex, requiredStats, gameplayEnhancer, statToReset, statToResetStartingValueFunction, testFn)
        {
        }

        /// <summary>One description content, all arguments named.</summary>
        public Challenge(ChallengeAndMedalId challengeId, ChallengeImage questBackgroundBigImageId, ChallengeImage badgeBackgroundImageId, ChallengeImage badgeForegroundImageId,
                int challengeStrengthLevel, StringId modeSpecificChallengeTitleStringId, ContentString? modeSpecificConfigurationStringIds, ChallengeBucketId challengeBucketId,
                int modeCountRequirement, StatType[] nextChallengeStats = null, ChallengeGameplayEnhancer nextEnhancement = null, StatType statType = StatType.Null,
                CalculateStartingValueDelegate valueBeforeChallengeIsComplete = null, TestCompletedDelegate conditionForCompletion = null)
            : this(challengeId, questBackgroundBigImageId, badgeBackgroundImageId, badgeForegroundImageId, challengeStrengthLevel, modeSpecificChallengeTitleStringId,
                modeSpecificConfigurationStringIds, null, null, null, null, challengeBucketId, modeCountRequirement, nextChallengeStats, nextEnhancement, statType,
                valueBeforeChallengeIsComplete, conditionForCompletion)
        {
        }

        /// <summary>One description content; bucket and prerequisite named bucket and sortOrder.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, int sortOrder, ChallengeBucketId bucket, StatType[] complexStatsStarter = null,
                ChallengeGameplayEnhancer complexStatsChecker = null, StatType statType = StatType.Null, CalculateStartingValueDelegate startingValue = null,
                TestCompletedDelegate completionChecker = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, null, null, null, null,
                bucket, sortOrder, complexStatsStarter, complexStatsChecker, statType, startingValue, completionChecker)
        {
        }

        /// <summary>Two to four description contents, then named bucket, prerequisite and tests.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2 = null,
                ContentString? descriptionContent3 = null, ChallengeBucketId bucketId = ChallengeBucketId.PuzzleRaceBucket, int questTypeSortOrder = -1,
                StatType[] statType1 = null, ChallengeGameplayEnhancer enhancer1 = null, StatType statType3 = StatType.Null,
                CalculateStartingValueDelegate startingValue3 = null, TestCompletedDelegate testMethod3 = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                descriptionContent3, null, bucketId, questTypeSortOrder, statType1, enhancer1, statType3, startingValue3, testMethod3)
        {
        }

        /// <summary>No prerequisite (-1); stats, enhancer and test named, then starting value and stat.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? descriptionContent3, ContentString? descriptionContent4, ChallengeBucketId challengeBucketId, StatType[] gameplayStatsTracker,
                ChallengeGameplayEnhancer gameplayEnhancer, TestCompletedDelegate aiLogicEnhancer, CalculateStartingValueDelegate aiStatBeforeLogicEnhancer = null,
                StatType statisticTypeUltimatelyEnforcingChallenge = StatType.Null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                descriptionContent3, descriptionContent4, challengeBucketId, -1, gameplayStatsTracker, gameplayEnhancer, statisticTypeUltimatelyEnforcingChallenge,
                aiStatBeforeLogicEnhancer, aiLogicEnhancer)
        {
        }

        /// <summary>No prerequisite (-1); stats, enhancer, stat, starting value and test named.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? descriptionContent3, ContentString? descriptionContent4, ChallengeBucketId challengeBucketId, StatType[] statFrom,
                ChallengeGameplayEnhancer valueEnhancer, StatType statType, CalculateStartingValueDelegate startingValue, TestCompletedDelegate maximumValue)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                descriptionContent3, descriptionContent4, challengeBucketId, -1, statFrom, valueEnhancer, statType, startingValue, maximumValue)
        {
        }

        /// <summary>Prerequisite named challengeSortOrder, the rest named after it.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? descriptionContent3, ContentString? descriptionContent4, ChallengeBucketId challengeBucketId, int challengeSortOrder,
                StatType TotalStatType = StatType.Null, StatType[] getStatTotal = null, ChallengeGameplayEnhancer shouldShowEnhancer = null,
                CalculateStartingValueDelegate startingValue = null, TestCompletedDelegate testStat = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                descriptionContent3, descriptionContent4, challengeBucketId, challengeSortOrder, getStatTotal, shouldShowEnhancer, TotalStatType, startingValue, testStat)
        {
        }

        /// <summary>
        /// The last two contents, bucket and prerequisite named in their places (prerequisite as
        /// moneyReward, a long so this form differs from the first), the rest after them.
        /// </summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? descriptionContent0, ContentString? descriptionContent1, ContentString? descriptionContent2,
                ContentString? contentStringBonus, ContentString? contentStringBonus2, ChallengeBucketId challengeBucketId, long moneyReward,
                StatType[] statChainTotalIfPassTest = null, ChallengeGameplayEnhancer enhancer = null, StatType intStatChainReportedAndTested = StatType.Null,
                CalculateStartingValueDelegate intStatChainStartingValue = null, TestCompletedDelegate intStatChainTestStatAndValue = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, descriptionContent0, descriptionContent1, descriptionContent2,
                contentStringBonus, contentStringBonus2, challengeBucketId, (int)moneyReward, statChainTotalIfPassTest, enhancer, intStatChainReportedAndTested,
                intStatChainStartingValue, intStatChainTestStatAndValue)
        {
        }

        /// <summary>Id first, every other argument named (prerequisite as challengeId).</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeBucketId challengeDisplayBucket, int challengeId, ChallengeImage savedImageBgBig, ChallengeImage savedImageBg,
                ChallengeImage savedImageFg, int priorityRating, StringId quest, ContentString? param0, ContentString? param1, ContentString? param2, ContentString? param3,
                ContentString? param4, StatType[] statsProgress, ChallengeGameplayEnhancer enhancer, StatType reqStat, CalculateStartingValueDelegate reqStatValueMinimum,
                TestCompletedDelegate testChallengeComplete)
            : this(id, savedImageBgBig, savedImageBg, savedImageFg, priorityRating, quest, param0, param1, param2, param3, param4, challengeDisplayBucket, challengeId,
                statsProgress, enhancer, reqStat, reqStatValueMinimum, testChallengeComplete)
        {
        }

        /// <summary>Every argument named.</summary>
        public Challenge(ChallengeAndMedalId challengeId, int sortOrder, ChallengeBucketId bucketId, ChallengeImage backgroundBigImage, ChallengeImage backgroundSmallImage,
                ChallengeImage foregroundImage, int points, StringId tokenPrimaryContentStringId, ContentString? tokenIconAllBackingContentString,
                ContentString? tokenPrimaryValueContentString, ContentString? tokenSecondaryContentString, ContentString? tokenTertiaryContentString,
                ContentString? tokenQuaternaryContentString, StatType[] gameplayEnhancer = null, ChallengeGameplayEnhancer gameplayEnhancerModifier = null,
                StatType statType = StatType.Null, CalculateStartingValueDelegate startingValue = null, TestCompletedDelegate testFunc = null)
            : this(challengeId, backgroundBigImage, backgroundSmallImage, foregroundImage, points, tokenPrimaryContentStringId, tokenIconAllBackingContentString,
                tokenPrimaryValueContentString, tokenSecondaryContentString, tokenTertiaryContentString, tokenQuaternaryContentString, bucketId, sortOrder,
                gameplayEnhancer, gameplayEnhancerModifier, statType, startingValue, testFunc)
        {
        }

        /// <summary>One to three description contents named subject, object_ and complement.</summary>
        public Challenge(ChallengeAndMedalId id, ChallengeImage iconBackgroundBigTexture, ChallengeImage iconForegroundSmallTexture, ChallengeImage iconForegroundTexture,
                int xp, StringId description, ContentString? subject, ChallengeBucketId bucketId, int backgroundState, ContentString? object_ = null, ContentString? complement = null,
                StatType[] doAccumulateStats = null, ChallengeGameplayEnhancer enhancer = null, StatType testStat = StatType.Null,
                CalculateStartingValueDelegate startingValueThreshold = null, TestCompletedDelegate testStatAsStandEnhancer = null)
            : this(id, iconBackgroundBigTexture, iconForegroundSmallTexture, iconForegroundTexture, xp, description, subject, object_, complement, null, null,
                bucketId, backgroundState, doAccumulateStats, enhancer, testStat, startingValueThreshold, testStatAsStandEnhancer)
        {
        }
        #endregion

        /// <summary>
        /// See if this challenge is watching for changes to a given stat.
        /// </summary>
        public bool IsWatchingStat(StatType stat)
        {
            // Linear scan that returns on the first match, so duplicate entries change nothing.
            // statsToWatch must be non-null here, which holds only for challenges built with a
            // stats array. Example: with [Experience, X], a query for X matches on the second
            // pass.
            for (int i = 0; i < statsToWatch.Length; ++i)
            {
                if (statsToWatch[i] == stat)
                {
                    // Stops at the first equal entry; later entries are not examined.
                    return true;
                }
            }
            // Reached when nothing matches, including when the array is empty.
            return false;
        }


        /// <summary>
        /// Check to see if this particular challenge is valid for the player.
        /// Not available if done, not available if active, not available if
        /// it has a prerequisite level which hasn't yet been completed.
        /// </summary>
        public bool IsAvailable(Challenge[] activeChallenges, IPlayerProfile profile)
        {
			// Completion is checked first, so a completed challenge is never offered, even when
			// its prerequisite level is cleared.
			if (HasBeenCompleted) return false;

			// activeChallenges must be non-null, but its null slots are skipped, so a fixed-size
			// array with gaps is accepted.
			for (int i = 0; i < activeChallenges.Length; i++)
			{
				if (activeChallenges[ i ] != null)
				{
					// An equal id means the challenge is already active, even when that slot holds
					// a different Challenge object.
					if (activeChallenges[ i ].Id.Equals(Id)) return false;
				}
			}

			// With no prerequisite the profile is never read, so profile only has to be valid when
			// a level id is set.
			if (MinimumCompletedStoryLevelIdPrerequisite == -1) return true;

			ILevelStatus levelStatus = profile.GetLevelStatus(MinimumCompletedStoryLevelIdPrerequisite);

			// The challenge is offered only once the profile reports the prerequisite level as
			// cleared.
			return levelStatus.IsCleared();
		}

		/// <summary>
		/// Shows the description's text form, not the challenge id.
		/// </summary>
		public override string ToString()
		{
			return Description.ToString();
		}
    }
}
