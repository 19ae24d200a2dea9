/*
 * The phases of a match, from Configuring at zero through countdown, play and round end to
 * Destroying.
 */
namespace Bellalin.Common.Models.Matches
{
    public enum MatchState
    {
        Configuring,
        CountingDown,
        Playing,
        GameOverScreen,
        RoundStopping,
        RoundOver,
        RoundTransition,
        Destroying
    }
}
