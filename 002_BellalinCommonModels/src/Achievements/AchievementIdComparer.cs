/*
 * Compares achievement ids by value and hashes each one by its underlying integer, so dictionaries
 * keyed by AchievementId can share the single static Instance.
 */
namespace Bellalin.Common.Models.Achievements
{
    using System.Collections.Generic;

    public class AchievementIdComparer : IEqualityComparer<AchievementId>
    {
        public static readonly AchievementIdComparer Instance = new AchievementIdComparer();

        public bool Equals(AchievementId x, AchievementId y)
        {
            return x == y;
        }

        public int GetHashCode(AchievementId obj)
        {
            return (int)obj;
        }
    }
}
