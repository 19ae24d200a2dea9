using System;

namespace Bellalin.Common.Models.Stats
{
    // This is an attribute used to denote what time period a stat is saved off as.
    [AttributeUsage(AttributeTargets.Field)]
    public class StatLifetime : Attribute
    {
        public readonly StatLifetimeType Lifetime;

        /// <summary>
        /// Without an argument the lifetime recorded is Unknown.
        /// </summary>
        public StatLifetime()
        {
            Lifetime = StatLifetimeType.Unknown;
        }

        public StatLifetime(StatLifetimeType type)
        {
            Lifetime = type;
        }
    }

}
