namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// The tug-of-war level groups whose timer challenges require a modifier; each value is the
    /// bit of that modifier in Settings.ConfigurationModifier.
    /// </summary>
    public enum AchievementBucketId : ushort
    {
        /// <summary>Level 1009: second shot pass-through.</summary>
        TugOfWarLevel10 = 0x0100,
        /// <summary>Level 1109: no repeated columns.</summary>
        TugOfWarLevel11 = 0x0200,
    }
}
