/*
 * Maps IconId values to sprite resource names and starts async loads of locale-specific sprites
 * from paths of the form LocaleSpecific/{culture}_{name}. SetLocale must run before a non-fallback
 * load, since CurrentCulture is read without a check.
 */
using System;

using Bellalin.Common.Models.Resources;

namespace Bellalin.Unity.Assets.Resources
{
    using UnityEngine;
    using System.Globalization;
    
	using System.Diagnostics;
    using UnityDebug = UnityEngine.Debug;

    public static class Icons
    {
        /// <summary>
        /// Shared culture used to build resource paths, and it stays null until SetLocale runs.
        /// </summary>
        public static CultureInfo CurrentCulture;

        public static void SetLocale(CultureInfo cultureInfo)
        {
            CurrentCulture = cultureInfo;
        }

        public static ResourceRequest LocalizeAsync(this IconId icon, bool useFallback = false)
        {
            string iconName = icon.GetIconName();
            ResourceRequest request;

            // For culture fr-FR and BattleSign the path is LocaleSpecific/fr-FR_BattleSign. With
            // useFallback, the first entry of SupportedCultures replaces the current culture. The
            // caller reads the sprite from the returned request once it completes, and a missing
            // file yields a null asset.
            if (!useFallback)
            {
                request = UnityEngine.Resources.LoadAsync<Sprite>(string.Format("LocaleSpecific/{0}_{1}", CurrentCulture.Name, iconName));
            }
            else
            {
                request = UnityEngine.Resources.LoadAsync<Sprite>(string.Format("LocaleSpecific/{0}_{1}", Bellalin.Common.Models.Constants.SupportedCultures[0].Name, iconName));
            }
            
            return request;
        }
        
        /// <summary>
        /// Names must match resource files exactly, including casing that differs from the enum
        /// (TugofWarSign) and the lowercase upsell names. An unmapped value throws
        /// ArgumentException, which LocalizeAsync does not catch.
        /// </summary>
        public static string GetIconName(this IconId icon)
        {
            switch (icon)
            {
                case IconId.PuzzleRaceSign:
                    return "PuzzleRaceSign";
                case IconId.BattleSign:
                    return "BattleSign";
                case IconId.TugOfWarSign:
                    return "TugofWarSign";
                case IconId.MatchPoint:
                    return "MatchPoint";
                case IconId.SausageMatchPoint:
                    return "SausageMatchPoint";
                case IconId.TumblestoneLogo:
                    return "TumblestoneLogo";
                case IconId.TumblestoneLogoPortrait:
                    return "TumblestoneLogoPortrait";
                case IconId.TumblestoneLogoBlank:
                    return "TumblestoneLogoBlank";
                case IconId.PoweredByUnity:
                    return "PoweredByUnity";
                case IconId.UpsellStory:
                    return "story_mode";
                case IconId.UpsellArcade:
                    return "arcade";
                case IconId.UpsellModifiers:
                    return "mods";
                case IconId.UpsellExtras:
                    return "extras";
                case IconId.UpsellCharacters:
                    return "character_select";
                case IconId.UpsellNoLimit:
                    return "unlimited_play";
                case IconId.PrismaticLogo:
                    return "Prismatic";
                case IconId.TELVOLINLogo:
                    return "TELVOLIN";
                default:
                    throw new ArgumentException("Unable to convert IconId to resource name: " + icon);
            }
        }
    }
}
