/*
 * Loads a per-language string table from Unity Resources and turns string ids, content strings and
 * challenges into display text. SetLocaleAsync has to finish, as a coroutine, before any Localize
 * call, because every lookup reads the static LocalizedStrings and CurrentCulture it publishes.
 * All the public Localize overloads end in LocalizeDirect. It picks a template (base,
 * platform-specific, zero or singular form) and rewrites the argument array by stripping a leading
 * platform pair and turning enums, ids and descriptions into text. It then formats with
 * CurrentCulture or hands off to a special formatter for "magic" ids. Many helpers call back into
 * Localize, so nested ids are resolved through the same pipeline.
 */
using Bellalin.Common;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Unity.Assets.UI.ModernUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Bellalin.Unity.Assets.Resources
{
    public static class Strings
    {
        /// <summary>
        /// Culture used by every string.Format here. It stays null until the first SetLocaleAsync
        /// completes, and a null provider makes string.Format fall back to the current thread
        /// culture.
        /// </summary>
        public static CultureInfo CurrentCulture;

        /// <summary>
        /// Scratch buffer shared by every ArgsMerge call. It is filled and emptied within one call,
        /// so ArgsMerge has to run to completion before another use begins.
        /// </summary>
        private static List<object> tempList = new List<object>();

        /// <summary>
        /// Table of templates and alternate forms for the active language. It is null until the
        /// first load finishes, and LocalizeDirect dereferences it without a check.
        /// </summary>
        public static LocalizedStrings LocalizedStrings = null;

        /// <summary>
        /// Unity coroutine: start it with StartCoroutine or yield it from another coroutine. It
        /// maps the culture's language to a resource file, loads and parses it, waits for fonts,
        /// then publishes the table and culture.
        /// </summary>
        public static IEnumerator SetLocaleAsync(CultureInfo cultureInfo)
        {
            // English is the fallback for ar, ro, uk and any language not listed below.
            var stringFileName = "EnUSLocalizedStrings";
            switch (cultureInfo.TwoLetterISOLanguageName)
            {
                case "ar":
                    stringFileName = "EnUSLocalizedStrings";
                    break;
                case "cs":
                    stringFileName = "CsCZLocalizedStrings";
                    break;
                case "da":
                    stringFileName = "DaDKLocalizedStrings";
                    break;
                case "de":
                    stringFileName = "DeDELocalizedStrings";
                    break;
                case "en":
                    stringFileName = "EnUSLocalizedStrings";
                    break;
                case "es":
                    stringFileName = "EsESLocalizedStrings";
                    break;
                case "fi":
                    stringFileName = "FiFILocalizedStrings";
                    break;
                case "fr":
                    stringFileName = "FrFRLocalizedStrings";
                    break;
                case "hu":
                    stringFileName = "HuHULocalizedStrings";
                    break;
                case "it":
                    stringFileName = "ItITLocalizedStrings";
                    break;
                case "ja":
                    stringFileName = "JaJPLocalizedStrings";
                    break;
                case "ko":
                    stringFileName = "KoKRLocalizedStrings";
                    break;
                case "nl":
                    stringFileName = "NlNLLocalizedStrings";
                    break;
                // Both Norwegian written forms, Nynorsk and Bokmål, share one file.
                case "nn":
                case "nb":
                    stringFileName = "NnNOLocalizedStrings";
                    break;
                case "pl":
                    stringFileName = "PlPLLocalizedStrings";
                    break;
                case "pt":
                    stringFileName = "PtBRLocalizedStrings";
                    break;
                case "ro":
                    stringFileName = "EnUSLocalizedStrings";
                    break;
                case "ru":
                    stringFileName = "RuRULocalizedStrings";
                    break;
                case "sv":
                    stringFileName = "SvSELocalizedStrings";
                    break;
                case "th":
                    stringFileName = "ThTHLocalizedStrings";
                    break;
                case "tr":
                    stringFileName = "TrTRLocalizedStrings";
                    break;
                case "uk":
                    stringFileName = "EnUSLocalizedStrings";
                    break;
                case "zh":
                    // Chinese is split by full culture name: Hong Kong, Macau, Taiwan and
                    // Traditional-script cultures get the ZhHK file and every other Chinese
                    // culture gets ZhCN.
                    switch (cultureInfo.Name)
                    {
                        case "zh-CH":
                            stringFileName = "ZhCNLocalizedStrings";
                            break;

                        case "zh-HK":
                        case "zh-MO":
                        case "zh-TW":
                        case "zh-CHT":
                            stringFileName = "ZhHKLocalizedStrings";
                            break;

                        default:
                            // This catches names with a script tag, for example "zh-Hant" gives
                            // ZhHK, while "zh-Hans" or "zh-CN" gives ZhCN.
                            stringFileName = cultureInfo.Name.StartsWith("zh-Hant", StringComparison.OrdinalIgnoreCase) ? "ZhHKLocalizedStrings" : "ZhCNLocalizedStrings";
                            break;
                    }

                    break;
                default:
                    stringFileName = "EnUSLocalizedStrings";
                    break;
            }

			// The path is relative to a Resources folder and has no file extension.
			ResourceRequest textAssetLoader = UnityEngine.Resources.LoadAsync<TextAsset>($"LocaleSpecific/{stringFileName}");

            // Suspends the coroutine until the asynchronous load has completed, so asset is read
            // only afterwards.
            yield return textAssetLoader;

            var textAsset = (TextAsset)textAssetLoader.asset;

            LocalizedStrings strings = new LocalizedStrings(textAsset.text);

            // The asset is released once its text has been handed to the LocalizedStrings
            // constructor.
            UnityEngine.Resources.UnloadAsset(textAsset);

            // Fonts for the new culture are loaded before the new strings are published.
            yield return UI.ModernUI.Fonts.SetLocaleAsync(cultureInfo);

            // The table is swapped in only at the end, so Localize calls made while loading keep
            // using the previous language's table.
            LocalizedStrings = strings;

            // Set together with the table so formatting culture and text language always change at
            // the same step.
            CurrentCulture = cultureInfo;
            Icons.SetLocale(cultureInfo);

        }

        /// <summary>
        /// Builds a challenge's text by localizing each present DescriptionContent and passing
        /// those texts as format arguments to Description. With contents 0 and 1 set, the result is
        /// Description.Localize(text0, text1).
        /// </summary>
        public static string Localize(this Challenge challenge)
        {
            // Checks the highest slot first and assumes every lower slot is filled. Contents must
            // be packed from 0 upward, since .Value on an empty lower slot throws
            // InvalidOperationException.
            if (challenge.DescriptionContent4.HasValue)
            {
                return challenge.Description.Localize(
                    challenge.DescriptionContent0.Value.Localize(),
                    challenge.DescriptionContent1.Value.Localize(),
                    challenge.DescriptionContent2.Value.Localize(),
                    challenge.DescriptionContent3.Value.Localize(),
                    challenge.DescriptionContent4.Value.Localize());
            }

            if (challenge.DescriptionContent3.HasValue)
            {
                return challenge.Description.Localize(
                    challenge.DescriptionContent0.Value.Localize(),
                    challenge.DescriptionContent1.Value.Localize(),
                    challenge.DescriptionContent2.Value.Localize(),
                    challenge.DescriptionContent3.Value.Localize());
            }

            if (challenge.DescriptionContent2.HasValue)
            {
                return challenge.Description.Localize(
                    challenge.DescriptionContent0.Value.Localize(),
                    challenge.DescriptionContent1.Value.Localize(),
                    challenge.DescriptionContent2.Value.Localize());
            }

            if (challenge.DescriptionContent1.HasValue)
            {
                return challenge.Description.Localize(
                    challenge.DescriptionContent0.Value.Localize(),
                    challenge.DescriptionContent1.Value.Localize());
            }

            if (challenge.DescriptionContent0.HasValue)
            {
                return challenge.Description.Localize(challenge.DescriptionContent0.Value.Localize());
            }

            // With no contents, Description is localized without arguments.
            return challenge.Description.Localize();
        }

        /// <summary>
        /// A Null id means ValueString is literal text and is returned unformatted.
        /// </summary>
        public static string Localize(this ContentString contentString, params object[] args)
        {
            if (contentString.ValueId == StringId.Null)
            {
                return contentString.ValueString;
            }

            // With no ValueString, AltValueString0..2 are string ids appended after the caller's
            // args, and the first Null among them ends the list.
            if (string.IsNullOrEmpty(contentString.ValueString))
            {
                // With no alternate ids, the caller's args go through unchanged.
                if (contentString.AltValueString0 == StringId.Null)
                {
                    return contentString.ValueId.Localize(args);
                }

                if (contentString.AltValueString1 == StringId.Null)
                {
                    // Example: args {5} and AltValueString0 localizing to "Red" become {5, "Red"},
                    // so the template's {1} shows "Red".
                    return contentString.ValueId.LocalizeDirect(
                        ArgsMerge(
                            args,
                            contentString.AltValueString0.Localize()));
                }

                if (contentString.AltValueString2 == StringId.Null)
                {
                    return contentString.ValueId.LocalizeDirect(
                        ArgsMerge(
                            args,
                            contentString.AltValueString0.Localize(),
                            contentString.AltValueString1.Localize()));
                }

                return contentString.ValueId.LocalizeDirect(
                    ArgsMerge(
                        args,
                        contentString.AltValueString0.Localize(),
                        contentString.AltValueString1.Localize(),
                        contentString.AltValueString2.Localize()));
            }

            // Here ValueString is literal text appended after the caller's args. Args {3} and
            // ValueString "Bob" become {3, "Bob"}.
            return contentString.ValueId.LocalizeDirect(
                ArgsMerge(
                    args,
                    contentString.ValueString));
        }

        /// <summary>
        /// A call with no arguments still passes an empty array, never null. An object[] passed in
        /// is used as the array itself rather than wrapped.
        /// </summary>
        public static string Localize(this StringId id, params object[] args)
        {
            return id.LocalizeDirect(args);
        }

        /// <summary>
        /// Takes args as a plain array, so merged arrays from ArgsMerge arrive without being
        /// wrapped again. The steps are: choose a template, strip or convert leading arguments,
        /// pick zero or singular forms, resolve nested ids, then format.
        /// </summary>
        public static string LocalizeDirect(this StringId id, object[] args)
        {
            if (!LocalizedStrings.Strings.ContainsKey(id))
            {
                // This should eventually be a warning.
                // However, there are a few edge cases where this is acceptable
                // (such as resource requests failed) and so we log nothing here.
                return string.Empty;
            }

            // Base template, possibly replaced below by a platform-specific, zero or singular
            // variant.
            var str = LocalizedStrings.Strings[id];

            // Convention for platform-specific ids: args[0] is the PlatformType, args[1] the
            // PlatformServicesType, and the real format arguments follow.
            if (LocalizedStrings.PlatformInputTypeSpecific.ContainsKey(id))
            {
                // Without arguments the base template is kept unchanged.
                if (args == null || args.Length == 0)
                {
                }
                else
                {
                    // The int cast unboxes either a boxed int or a boxed int-based enum. The
                    // platform value then indexes that id's row of variants.
                    var platform = (PlatformType)(int)args[0];
                    str = LocalizedStrings.PlatformInputTypeSpecific[id][(int)platform];
                    // Drops the platform pair, so at least two args are required here. Args
                    // {platform, services, 3} become {3}.
                    var newArgs = new object[args.Length - 2];
                    for (int i = 2; i < args.Length; i++)
                    {
                        newArgs[i - 2] = args[i];
                    }

                    args = newArgs;
                }
            }
            else if (LocalizedStrings.PlatformNetworkSpecific.ContainsKey(id))
            {
                if (args == null || args.Length == 0)
                {
                }
                else
                {
                    // For network-specific ids the services type in args[1] chooses the variant.
                    // It goes through its network, so all Steam platforms share one text.
                    var platform = (PlatformServicesType)(int)args[1];
                    var network = platform.ToNetworkType();
                    // Unmapped services types index the row at UnknownNetwork.
                    str = LocalizedStrings.PlatformNetworkSpecific[id][(int)network];
                    var newArgs = new object[args.Length - 2];
                    for (int i = 2; i < args.Length; i++)
                    {
                        newArgs[i - 2] = args[i];
                    }

                    args = newArgs;
                }
            }
            else if (args != null && args.Length > 0 && args[0] is PlatformType)
            {
                var newArgs = new object[args.Length - 2];
                for (int i = 2; i < args.Length; i++)
                {
                    newArgs[i - 2] = args[i];
                }

                args = newArgs;
            }
            else if (args != null && args.Length > 0 && args[0] is CultureInfo)
            {
                // Only args[0] is checked, and only one of these else-if branches applies per
                // call. A culture is shown by its native name.
                args[0] = ((CultureInfo)args[0]).NativeName;
            }
            else if (args != null && args.Length > 0 && args[0] is ColorMode)
            {
                // Unboxes the color mode and replaces it with its localized name.
                args[0] = Localize((ColorMode)(int)args[0]);
            }

            // If stripping left no arguments, the template is returned unformatted.
            if (args != null && args.Length > 0)
            {

                // A count of 1, or 3 with a platform pair after it, allows the zero or singular
                // form.
                if (args.Length == 1 || args.Length == 3)
                {
                    // Only a boxed int matches. A float, such as the seconds from ToFriendlyTime,
                    // or an enum never selects a zero or singular form.
                    if (args[0] is int)
                    {
                        var isIndexable = true;

                        // If there are 3 related parameters for singles & zeros, make sure the other 2 match their requirements
                        if (args.Length == 3)
                        {
                            if (!(args[1] is PlatformType) || !(args[2] is PlatformServicesType))
                            {
                                isIndexable = false;
                            }
                        }

                        if (isIndexable)
                        {
                            var index = (int)args[0];
                            // Example: args {0} with a Zeros entry gives the zero template, and
                            // {1} with a Singles entry gives the singular one. {5} keeps the
                            // current template. Either form overrides a platform-specific template
                            // chosen above.
                            if (index == 0 && LocalizedStrings.Zeros.ContainsKey(id))
                            {
                                str = LocalizedStrings.Zeros[id];
                            }
                            else if (index == 1 && LocalizedStrings.Singles.ContainsKey(id))
                            {
                                str = LocalizedStrings.Singles[id];
                            }
                        }
                    }
                }

                // These three passes write into args itself, so an array the caller passed in
                // directly comes back holding the replaced values.
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] is ConfigurationModifier)
                    {
                        var modifier = (ConfigurationModifier)(int)args[i];
                        args[i] = modifier.ModifierToString();
                    }
                }

                // Nested ids are localized with no arguments, which recurses through
                // LocalizeDirect.
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] is StringId)
                    {
                        var stringId = (StringId)(int)args[i];
                        args[i] = stringId.Localize();
                    }
                }

                for (int i = 0; i < args.Length; i++)
                {
                    // A description carries its own id and arguments. It is fully localized here,
                    // recursively, before being used as an argument.
                    if (args[i] is IStringDescription)
                    {
                        var description = (IStringDescription)args[i];
                        args[i] = description.StringId.Localize(description.Arguments);
                    }
                }

                // Ids marked Magic or Value return or build their text from args[0] rather than
                // from the template's placeholders.
                switch (id)
                {
                    // args[0] is a count of seconds, shown as the largest whole unit.
                    case StringId.MagicTimeStatValue:
                        var timeElapsed = (int)args[0];
                        str = timeElapsed.ToFriendlyTime();
                        break;
                    case StringId.LevelIdStatValue:
                        str = ((int)args[0]).ToLevelId();
                        break;
                    case StringId.DateStartedValue:
                    case StringId.DateFinishedValue:
                        var startDay = (int)args[0];
                        // int.MaxValue marks a world not started or not finished. It has to be
                        // caught before AddDays, which would go past the DateTime range and throw.
                        if (startDay == int.MaxValue)
                        {
                            // The NotStarted or NotFinished text is used as stored, without
                            // formatting.
                            str = LocalizedStrings.Strings[id == StringId.DateStartedValue ? StringId.NotStarted : StringId.NotFinished];
                        }
                        else
                        {
                            // The day offset from BaseDate becomes a DateTime that fills {0} in
                            // the culture's date format.
                            var startDate = Common.Models.Constants.BaseDate.AddDays(startDay);
                            str = string.Format(CurrentCulture, str, startDate);
                        }

                        break;
                    case StringId.FavoriteModeValueMagic:
                        // These cases return immediately and skip the final formatting.
                        return ((int)args[0]).ToModeName();
                    case StringId.MagicDecisecondsStatValue:
                        return ConvertDecisecondsToString(args);
                    case StringId.MagicModifierStatValue:
                        // Only a plain int in args[0] works here. A boxed ConfigurationModifier
                        // was already turned into text by the pass above, and unboxing text to int
                        // throws.
                        var configurationModifier = (ConfigurationModifier)(int)args[0];
                        return configurationModifier.ModifierToString();
                    case StringId.QuestMagic:
                        // args[0] must be the Challenge object itself.
                        var challenge = (Challenge)args[0];
                        return challenge.Localize();
                    case StringId.PercentWithDecimalStatValueMagic:
                        // args[0] is in tenths of a percent: 94 gives 9.4%.
                        return StringId.PercentWithDecimalStatValue.Localize((int)args[0] / 10.0f);
                    case StringId.ModeSettingsOption:
                        // args[0] is replaced by the mode's localized name, and the remaining args
                        // fill the rest of the template. Any other mode type throws.
                        var multiplayerModeType = (MultiplayerModeType)(int)args[0];
                        switch (multiplayerModeType)
                        {
                            case MultiplayerModeType.Battle:
                                args[0] = StringId.Battle.Localize();
                                break;
                            case MultiplayerModeType.PuzzleRace:
                                args[0] = StringId.PuzzleRace.Localize();
                                break;
                            case MultiplayerModeType.TugOfWar:
                                args[0] = StringId.TugOfWar.Localize();
                                break;
                            default:
                                throw new ArgumentException($"Don't know how to convert MultiplayerModeType to string: {multiplayerModeType}");
                        }

                        str = string.Format(CurrentCulture, str, args);
                        break;

                    default:
                        {
                            // Every other id is formatted with the current culture, with args as
                            // the placeholders' values.
                            str = string.Format(CurrentCulture, str, args);
                            break;
                        }
                }
            }
            return str;
        }

        /// <summary>
        /// Flattens one level: each object[] argument is spread into the result and every other
        /// value, including null, becomes one element. ArgsMerge(new object[] {5}, "a") gives {5,
        /// "a"}. Deeper nested arrays stay as single elements.
        /// </summary>
        private static object[] ArgsMerge(params object[] args)
        {
            foreach (var arg in args)
            {
                if (arg is object[] obj)
                {
                    foreach (var element in obj)
                    {
                        tempList.Add(element);
                    }
                }
                else
                {
                    tempList.Add(arg);
                }
            }

            // The list is emptied after copying so the shared buffer starts empty for the next
            // call.
            var newArgs = tempList.ToArray();
            tempList.Clear();
            return newArgs;
        }

        /// <summary>
        /// Maps each supported modifier to its localized label. FloatingBlockers uses the
        /// TogglingBlockers text.
        /// </summary>
        private static string ModifierToString(this ConfigurationModifier modifier)
        {
            switch(modifier)
            {
                case ConfigurationModifier.None:
                    return StringId.ConfigurationModifierNone.Localize();
                case ConfigurationModifier.Wildcards:
                    return StringId.ConfigurationModifierWildcards.Localize();
                case ConfigurationModifier.ShotBlockers:
                    return StringId.ConfigurationModifierShotBlockers.Localize();
                case ConfigurationModifier.FloatingBlockers:
                    return StringId.ConfigurationModifierTogglingBlockers.Localize();
                case ConfigurationModifier.DoubleShot:
                    return StringId.ConfigurationModifierDoubleShot.Localize();
                case ConfigurationModifier.RepeatedColorLock:
                    return StringId.ConfigurationModifierRepeatedColorLock.Localize();
                case ConfigurationModifier.Sprouts:
                    return StringId.ConfigurationModifierSprouts.Localize();
                case ConfigurationModifier.StaggeredBlockLock:
                    return StringId.ConfigurationModifierStaggeredBlockLock.Localize();
                case ConfigurationModifier.ColumnFlip:
                    return StringId.ConfigurationModifierColumnFlip.Localize();
                case ConfigurationModifier.SecondShotPassThrough:
                    return StringId.ConfigurationModifierSecondShotPassThrough.Localize();
                case ConfigurationModifier.NoRepeatedColumns3:
                    return StringId.ConfigurationModifierNoRepeatedColumns3.Localize();
                case ConfigurationModifier.RowShift:
                    return StringId.ConfigurationModifierRowShift.Localize();
            }

            // Any modifier without a case here throws, so a new modifier value needs a case added.
            throw new ArgumentException($"Don't know how to localize modifier: {modifier}");
        }

        /// <summary>
        /// args[0] is in tenths of a second. 452 gives 45.2 s, below a minute, so only seconds are
        /// shown. 754 gives 75.4 s, so the minutes template receives 1 and 15.4.
        /// </summary>
        private static string ConvertDecisecondsToString(object[] args)
        {
            var seconds = (int)args[0] / 10.0f;
            float leftOverSeconds = seconds % 60;
            float minutes = seconds / 60;
            if (seconds < 60)
            {
                // Reads the table through its indexer, so a missing template throws here instead
                // of giving the empty string that LocalizeDirect returns.
                return string.Format(CurrentCulture, LocalizedStrings.Strings[StringId.SecondsOnlyTimeStatValue], leftOverSeconds);
            }

            return string.Format(CurrentCulture, LocalizedStrings.Strings[StringId.MinutesTimeStatValue], (int)Math.Floor(minutes), leftOverSeconds);
        }

        /// <summary>
        /// A negative id means no mode and shows NotAny; any id outside the listed modes throws.
        /// </summary>
        private static string ToModeName(this int modeId)
        {
            if (modeId < 0)
            {
                return StringId.NotAny.Localize();
            }

            switch ((ModeType)modeId)
            {
                case ModeType.Freeplay:
                    // Mode names are read straight from the table as they are stored, without
                    // formatting.
                    return LocalizedStrings.Strings[StringId.Freeplay];
                case ModeType.Marathon:
                    return LocalizedStrings.Strings[StringId.Marathon];
                case ModeType.StandardStoryPuzzle:
                    return LocalizedStrings.Strings[StringId.StoryModeName];
                case ModeType.PracticePuzzle:
                    return LocalizedStrings.Strings[StringId.PracticePuzzles];
                case ModeType.Elimination:
                    return LocalizedStrings.Strings[StringId.Elimination];
                case ModeType.Heartbeat:
                    return LocalizedStrings.Strings[StringId.Heartbeat];
                case ModeType.PuzzleRace:
                    return LocalizedStrings.Strings[StringId.PuzzleRace];
                case ModeType.InfinitePuzzle:
                    return LocalizedStrings.Strings[StringId.Infinipuzzle];
                case ModeType.TugOfWar:
                    return LocalizedStrings.Strings[StringId.TugOfWar];
            }

            throw new ArgumentException("Unexpected mode type");
        }

        /// <summary>
        /// Packs the act in the hundreds and a zero-based level in the last two digits: 203 gives
        /// "2-4", and 5 gives "0-6". Zero means no progress and shows NotAny.
        /// </summary>
        private static string ToLevelId(this int furthestStory)
        {
            if (furthestStory == 0)
            {
                return StringId.NotAny.Localize();
            }

            var act = (furthestStory / 100);
            var level = (furthestStory % 100) + 1;

            // Uses a fixed "{0}-{1}" pattern instead of a localized template.
            return string.Format(CurrentCulture, "{0}-{1}", act, level);

        }
        /// <summary>
        /// time is in seconds, and only the largest nonzero unit is shown. 3725 has 62 minutes and
        /// 1 hour, so hours wins. 125 gives 2 minutes, and 45 gives 45 seconds.
        /// </summary>
        private static string ToFriendlyTime(this int time)
        {
            float seconds = time % 60;
            var minutes = (time / 60);
            var hours = minutes / 60;
            if (hours > 0)
            {
                // Hours and minutes go in as ints, so LocalizeDirect can pick the zero or singular
                // template, for example for exactly 1 hour.
                return StringId.MagicTimeHoursStatValue.Localize(hours);
            }
            if (minutes > 0)
            {
                return StringId.MagicTimeMinutesStatValue.Localize(minutes);
            }

            // Seconds go in as a float, so they always use the general template.
            return StringId.MagicTimeSecondsStatValue.Localize(seconds);
        }

        /// <summary>
        /// Localized label for a color mode. Values other than the three listed throw.
        /// </summary>
        private static string Localize(ColorMode colorMode)
        {
            switch (colorMode)
            {
                case ColorMode.Normal:
                    return StringId.NormalColorMode.Localize();
                case ColorMode.ColorBlindRedGreen:
                    return StringId.RedGreenColorMode.Localize();
                case ColorMode.ColorBlindBlueGreen:
                    return StringId.BlueGreenColorMode.Localize();
                default:
                    throw new ArgumentException("ColorMode not supported");
            }
        }

        /// <summary>
        /// Groups platform services types by online network so each network-specific text covers
        /// all of that network's platforms. Unlisted types give UnknownNetwork.
        /// </summary>
        private static PlatformNetworkType ToNetworkType(this PlatformServicesType platformServicesType)
        {
            switch (platformServicesType)
            {
                case PlatformServicesType.IosIPad:
                case PlatformServicesType.IosIPhone:
                case PlatformServicesType.IosOther:
                    return PlatformNetworkType.AppleGameCenter;
                case PlatformServicesType.AndroidGoogle:
                    return PlatformNetworkType.GooglePlay;
                case PlatformServicesType.WiiU:
                    return PlatformNetworkType.NintendoNetwork;
                case PlatformServicesType.PlaystationVita:
                case PlatformServicesType.Playstation3:
                case PlatformServicesType.Playstation4:
                    return PlatformNetworkType.PlaystationNetwork;
                case PlatformServicesType.SteamWindows:
                case PlatformServicesType.SteamMac:
                case PlatformServicesType.SteamLinux:
                    return PlatformNetworkType.Steam;
                case PlatformServicesType.Xbox360:
                case PlatformServicesType.XboxOne:
                case PlatformServicesType.WindowsUniversal:
                    return PlatformNetworkType.XboxLive;
                default:
                    return PlatformNetworkType.UnknownNetwork;
            }
        }
    }
}
