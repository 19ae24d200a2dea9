/*
 * Compares ChallengeAndMedalId values with == and hashes each one by casting it to int, using one
 * shared static instance.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges {
	public class ChallengeAndMedalIdComparer : IEqualityComparer<ChallengeAndMedalId> {
		public static readonly ChallengeAndMedalIdComparer Instance = new ChallengeAndMedalIdComparer();
		
		#region IEqualityComparer<ChallengeAndMedalId> Members

		public bool Equals(ChallengeAndMedalId x, ChallengeAndMedalId y) {
			return x == y;
		}

		/// <summary>
		/// The int cast gives equal values equal hash codes.
		/// </summary>
		public int GetHashCode(ChallengeAndMedalId obj) {
			return (int)obj;
		}

		#endregion
	}
}
