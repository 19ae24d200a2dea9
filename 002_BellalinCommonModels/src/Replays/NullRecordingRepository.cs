namespace Bellalin.Common.Models.Replays
{
    using Bellalin.Common.Models.Commands;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Stats;

    /// <summary>
    /// Recording repository that records nothing: snapshots are null and saves are ignored.
    /// </summary>
    public class NullRecordingRepository : IRecordingRepository
    {
        public Replay TakeSnapshot(ReplayId replayId)
        {
            return null;
        }

        public void SaveReplay(Replay replay, string playerName, IStringDescription highlight, StringId modeName, ScoreboardId scoreboardId)
        {
        }
    }
}
