namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    using Common.Models.Settings;

    /// <summary>
    /// Puzzle level matches use the base match settings unchanged.
    /// </summary>
    internal class PuzzleLevelSettings : MatchModeSettings
    {
    }
}
