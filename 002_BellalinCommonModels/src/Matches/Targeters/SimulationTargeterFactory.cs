using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Builds the targeter that the current match mode names; the Null type gives no targeter.
    /// </summary>
    public static class SimulationTargeterFactory
    {
        public static ISimulationTargeter GetSimulationTargeter(ISettings settings)
        {
            switch (settings.MatchModeSettings.SimulationTargeterType)
            {
                case SimulationTargeterType.Random:
                    return new RandomSimulationTargeter();
                case SimulationTargeterType.NewPuzzleSegmentToLowestNumberOfBoards:
                    return new LowestNumberOfBoardsSimulationTargeter();
                default:
                    return null;
            }
        }
    }
}
