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
        public static CultureInfo CurrentCulture;

        private static List<object> tempList = new List<object>();

        public static LocalizedStrings LocalizedStrings = null;

        /// <summary>
        /// Must run to completion before any Localize call, since LocalizedStrings starts null and
        /// every lookup dereferences it.
        /// </summary>
        public static IEnumerator SetLocaleAsync(CultureInfo cultureInfo)
        {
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
                // Nynorsk and Bokmål share one file.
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
                    // Chinese is split by full culture name: zh-HK gets its own file and every
                    // other Chinese culture gets ZhCN.
                    switch (cultureInfo.Name)
                    {
                        case "zh-CH":
                            stringFileName = "ZhCNLocalizedStrings";
                            break;

                        case "zh-HK":
                            stringFileName = "ZhHKLocalizedStrings";
                            break;

                        default:
                            stringFileName = "ZhCNLocalizedStrings";
                            break;
                    }

                    break;
                default:
                    stringFileName = "EnUSLocalizedStrings";
                    break;
            }

			// Arabic, Romanian, Ukrainian and any language without its own case fall back to the
			// US English file, the same as the initial value.
			ResourceRequest textAssetLoader = UnityEngine.Resources.LoadAsync<TextAsset>($"LocaleSpecific/{stringFileName}");

            yield return textAssetLoader;

            // A missing resource leaves asset null, so the .text access throws and the previously
            // loaded strings and culture stay active.
            var textAsset = (TextAsset)textAssetLoader.asset;

            LocalizedStrings strings = new LocalizedStrings(textAsset.text);

            // The asset is released once parsed; only the parsed LocalizedStrings is kept.
            UnityEngine.Resources.UnloadAsset(textAsset);

            yield return UI.ModernUI.Fonts.SetLocaleAsync(cultureInfo);

            // The new strings and culture are published only after the fonts for the culture
            // finish loading, so calls made during the yields still get the old strings.
            LocalizedStrings = strings;

            CurrentCulture = cultureInfo;
            Icons.SetLocale(cultureInfo);

        }

        /// <summary>
        /// Uses the highest filled content slot and passes that slot and all lower ones as
        /// arguments. Slots must be filled from 0 upward; a gap below a filled slot makes .Value
        /// throw.
        /// </summary>
        public static string Localize(this Challenge challenge)
        {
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

            return challenge.Description.Localize();
        }

        /// <summary>
        /// A STATIC_STRING id means ValueString is literal text and is returned unformatted.
        /// </summary>
        public static string Localize(this ContentString contentString, params object[] args)
        {
            if (contentString.ValueId == StringId.STATIC_STRING)
            {
                return contentString.ValueString;
            }

            // With no ValueString, AltValueString0..2 are string ids appended after the caller's
            // args, and the first STATIC_STRING among them ends the list.
            if (string.IsNullOrEmpty(contentString.ValueString))
            {
                if (contentString.AltValueString0 == StringId.STATIC_STRING)
                {
                    return contentString.ValueId.Localize(args);
                }

                if (contentString.AltValueString1 == StringId.STATIC_STRING)
                {
                    return contentString.ValueId.LocalizeDirect(
                        ArgsMerge(
                            args,
                            contentString.AltValueString0.Localize()));
                }

                if (contentString.AltValueString2 == StringId.STATIC_STRING)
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

            // A non-empty ValueString becomes the last format argument, after the caller's args.
            return contentString.ValueId.LocalizeDirect(
                ArgsMerge(
                    args,
                    contentString.ValueString));
        }

        public static string Localize(this StringId id, params object[] args)
        {
            return id.LocalizeDirect(args);
        }

        public static string LocalizeDirect(this StringId id, object[] args)
        {
            if (!LocalizedStrings.Strings.ContainsKey(id))
            {
                // This should eventually be a warning.
                // However, there are a few edge cases where this is acceptable
                // (such as resource requests failed) and so we log nothing here.
                return string.Empty;
            }

            // ACTION_TYPE still needs an entry in Strings to get past the key check above,
            // although its text comes from LocalizeActionType.
            if (id == StringId.ACTION_TYPE)
            {
                return LocalizeActionType(args);
            }

            var str = LocalizedStrings.Strings[id];

            // For platform-specific ids, args[0] is a PlatformType and args[1] a
            // PlatformServicesType. Both are dropped and the rest shift down by two. With null or
            // empty args the default entry is kept.
            if (LocalizedStrings.PlatformInputTypeSpecific.ContainsKey(id))
            {
                if (args == null || args.Length == 0)
                {
                }
                else
                {
                    var platform = (PlatformType)(int)args[0];
                    // The per-id table is indexed by the numeric PlatformType value.
                    str = LocalizedStrings.PlatformInputTypeSpecific[id][(int)platform];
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
                    var platform = (PlatformServicesType)(int)args[1];
                    var network = platform.ToNetworkType();
                    // This table is indexed by the network type, so services that map to one
                    // network share a string.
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
                // These replacements write into args, which is the caller's own array when it was
                // passed directly.
                args[0] = ((CultureInfo)args[0]).NativeName;
            }
            else if (args != null && args.Length > 0 && args[0] is ColorMode)
            {
                args[0] = Localize((ColorMode)(int)args[0]);
            }

            // With no arguments the string is returned without string.Format, so braces in it come
            // through literally.
            if (args != null && args.Length > 0)
            {

                // The zero and single checks run after platform stripping, so they see either one
                // count or a count followed by the two platform values.
                if (args.Length == 1 || args.Length == 3)
                {
                    // The count must still be a boxed int here, so the conversions to text below
                    // have to come after this check.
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

                // Boxed enums are turned into text before formatting. Unboxing to int requires
                // these enums to have int as their underlying type.
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] is ConfigurationModifier)
                    {
                        var modifier = (ConfigurationModifier)(int)args[i];
                        args[i] = modifier.ModifierToString();
                    }
                }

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
                    if (args[i] is IStringDescription)
                    {
                        var description = (IStringDescription)args[i];
                        args[i] = description.StringId.Localize(description.Arguments);
                    }
                }

                switch (id)
                {
                    case StringId.FRIENDLY_TIME:
                        // args[0] is a count of seconds.
                        var timeElapsed = (int)args[0];
                        str = timeElapsed.ToFriendlyTime();
                        break;
                    case StringId.LEVEL_NUMBER:
                        str = ((int)args[0]).ToLevelId();
                        break;
                    case StringId.SHORT_TIME:
                        // args[0] is milliseconds: 2500 gives 2.5 seconds.
                        float seconds = (int)args[0] / 1000.0f;
                        return StringId.SHORT_SECONDS.Localize(seconds);
                    case StringId.SINGLE_PLAYER_WEEKLY_CHALLENGE_START_DATE:
                        var startDay = (int)args[0];
                        // int.MaxValue marks a challenge with no start date. It has to be caught
                        // before AddDays, which would go past the DateTime range and throw.
                        if (startDay == int.MaxValue)
                        {
                            str = LocalizedStrings.Strings[StringId.SINGLE_PLAYER_WEEKLY_CHALLENGE_START_TIME_NEVER];
                        }
                        else
                        {
                            // args[0] is a day offset from Constants.BaseDate.
                            var startDate = Common.Models.Constants.BaseDate.AddDays(startDay);
                            str = string.Format(CurrentCulture, str, startDate);
                        }

                        break;
                    case StringId.WEEKLY_CHALLENGE_START_DATE:
                        var start = (int)args[0];
                        if (start == int.MaxValue)
                        {
                            str = LocalizedStrings.Strings[StringId.WEEKLY_CHALLENGE_START_TIME_NEVER];
                        }
                        else
                        {
                            var startDate = Common.Models.Constants.BaseDate.AddDays(start);
                            str = string.Format(CurrentCulture, str, startDate);
                        }

                        break;
                    case StringId.MODE_NAME:
                        return ((int)args[0]).ToModeName();
                    case StringId.TIME:
                        return ConvertDecisecondsToString(args);
                    case StringId.MODIFIER_NAME:
                        var configurationModifier = (ConfigurationModifier)(int)args[0];
                        return configurationModifier.ModifierToString();
                    case StringId.CHALLENGE:
                        var challenge = (Challenge)args[0];
                        return challenge.Localize();
                    case StringId.LEADERBOARD_FRESHNESS_ONE_HOUR:
                    case StringId.LEADERBOARD_FRESHNESS_HOURS:
                        var freshness = (int)args[0];
                        // Freshness is in tenths of an hour: 25 gives 2.5 hours.
                        var hours = freshness / 10.0f;
                        str = string.Format(CurrentCulture, str, hours);
                        break;
                    case StringId.MULTIPLAYER_ALERT_MATCH_FOUND_BODY:
                        var multiplayerModeType = (MultiplayerModeType)(int)args[0];
                        switch (multiplayerModeType)
                        {
                            case MultiplayerModeType.Sputnik:
                                args[0] = StringId.MULTIPLAYER_MODE_SPUTNIK_SHORT_NAME.Localize();
                                break;
                            case MultiplayerModeType.KFactor:
                                args[0] = StringId.MULTIPLAYER_MODE_K_FACTOR_SHORT_NAME.Localize();
                                break;
                            case MultiplayerModeType.Extinction:
                                args[0] = StringId.MULTIPLAYER_MODE_EXTINCTION_SHORT_NAME.Localize();
                                break;
                            default:
                                // Only the three listed modes have short names; any other value
                                // throws.
                                throw new ArgumentException($"Don't know how to convert MultiplayerModeType to string: {multiplayerModeType}");
                        }

                        str = string.Format(CurrentCulture, str, args);
                        break;

                    case StringId.PLAYER_LEVEL:
                        // args[0] is experience points, not a level.
                        var playerExperience = (int)args[0];
                        var playerLevel = Progress.CalculateLevelForExperience(playerExperience);
                        str = string.Format(CurrentCulture, str, playerLevel);
                        break;
                    case StringId.ACTIVATE_CONTROLLERS_FOR_PAIR:
                        {
                            var pairInputType = (PlatformType)(int)args[0];

                            // The text is the input type's own string, so this id's own entry is
                            // not used and no further arguments are applied.
                            str = String.Format(Localize(pairInputType.ToStringId()), new object[] {});
                            break;
                        }
                    default:
                        {
                            str = string.Format(CurrentCulture, str, args);
                            break;
                        }
                }
            }
            return str;
        }

        private static string LocalizeActionType(object[] args)
        {
            // The unbox to ulong requires ActionType's underlying type to be ulong; a boxed value
            // of any other type throws InvalidCastException.
            var actionType = (ActionType)(ulong)args[0];
            var platformInputType = (PlatformType)(int)args[1];

            // Touch has no button sprites, so actions map to tap gestures. Fire and MoveLeft both
            // become a single tap, and any other action, SnapLeft included, throws.
            if (platformInputType == PlatformType.Touch)
            {
                StringId actionId = StringId.STATIC_STRING;

                switch (actionType)
                {
                    case ActionType.Fire:
                        actionId = StringId.ANY_TAP;
                        break;
                    case ActionType.MoveLeft:
                        actionId = StringId.ANY_TAP;
                        break;
                    case ActionType.ResetPuzzle:
                        actionId = StringId.ANY_DOUBLE_TAP;
                        break;
                    default:
                        throw new ArgumentException("Unexpected ActionType: " + actionType);
                }
                return Localize(actionId);
            }

            string action;
            switch (actionType)
            {
                case ActionType.Fire:
                    action = "Fire";
                    break;
                case ActionType.MoveLeft:
                    action = "MoveLeft";
                    break;
                case ActionType.SnapLeft:
                    action = "SnapLeft";
                    break;
                case ActionType.ResetPuzzle:
                    action = "ResetPuzzle";
                    break;
                default:
                    throw new ArgumentException("Unexpected ActionType: " + actionType);
            }

            string input;
            string image;
            // input picks the sprite asset and image picks the sprite inside it, so controller
            // variants such as the inverted and Wii U pads share one asset.
            switch (platformInputType)
            {
                case PlatformType.Keyboard:
                    input = "Keyboard";
                    image = "Keyboard";
                    break;
                case PlatformType.Xbox:
                    input = "Xbox";
                    image = "Xbox";
                    break;
                case PlatformType.Touch:
                    input = "Touch";
                    image = "Touch";
                    break;
                case PlatformType.Wii:
                    input = "WiiU";
                    image = "WiiU";
                    break;
                case PlatformType.WiiMote:
                    input = "WiiU";
                    image = "WiiURemote";
                    break;
                case PlatformType.XboxOne:
                    input = "XboxOne";
                    image = "XboxOne";
                    break;
                case PlatformType.PS4:
                    input = "PS4";
                    image = "PS4";
                    break;
                case PlatformType.PS3:
                    input = "PS3";
                    image = "PS3";
                    break;
                case PlatformType.PSVita:
                    input = "PSVita";
                    image = "PSVita";
                    break;
                case PlatformType.PS4Inverted:
                    input = "PS4";
                    image = "PS4Inverted";
                    break;
                case PlatformType.PS3Inverted:
                    input = "PS3";
                    image = "PS3Inverted";
                    break;
                case PlatformType.PSVitaInverted:
                    input = "PSVita";
                    image = "PSVitaInverted";
                    break;
                case PlatformType.FireTVRemote:
                    input = "FireTV";
                    image = "FireTVRemote";
                    break;
                case PlatformType.FireTVController:
                    input = "FireTV";
                    image = "FireTVController";
                    break;
                case PlatformType.WiiUPro:
                    input = "WiiU";
                    image = "WiiUPro";
                    break;
                case PlatformType.WiiUClassic:
                    input = "WiiU";
                    image = "WiiUClassic";
                    break;
                default:
                    throw new ArgumentException("Unexpected platform input type: " + platformInputType);
            }

            // Example: PS4Inverted with Fire gives <sprite="PS4Buttons" name="PS4Inverted_Fire">.
            return $"<sprite=\"{input}Buttons\" name=\"{image}_{action}\">";
        }

        /// <summary>
        /// Flattens one level: an object[] element is spread and anything else is added as is.
        /// Example: ([a, b], "x") gives [a, b, "x"]. A null caller array arrives as a null element
        /// and is added as one null.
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

            // tempList is shared static state and is emptied before returning, so each call starts
            // with an empty list. The nested Localize calls in the arguments run before ArgsMerge
            // is entered.
            var newArgs = tempList.ToArray();
            tempList.Clear();
            return newArgs;
        }

        /// <summary>
        /// Every modifier listed here must have a matching StringId; an unlisted value throws.
        /// </summary>
        private static string ModifierToString(this ConfigurationModifier modifier)
        {
            switch(modifier)
            {
                case ConfigurationModifier.Default:
                    return StringId.NONE.Localize();
                case ConfigurationModifier.Easier:
                    return StringId.EASIER.Localize();
                case ConfigurationModifier.Easiest:
                    return StringId.EASIEST.Localize();
                case ConfigurationModifier.Harder:
                    return StringId.HARDER.Localize();
                case ConfigurationModifier.Hardest:
                    return StringId.HARDEST.Localize();
                case ConfigurationModifier.Backfire:
                    return StringId.BACKFIRE.Localize();
                case ConfigurationModifier.MegaFall:
                    return StringId.MEGA_FALL.Localize();
                case ConfigurationModifier.AntiClogging:
                    return StringId.ANTI_CLOGGING.Localize();
                case ConfigurationModifier.Chomp:
                    return StringId.CHOMP.Localize();
                case ConfigurationModifier.AvoidanceOne:
                    return StringId.AVOIDANCE_ONE.Localize();
                case ConfigurationModifier.AvoidanceTwo:
                    return StringId.AVOIDANCE_TWO.Localize();
                case ConfigurationModifier.Unblockable:
                    return StringId.UNBLOCKABLE.Localize();
            }

            throw new ArgumentException($"Don't know how to localize modifier: {modifier}");
        }

        /// <summary>
        /// args[0] is in deciseconds. Example: 754 gives 75.4 s, which becomes 1 minute and 15.4
        /// seconds. Under 60 s only the seconds are shown, so 300 gives 30.
        /// </summary>
        private static string ConvertDecisecondsToString(object[] args)
        {
            var seconds = (int)args[0] / 10.0f;
            float leftOverSeconds = seconds % 60;
            float minutes = seconds / 60;
            if (seconds < 60)
            {
                return string.Format(CurrentCulture, LocalizedStrings.Strings[StringId.TIME_SECONDS], leftOverSeconds);
            }

            return string.Format(CurrentCulture, LocalizedStrings.Strings[StringId.TIME_MINUTES], (int)Math.Floor(minutes), leftOverSeconds);
        }

        /// <summary>
        /// A negative id means no mode and shows NONE; any id outside the listed modes throws.
        /// </summary>
        private static string ToModeName(this int modeId)
        {
            if (modeId < 0)
            {
                return StringId.NONE.Localize();
            }

            switch ((ModeType)modeId)
            {
                case ModeType.CannonLab:
                    return LocalizedStrings.Strings[StringId.CHALLENGE_TYPE_CANNON_LAB];
                case ModeType.Classic:
                    return LocalizedStrings.Strings[StringId.CHALLENGE_TYPE_CLASSIC];
                case ModeType.Story:
                    return LocalizedStrings.Strings[StringId.CHALLENGE_TYPE_STORY];
                case ModeType.KFactor:
                    return LocalizedStrings.Strings[StringId.MULTIPLAYER_MODE_K_FACTOR_SHORT_NAME];
                case ModeType.Extinction:
                    return LocalizedStrings.Strings[StringId.MULTIPLAYER_MODE_EXTINCTION_SHORT_NAME];
                case ModeType.Sputnik:
                    return LocalizedStrings.Strings[StringId.MULTIPLAYER_MODE_SPUTNIK_SHORT_NAME];
                case ModeType.Tournament:
                    return LocalizedStrings.Strings[StringId.MODE_TOURNAMENT];
                case ModeType.Unknown:
                    return LocalizedStrings.Strings[StringId.MODE_UNKNOWN];
            }

            throw new ArgumentException("Unexpected mode type");
        }

        /// <summary>
        /// Packs the act in the hundreds and a zero-based level in the last two digits: 203 gives
        /// "2-4", and 5 gives "0-6". Zero means no progress and shows NONE.
        /// </summary>
        private static string ToLevelId(this int furthestStory)
        {
            if (furthestStory == 0)
            {
                return StringId.NONE.Localize();
            }

            var act = (furthestStory / 100);
            var level = (furthestStory % 100) + 1;

            return string.Format(CurrentCulture, "{0}-{1}", act, level);

        }
        /// <summary>
        /// The input is in seconds and only the largest whole unit is shown: 7300 gives 2 hours,
        /// 150 gives 2 minutes, and 45 gives 45 seconds. Hours and minutes are truncated by integer
        /// division.
        /// </summary>
        private static string ToFriendlyTime(this int time)
        {
            float seconds = time % 60;
            var minutes = (time / 60);
            var hours = minutes / 60;
            if (hours > 0)
            {
                return StringId.FRIENDLY_TIME_HOURS.Localize(hours);
            }
            if (minutes > 0)
            {
                return StringId.FRIENDLY_TIME_MINUTES.Localize(minutes);
            }

            return StringId.FRIENDLY_TIME_SECONDS.Localize(seconds);
        }

        private static string Localize(ColorMode colorMode)
        {
            switch (colorMode)
            {
                case ColorMode.Default:
                    return StringId.COLOR_MODE_DEFAULT.Localize();
                case ColorMode.Protanopia:
                    return StringId.COLOR_MODE_PROTANOPIA.Localize();
                case ColorMode.Tritanopia:
                    return StringId.COLOR_MODE_TRITANOPIA.Localize();
                default:
                    throw new ArgumentException("ColorMode not supported");
            }
        }

        /// <summary>
        /// Several services collapse onto one network type, and any service not listed maps to
        /// Default.
        /// </summary>
        private static PlatformNetworkType ToNetworkType(this PlatformServicesType platformServicesType)
        {
            switch (platformServicesType)
            {
                case PlatformServicesType.Gamecenter:
                    return PlatformNetworkType.Gamecenter;
                case PlatformServicesType.GooglePlayServices:
                    return PlatformNetworkType.GooglePlayServices;
                case PlatformServicesType.NintendoNetwork:
                    return PlatformNetworkType.NintendoNetwork;
                case PlatformServicesType.PlayStationNetwork:
                case PlatformServicesType.PlayStation3:
                case PlatformServicesType.PlayStation4:
                    return PlatformNetworkType.PlayStationNetwork;
                case PlatformServicesType.Steam:
                case PlatformServicesType.Origin:
                case PlatformServicesType.Uplay:
                    return PlatformNetworkType.PcNetwork;
                case PlatformServicesType.XboxLive:
                case PlatformServicesType.XboxOne:
                case PlatformServicesType.UniversalWindows:
                    return PlatformNetworkType.XboxLive;
                case PlatformServicesType.Discord:
                    return PlatformNetworkType.Discord;
                case PlatformServicesType.EpicOnlineServices:
                case PlatformServicesType.AppleTV:
                case PlatformServicesType.AmazonFireOS:
                case PlatformServicesType.GoG:
                case PlatformServicesType.Itch:
                    return PlatformNetworkType.Generic;
                default:
                    return PlatformNetworkType.Default;
            }
        }
    }
}
