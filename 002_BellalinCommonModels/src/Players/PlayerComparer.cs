/*
 * Treats players as equal when their PlayerId values are equal, for both profile objects and bare
 * ids, through one shared static Instance.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Players
{
    public class PlayerComparer : IEqualityComparer<IPlayerProfile>, IEqualityComparer<PlayerId>
    {
        #region Singleton

        public static readonly PlayerComparer Instance = new PlayerComparer();

        #endregion Singleton

        #region IEqualityComparer<IPlayerProfile> Members

        /// <summary>
        /// Only PlayerId is compared, so two profiles that differ in every other member still
        /// match; a null x or y throws NullReferenceException on the PlayerId read.
        /// </summary>
        public bool Equals(IPlayerProfile x, IPlayerProfile y)
        {
            return x.PlayerId.Equals(y.PlayerId);
        }

        public int GetHashCode(IPlayerProfile obj)
        {
            return obj.PlayerId.GetHashCode();
        }

        #endregion

        #region IEqualityComparer<PlayerId> Members

        public bool Equals(PlayerId x, PlayerId y)
        {
            return x.Equals(y);
        }

        public int GetHashCode(PlayerId obj)
        {
            return obj.GetHashCode();
        }

        #endregion
    }
}
