/*
 * Whether a match shows no time, the elapsed match time, or the time remaining.
 */
namespace Bellalin.Common.Models.Matches
{
    public enum TimeType
    {
        None,
        MatchTime,
        TimeRemaining,
    }
}
