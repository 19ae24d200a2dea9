/*
 * Creates the CountingDown state for a match, flagged for join in progress.
 */
using Bellalin.Common.Models.Matches.States;

namespace Bellalin.Common.Models.Matches
{
    public interface ICountingDownFactory
    {
        CountingDown Create(IMatch match, bool isJoinInProgress);
    }
}
