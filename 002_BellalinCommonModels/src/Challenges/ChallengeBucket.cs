/*
 * Holds a group of challenge IDs and a priority that is recomputed for each player.
 * CalculatePriority first asks GetFirstUnusedApplicableChallenge whether any challenge in the
 * group is available, then checks the player's entitlement; if either check fails, the priority
 * becomes int.MaxValue. Otherwise the priority starts from the base value, and the first
 * alteration condition that matches replaces it. A condition matches either against the buckets of
 * the active challenges or against a bit mask of just-used buckets. The challenge list is built
 * lazily by a factory on first access.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Entitlements;

namespace Bellalin.Common.Models.Challenges
{
    public class ChallengeBucket
    {
        int basePriority;

        ChallengeBucketPriorityCondition[] priorityAlterationConditions;

        /// <summary>
        /// Called by the Challenges getter on the first read, then set to null.
        /// </summary>
        Func<List<ChallengeAndMedalId>> challengesFactory;
        List<ChallengeAndMedalId> challenges;
                
        public ChallengeBucket(ChallengeBucketId challengeBucketId, int basePriority, ChallengeBucketPriorityCondition[] priorityAlterationConditions, Func<List<ChallengeAndMedalId>> challengesFactory)
        {
            this.ChallengeBucketId = challengeBucketId;
            this.basePriority = basePriority;
            this.priorityAlterationConditions = priorityAlterationConditions;
            this.challengesFactory = challengesFactory;
            // Holds the base value until CalculatePriority runs.
            this.Priority = this.basePriority;
        }

        public int Priority { get; private set; }
        public ChallengeBucketId ChallengeBucketId { get; private set; }
        public List<ChallengeAndMedalId> Challenges
        {
            get
            {
                // Builds the list on first access; later reads return the same list instance.
                if (challenges == null)
                {
                    challenges = challengesFactory();
                    challengesFactory = null;
                }

                return challenges;
            }
        }
      
        public void CalculatePriority(IPlayerProfile profile, Challenge[] activeChallenges, ushort justUsedBucketBits, Challenge[] allChallengesById)
        {
            // A bucket with no available challenge, or one the entitlement rules out, gets
            // int.MaxValue instead of its base priority.
            if (this.GetFirstUnusedApplicableChallenge(activeChallenges, profile, allChallengesById) == null || !CanUseChallengeBucketBasedOnEntitlement(profile.Entitlement, this.ChallengeBucketId))
            {
                this.Priority = int.MaxValue;
                return;
            }

            // Reset to the base value on each call, so a condition matched in an earlier call does
            // not carry over.
            this.Priority = basePriority;
            // Conditions are checked in array order; the first match sets the priority and the
            // loop stops.
            for (int i = 0; i < priorityAlterationConditions.Length; i++)
            {
                ChallengeBucketPriorityCondition condition = priorityAlterationConditions[i];
                // This kind of condition matches when any non-null active challenge belongs to the
                // bucket being checked; null entries are skipped.
                if (condition.IsActiveElseJustUsed)
                {
                    bool bucketFoundAsActive = false;
                    for (int j = 0; j < activeChallenges.Length; j++)
                    {
                        Challenge activeChallenge = activeChallenges[j];
                        if (activeChallenge != null && condition.ChallengeBucketIdToCheck == activeChallenge.ChallengeBucketId)
                        {
                            bucketFoundAsActive = true;
                            this.Priority = condition.ConditionalPriority;
                            break;
                        }
                    }
                    // Also leaves the outer loop, so the first matching condition decides.
                    if (bucketFoundAsActive)
                    {
                        break;
                    }
                }
                else
                {
                    // The bucket id is used as a bit mask, and the condition matches only when all
                    // of its bits are set. Example: id bits 0x0006 against 0x0004 give 0x0004, not
                    // 0x0006, so there is no match.
                    ushort conditionBitsToCheck = (ushort)condition.ChallengeBucketIdToCheck;
                    if ((justUsedBucketBits & conditionBitsToCheck) == conditionBitsToCheck)
                    {
                        this.Priority = condition.ConditionalPriority;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first challenge in list order that IsAvailable reports as available for
        /// these active challenges and this profile, or null when there is none.
        /// </summary>
        public Challenge GetFirstUnusedApplicableChallenge(Challenge[] activeChallenges, IPlayerProfile profile, Challenge[] allChallengesById)
        {
            for (int i = 0; i < this.Challenges.Count; i++)
            {
                Challenge challenge = ChallengeFactory.GetChallenge(this.Challenges[i], allChallengesById, false);
                if (challenge.IsAvailable(activeChallenges, profile))
                {
                    return challenge;
                }
            }

            return null;
        }

        /// <summary>
        /// Bucket ids in the first switch need multiplayer hosting unlocked, and ids in the second
        /// need story play unlocked; any other id passes.
        /// </summary>
        private static bool CanUseChallengeBucketBasedOnEntitlement(Entitlement entitlement, ChallengeBucketId challengeBucketId)
        {
            switch(challengeBucketId)
            {
                // Local Multiplayer
                case ChallengeBucketId.BattleBucket:
                case ChallengeBucketId.PuzzleRaceBucket:
                case ChallengeBucketId.TugOfWarBucket:
                    {
                        if (entitlement.CanHostMultiplayer != FeatureAvailability.Unlocked)
                        {
                            return false;
                        }
                    }
                    break;
            }

            switch (challengeBucketId)
            {
                // Story Mode
                case ChallengeBucketId.MinimumMovementsBucket:
                case ChallengeBucketId.PracticePuzzlesBucket:
                case ChallengeBucketId.StoryBucket:
                    {
                        if (entitlement.CanPlayStory != FeatureAvailability.Unlocked)
                        {
                            return false;
                        }
                    }
                    break;
            }

            return true;
        }
    }
}
