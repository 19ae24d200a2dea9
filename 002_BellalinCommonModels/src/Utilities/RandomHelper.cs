using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Random numbers for the game. The instance draws from SharedRandom; a seeded sequence comes
    /// from GetRandomFromSeed.
    /// </summary>
    public class RandomHelper : IRandomHelper
    {
        public static readonly Random SharedRandom = new Random();

        /// <summary>
        /// A value from 0 (inclusive) to 1 (exclusive).
        /// </summary>
        public float Next()
        {
            return (float)SharedRandom.NextDouble();
        }

        public int Next(int maxValue)
        {
            return SharedRandom.Next(maxValue);
        }

        public static float RandomBetween(float min, float max)
        {
            return SharedRandom.RandomBetween(min, max);
        }

        /// <summary>
        /// min is inclusive and max exclusive, so (0, array.Length) gives an index.
        /// </summary>
        public static int RandomBetweenInt(int min, int max)
        {
            return SharedRandom.RandomBetweenInt(min, max);
        }

        public static Random GetRandomFromSeed(int seed)
        {
            return new Random(seed);
        }

        public static int GetNewRandomSeed()
        {
            return SharedRandom.Next();
        }
    }

    /// <summary>
    /// Range and shuffle helpers on any Random, seeded or shared.
    /// </summary>
    public static class RandomExtensions
    {
        public static float RandomBetween(this Random random, float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public static int RandomBetweenInt(this Random random, int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// Fisher-Yates shuffle in place.
        /// </summary>
        public static void Shuffle<T>(this Random random, IList<T> list)
        {
            for (int i = list.Count - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                T swap = list[i];
                list[i] = list[j];
                list[j] = swap;
            }
        }
    }

    /// <summary>
    /// Hands out board seeds. With an incrementing seed set, every call gives the next number from
    /// it, so players given the same seed get the same boards; with none (0) each seed is new.
    /// </summary>
    public class RandomHelperFactory : IRandomHelperFactory
    {
        private int incrementingSeed;

        public int GetIncrementingSeed(bool getNewIfNeeded)
        {
            if (getNewIfNeeded && this.incrementingSeed == 0)
            {
                this.incrementingSeed = RandomHelper.GetNewRandomSeed();
            }

            return this.incrementingSeed;
        }

        public void SetIncrementingSeed(int incrementingSeed = 0)
        {
            this.incrementingSeed = incrementingSeed;
        }

        public int GetNewRandomSeed()
        {
            if (this.incrementingSeed == 0)
            {
                return RandomHelper.GetNewRandomSeed();
            }

            return this.incrementingSeed++;
        }
    }
}
