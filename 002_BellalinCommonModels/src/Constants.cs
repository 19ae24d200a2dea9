using System;
using System.Globalization;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models
{
    /// <summary>
    /// Clock, calendar and culture values shared by the model. Versions and dates are counted from
    /// BaseDate: Now in seconds, the Today values in days.
    /// </summary>
    public static class Constants
    {
        public static readonly DateTime BaseDate = new DateTime(2015, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The cultures a player can pick (one per language option), in the order their index is
        /// saved (index + 1, 0 meaning the system culture).
        /// </summary>
        public static readonly CultureInfo[] SupportedCultures =
        {
            CultureInfo.GetCultureInfo("ar-AE"),
            CultureInfo.GetCultureInfo("cs-CZ"),
            CultureInfo.GetCultureInfo("da-DK"),
            CultureInfo.GetCultureInfo("de-DE"),
            CultureInfo.GetCultureInfo("en-US"),
            CultureInfo.GetCultureInfo("es-ES"),
            CultureInfo.GetCultureInfo("fi-FI"),
            CultureInfo.GetCultureInfo("fr-FR"),
            CultureInfo.GetCultureInfo("hu-HU"),
            CultureInfo.GetCultureInfo("it-IT"),
            CultureInfo.GetCultureInfo("ja-JP"),
            CultureInfo.GetCultureInfo("ko-KR"),
            CultureInfo.GetCultureInfo("nl-NL"),
            CultureInfo.GetCultureInfo("nn-NO"),
            CultureInfo.GetCultureInfo("pl-PL"),
            CultureInfo.GetCultureInfo("pt-BR"),
            CultureInfo.GetCultureInfo("ro-RO"),
            CultureInfo.GetCultureInfo("ru-RU"),
            CultureInfo.GetCultureInfo("sv-SE"),
            CultureInfo.GetCultureInfo("th-TH"),
            CultureInfo.GetCultureInfo("tr-TR"),
            CultureInfo.GetCultureInfo("uk-UA"),
            CultureInfo.GetCultureInfo("zh-CN"),
            CultureInfo.GetCultureInfo("zh-HK"),
        };

        /// <summary>
        /// The platform's culture; null until SetDefaultCulture is given a culture code.
        /// </summary>
        public static CultureInfo DefaultCulture { get; private set; }

        public static void SetDefaultCulture(string cultureCode)
        {
            DefaultCulture = string.IsNullOrEmpty(cultureCode) ? null : CultureInfo.GetCultureInfo(cultureCode);
        }

        /// <summary>
        /// Seconds since BaseDate, used as the version stamp of saved values.
        /// </summary>
        public static uint Now()
        {
            return (uint)(DateTime.UtcNow - BaseDate).TotalSeconds;
        }

        /// <summary>
        /// Days since BaseDate in universal time.
        /// </summary>
        public static int Today()
        {
            return (int)(DateTime.UtcNow - BaseDate).TotalDays;
        }

        /// <summary>
        /// Days since BaseDate on the local calendar, so the day turns at local midnight.
        /// </summary>
        public static int TodayLocaleSpecific()
        {
            return (int)(DateTime.Now.Date - BaseDate.Date).TotalDays;
        }

        /// <summary>
        /// One of the eleven modifiers, a different one each day in turn.
        /// </summary>
        public static ConfigurationModifier ModifierOfTheDay()
        {
            return (ConfigurationModifier)(1 << (Today() % 11));
        }
    }
}
