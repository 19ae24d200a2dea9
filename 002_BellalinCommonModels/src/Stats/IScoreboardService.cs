/*
 * Saves a high score and reads pages of scores for a profile and board.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public interface IScoreboardService
    {
        IScoreboardSetResult SaveHighScore(ScoreboardId modeType, IScore score);

        IScoreboardGetResult GetScores(IPlayerProfile profile, ScoreboardId scoreboardId, int pageOffset,
            int pageSize, ScoreboardType scoreboardType);

        /// <summary>
        /// Same inputs as GetScores minus the page offset, in another order: board, type, page
        /// size, profile.
        /// </summary>
        IScoreboardGetResult FetchScores(ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageSize,
            IPlayerProfile profile);
    }
}
