namespace Bellalin.Unity.Assets.Simulations
{
    using System.Collections.Generic;
    using Common.Models.Resources;
    using Common.Models.Stats;
    using StatLabel = Common.Models.Utilities.Tuple<System.Func<bool, Common.Models.Resources.StringId>, Common.Models.Resources.StringId, System.Func<int, float>>;

    /// <summary>
    /// How the results lobby labels the stats the modes list for it (MatchModeSettings.LobbyStats):
    /// One gives the label (the singular form for one player, the plural form on the multiplayer
    /// menu), Two the value format and Three the stored value as shown.
    /// </summary>
    public static class ConfigureStatsView
    {
        public static readonly Dictionary<StatType, StatLabel> StatLabels = new Dictionary<StatType, StatLabel>
        {
            { StatType.MatchesInSession, Label(StringId.OneMostMatchesScoreType, StringId.MostMatchesScoreType) },
            { StatType.WinsInSession, Label(StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType) },
            { StatType.MarathonScoreInRound, Label(StringId.OneMostBlocksScoreType, StringId.MostBlocksScoreType) },
            { StatType.HeartbeatScoreInRound, Label(StringId.OneMostBlocksScoreType, StringId.MostBlocksScoreType) },
            { StatType.InfinipuzzleSegmentsCleared, Label(StringId.NumberOfSegmentsScoreType, StringId.NumberOfSegmentsScoreType) },
        };

        private static StatLabel Label(StringId one, StringId many)
        {
            return new StatLabel(isMultiplayer => isMultiplayer ? many : one, StringId.ScoreStatValue, value => value);
        }
    }
}
