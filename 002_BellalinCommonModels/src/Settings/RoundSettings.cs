/*
 * Tracks a round's elapsed time and exposes it scaled by ten and truncated, so 12.37 gives 123.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class RoundSettings
    {
        public RoundSettings()
        {
        }

        public float ElapsedTime { get; set; }

        public int ElapsedTimeAsStat
        {
            get 
            {
                return((int)(this.ElapsedTime * 10d));
            }
        }
    }
}
