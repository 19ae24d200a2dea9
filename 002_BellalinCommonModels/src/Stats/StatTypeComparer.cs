/*
 * Compares StatType values with == and hashes each as its underlying integer, through one shared
 * Instance for dictionaries and sets.
 */
namespace Bellalin.Common.Models.Stats
{
    using System.Collections.Generic;

    public class StatTypeComparer : IEqualityComparer<StatType>
    {
        // Fields
        public static readonly StatTypeComparer Instance = new StatTypeComparer();

        // Methods
        public bool Equals(StatType x, StatType y)
        {
            return (x == y);
        }

        public int GetHashCode(StatType obj)
        {
            return (int) obj;
        }
    }
}
