/*
 * Wraps the locally stored best score as a scoreboard query result, so a local service can answer
 * score requests with a list of at most one entry.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Unity.Assets.Stats
{
    /// <summary>
    /// Local result that holds at most the one stored high score. Offset is always 0 and the state
    /// is always Success.
    /// </summary>
    public class UnityScoreboardResult : IScoreboardGetResult
    {
        public UnityScoreboardResult(UnityScoreboardService scoreboardService, ScoreboardId scoreboardId, ScoreboardType scoreboardType, PlayerId playerId)
        {
            Offset = 0;
            ScoreboardResultState = ScoreboardResultState.Success;
            ScoreboardId = scoreboardId;
            ScoreboardType = scoreboardType;
            PlayerId = playerId;
            Scores = new List<IScore>();
            // The score is read once, at construction, through the service's cache. A later save
            // therefore leaves this result's list unchanged, and an empty list means no score is
            // stored for that scoreboard.
            var score = scoreboardService.LoadHighScore(scoreboardId);
            var i = 0;
            if (score != null)
            {
                Scores.Add(score);
                i++;
            }
        }

        public int Offset { get; private set; }
        public ScoreboardResultState ScoreboardResultState { get; private set; }
        public ScoreboardId ScoreboardId { get; private set; }
        public ScoreboardType ScoreboardType { get; private set; }
        public PlayerId PlayerId { get; private set; }
        /// <summary>
        /// Holds the same score object the service caches, not a copy made here.
        /// </summary>
        public List<IScore> Scores { get; private set; }

        /// <summary>
        /// Dispose and TryCancel have nothing to release or stop, since the result is complete once
        /// constructed.
        /// </summary>
        public void Dispose()
        {
        }

        public void TryCancel()
        {
        }
    }
}
