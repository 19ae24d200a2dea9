/*
 * Compares AvatarType values with == and shares one static Instance for callers that need an
 * IEqualityComparer.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Players
{
    public class AvatarTypeComparer : IEqualityComparer<AvatarType>
    {
        #region Singleton

        public static readonly AvatarTypeComparer Instance = new AvatarTypeComparer();

        #endregion Singleton

        #region IEqualityComparer<AvatarType> Members

        public bool Equals(AvatarType x, AvatarType y)
        {
            return (x == y);
        }

        /// <summary>
        /// The hash is the value's integer conversion, so any two values that Equals accepts always
        /// hash alike.
        /// </summary>
        public int GetHashCode(AvatarType obj)
        {
            return (int)obj;
        }

        #endregion
    }
}
