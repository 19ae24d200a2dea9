/*
 * Score fetch result with page offset, player, board type and scores; TryCancel is void and gives
 * no outcome.
 */
using Bellalin.Common.Models.Players;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Stats
{
    public interface IScoreboardGetResult : IScoreboardResult, IDisposable
    {
        int Offset { get; }
        PlayerId PlayerId { get; }
        ScoreboardType ScoreboardType { get; }
        List<IScore> Scores { get; }

        void TryCancel();
    }
}
