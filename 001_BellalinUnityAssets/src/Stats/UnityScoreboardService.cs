/*
 * Keeps one best score per scoreboard in PlayerPrefs, under four keys made from the scoreboard id
 * plus _Name, _Character, _Value and _Plat. It also caches the last loaded or saved score in
 * memory. SaveHighScore goes through LoadHighScore, so its comparison uses the cache or storage.
 * Both query methods build a result that reads that same single score.
 */
using System;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;
using UnityEngine;

namespace Bellalin.Unity.Assets.Stats
{
    public class UnityScoreboardService : IScoreboardService
    {
        /// <summary>
        /// Cache of the most recently loaded or saved score; it may belong to another scoreboard,
        /// so each read checks its id.
        /// </summary>
        private IScore highScore;

        /// <summary>
        /// Creates the service; stored PlayerPrefs keys, including saved scores, are kept.
        /// </summary>
        public UnityScoreboardService()
        {
        }

        public IScore LoadHighScore(ScoreboardId modeType)
        {
            if (highScore == null || highScore.ScoreboardId != modeType)
            {
                var prefKey = modeType.ToString();
                // The _Name key marks a stored score; without it null is returned and the cache is
                // left as it was.
                if (!PlayerPrefs.HasKey(prefKey + "_Name"))
                {
                    return null;
                }

                // The platform is stored as its enum name and parsed back; Enum.Parse throws if
                // the stored text names no member.
                highScore = new Score(modeType, PlayerPrefs.GetString(prefKey + "_Name"), 1, PlayerPrefs.GetInt(prefKey + "_Character"), PlayerPrefs.GetInt(prefKey + "_Value"),
                    (PlatformServicesType) Enum.Parse(typeof (PlatformServicesType), PlayerPrefs.GetString(prefKey + "_Plat")), null);

                return highScore;
            }
            return highScore;
        }

        public IScoreboardSetResult SaveHighScore(ScoreboardId scoreboardId, IScore score)
        {
            var isHighScore = false;
            var best = LoadHighScore(scoreboardId);
            // Only a strictly higher value replaces the stored one: with 100 stored, a new 100 is
            // not saved and the result carries the earlier 100 with IsNewHighScore false.
            if (best == null || (score.Value > best.Value))
            {
                isHighScore = true;
                highScore = score;
                var prefKey = scoreboardId.ToString();
                PlayerPrefs.SetString(prefKey + "_Name", score.PlayerName);
                PlayerPrefs.SetInt(prefKey + "_Character", score.CharacterIndex);
                PlayerPrefs.SetInt(prefKey + "_Value", score.Value);
                PlayerPrefs.SetString(prefKey + "_Plat", score.PlatformType.ToString());
                // PlayerPrefs.Save writes the four keys to disk now rather than when the
                // application quits.
                PlayerPrefs.Save();
            }
            return new UnityScoreboardSetResult(scoreboardId, isHighScore, highScore);
        }

        public IScoreboardGetResult GetScores(IPlayerProfile profile, ScoreboardId scoreboardId, int pageOffset, int pageSize, ScoreboardType scoreboardType)
        {
            // A null profile throws here when its PlayerId is read.
            return new UnityScoreboardResult(this, scoreboardId, scoreboardType, profile.PlayerId);
        }

        public IScoreboardGetResult FetchScores(ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageSize, IPlayerProfile profile)
        {
            return new UnityScoreboardResult(this, scoreboardId, scoreboardType, profile.PlayerId);
        }
    }
}
