/*
 * Holds TextMeshPro font assets set in the inspector and switches the global TMP priority font by
 * culture, recording whether bold can be used. SetLocaleAsync and ForceLoadSimplifiedChinese both
 * write TMP_Settings.instance.priorityFontAsset and set SupportsBold on the instance, which is
 * found through a lazy lookup by name.
 */
using System.Collections;
using System.Globalization;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    public class Fonts : MonoBehaviour
    {
        public const int DefaultCharacter = 63;

        public TMP_FontAsset MainTMPFont;
        public TMP_FontAsset TitleTMPFont;
        public TMP_FontAsset MainWithOutlineTMPFont;
        public TMP_FontAsset DefaultMainTMPFont;
        public TMP_FontAsset DefaultTitleTMPFont;
        public TMP_FontAsset DefaultMainWithOutlineTMPFont;
        public TMP_FontAsset PopUpTitleTMPFont;

        public bool SupportsBold { get; private set; }

        private static Fonts instance;

        public static Fonts Instance { get { if (instance == null) instance = GameObject.Find("Fonts").GetComponent<Fonts>(); return instance; } }

        public static void ForceLoadSimplifiedChinese()
        {
            // Loads synchronously, unlike SetLocaleAsync, and uses the same path the coroutine
            // builds for zh-CN.
            var fallbackMain = UnityEngine.Resources.Load<TMP_FontAsset>(string.Format("LocaleSpecific/{0}_MainFont", "zh-CN"));
            TMP_Settings.instance.priorityFontAsset = fallbackMain;
            Instance.SupportsBold = false;
        }

        /// <summary>
        /// Runs only when iterated as a coroutine, for example through StartCoroutine. Culture
        /// names are matched exactly, so ja-JP loads LocaleSpecific/ja-JP_MainFont, while any other
        /// name clears the priority font and turns bold back on.
        /// </summary>
        public static IEnumerator SetLocaleAsync(CultureInfo cultureInfo)
        {
            if (cultureInfo.Name == "ko-KR" || cultureInfo.Name == "zh-CN" || cultureInfo.Name == "zh-HK" || cultureInfo.Name == "th-TH" || cultureInfo.Name == "ja-JP")
            {
                var fontName = string.Empty;

                if (cultureInfo.Name == "ko-KR")  fontName = "MainFont";
                if (cultureInfo.Name == "zh-CN") fontName = "MainFont";
                if (cultureInfo.Name == "zh-HK") fontName = "MainFont";
                if (cultureInfo.Name == "th-TH") fontName = "MainFont";
                if (cultureInfo.Name == "ja-JP") fontName = "MainFont";
                if (cultureInfo.Name == "zh-HK") fontName = "MainFont";

                var fallbackMainLoader = UnityEngine.Resources.LoadAsync<TMP_FontAsset>(string.Format("LocaleSpecific/{0}_{1}", cultureInfo.Name, fontName));
                // Yielding the request suspends the coroutine until loading finishes, so the
                // priority font is set only after the load completes. The cast gives null when no
                // font asset exists at that path.
                yield return fallbackMainLoader;
                var fallbackMain = fallbackMainLoader.asset as TMP_FontAsset;

                TMP_Settings.instance.priorityFontAsset = fallbackMain;

                Instance.SupportsBold = false;
            }
            else
            {
                TMP_Settings.instance.priorityFontAsset = null;

                Instance.SupportsBold = true;
            }
        }
    }
}
