/*
 * Keeps nine challenge buckets, built lazily through ChallengeFactory, plus a per-id challenge
 * array, and uses them to pick, look up and complete challenges. GetRandomChallenge and
 * EnsureAllChallenges build every bucket through TryCreateAllBuckets, while GetChallenge builds
 * only the bucket it needs. All of them share one fixed slot order, from Story to TugOfWar.
 * Completed ids are kept in a list, so a bucket built after MarkChallengeAsComplete still gets its
 * matching challenges flagged when it is created. Reset clears that list and the per-id array but
 * keeps the buckets and the cached id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Challenges
{
    public sealed class ChallengeBucketManager
    {
        /// <summary>
        /// Nine slots in fixed order: Story 0, PracticePuzzles 1, MinimumMovements 2, Heartbeat 3,
        /// Marathon 4, Infinipuzzle 5, Battle 6, PuzzleRace 7, TugOfWar 8. A slot stays null until
        /// its bucket is built.
        /// </summary>
        private ChallengeBucket[] allBuckets;
        /// <summary>
        /// Scratch list for the lowest-Xp ties in GetRandomChallenge; it is reused across calls and
        /// emptied before that method returns.
        /// </summary>
        private List<Challenge> tempChallengeList;

        /// <summary>
        /// Flat list of every bucket's ids, built once by EnsureAllChallenges and never rebuilt.
        /// </summary>
        private List<ChallengeAndMedalId> allChallenges;
        private List<ChallengeAndMedalId> completedChallenges;
        /// <summary>
        /// Indexed by the numeric value of a challenge id, so its length equals the value of
        /// Medal_Winner. It is handed to the factory and to the buckets on each lookup.
        /// </summary>
        private Challenge[] allChallengesById = new Challenge[(int)ChallengeAndMedalId.Medal_Winner];

        public Challenge[] AllChallengesById
        {
            // Reset swaps in a new array, so a reference taken before Reset no longer matches the
            // one used afterwards.
            get { return allChallengesById; }
        }

        public IEnumerable<ChallengeAndMedalId> AllChallenges
        {
            get
            {
                EnsureAllChallenges();
                return allChallenges;
            }
        }

        public int TotalChallengeCount
        {
            get
            {
                EnsureAllChallenges();
                return allChallenges.Count;
            }
        }

        public List<ChallengeAndMedalId> CompletedChallenges
        {
            // Returns the live list, not a copy. An id marked complete twice appears in it twice.
            get { return completedChallenges; }
        }

        public ChallengeBucketManager()
        {
            completedChallenges = new List<ChallengeAndMedalId>();

            tempChallengeList = new List<Challenge>();
        }

        public Challenge GetRandomChallenge(IPlayerProfile profile, IRandomHelper random, Challenge[] activeChallenges, ushort justUsedBucketBits)
        {
            // Every bucket must exist before priorities can be compared.
            TryCreateAllBuckets();

            // A smaller Priority number wins; int.MaxValue means no bucket has qualified yet.
            int highestPriority = int.MaxValue;

            for (int i = 0; i < allBuckets.Length; ++i)
            {
                // Priority is recalculated on every call from the profile, the active challenges
                // and the just-used bits, even for buckets that the test below then skips.
                allBuckets[i].CalculatePriority(profile, activeChallenges, justUsedBucketBits, allChallengesById);

                ChallengeBucketId bucketId = allBuckets[i].ChallengeBucketId;

                // Heartbeat, Marathon and Infinipuzzle are left out when the entitlement can still
                // upgrade for arcade and is the starter SKU. The second pass repeats the same test
                // so that both passes see the same buckets.
                if
                (
                    (
                        bucketId == ChallengeBucketId.HeartbeatBucket ||
                        bucketId == ChallengeBucketId.MarathonBucket ||
                        bucketId == ChallengeBucketId.InfinipuzzleBucket
                    ) &&
                    profile.Entitlement.CanUpgradeForArcade &&
                    profile.Entitlement.Name == StringId.XboxStarterSku
                )
                {
                    continue;
                }

                if (allBuckets[i].Priority < highestPriority)
                {
                    highestPriority = allBuckets[i].Priority;
                }
            }

            // No bucket qualified, for example because every remaining bucket reported
            // int.MaxValue.
            if (highestPriority == int.MaxValue)
            {
                return null;
            }

            // Second pass: each bucket at the winning priority offers its first unused applicable
            // challenge, and only the lowest Xp survives. For example, challenges with Xp 50 and
            // 30 leave only the 30; two challenges at 30 both stay.
            int lowestXp = int.MaxValue;

            for (int i = 0; i < allBuckets.Length; ++i)
            {
                ChallengeBucketId bucketId = allBuckets[i].ChallengeBucketId;

                if
                (
                    (
                        bucketId == ChallengeBucketId.HeartbeatBucket ||
                        bucketId == ChallengeBucketId.MarathonBucket ||
                        bucketId == ChallengeBucketId.InfinipuzzleBucket
                    ) &&
                    profile.Entitlement.CanUpgradeForArcade &&
                    profile.Entitlement.Name == StringId.XboxStarterSku
                )
                {
                    continue;
                }

                if (allBuckets[i].Priority == highestPriority)
                {
                    Challenge challenge = allBuckets[i].GetFirstUnusedApplicableChallenge(activeChallenges, profile, allChallengesById);

                    if (challenge.Xp < lowestXp)
                    {
                        // A lower Xp drops every earlier candidate.
                        tempChallengeList.Clear();
                        lowestXp = challenge.Xp;
                    }

                    if (challenge.Xp == lowestXp)
                    {
                        tempChallengeList.Add(challenge);
                    }
                }
            }

            // The random helper picks one of the tied candidates by index.
            Challenge result = tempChallengeList[random.Next(tempChallengeList.Count)];

            // Emptied so the next call starts with an empty list.
            tempChallengeList.Clear();

            return result;
        }

        public Challenge GetChallenge(ChallengeAndMedalId challengeAndMedalId, bool isCompleted)
        {
            // Builds only this challenge's bucket, not all nine; TryCreateAllBuckets later fills
            // only the slots that are still null.
            if (allBuckets == null)
            {
                allBuckets = new ChallengeBucket[9];
            }

            ChallengeBucketId challengeBucketId = ChallengeFactory.ToBucketId(challengeAndMedalId);

            int index = 0;

            // Uses the same slot order as TryCreateAllBuckets; a bucket id not listed here leaves
            // index at 0.
            switch (challengeBucketId)
            {
                case ChallengeBucketId.StoryBucket: index = 0; break;
                case ChallengeBucketId.PracticePuzzlesBucket: index = 1; break;
                case ChallengeBucketId.MinimumMovementsBucket: index = 2; break;
                case ChallengeBucketId.HeartbeatBucket: index = 3; break;
                case ChallengeBucketId.MarathonBucket: index = 4; break;
                case ChallengeBucketId.InfinipuzzleBucket: index = 5; break;
                case ChallengeBucketId.BattleBucket: index = 6; break;
                case ChallengeBucketId.PuzzleRaceBucket: index = 7; break;
                case ChallengeBucketId.TugOfWarBucket: index = 8; break;
            }

            if (allBuckets[index] == null)
            {
                allBuckets[index] = ChallengeFactory.CreateBucket(challengeBucketId);

                // A bucket built now has missed any earlier MarkChallengeAsComplete calls, so each
                // completed id it holds is flagged here.
                for (int i = 0; i < completedChallenges.Count; i++)
                {
                    for (int j = 0; j < allBuckets[index].Challenges.Count; j++)
                    {
                        ChallengeAndMedalId id = allBuckets[index].Challenges[j];

                        if (id == completedChallenges[i])
                        {
                            Challenge challenge = ChallengeFactory.GetChallenge(allBuckets[index].Challenges[j], allChallengesById, isCompleted);
                            challenge.HasBeenCompleted = true;
                        }
                    }
                }
            }

            for (int i = 0; i < allBuckets[index].Challenges.Count; i++)
            {
                ChallengeAndMedalId id = allBuckets[index].Challenges[i];

                if (id == challengeAndMedalId)
                {
                    return ChallengeFactory.GetChallenge(id, allChallengesById, isCompleted);
                }
            }

            // Reached when the id's bucket does not list that id.
            throw new ArgumentException("Could not find challenge for id: " + challengeAndMedalId);
        }

        public void MarkChallengeAsComplete(ChallengeAndMedalId challengeAndMedalId)
        {
            // Ids at or past Medal_Winner have no slot in allChallengesById, so they are not
            // recorded at all.
            if ((int)challengeAndMedalId >= (int)ChallengeAndMedalId.Medal_Winner)
            {
                return;
            }

            completedChallenges.Add(challengeAndMedalId);

            ChallengeBucketId challengeBucketId = ChallengeFactory.ToBucketId(challengeAndMedalId);

            int index = 0;

            switch (challengeBucketId)
            {
                case ChallengeBucketId.StoryBucket: index = 0; break;
                case ChallengeBucketId.PracticePuzzlesBucket: index = 1; break;
                case ChallengeBucketId.MinimumMovementsBucket: index = 2; break;
                case ChallengeBucketId.HeartbeatBucket: index = 3; break;
                case ChallengeBucketId.MarathonBucket: index = 4; break;
                case ChallengeBucketId.InfinipuzzleBucket: index = 5; break;
                case ChallengeBucketId.BattleBucket: index = 6; break;
                case ChallengeBucketId.PuzzleRaceBucket: index = 7; break;
                case ChallengeBucketId.TugOfWarBucket: index = 8; break;
            }

            // If the bucket is not built yet, only the list entry is stored; the flag is set
            // later, when the bucket is created.
            if (allBuckets != null && allBuckets[index] != null)
            {
                for (int i = 0; i < allBuckets[index].Challenges.Count; i++)
                {
                    ChallengeAndMedalId id = allBuckets[index].Challenges[i];

                    if (id == challengeAndMedalId)
                    {
                        Challenge challenge = ChallengeFactory.GetChallenge(id, allChallengesById, true);
                        challenge.HasBeenCompleted = true;
                        break;
                    }
                }
            }
        }

        public void Reset()
        {
            completedChallenges.Clear();
            // The buckets and the cached allChallenges list are kept; later factory lookups
            // receive the new array.
            allChallengesById = new Challenge[(int)ChallengeAndMedalId.Medal_Winner];
        }

        private void EnsureAllChallenges()
        {
            // Built on first use and then cached; TryCreateAllBuckets makes sure all nine buckets
            // are present, and ids are added in slot order.
            if (allChallenges == null)
            {
                TryCreateAllBuckets();

                allChallenges = new List<ChallengeAndMedalId>();

                for (int i = 0; i < allBuckets.Length; i++)
                {
                    for (int j = 0; j < allBuckets[i].Challenges.Count; j++)
                    {
                        allChallenges.Add(allBuckets[i].Challenges[j]);
                    }
                }
            }
        }

        private void TryCreateAllBuckets()
        {
            if (allBuckets == null)
            {
                allBuckets = new ChallengeBucket[9];
            }

            // A bucket's position in this array is its slot index, matching the switches in
            // GetChallenge and MarkChallengeAsComplete.
            ChallengeBucketId[] bucketIds = 
            {
                ChallengeBucketId.StoryBucket,
                ChallengeBucketId.PracticePuzzlesBucket,
                ChallengeBucketId.MinimumMovementsBucket,
                ChallengeBucketId.HeartbeatBucket,
                ChallengeBucketId.MarathonBucket,
                ChallengeBucketId.InfinipuzzleBucket,
                ChallengeBucketId.BattleBucket,
                ChallengeBucketId.PuzzleRaceBucket,
                ChallengeBucketId.TugOfWarBucket
            };

            for (int i = 0; i < bucketIds.Length; i++)
            {
                int index = i;
                // Slots already filled by GetChallenge are kept as they are.
                if (allBuckets[index] == null)
                {
                    allBuckets[index] = ChallengeFactory.CreateBucket(bucketIds[i]);

                    for (int j = 0; j < completedChallenges.Count; j++)
                    {
                        for (int k = 0; k < allBuckets[index].Challenges.Count; k++)
                        {
                            ChallengeAndMedalId id = allBuckets[index].Challenges[k];

                            if (id == completedChallenges[j])
                            {
                                // Passes true for isCompleted here, whereas GetChallenge passes on
                                // its caller's flag.
                                Challenge challenge = ChallengeFactory.GetChallenge(id, allChallengesById, true);
                                challenge.HasBeenCompleted = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
