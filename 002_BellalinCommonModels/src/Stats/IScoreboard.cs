/*
 * A lobby slot that shows one scoreboard's scores, tracks the selected entry and viewport offset,
 * and opens the selected profile. It is disposable.
 */
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Resources;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Stats
{
    public interface IScoreboard : ILobbySlot, IDisposable
    {
        StringId CurrentMode { get; set; }
        ScoreboardId SelectedScoreboardId { get; }
        ScoreboardType SelectedScoreboardType { get; }
        List<IScore> Scores { get; }
        /// <summary>
        /// Settable, unlike the read-only ViewportOffset.
        /// </summary>
        int SelectedScoreIndex { get; set; }
        int ViewportOffset { get; }
        ScoreboardResultState State { get; }
        StringId ScoreValue { get; }

        void OpenSelectedProfile();
    }
}
