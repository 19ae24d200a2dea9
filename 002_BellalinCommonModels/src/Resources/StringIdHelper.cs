/*
 * Turns game enums and cultures into StringId keys for display text. TryGetStringId checks the
 * runtime type of an untyped object and hands ModeType and SessionPrivacy values to their
 * overloads; any other type gives false. The mode, privacy and help-state mappings return
 * StringId.Null for unlisted values, the modifier and scoreboard mappings throw for them, and the
 * culture mapping falls back to English, so it never returns Null.
 */
using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Resources
{
    public static class StringIdHelper
    {
        /// <summary>
        /// Sets stringId to Null before any check, so the out value is always assigned. The method
        /// returns true only when a mapping exists. A recognized type whose value maps to Null
        /// still returns false, with stringId left as Null.
        /// </summary>
        public static bool TryGetStringId(object o, out StringId stringId)
        {
            stringId = StringId.Null;

            // Only ModeType and SessionPrivacy are tested here. A HelpState, ConfigurationModifier
            // or ScoreboardType passed in returns false even though overloads exist below. A null
            // object fails both is tests and returns false.
            if (o is ModeType)
            {
                stringId = ToStringId((ModeType) o);
            }
            else if (o is SessionPrivacy)
            {
                stringId = ToStringId((SessionPrivacy) o);
            }

            return stringId != StringId.Null;
        }

        /// <summary>
        /// This overload lacks the this modifier, unlike the others, so it cannot be called as an
        /// extension and is only reached as a static call, as TryGetStringId does.
        /// </summary>
        public static StringId ToStringId(SessionPrivacy privacy)
        {
            switch (privacy)
            {
                case SessionPrivacy.Public:
                    return StringId.SessionPrivacyPublic;
                case SessionPrivacy.FriendsOnly:
                    return StringId.SessionPrivacyFriendsOnly;
                case SessionPrivacy.Private:
                    return StringId.SessionPrivacyPrivate;
                // Unlisted privacy values return Null, which TryGetStringId reports as false.
                default:
                    return StringId.Null;
            }
        }

        public static StringId ToStringId(this ModeType modeType)
        {
            switch(modeType)
            {
                // Freeplay and Elimination both map to Battle, so the key alone cannot tell these
                // two modes apart.
                case ModeType.Freeplay:
                    return StringId.Battle;
                case ModeType.Elimination:
                    return StringId.Battle;
                case ModeType.PuzzleRace:
                    return StringId.PuzzleRace;
                case ModeType.TugOfWar:
                    return StringId.TugOfWar;
            default:
                    return StringId.Null;
            }
        }

        public static StringId ToStringId(this HelpState helpState)
        {
            switch(helpState)
            {
                case HelpState.HowToMove:
                    return StringId.HowToMove;
                case HelpState.HowToFire:
                    return StringId.HowToFire;
                case HelpState.HowToSnap:
                    return StringId.HowToSnap;
                case HelpState.HowToRaiseMarathonGlass:
                    return StringId.HowToRaiseMarathonGlass;
                case HelpState.MatchExactlyThree:
                    return StringId.MatchExactlyThreeBlocks;
                // Unlisted help states return Null rather than throwing, unlike the modifier and
                // scoreboard mappings.
                default:
                    return StringId.Null;
            }
        }

        public static StringId ToStringId(this ConfigurationModifier modifier)
        {
            switch(modifier)
            {
                case ConfigurationModifier.Wildcards:
                    return StringId.ConfigurationModifierWildcards;
                case ConfigurationModifier.ShotBlockers:
                    return StringId.ConfigurationModifierShotBlockers;
                // FloatingBlockers uses the TogglingBlockers key; the enum name and the key name
                // differ.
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
                // Any modifier without a case here throws, so a new ConfigurationModifier value
                // needs a matching case before it reaches this method.
                default:
                    throw new ArgumentOutOfRangeException("No StringId for: " + modifier);
            }
        }

        public static StringId ToStringId(this ScoreboardType scoreboardType)
        {
            switch(scoreboardType)
            {
                case ScoreboardType.Friends:
                    return StringId.ScoreboardFriends;
                case ScoreboardType.Me:
                    return StringId.ScoreboardMe;
                case ScoreboardType.Global:
                    return StringId.ScoreboardGlobal;
                // Unlisted scoreboard types throw instead of returning Null, so callers get no
                // fallback key.
                default:
                    throw new ArgumentOutOfRangeException("No StringId for: " + scoreboardType);
            }
        }

        /// <summary>
        /// Matches on the two-letter language code and ignores region, so "fr-CA" and "fr-FR" both
        /// give French. A null culture throws on the property access.
        /// </summary>
        public static StringId ToStringId(this System.Globalization.CultureInfo culture)
        {
            switch(culture.TwoLetterISOLanguageName)
            {
                case("ar"):
                    return StringId.LanguageOptionArabic;
                case("cs"):
                    return StringId.LanguageOptionCzech;
                case("da"):
                    return StringId.LanguageOptionDanish;
                case("de"):
                    return StringId.LanguageOptionGerman;
                case("en"):
                    return StringId.LanguageOptionEnglish;
                case("es"):
                    return StringId.LanguageOptionSpanish;
                case("fi"):
                    return StringId.LanguageOptionFinnish;
                case("fr"):
                    return StringId.LanguageOptionFrench;
                case("hu"):
                    return StringId.LanguageOptionHungarian;
                case("it"):
                    return StringId.LanguageOptionItalian;
                case("ja"):
                    return StringId.LanguageOptionJapanese;
                case("ko"):
                    return StringId.LanguageOptionKorean;
                case("nl"):
                    return StringId.LanguageOptionDutch;
                // Nynorsk and Bokmål share the single Norwegian option.
                case("nn"):
                case("nb"):
                    return StringId.LanguageOptionNorwegian;
                case("pl"):
                    return StringId.LanguageOptionPolish;
                case("pt"):
                    return StringId.LanguageOptionPortuguese;
                case("ro"):
                    return StringId.LanguageOptionRomanian;
                case("ru"):
                    return StringId.LanguageOptionRussian;
                case("sv"):
                    return StringId.LanguageOptionSwedish;
                case("th"):
                    return StringId.LanguageOptionThai;
                case("tr"):
                    return StringId.LanguageOptionTurkish;
                case("uk"):
                    return StringId.LanguageOptionUkranian;
                case("zh"):
                    // Chinese is the only language that also checks the full culture name. Hong
                    // Kong, Macau, Taiwan and Traditional-script cultures select Traditional, and
                    // every other Chinese culture name selects Simplified.
                    switch(culture.Name)
                    {
                        // "zh-CH" is listed explicitly as Simplified. Without this case it would
                        // still reach the default below and also select Simplified.
                        case("zh-CH"):
                            return StringId.LanguageOptionSimplifiedChinese;
                        case("zh-HK"):
                        case("zh-MO"):
                        case("zh-TW"):
                        case("zh-Hant"):
                        case("zh-CHT"):
                            return StringId.LanguageOptionTraditionalChinese;
                        default:
                            // A case-insensitive prefix test catches Traditional-script names not
                            // listed above. For example, "zh-Hant-HK" or "ZH-HANT-MO" selects
                            // Traditional, while "zh-CN" or "zh-Hans-SG" selects Simplified.
                            return culture.Name.StartsWith("zh-Hant", StringComparison.OrdinalIgnoreCase)
                                ? StringId.LanguageOptionTraditionalChinese
                                : StringId.LanguageOptionSimplifiedChinese;
                    }
                default:
                    // Any language code not listed, including unrecognized or empty codes, falls
                    // back to English.
                    return StringId.LanguageOptionEnglish;
            }
        }
    }
}
