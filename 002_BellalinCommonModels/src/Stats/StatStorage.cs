namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// Named values for the amounts the challenge tests compare stats against.
    /// </summary>
    public static class StatStorage
    {
        /// <summary>
        /// Stat amounts by name.
        /// </summary>
        public static class StatValue
        {
            public const int Zero = 0;
            public const int One = 1;
            public const int Two = 2;
            public const int Three = 3;
        }
    }
}
