/*
 * Persisted form of challenge progress: experience, the active challenges with their starting
 * values, and the completed challenges, each challenge stored as a string. Create takes a snapshot
 * from an IChallengeMaker and stamps the current version. The two ChallengeAndMedalId arrays carry
 * no DataMember attribute, so the serializer skips them; they travel only through CopyFrom.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Bellalin.Common.Models.Challenges;

namespace Bellalin.Common.Models.Persistence
{
    [DataContract]
    public class ChallengeData
    {
        /// <summary>
        /// Written into Version by Create, so stored data records the layout it was written with.
        /// </summary>
        public const string CurrentVersion = "1.2";

        public ChallengeData()
        {
            CompletedChallenges = null;
        }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public int Experience { get; set; }

        [DataMember]
        public string[] ActiveChallenges { get; set; }

        /// <summary>
        /// Not serialised, and not filled by Create; only CopyFrom sets it.
        /// </summary>
        public ChallengeAndMedalId[] ActiveChallengeIds { get; set; }

        [DataMember]
        public int[] ActiveChallengeStartingValues { get; set; }

        /// <summary>
        /// May be missing from stored data. Create sets it to null when no challenges are complete.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string[] CompletedChallenges { get; set; }

        public ChallengeAndMedalId[] CompletedChallengeIds { get; set; }

        public static ChallengeData Create(IChallengeMaker challengeMaker)
        {
            var data = new ChallengeData();

            data.Version = CurrentVersion;

            data.Experience = challengeMaker.Progress.ExperienceImmediate;
            // With no active challenges, ActiveChallenges and ActiveChallengeStartingValues stay
            // null rather than becoming empty arrays.
            if (challengeMaker.ActiveChallenges.Length > 0)
            {
                data.ActiveChallenges = new string[challengeMaker.ActiveChallenges.Length];
                data.ActiveChallengeStartingValues = new int[challengeMaker.ActiveChallenges.Length];

                for (var i = 0; i < challengeMaker.ActiveChallenges.Length; i++)
                {
                    // Null slots are kept in position as an empty string with a starting value of
                    // 0, so the indices match the source array. Example: [A, null, C] becomes
                    // ["A", "", "C"] and [a, 0, c].
                    if (challengeMaker.ActiveChallenges[i] != null)
                    {
                        data.ActiveChallenges[i] = challengeMaker.ActiveChallenges[i].Id.ToString();
                        data.ActiveChallengeStartingValues[i] = challengeMaker.ActiveChallenges[i].StartingValue;
                    }
                    else
                    {
                        data.ActiveChallenges[i] = string.Empty;
                        data.ActiveChallengeStartingValues[i] = 0;
                    }
                }
            }

            data.CompletedChallenges = null;
            // Converts each completed id with ToString; the result stays null rather than an empty
            // array when none are complete.
            if (challengeMaker.CompletedChallengeIds.Count > 0)
            {
                var temp = new List<string>();
                foreach (var cid in challengeMaker.CompletedChallengeIds)
                {
                    temp.Add(cid.ToString());
                }
                data.CompletedChallenges = temp.ToArray();
            }

            return data;
        }

        /// <summary>
        /// Does nothing for a null source. It copies references, so the arrays are shared with the
        /// source rather than cloned, and Version is left unchanged.
        /// </summary>
        public void CopyFrom(ChallengeData from)
        {
            if (from == null)
            {
                return;
            }

            Experience = from.Experience;
            ActiveChallenges = from.ActiveChallenges;
            ActiveChallengeStartingValues = from.ActiveChallengeStartingValues;
            CompletedChallenges = from.CompletedChallenges;

            ActiveChallengeIds = from.ActiveChallengeIds;
            CompletedChallengeIds = from.CompletedChallengeIds;
        }
    }
}
