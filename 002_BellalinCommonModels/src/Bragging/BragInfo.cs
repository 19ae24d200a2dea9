/*
 * Describes what a brag is about, and the constructor chosen decides which: an arcade score on a
 * scoreboard, a completed challenge, or a completed story level. Each constructor sets the
 * matching BragReason and fills the unused fields with defaults: a null challenge, the OverallXp
 * scoreboard, and a zero score or level.
 */
namespace Bellalin.Common.Models.Bragging
{
    using Common.Models.Challenges;
    using Common.Models.Stats;

    public struct BragInfo
    {
        public BragInfo(ScoreboardId scoreboardId, int score)
            : this()
        {
            this.BragReason = BragReason.PostArcadeLobby;
            this.Challenge = null;
            this.ScoreboardId = scoreboardId;
            this.Score = score;
            this.LevelId = 0;
        }

        public BragInfo(Challenge challenge)
            : this()
        {
            this.BragReason = BragReason.QuestCompleted;
            this.Challenge = challenge;
            this.ScoreboardId = ScoreboardId.OverallXp;
            this.Score = 0;
            this.LevelId = 0;
        }

        public BragInfo(int levelId)
            : this()
        {
            this.BragReason = BragReason.StoryLevelCompleted;
            this.Challenge = null;
            this.ScoreboardId = ScoreboardId.OverallXp;
            this.Score = 0;
            this.LevelId = levelId;
        }

        /// <summary>
        /// Only the constructors set this. Read it before using the other fields, since fields that
        /// don't belong to this reason hold defaults.
        /// </summary>
        public BragReason BragReason { get; private set; }

        public ScoreboardId ScoreboardId { get; private set; }

        public int Score { get; private set; }

        public int LevelId { get; private set; }

        public Challenge Challenge { get; private set; }
    }
}
