namespace Bellalin.Common.Models.Settings {
    using System;
    using Bellalin.Common.Models.Commands;
    using Bellalin.Common.Models.Simulations;
    using Bellalin.Common.Models.Utilities;

    /// <summary>Contains the state of the available and enabled modifiers.</summary>
    public class ConfigurationModifierSettings {

        /// <summary>The number of available modifiers</summary>
        private const int ConfigurationModifierCount = 12;

        /// <summary>The number of bits required to specify a configuration for props or modifiers</summary>
        private const int BitsPerSubPacket = 11;

        /// <summary>The bitmask for a configuration for props or modifiers</summary>
        private const int SubPacketMask = (1 << BitsPerSubPacket) - 1;

        /// <summary>The number of bits required for the prop and modifier count ranges</summary>
        private const int BitsPerPropAndModifierCounts = 2;

        /// <summary>The bitmask for the prop and modifier count ranges</summary>
        private const int PropAndModifierMask = (1 << BitsPerPropAndModifierCounts) - 1;

        /// <summary>The number of modifiers that are considered props</summary>
        private const int NumberOfProps = 3;

        /// <summary>Contains the modifiers</summary>
        private uint enabledOrDisabledCurrentPacket;

        /// <summary>Contains the random modifiers</summary>
        private uint randomPacket;

        /// <summary>Contains the possible modifiers</summary>
        private uint enabledOrDisabledPossiblePacket;

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        public ConfigurationModifierSettings() {
            this.TurnOffAllModifiersAndProps();
            this.MinimumPropCount = 0;
            this.MaximumPropCount = 1;
            this.MinimumModifierCount = 0;
            this.MaximumModifierCount = 1;
            this.MinimumTotalPropAndModifierCount = 0;
            // The default total maximum of 3 is also the largest value the 2-bit total fields in
            // the packets can hold.
            this.MaximumTotalPropAndModifierCount = ConfigurationModifierSettings.NumberOfProps;
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="maximumPropCount">The maximum number of props allowed.</param>
        /// <param name="minimumModifierCount">The minimum number of modifiers allowed.</param>
        /// <param name="maximumModifierCount">The maximum number of modifiers allowed.</param>
        /// <param name="minimumTotalPropAndModifierCount">The minimum number of total props and modifiers allowed.</param>
        /// <param name="maximumTotalPropAndModifierCount">The maximum number of total props and modifiers allowed.</param>
        /// <param name="minimumPropCount">The minimum number of props allowed.</param>
        public ConfigurationModifierSettings(
            byte minimumPropCount,
            byte maximumPropCount,
            byte minimumModifierCount,
            byte maximumModifierCount,
            byte minimumTotalPropAndModifierCount,
            byte maximumTotalPropAndModifierCount) : this() {
            this.SetMinMaxRanges(
                minimumPropCount,
                maximumPropCount,
                minimumModifierCount,
                maximumModifierCount,
                minimumTotalPropAndModifierCount,
                maximumTotalPropAndModifierCount);
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="modifier">The modifier to set on.</param>
        public ConfigurationModifierSettings(ConfigurationModifier modifier) : this() {
            this.SetModifier(modifier, ConfigurationModifierAvailability.Enabled);
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="modifierA">The first modifier to set on.</param>
        /// <param name="modifierB">The second modifier to set on.</param>
        public ConfigurationModifierSettings(ConfigurationModifier modifierA, ConfigurationModifier modifierB) : this(modifierA) {
            this.SetModifier(modifierB, ConfigurationModifierAvailability.Enabled);
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="modifierA">The first modifier to set on.</param>
        /// <param name="modifierB">The second modifier to set on.</param>
        /// <param name="modifierC">The third modifier to set on.</param>
        public ConfigurationModifierSettings(ConfigurationModifier modifierA, ConfigurationModifier modifierB, ConfigurationModifier modifierC) : this(modifierA, modifierB) {
            this.SetModifier(modifierC, ConfigurationModifierAvailability.Enabled);
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="modifierA">The first modifier to set on.</param>
        /// <param name="modifierB">The second modifier to set on.</param>
        /// <param name="modifierC">The third modifier to set on.</param>
        /// <param name="modifierD">The fourth modifier to set on.</param>
        public ConfigurationModifierSettings(ConfigurationModifier modifierA, ConfigurationModifier modifierB, ConfigurationModifier modifierC, ConfigurationModifier modifierD) : this(modifierA, modifierB, modifierC) {
            this.SetModifier(modifierD, ConfigurationModifierAvailability.Enabled);
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="packet">The packet to initialize with.</param>
        public ConfigurationModifierSettings(ulong packet) {
            // The 64-bit layout is current in bits 0-10, random in bits 11-21, possible in bits
            // 22-32, minimum total in bits 33-34 and maximum total in bits 35-36. This constructor
            // does not chain to the default one, so the prop and modifier count ranges stay 0 and
            // only the total range is restored.
            this.enabledOrDisabledCurrentPacket = (uint)(packet & SubPacketMask);
            this.randomPacket = (uint)((packet >> BitsPerSubPacket) & SubPacketMask);
            this.enabledOrDisabledPossiblePacket = (uint)((packet >> BitsPerSubPacket * 2) & SubPacketMask);
            // The total counts have only 2 bits each, so they read back as 0 to 3. A value above 3
            // written by GetPacket comes back truncated, for example 5 (binary 101) becomes 1.
            this.MinimumTotalPropAndModifierCount = (byte)((packet >> BitsPerSubPacket * 3) & PropAndModifierMask);
            this.MaximumTotalPropAndModifierCount = (byte)((packet >> BitsPerSubPacket * 3 + BitsPerPropAndModifierCounts) & PropAndModifierMask);
        }

        /// <summary>Initializes a new instance of the ConfigurationModifierSettings class.</summary>
        /// <param name="packet">The packet to initialize with.</param>
        /// <param name="fromPersistance">If true then the packet is coming from persistance and excludes the ranges.</param>
        public ConfigurationModifierSettings(int packet, bool fromPersistance) : this() {
            // The persisted layout holds the possible set in bits 0-10, the random set in bits
            // 11-21 and the total range in bits 22-25. Bits 0-10 are read into the current set
            // here.
            this.enabledOrDisabledCurrentPacket = (uint)(packet & SubPacketMask);
            this.randomPacket = (uint)((packet >> BitsPerSubPacket) & SubPacketMask);
            // The persisted packet has no separate current set. Current starts equal to the
            // possible set until UpdateToRandom adds random picks.
            this.enabledOrDisabledPossiblePacket = this.enabledOrDisabledCurrentPacket;
            // This constructor chains to the default one, so the prop and modifier ranges keep
            // their defaults of 0 to 1. Only the total range comes from the packet.
            this.MinimumTotalPropAndModifierCount = (byte)((packet >> BitsPerSubPacket * 2) & PropAndModifierMask);
            this.MaximumTotalPropAndModifierCount = (byte)((packet >> BitsPerSubPacket * 2 + BitsPerPropAndModifierCounts) & PropAndModifierMask);
        }

        /// <summary>Gets the minimum number of props allowed.</summary>
        public byte MinimumPropCount {
            get; private set;
        }

        /// <summary>Gets the maximum number of props allowed.</summary>
        public byte MaximumPropCount {
            get; private set;
        }

        /// <summary>Gets the minimum number of modifiers allowed.</summary>
        public byte MinimumModifierCount {
            get; private set;
        }

        /// <summary>Gets the maximum number of modifiers allowed.</summary>
        public byte MaximumModifierCount {
            get; private set;
        }

        /// <summary>Gets the minimum number of total props and modifiers allowed.</summary>
        public byte MinimumTotalPropAndModifierCount {
            get; private set;
        }

        /// <summary>Gets the maximum number of total props and modifiers allowed.</summary>
        public byte MaximumTotalPropAndModifierCount {
            get; private set;
        }

        /// <summary>Gets or sets a value indicating whether the daily modifier is enabled.</summary>
        public bool IsDailyModifierEnabled {
            get; set;
        }

        /// <summary>Gets a value indicating whether the given modifier is a prop.</summary>
        /// <param name="configurationModifier">The modifier to interrogate.</param>
        /// <returns>True if the modifier is a prop.</returns>
        public static bool IsProp(ConfigurationModifier configurationModifier) {
            // Props are the lowest three bits, values 1, 2 and 4. For example, 4 >> 3 is 0, so 4
            // is a prop, while 8 >> 3 is 1, so 8 is not.
            return configurationModifier != ConfigurationModifier.None && ((int)configurationModifier >> ConfigurationModifierSettings.NumberOfProps) == 0;
        }

        /// <summary>Checks whether the given modifiers are all on.</summary>
        /// <param name="requiredModifierBits">The mask of modifiers to check.</param>
        /// <returns>True if all the required modifiers are set.</returns>
        public bool ContainsAllRequiredBits(ushort requiredModifierBits) {
            // This tests only the current set, not the possible or random sets. A mask of 0 always
            // returns true.
            return (this.enabledOrDisabledCurrentPacket & requiredModifierBits) == requiredModifierBits;
        }

        /// <summary>Checks whether the given modifiers are impossible combinations.</summary>
        /// <returns>True if an impossible combination was found.</returns>
        public bool IsImpossibleCombination() {
            ConfigurationModifier conflictModifierA;
            ConfigurationModifier conflictModifierB;
            return this.IsImpossibleCombination(ConfigurationModifier.None, out conflictModifierA, out conflictModifierB);
        }

        /// <summary>Checks whether the given modifiers are impossible combinations.</summary>
        /// <param name="alternate">The alternate modifier to use instead of the one already set.</param>
        /// <returns>True if an impossible combination was found.</returns>
        public bool IsImpossibleCombination(ConfigurationModifier alternate) {
            ConfigurationModifier conflictModifierA;
            ConfigurationModifier conflictModifierB;
            return this.IsImpossibleCombination(alternate, false, out conflictModifierA, out conflictModifierB);
        }

        /// <summary>Checks whether the given modifiers are impossible combinations.</summary>
        /// <param name="alternate">The alternate modifier to use instead of the one already set.</param>
        /// <param name="conflictingModifierA">Set to the offending modifier.</param>
        /// <param name="conflictingModifierB">Set to the offending modifier.</param>
        /// <returns>True if an impossible combination was found.</returns>
        public bool IsImpossibleCombination(ConfigurationModifier alternate, out ConfigurationModifier conflictingModifierA, out ConfigurationModifier conflictingModifierB) {
            return this.IsImpossibleCombination(alternate, false, out conflictingModifierA, out conflictingModifierB);
        }

        /// <summary>Checks whether the given modifiers are impossible combinations.</summary>
        /// <param name="alternate">The alternate modifier to use instead of the one already set.</param>
        /// <param name="checkRandomValueAlso">If true then the random set of bits will also be checked, otherwise just the enabled bits.</param>
        /// <returns>True if an impossible combination was found.</returns>
        public bool IsImpossibleCombination(ConfigurationModifier alternate, bool checkRandomValueAlso) {
            ConfigurationModifier conflictModifierA;
            ConfigurationModifier conflictModifierB;
            return this.IsImpossibleCombination(alternate, checkRandomValueAlso, out conflictModifierA, out conflictModifierB);
        }

        /// <summary>Checks whether the given modifiers are impossible combinations.</summary>
        /// <param name="alternate">The alternate modifier to use instead of the one already set.</param>
        /// <param name="checkRandomValueAlso">If true then the random set of bits will also be checked, otherwise just the enabled bits.</param>
        /// <param name="conflictingModifierA">Set to the offending modifier.</param>
        /// <param name="conflictingModifierB">Set to the offending modifier.</param>
        /// <returns>True if an impossible combination was found.</returns>
        public bool IsImpossibleCombination(
            ConfigurationModifier alternate,
            bool checkRandomValueAlso,
            out ConfigurationModifier conflictingModifierA,
            out ConfigurationModifier conflictingModifierB) {
            // Only the three-way Sprouts, StaggeredBlockLock and SecondShotPassThrough rule fills
            // B. Every pairwise rule leaves B as None.
            conflictingModifierB = ConfigurationModifier.None;

            // check row shift with sprouts and column flip
            if (this.HasModifierEnabled(ConfigurationModifier.RowShift, checkRandomValueAlso) || alternate == ConfigurationModifier.RowShift) {
                // Apart from the three-way rule, only the leading modifier of each check counts
                // random bits. The partner modifiers count only the current set.
                if (this.HasModifierEnabled(ConfigurationModifier.Sprouts) || alternate == ConfigurationModifier.Sprouts ||
                    this.HasModifierEnabled(ConfigurationModifier.ColumnFlip) || alternate == ConfigurationModifier.ColumnFlip) {
                    if (alternate == ConfigurationModifier.RowShift) {
                        if (this.HasModifierEnabled(ConfigurationModifier.Sprouts)) {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                        } else {
                            conflictingModifierA = ConfigurationModifier.ColumnFlip;
                        }
                    } else {
                        conflictingModifierA = ConfigurationModifier.RowShift;
                    }
                    return true;
                }
            }

            // check staggered with double shot, floating blockers and repeated columns
            if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock, checkRandomValueAlso) || alternate == ConfigurationModifier.StaggeredBlockLock) {
                // staggered and second shot passthrough and sprouts can't be together
                if (this.HasModifierEnabled(ConfigurationModifier.Sprouts, checkRandomValueAlso) || alternate == ConfigurationModifier.Sprouts) {
                    // This three-way rule is repeated in the Sprouts and SecondShotPassThrough
                    // blocks below, so it reports the same pair whichever modifier is found first.
                    if (this.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough, checkRandomValueAlso) || alternate == ConfigurationModifier.SecondShotPassThrough) {
                        if (alternate == ConfigurationModifier.SecondShotPassThrough) {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        } else if (alternate == ConfigurationModifier.Sprouts) {
                            conflictingModifierA = ConfigurationModifier.SecondShotPassThrough;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        } else {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.SecondShotPassThrough;
                        }
                        return true;
                    }
                }

                // staggered and doubleshot/floating/condensed can't be together
                if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot) || alternate == ConfigurationModifier.DoubleShot ||
                    this.HasModifierEnabled(ConfigurationModifier.FloatingBlockers) || alternate == ConfigurationModifier.FloatingBlockers ||
                    this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || alternate == ConfigurationModifier.NoRepeatedColumns3) {
                    if (alternate == ConfigurationModifier.StaggeredBlockLock) {
                        if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot)) {
                            conflictingModifierA = ConfigurationModifier.DoubleShot;
                        } else if (this.HasModifierEnabled(ConfigurationModifier.FloatingBlockers)) {
                            conflictingModifierA = ConfigurationModifier.FloatingBlockers;
                        } else {
                            conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                        }
                    } else {
                        conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                    }
                    return true;
                }
            }

            // check condensed with double shot, staggered and sprouts
            if (this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3, checkRandomValueAlso) || alternate == ConfigurationModifier.NoRepeatedColumns3) {
                if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot) || alternate == ConfigurationModifier.DoubleShot ||
                    this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || alternate == ConfigurationModifier.StaggeredBlockLock ||
                    this.HasModifierEnabled(ConfigurationModifier.Sprouts) || alternate == ConfigurationModifier.Sprouts) {
                    if (alternate == ConfigurationModifier.NoRepeatedColumns3) {
                        if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot)) {
                            conflictingModifierA = ConfigurationModifier.DoubleShot;
                        } else if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock)) {
                            conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                        } else {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                        }
                    } else {
                        conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                    }
                    return true;
                }
            }

            // check sprouts with staggered and shot passthrough
            if (this.HasModifierEnabled(ConfigurationModifier.Sprouts, checkRandomValueAlso) || alternate == ConfigurationModifier.Sprouts) {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock, checkRandomValueAlso) || alternate == ConfigurationModifier.StaggeredBlockLock) {
                    if (this.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough, checkRandomValueAlso) || alternate == ConfigurationModifier.SecondShotPassThrough) {
                        if (alternate == ConfigurationModifier.SecondShotPassThrough) {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        } else if (alternate == ConfigurationModifier.Sprouts) {
                            conflictingModifierA = ConfigurationModifier.SecondShotPassThrough;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        } else {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.SecondShotPassThrough;
                        }
                        return true;
                    }
                }

                // sprouts can't be with rowshift or repeated columns
                if (this.HasModifierEnabled(ConfigurationModifier.RowShift) || alternate == ConfigurationModifier.RowShift ||
                    this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || alternate == ConfigurationModifier.NoRepeatedColumns3) {
                    if (alternate == ConfigurationModifier.NoRepeatedColumns3) {
                        if (this.HasModifierEnabled(ConfigurationModifier.RowShift)) {
                            conflictingModifierA = ConfigurationModifier.RowShift;
                        } else {
                            conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                        }
                    } else {
                        conflictingModifierA = ConfigurationModifier.Sprouts;
                    }
                    return true;
                }
            }

            // check column flip with rowshift
            if (this.HasModifierEnabled(ConfigurationModifier.ColumnFlip, checkRandomValueAlso) || alternate == ConfigurationModifier.ColumnFlip) {
                // column flip and row shift can't be on together
                if (this.HasModifierEnabled(ConfigurationModifier.RowShift) || alternate == ConfigurationModifier.RowShift) {
                    if (alternate == ConfigurationModifier.ColumnFlip) {
                        conflictingModifierA = ConfigurationModifier.RowShift;
                    } else {
                        conflictingModifierA = ConfigurationModifier.ColumnFlip;
                    }
                    return true;
                }
            }

            // check doubleshot with staggered/condensed
            if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot, checkRandomValueAlso) || alternate == ConfigurationModifier.DoubleShot) {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || alternate == ConfigurationModifier.StaggeredBlockLock ||
                    this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || alternate == ConfigurationModifier.NoRepeatedColumns3) {
                    if (alternate == ConfigurationModifier.StaggeredBlockLock) {
                        if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock)) {
                            conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                        } else {
                            conflictingModifierA = ConfigurationModifier.NoRepeatedColumns3;
                        }
                    } else {
                        conflictingModifierA = ConfigurationModifier.DoubleShot;
                    }
                    return true;
                }
            }

            // check floating with staggered
            if (this.HasModifierEnabled(ConfigurationModifier.FloatingBlockers, checkRandomValueAlso) || alternate == ConfigurationModifier.FloatingBlockers) {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock) || alternate == ConfigurationModifier.StaggeredBlockLock) {
                    if (alternate == ConfigurationModifier.FloatingBlockers) {
                        conflictingModifierA = ConfigurationModifier.StaggeredBlockLock;
                    } else {
                        conflictingModifierA = ConfigurationModifier.FloatingBlockers;
                    }
                    return true;
                }
            }

            // check second shot passthrough with staggered and sprouts
            if (this.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough, checkRandomValueAlso) || alternate == ConfigurationModifier.SecondShotPassThrough) {
                if (this.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock, checkRandomValueAlso) || alternate == ConfigurationModifier.StaggeredBlockLock) {
                    if (this.HasModifierEnabled(ConfigurationModifier.Sprouts, checkRandomValueAlso) || alternate == ConfigurationModifier.Sprouts) {
                        if (alternate == ConfigurationModifier.SecondShotPassThrough) {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        } else if (alternate == ConfigurationModifier.Sprouts) {
                            conflictingModifierA = ConfigurationModifier.SecondShotPassThrough;
                            conflictingModifierB = ConfigurationModifier.StaggeredBlockLock;
                        } else {
                            conflictingModifierA = ConfigurationModifier.Sprouts;
                            conflictingModifierB = ConfigurationModifier.SecondShotPassThrough;
                        }
                        return true;
                    }
                }
            }

            // no conflict was found
            conflictingModifierA = ConfigurationModifier.None;
            // An alternate of None never equals a named modifier, so a None alternate checks only
            // the stored state.
            return false;
        }

        /// <summary>Turns off all modifiers and props.</summary>
        public void TurnOffAllModifiersAndProps() {
            this.enabledOrDisabledCurrentPacket = 0;
            this.randomPacket = 0;
            this.enabledOrDisabledPossiblePacket = 0;
        }

        /// <summary>Changes the min and max ranges.</summary>
        /// <param name="minimumPropCount">The minimum number of props allowed.</param>
        /// <param name="maximumPropCount">The maximum number of props allowed.</param>
        /// <param name="minimumModifierCount">The minimum number of modifiers allowed.</param>
        /// <param name="maximumModifierCount">The maximum number of modifiers allowed.</param>
        /// <param name="minimumTotalPropAndModifierCount">The minimum number of total props and modifiers allowed.</param>
        /// <param name="maximumTotalPropAndModifierCount">The maximum number of total props and modifiers allowed.</param>
        public void SetMinMaxRanges(
            byte minimumPropCount,
            byte maximumPropCount,
            byte minimumModifierCount,
            byte maximumModifierCount,
            byte minimumTotalPropAndModifierCount,
            byte maximumTotalPropAndModifierCount) {
            this.MinimumPropCount = minimumPropCount;
            this.MaximumPropCount = maximumPropCount;
            this.MinimumModifierCount = minimumModifierCount;
            this.MaximumModifierCount = maximumModifierCount;
            this.MinimumTotalPropAndModifierCount = minimumTotalPropAndModifierCount;
            this.MaximumTotalPropAndModifierCount = maximumTotalPropAndModifierCount;
        }

        /// <summary>Changes the availability of a modifier.</summary>
        /// <param name="modifier">The modifier to change.</param>
        /// <param name="availability">The availability to set it to.</param>
        public void SetModifier(
            ConfigurationModifier modifier,
            ConfigurationModifierAvailability availability) {
            // The modifier value is used directly as a bit mask. A value with several bits set
            // changes all of them at once.
            uint value = (uint)modifier;
            if (availability == ConfigurationModifierAvailability.Enabled) {
                this.enabledOrDisabledCurrentPacket |= value;
                // An enabled modifier is never also random, so GetModifierAvailability does not
                // have to choose between the two.
                this.randomPacket &= ~value;
                this.enabledOrDisabledPossiblePacket |= value;
            } else if (availability == ConfigurationModifierAvailability.Disabled) {
                this.enabledOrDisabledCurrentPacket &= ~value;
                this.randomPacket &= ~value;
                this.enabledOrDisabledPossiblePacket &= ~value;
            } else {
                // A random modifier is cleared from both the current and the possible sets. It is
                // switched on again only when UpdateToRandom picks it.
                this.enabledOrDisabledCurrentPacket &= ~value;
                this.randomPacket |= value;
                this.enabledOrDisabledPossiblePacket &= ~value;
            }
        }

        /// <summary>Gets the availability setting of a modifier.</summary>
        /// <param name="modifier">The modifier to get.</param>
        /// <returns>The availability of the modifier.</returns>
        public ConfigurationModifierAvailability GetModifierAvailability(ConfigurationModifier modifier) {
            if (modifier == ConfigurationModifier.None) {
                // None reports Enabled only when nothing is possible and nothing is random,
                // meaning no modifier at all can be on.
                return this.enabledOrDisabledPossiblePacket == 0 && this.randomPacket == 0 ? ConfigurationModifierAvailability.Enabled : ConfigurationModifierAvailability.Disabled;
            } else {
                uint value = (uint)modifier;
                // The possible set is tested before the random set, so a bit present in both
                // reports as Enabled.
                if ((this.enabledOrDisabledPossiblePacket & value) == value) {
                    return ConfigurationModifierAvailability.Enabled;
                } else if ((this.randomPacket & value) == value) {
                    return ConfigurationModifierAvailability.Random;
                } else {
                    return ConfigurationModifierAvailability.Disabled;
                }
            }
        }

        /// <summary>Checks whether the given modifier is on or off.</summary>
        /// <param name="modifier">The modifier to check.</param>
        /// <returns>True if the modifier is on.</returns>
        public bool HasModifierEnabled(ConfigurationModifier modifier) {
            return this.HasModifierEnabled(modifier, false);
        }

        /// <summary>Checks whether the given modifier is on or off.</summary>
        /// <param name="modifier">The modifier to check.</param>
        /// <param name="checkRandomValueAlso">If true then the random set of bits will also be checked, otherwise just the enabled bits.</param>
        /// <returns>True if the modifier is on.</returns>
        public bool HasModifierEnabled(ConfigurationModifier modifier, bool checkRandomValueAlso) {
            if (modifier == ConfigurationModifier.None) {
                // For None, the answer depends only on the current set and ignores
                // checkRandomValueAlso.
                return this.enabledOrDisabledCurrentPacket == 0;
            } else {
                uint value = (uint)modifier;
                if ((this.enabledOrDisabledCurrentPacket & value) == value) {
                    return true;
                } else if (checkRandomValueAlso && (this.randomPacket & value) == value) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>Checks whether any modifier is on.</summary>
        /// <returns>True if any modifier is on.</returns>
        public bool HasAnyModifierEnabled() {
            return this.enabledOrDisabledCurrentPacket != 0;
        }

        /// <summary>Gets the packet for persistance.</summary>
        /// <returns>A 32 bit value for persistance.</returns>
        public int GetPacketForPersistance() {
            // note: we don't store the current modifiers since they can change randomly.
            int packet = (int)this.enabledOrDisabledPossiblePacket;
            packet |= (int)this.randomPacket << BitsPerSubPacket;
            // The total counts go in bits 22-25, two bits each, so the bit count of the packet
            // also limits how many extra fields it can hold.
            packet |= this.MinimumTotalPropAndModifierCount << 2 * BitsPerSubPacket;
            packet |= this.MaximumTotalPropAndModifierCount << 2 * BitsPerSubPacket + BitsPerPropAndModifierCounts;

            return packet;
        }

        /// <summary>Gets the packet for persistance.</summary>
        /// <returns>A 64 bit value for persistance.</returns>
        public ulong GetPacket() {
            // Unlike the persisted int, this packet keeps the current set as well. Even so, it
            // does not hold the prop or modifier ranges or IsDailyModifierEnabled.
            ulong packet = this.enabledOrDisabledCurrentPacket;
            packet |= (ulong)this.randomPacket << BitsPerSubPacket;
            packet |= (ulong)this.enabledOrDisabledPossiblePacket << BitsPerSubPacket * 2;
            packet |= (ulong)this.MinimumTotalPropAndModifierCount << BitsPerSubPacket * 3;
            packet |= (ulong)this.MaximumTotalPropAndModifierCount << BitsPerSubPacket * 3 + BitsPerPropAndModifierCounts;

            return packet;
        }

        /// <summary>Disable any modifiers that are locked.</summary>
        /// <param name="unlockedModifiers">The bits that represent modifiers that are not locked.</param>
        public void DisableLockedModifiers(uint unlockedModifiers) {
            // The mask is applied to all three sets, so a locked modifier cannot return either as
            // enabled or through a random pick.
            this.enabledOrDisabledCurrentPacket &= unlockedModifiers;
            this.enabledOrDisabledPossiblePacket &= unlockedModifiers;
            this.randomPacket &= unlockedModifiers;
        }

        /// <summary>Updates the modifier to a daily modifier.</summary>
        public void UpdateToDailyModifier() {
            ConfigurationModifier selectedDailyModifier = Constants.ModifierOfTheDay();
            // This replaces every set outright. Clearing the random set means a later
            // UpdateToRandom leaves the daily modifier unchanged.
            this.enabledOrDisabledCurrentPacket = (uint)selectedDailyModifier;
            this.enabledOrDisabledPossiblePacket = this.enabledOrDisabledCurrentPacket;
            this.randomPacket = 0;
        }

        /// <summary>Updates the modifier to a random modifier if any are random.</summary>
        /// <param name="random">The random helper.</param>
        public void UpdateToRandom(IRandomHelper random) {
            // Each attempt starts again from the fixed enabled set, so picks from a rejected
            // attempt never carry over into the next one.
            uint originalPossibilitiesPacket = this.enabledOrDisabledPossiblePacket;
            // With 300 attempts, at most 299 random selections are tried. On the last pass the
            // current set is reset to the possible set and the loop exits without checking
            // conflicts or the total range.
            int retryCount = 300;
            do {
                this.enabledOrDisabledCurrentPacket = originalPossibilitiesPacket;
                if (--retryCount <= 0) {
                    break;
                }

                // When nothing is random, the first pass keeps the possible set, and the loop ends
                // unless that set itself fails the checks.
                if (this.randomPacket != 0) {
                    int numberOfPropsToAllow = this.GetNumberOfRandomPropsToAllow(random);
                    for (int i = 0; i < numberOfPropsToAllow; i++) {
                        // Props are drawn from bits 0-2 first, then modifiers from bits 3-10. Both
                        // draws count toward the total range checked below.
                        this.ToggleRandomBit(random, 0, ConfigurationModifierSettings.NumberOfProps);
                    }

                    int numberOfModifiersToAllow = this.GetNumberOfRandomModifiersToAllow(random);
                    for (int i = 0; i < numberOfModifiersToAllow; i++) {
                        this.ToggleRandomBit(random, ConfigurationModifierSettings.NumberOfProps, ConfigurationModifierSettings.BitsPerSubPacket);
                    }
                }
            } while (this.IsImpossibleCombination() || !this.DoRandomBitCountsFallWithinTotalAllowedRange());
        }

        /// <summary>Updates to the given settings.</summary>
        /// <param name="other">The new values for the instance.</param>
        /// <param name="changedCallback">An optional callback that will be called when a change is found.</param>
        public void UpdateTo(ConfigurationModifierSettings other, Action<Bellalin.Common.Models.Resources.StringId, object> changedCallback) {
            // The callback runs before the copy, so this instance still holds the old values for
            // the comparison.
            if (changedCallback != null) {
                for (int i = 0; i < ConfigurationModifierCount; i++) {
                    // Only the possible and random sets are compared. A change only to the current
                    // set raises no callback.
                    int value = (1 << i);
                    bool oldRandom = ((this.randomPacket & value) == value);
                    bool newRandom = ((other.randomPacket & value) == value);
                    bool oldEnabled = ((this.enabledOrDisabledPossiblePacket & value) == value);
                    bool newEnabled = ((other.enabledOrDisabledPossiblePacket & value) == value);

                    if (oldRandom != newRandom || oldEnabled != newEnabled) {
                        var stringKey = ConfigurationModifierDescription.GetDisplayString((ConfigurationModifier)value);
                        // Random is tested first when choosing the reported availability, which is
                        // the reverse of the order used in GetModifierAvailability.
                        ConfigurationModifierAvailability availability = newRandom ? ConfigurationModifierAvailability.Random : (newEnabled ? ConfigurationModifierAvailability.Enabled : ConfigurationModifierAvailability.Disabled);
                        changedCallback(stringKey, availability);
                    }
                }
            }

            // The current set is copied as well, so random picks already made in the other
            // instance are kept and not drawn again.
            this.enabledOrDisabledCurrentPacket = other.enabledOrDisabledCurrentPacket;
            this.enabledOrDisabledPossiblePacket = other.enabledOrDisabledPossiblePacket;
            this.randomPacket = other.randomPacket;

            // ranges
            this.MinimumPropCount = other.MinimumPropCount;
            this.MaximumPropCount = other.MaximumPropCount;
            this.MinimumModifierCount = other.MinimumModifierCount;
            this.MaximumModifierCount = other.MaximumModifierCount;
            this.MinimumTotalPropAndModifierCount = other.MinimumTotalPropAndModifierCount;
            this.MaximumTotalPropAndModifierCount = other.MaximumTotalPropAndModifierCount;
        }

        /// <summary>Gets the number of blocks to remove for a particular rubber banding type.</summary>
        /// <param name="rubberBandingType">The type of rubber banding.</param>
        /// <returns>The number of blocks that should be removed for that rubber banding type.</returns>
        public int GetNumberOfBlocksToRemoveForRubberBanding(RubberBandingType rubberBandingType) {
            // DoubleShot is tested before NoRepeatedColumns3, so when both are on, the DoubleShot
            // table applies.
            if (this.HasModifierEnabled(ConfigurationModifier.DoubleShot)) {
                switch (rubberBandingType) {
                    case RubberBandingType.None:
                        // With DoubleShot on, ExtraBlocksFactor3 and higher fall to the default
                        // and remove 0 blocks.
                        return 18;
                    case RubberBandingType.ExtraBlocksFactor1:
                        return 12;
                    case RubberBandingType.ExtraBlocksFactor2:
                        return 6;
                    default:
                        return 0;
                }
            } else if (this.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3)) {
                switch (rubberBandingType) {
                    case RubberBandingType.None:
                        // This is 15, which is 3 fewer than the DoubleShot value of 18.
                        return 15;
                    case RubberBandingType.ExtraBlocksFactor1:
                        return 12;
                    case RubberBandingType.ExtraBlocksFactor2:
                        return 9;
                    case RubberBandingType.ExtraBlocksFactor3:
                        return 6;
                    case RubberBandingType.ExtraBlocksFactor4:
                        return 3;
                    default:
                        return 0;
                }
            } else {
                switch (rubberBandingType) {
                    case RubberBandingType.None:
                        // This is 21. The steps below run 12, 9, 6 and 3, and any type not listed
                        // removes 0.
                        return 21;
                    case RubberBandingType.ExtraBlocksFactor1:
                        return 12;
                    case RubberBandingType.ExtraBlocksFactor2:
                        return 9;
                    case RubberBandingType.ExtraBlocksFactor3:
                        return 6;
                    case RubberBandingType.ExtraBlocksFactor4:
                        return 3;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>Gets the number of modifiers that have a particular status.</summary>
        /// <param name="props">If true then include props.</param>
        /// <param name="modifiers">If true then include modifiers.</param>
        /// <param name="status">The type of status to return.</param>
        /// <param name="modifierToExclude">A single modifier to exclude from the count if required.</param>
        /// <returns>The number of modifiers that have the given status.</returns>
        public int GetNumberWithStatus(bool props, bool modifiers, ConfigurationModifierAvailability status, ConfigurationModifier modifierToExclude) {
            // Props use bits 0-2 and modifiers use bits 3-10. If both flags are false, start and
            // end are both 3 and the count is 0.
            int start = props ? 0 : ConfigurationModifierSettings.NumberOfProps;
            int end = modifiers ? ConfigurationModifierSettings.BitsPerSubPacket : ConfigurationModifierSettings.NumberOfProps;
            int count = 0;

            for (int i = start; i < end; i++) {
                int value = 1 << i;
                ConfigurationModifier configurationModifier = (ConfigurationModifier)value;
                // Each tested value has a single bit set, so an exclusion value without exactly
                // one bit set excludes nothing.
                if (configurationModifier != modifierToExclude) {
                    ConfigurationModifierAvailability availability = this.GetModifierAvailability(configurationModifier);
                    if (status == availability) {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>Checks whether this instance is the same value as the other.</summary>
        /// <param name="obj">The object to compare to.</param>
        /// <returns>True if the object is the same.</returns>
        public override bool Equals(object obj) {
            // IsDailyModifierEnabled is not compared, so two instances that differ only in that
            // flag are equal.
            if (!(obj is ConfigurationModifierSettings)) {
                return false;
            }

            ConfigurationModifierSettings other = (ConfigurationModifierSettings)obj;

            return other.enabledOrDisabledCurrentPacket == this.enabledOrDisabledCurrentPacket &&
                other.enabledOrDisabledPossiblePacket == this.enabledOrDisabledPossiblePacket &&
                other.randomPacket == this.randomPacket &&
                other.MinimumPropCount == this.MinimumPropCount &&
                other.MaximumPropCount == this.MaximumPropCount &&
                other.MinimumModifierCount == this.MinimumModifierCount &&
                other.MaximumModifierCount == this.MaximumModifierCount &&
                other.MinimumTotalPropAndModifierCount == this.MinimumTotalPropAndModifierCount &&
                other.MaximumTotalPropAndModifierCount == this.MaximumTotalPropAndModifierCount;
        }

        /// <summary>Gets the hash code for this instance.</summary>
        /// <returns>It's a hash code.</returns>
        public override int GetHashCode() {
            // The packet holds a subset of the fields that Equals compares, so equal instances
            // always get equal hashes. Instances that differ only in their prop or modifier ranges
            // collide.
            var test = this.GetPacket();
            return test.GetHashCode();
        }

        /// <summary>Random numbers for props count.</summary>
        /// <param name="random">The random helper.</param>
        /// <param name="minIndexInclusive">The minimum index of bit to check.</param>
        /// <param name="maxIndexExclusive">The maximum index of bit to check.</param>
        /// <param name="minimumCount">The minimum number allowed.</param>
        /// <param name="maximumCount">The maximum number allowed.</param>
        /// <returns>The random number to adjust by (i.e. some can never be toggled because they're always on).</returns>
        private int GetRandomNumberOfNonEnabledBitsInRange(
            IRandomHelper random,
            int minIndexInclusive,
            int maxIndexExclusive,
            int minimumCount,
            int maximumCount) {
            int currentlyEnabled = 0;
            int randomBitCountOfSuch = 0;
            for (int i = minIndexInclusive; i < maxIndexExclusive; i++) {
                int value = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & value) == value) {
                    currentlyEnabled++;
                }
                if ((this.randomPacket & value) == value) {
                    randomBitCountOfSuch++;
                }
            }
            // The counts are reduced by the bits already forced on. For example, a maximum of 1
            // with one prop already enabled leaves 0 random props to add.
            int adjustedMax = maximumCount - currentlyEnabled;
            int adjustedMin = System.Math.Max(0, minimumCount - currentlyEnabled);
            // When the range is empty or fixed, the minimum is returned with no random draw. This
            // covers a maximum that is already met or exceeded.
            if (adjustedMax <= adjustedMin) {
                return adjustedMin;
            }
            int randomAdjustableCount = 0;
            // When nothing is forced and there is no minimum, the first draw decides whether any
            // random bit is added at all. With 3 random bits, a draw from Next(4) returns 0 for
            // none.
            if (currentlyEnabled != 0 || adjustedMin != 0 || random.Next(randomBitCountOfSuch + 1) != 0) {
                if (currentlyEnabled != 0 || adjustedMin != 0) {
                    randomAdjustableCount = random.Next(adjustedMax - adjustedMin + 1);
                } else {
                    // Once some bits are chosen, at least one is added. With a maximum of 1, the
                    // result is exactly 1.
                    randomAdjustableCount = 1 + random.Next(adjustedMax);
                }
            }
            // The result can exceed the number of random bits still available. ToggleRandomBit
            // simply does nothing once none are left.
            return randomAdjustableCount + adjustedMin;
        }

        /// <summary>Checks whether the number random props and modifiers falls within the total number allowed.</summary>
        /// <returns>True if the bit counts are valid.</returns>
        private bool DoRandomBitCountsFallWithinTotalAllowedRange() {
            int currentlyEnabled = 0;
            // Only bits 0-10 are counted, the same range the props and modifiers are drawn from.
            for (int i = 0; i < ConfigurationModifierSettings.BitsPerSubPacket; i++) {
                int value = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & value) == value) {
                    currentlyEnabled++;
                }
            }

            return currentlyEnabled >= this.MinimumTotalPropAndModifierCount && currentlyEnabled <= this.MaximumTotalPropAndModifierCount;
        }

        /// <summary>Gets the number of props to toggle.</summary>
        /// <param name="random">The random helper.</param>
        /// <returns>The number of props to adjust.</returns>
        private int GetNumberOfRandomPropsToAllow(IRandomHelper random) {
            return this.GetRandomNumberOfNonEnabledBitsInRange(random, 0, ConfigurationModifierSettings.NumberOfProps, this.MinimumPropCount, this.MaximumPropCount);
        }

        /// <summary>Gets the number of modifiers to toggle.</summary>
        /// <param name="random">The random helper.</param>
        /// <returns>The number of modifiers to adjust.</returns>
        private int GetNumberOfRandomModifiersToAllow(IRandomHelper random) {
            return this.GetRandomNumberOfNonEnabledBitsInRange(random, ConfigurationModifierSettings.NumberOfProps, ConfigurationModifierSettings.BitsPerSubPacket, this.MinimumModifierCount, this.MaximumModifierCount);
        }

        /// <summary>Toggles the bit at a random index.</summary>
        /// <param name="random">The random helper.</param>
        /// <param name="minIndexInclusive">The minimum index of bit to check.</param>
        /// <param name="maxIndexExclusive">The maximum index of bit to check.</param>
        private void ToggleRandomBit(IRandomHelper random, int minIndexInclusive, int maxIndexExclusive) {
            int randomCount = 0;
            for (int i = minIndexInclusive; i < maxIndexExclusive; i++) {
                int value = 1 << i;
                // A bit can be picked only if it is random and not already on. The first pass
                // counts these bits so one can be chosen uniformly.
                if ((this.enabledOrDisabledCurrentPacket & value) != value && (this.randomPacket & value) == value) {
                    randomCount++;
                }
            }
            if (randomCount == 0) {
                return;
            }

            // The chosen index counts only the eligible bits, and the second pass walks the same
            // order to find the matching bit.
            int randomIndex = random.Next(randomCount);
            randomCount = 0;
            for (int i = minIndexInclusive; i < maxIndexExclusive; i++) {
                int value = 1 << i;
                if ((this.enabledOrDisabledCurrentPacket & value) != value && (this.randomPacket & value) == value) {
                    if (randomCount == randomIndex) {
                        // A picked bit is only ever set, never cleared. Each call adds at most one
                        // modifier.
                        this.enabledOrDisabledCurrentPacket |= (uint)value;
                        break;
                    }

                    randomCount++;
                }
            }
        }
    }
}
