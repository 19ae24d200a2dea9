using System.Collections.Generic;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Unity.Assets.Resources
{
    /// <summary>
    /// Compares string ids by value, so dictionaries keyed by StringId do not box their keys.
    /// </summary>
    public class StringIdComparer : IEqualityComparer<StringId>
    {
        public static readonly StringIdComparer Instance = new StringIdComparer();

        public bool Equals(StringId x, StringId y)
        {
            return x == y;
        }

        public int GetHashCode(StringId obj)
        {
            return (int)obj;
        }
    }
}
