/*
 * Result of saving a score: whether it is a new high score, and the score.
 */
using System;

namespace Bellalin.Common.Models.Stats
{
    public interface IScoreboardSetResult : IScoreboardResult, IDisposable
    {
        bool IsNewHighScore { get; }
        IScore Score { get; }
    }
}
