/*
 * Base result: a state and the scoreboard it concerns; disposable.
 */
using System;

namespace Bellalin.Common.Models.Stats
{
    public interface IScoreboardResult : IDisposable
    {
        ScoreboardResultState ScoreboardResultState { get; }
        ScoreboardId ScoreboardId { get; }
    }
}
