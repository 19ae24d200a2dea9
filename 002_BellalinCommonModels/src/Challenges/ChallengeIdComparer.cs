/*
 * Orders challenges by ascending Id through the shared Instance, returning x.Id minus y.Id.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    class ChallengeIdComparer : IComparer<Challenge>
    {
        public static readonly ChallengeIdComparer Instance = new ChallengeIdComparer();

        public int Compare(Challenge x, Challenge y)
        {
            return x.Id - y.Id;
        }
    }
}
