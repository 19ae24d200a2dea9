namespace Bellalin.Common.Models.Replays
{
    /// <summary>
    /// A snapshot of a recording, as a recording repository takes and saves it.
    /// </summary>
    public class Replay
    {
    }
}
