/*
 * Describes the current modifier settings as a localized string id plus arguments. It counts, over
 * a fixed list of modifiers, how many are Enabled and how many are Random. Those counts pick the
 * string: no modifiers, a single modifier named by its value, random only, enabled only, or mixed.
 * Arguments follows the same cases, so each string gets matching values. The static helpers list
 * the modifiers the settings report as enabled and map each modifier to its display string.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Commands
{
    public class ConfigurationModifierDescription : IStringDescription
    {
        readonly ConfigurationModifierSettings settings;

        /// <summary>
        /// The modifiers that are counted and listed. None is in the list, but every counter and
        /// GetDescription skip it.
        /// </summary>
        public static readonly ConfigurationModifier[] ModifiersToUse = new[]{
            ConfigurationModifier.None,
            ConfigurationModifier.Wildcards,
            ConfigurationModifier.ShotBlockers,
            ConfigurationModifier.FloatingBlockers,
            ConfigurationModifier.DoubleShot,
            ConfigurationModifier.RepeatedColorLock,
            ConfigurationModifier.Sprouts,
            ConfigurationModifier.StaggeredBlockLock,
            ConfigurationModifier.ColumnFlip,
            ConfigurationModifier.SecondShotPassThrough,
            ConfigurationModifier.NoRepeatedColumns3,
            ConfigurationModifier.RowShift
        };

        public ConfigurationModifierDescription(ConfigurationModifierSettings settings)
        {
            this.settings = settings;
        }

        public StringId StringId
        {
            get
            {
                // Example: 0 enabled and 2 random gives ConfigurationModifierRandomOnly; 1 enabled
                // and 0 random gives MagicModifierStatValue; 2 enabled and 1 random gives
                // ConfigurationModifierRandomOnMixed.
                if (NumberOfEnabledModifiers == 0)
                {
                    if (NumberOfRandomModifiers == 0)
                    {
                        return StringId.ConfigurationModifierNone;
                    }
                    
                    // Nothing is enabled here, so this case is exactly one random modifier.
                    if (NumberOfEnabledModifiers + NumberOfRandomModifiers == 1)
                    {
                        return StringId.MagicModifierStatValue;
                    }
                    return StringId.ConfigurationModifierRandomOnly;
                }

                if (NumberOfEnabledModifiers + NumberOfRandomModifiers == 1)
                {
                    return StringId.MagicModifierStatValue;
                }
                
                // At least two modifiers are enabled and none is random.
                if (NumberOfRandomModifiers == 0)
                {
                    return StringId.ConfigurationModifierOnOnly;
                }


                return StringId.ConfigurationModifierRandomOnMixed;
            }
        }

        public bool IsDirty { get; set; }
        public object[] Arguments
        {
            get 
            { 
                // Covers the same cases as StringId in a different order. The single-modifier case
                // passes the int value of GetCurrentModifier.
                if (NumberOfEnabledModifiers + NumberOfRandomModifiers == 1)
                {
                    return new object[] { (int)GetCurrentModifier(settings) }; 
                }
                else if (NumberOfEnabledModifiers == 0)
                {
                    if (NumberOfRandomModifiers == 0)
                    {
                        // With no modifiers the result is an empty array, not null.
                        return new object[0];
                    }

                    return new object[] { NumberOfRandomModifiers };
                }
                else if (NumberOfRandomModifiers == 0)
                {
                    return new object[] { NumberOfEnabledModifiers };
                }

                // Mixed passes the enabled count first, then the random count. Example: 2 enabled
                // and 1 random gives {2, 1}.
                return new object[] { NumberOfEnabledModifiers, NumberOfRandomModifiers };
            } 
        }

        /// <summary>
        /// Recounts on every read by querying the settings for each listed modifier, so the result
        /// always matches the settings at that moment; StringId and Arguments each read it several
        /// times.
        /// </summary>
        int NumberOfEnabledModifiers
        {
            get
            {
                int numEnabled = 0;
                foreach (var modifier in ModifiersToUse)
                {
                    if (modifier != ConfigurationModifier.None && settings.GetModifierAvailability(modifier) == ConfigurationModifierAvailability.Enabled)
                    {
                        numEnabled++;
                    }
                }

                return numEnabled;
            }
        }

        /// <summary>
        /// Counts the same way, but for the Random availability.
        /// </summary>
        int NumberOfRandomModifiers
        {
            get
            {
                int numEnabled = 0;
                foreach (var modifier in ModifiersToUse)
                {
                    if (modifier != ConfigurationModifier.None && settings.GetModifierAvailability(modifier) == ConfigurationModifierAvailability.Random)
                    {
                        numEnabled++;
                    }
                }

                return numEnabled;
            }
        }

        /// <summary>
        /// Returns the first entry of GetDescription in ModifiersToUse order, or None when that
        /// list is empty.
        /// </summary>
        public static ConfigurationModifier GetCurrentModifier(ConfigurationModifierSettings configurationModifierSettings)
        {
            ConfigurationModifier[] description = GetDescription(configurationModifierSettings);
            if(description.Length == 0)
            {
                return ConfigurationModifier.None;
            }

            return description[0];
        }

        /// <summary>
        /// Builds a new array on each call, in ModifiersToUse order, of the modifiers for which
        /// HasModifierEnabled(modifier, true) is true.
        /// </summary>
        public static ConfigurationModifier[] GetDescription(ConfigurationModifierSettings configurationModifierSettings)
        {
            List<ConfigurationModifier> options = new List<ConfigurationModifier>();
            foreach (var modifier in ModifiersToUse)
            {
                if (modifier != ConfigurationModifier.None && configurationModifierSettings.HasModifierEnabled(modifier, true))
                {
                    options.Add(modifier);
                }
            }

            return options.ToArray();
        }

        /// <summary>
        /// Maps each modifier other than None to its string id; None, or any value not in the
        /// switch, throws NotImplementedException.
        /// </summary>
        public static StringId GetDisplayString(ConfigurationModifier configurationModifier)
        {
            switch (configurationModifier)
            {
                case ConfigurationModifier.Wildcards:
                    return StringId.ConfigurationModifierWildcards;
                case ConfigurationModifier.ShotBlockers:
                    return StringId.ConfigurationModifierShotBlockers;
                case ConfigurationModifier.FloatingBlockers:
                    return StringId.ConfigurationModifierTogglingBlockers;
                case ConfigurationModifier.DoubleShot:
                    return StringId.ConfigurationModifierDoubleShot;
                case ConfigurationModifier.RepeatedColorLock:
                    return StringId.ConfigurationModifierRepeatedColorLock;
                case ConfigurationModifier.Sprouts:
                    return StringId.ConfigurationModifierSprouts;
                case ConfigurationModifier.StaggeredBlockLock:
                    return StringId.ConfigurationModifierStaggeredBlockLock;
                case ConfigurationModifier.ColumnFlip:
                    return StringId.ConfigurationModifierColumnFlip;
                case ConfigurationModifier.SecondShotPassThrough:
                    return StringId.ConfigurationModifierSecondShotPassThrough;
                case ConfigurationModifier.NoRepeatedColumns3:
                    return StringId.ConfigurationModifierNoRepeatedColumns3;
                case ConfigurationModifier.RowShift:
                    return StringId.ConfigurationModifierRowShift;
                default:
                    throw new System.NotImplementedException("ConfigurationModifier " + configurationModifier + " is not implemented in GetDisplayString");
            }
        }
    }
}
