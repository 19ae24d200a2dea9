using Bellalin.Common.Models.Stats;

namespace Bellalin.Unity.Assets.Stats
{
    public class UnityScoreboardSetResult : IScoreboardSetResult
    {
        /// <summary>
        /// score is the best score after the save. It is the earlier score when isNewHighScore is
        /// false. The state is always Success.
        /// </summary>
        public UnityScoreboardSetResult(ScoreboardId scoreboardId, bool isNewHighScore, IScore score)
        {
            ScoreboardResultState = ScoreboardResultState.Success;
            ScoreboardId = scoreboardId;
            IsNewHighScore = isNewHighScore;
            Score = score;
        }

        public ScoreboardResultState ScoreboardResultState { get; private set; }
        public ScoreboardId ScoreboardId { get; private set; }
        public bool IsNewHighScore { get; private set; }
        public IScore Score { get; private set; }

        public void Dispose()
        {
        }
    }
}
