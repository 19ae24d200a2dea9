namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    using Common.Models.Settings;

    /// <summary>
    /// Infinipuzzle matches use the base match settings unchanged.
    /// </summary>
    internal class InfinipuzzleSettings : MatchModeSettings
    {
    }
}
