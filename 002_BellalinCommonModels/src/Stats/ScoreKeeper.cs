/*
 * Records a single player's main stat as a scoreboard high score at the end of a round. StartRound
 * releases any pending save result. Only when there is exactly one player and both stat types are
 * given does it remember that player's profile, platform and main stat; otherwise watching is
 * turned off. StopRound then reads the main stat and hands a Score to the scoreboard service. It
 * keeps the returned result until the next round, the next save or Dispose.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public class ScoreKeeper : IDisposable
    {
        private readonly IScoreboardService service;
        private int previousHighScore;
        private IPlayerProfile playerToWatch;
        private PlatformServicesType playerToWatchPlatformType;
        private ScoreboardId scoreboardId;
        private StatType mainStat;
        /// <summary>
        /// Result of the latest save; owned here and disposed before being replaced or cleared.
        /// </summary>
        private IScoreboardSetResult setResult;
        public ScoreKeeper(IScoreboardService service, ScoreboardId scoreboardId)
        {
            this.service = service;
            this.scoreboardId = scoreboardId;
        }

        public void StartRound(List<IPlayer> players, StatType? bestMainStat, StatType? mainStat)
        {
            if(setResult != null)
            {
                setResult.Dispose();
                this.setResult = null;
            }
            if(players.Count == 1 && bestMainStat != null && mainStat != null)
            {
                IPlayer player = players[0];
                this.playerToWatch = player.Profile;
                this.playerToWatchPlatformType = player.Profile.PlatformServicesType;
                this.mainStat = mainStat.Value;
                previousHighScore = playerToWatch.Stats.Get(bestMainStat.Value);
            }
            else
            {
                // Clearing this makes StopRound skip saving, for example with two players or a
                // missing stat type.
                this.playerToWatch = null;
            }
        }

        public void StopRound(float gameTime)
        {
            if(playerToWatch != null)
            {
                // Reads the current main stat, not the best one, as the score to submit.
                int newHighScore = playerToWatch.Stats.Get(mainStat);

                Score score = new Score(scoreboardId, null, 0, playerToWatch.CharacterIndex, newHighScore, playerToWatchPlatformType, playerToWatch);
                if(this.setResult != null)
                {
                    setResult.Dispose();
                }
                this.setResult = service.SaveHighScore(scoreboardId, score);
            }
        }

        public void Dispose()
        {
            if(setResult != null)
            {
                setResult.Dispose();
                setResult = null;
            }
        }
    }
}
