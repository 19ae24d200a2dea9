/*
 * Field attribute that records, in the order given, the stat types a stat depends on. With no
 * arguments, Dependencies is an empty array.
 */
namespace Bellalin.Common.Models.Stats
{
    using System;

    [AttributeUsage(AttributeTargets.Field)]
    public class ComplexStat : Attribute
    {
        // Fields
        public readonly StatType[] Dependencies;

        // Methods
        public ComplexStat(params StatType[] dependencies)
        {
            this.Dependencies = dependencies;
        }
    }
}
