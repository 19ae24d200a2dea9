namespace Bellalin.Unity.Assets.Simulations
{
    using System.Collections.Generic;
    using Common.Models.Resources;
    using Common.Models.Stats;
    using StatLabel = Common.Models.Utilities.Tuple<System.Func<bool, Common.Models.Resources.StringId>, Common.Models.Resources.StringId, System.Func<int, float>>;

    /// <summary>
    /// How the results lobby labels the stats the modes list for it (MatchModeSettings.LobbyStats):
    /// One gives the label (the same for one player and on the multiplayer menu), Two the value
    /// format and Three the stored value as shown. The labels are the stat names the stats screens
    /// use (StatGroups); the modes' score types carry the score itself.
    /// </summary>
    public static class ConfigureStatsView
    {
        public static readonly Dictionary<StatType, StatLabel> StatLabels = new Dictionary<StatType, StatLabel>
        {
            { StatType.MatchesInSession, Label(StringId.MatchesCompleted) },
            { StatType.WinsInSession, Label(StringId.ScoreStat) },
            { StatType.MarathonScoreInRound, Label(StringId.BlocksDestroyed) },
            { StatType.HeartbeatScoreInRound, Label(StringId.BlocksDestroyed) },
            { StatType.InfinipuzzleSegmentsCleared, Label(StringId.SegmentsCleared) },
        };

        private static StatLabel Label(StringId label)
        {
            return new StatLabel(isMultiplayer => label, StringId.ScoreStatValue, value => value);
        }
    }
}
