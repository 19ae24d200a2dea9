/*
 * Compares SoundEffect values with == and hashes each one as its underlying integer. The shared
 * Instance can serve as the comparer for dictionaries and sets keyed by SoundEffect.
 */
namespace Bellalin.Common.Models.Sounds
{
    using System.Collections.Generic;

    public class SoundEffectComparer : IEqualityComparer<SoundEffect>
    {
        // Fields
        public static readonly SoundEffectComparer Instance = new SoundEffectComparer();

        // Methods
        public bool Equals(SoundEffect x, SoundEffect y)
        {
            return (x == y);
        }

        public int GetHashCode(SoundEffect obj)
        {
            // Values with different underlying integers always hash differently.
            return (int) obj;
        }
    }
}
