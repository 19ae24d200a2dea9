namespace Bellalin.Common.Models.DancingAvatars
{
    // This enum is serialized to cloud data - DO NOT reorder or rename values
    public enum EmotionType
    {
        /// <summary>
        /// Stored by position, so new emotions go at the end.
        /// </summary>
        Neutral,
        Happy,
        Upset
    }
}
