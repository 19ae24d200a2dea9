namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// A snapshot of a recording, named by the replay it was taken from.
    /// </summary>
    public class Replay
    {
        public Replay(ReplayId id)
        {
            this.Id = id;
        }

        public ReplayId Id { get; private set; }
    }
}
