/*
 * Serves scoreboard reads and writes through the network result classes, with a time-limited cache
 * of read results. Cached results sit in two parallel lists, one entry and one request time at the
 * same index, and every add or remove changes both. FetchScores returns a cached result for the
 * same scoreboard, type and player while it is younger than the cache time and not in Error;
 * otherwise it queries again, for every configured type or only the requested one, and returns the
 * newest match. SaveHighScore sends a score only when it belongs to a local network profile and
 * beats that player's cached value, and first drops every cached result for that scoreboard.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using System.Linq;
using System;

namespace Bellalin.Common.Models.Stats
{
    public class NetworkScoreboardService : IScoreboardService
    {
        /// <summary>
        /// Index i here pairs with index i in scoreboardTimes; both lists must always be changed
        /// together.
        /// </summary>
        private readonly List<IScoreboardGetResult> scoreboardResults = new List<IScoreboardGetResult>();
        private readonly List<DateTime> scoreboardTimes = new List<DateTime>();
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkTransport networkTransport;
        private readonly IPlayerProfileFactory playerProfileFactory;
        /// <summary>
        /// When true, a cache miss queries every type in scoreboardsToUse, not just the requested
        /// one.
        /// </summary>
        private readonly bool prefetchOtherScoreboardTypes;
        private readonly float scoreboardCacheTimeInMinutes;
        private readonly ScoreboardType[] scoreboardsToUse;

        public NetworkScoreboardService(INetworkMessageFactory networkMessageFactory, INetworkTransport networkTransport, IPlayerProfileFactory playerProfileFactory, bool prefetchOtherScoreboardTypes, float scoreboardCacheTimeInMinutes, ScoreboardType[] scoreboardsToUse)
        {
            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;
            this.playerProfileFactory = playerProfileFactory;
            this.prefetchOtherScoreboardTypes = prefetchOtherScoreboardTypes;
            this.scoreboardCacheTimeInMinutes = scoreboardCacheTimeInMinutes;
            this.scoreboardsToUse = scoreboardsToUse;
        }

        public IScoreboardSetResult SaveHighScore(ScoreboardId scoreboardId, IScore score)
        {
            IScoreboardSetResult result = null;

            // Returns null unless the profile is an INetworkProfile that has a network profile, is
            // local, and the score beats the cached one, so callers must handle a null result.
            if (score.PlayerProfile is INetworkProfile && score.PlayerProfile.HasNetworkProfile && ((INetworkProfile)(score.PlayerProfile)).IsLocal && IsScoreWorthy(score))
            {
                // Every type for this scoreboard is dropped, so the next FetchScores queries
                // again; disposing a still-Pending entry marks it Error.
                InvalidateCache(scoreboardId);
                result = new NetworkScoreboardSetResult(scoreboardId, score, networkMessageFactory, networkTransport);
            }

            return result;
        }

        public IScoreboardGetResult GetScores(IPlayerProfile profile, ScoreboardId scoreboardId, int pageOffset, int pageSize, ScoreboardType scoreboardType)
        {
            // Bypasses the cache: each call builds a new result, which sends its own query.
            return new NetworkScoreboardResult(profile, pageOffset, pageSize, scoreboardId, scoreboardType, networkMessageFactory, networkTransport, playerProfileFactory);
        }

        public IScoreboardGetResult FetchScores(ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageSize, IPlayerProfile profile)
        {
            var nowTime = DateTime.Now;
            var scoreboardCacheTimeSpan = TimeSpan.FromMinutes(scoreboardCacheTimeInMinutes);

            for (int i = 0; i < scoreboardResults.Count; i++)
            {
                if (scoreboardResults[i].ScoreboardId == scoreboardId && scoreboardResults[i].ScoreboardType == scoreboardType  && scoreboardResults[i].PlayerId == profile.PlayerId)
                {
                    // Only the first matching entry is checked; an Error entry or an expired one
                    // falls through to a fresh query.
                    if (scoreboardResults[i].ScoreboardResultState == ScoreboardResultState.Error)
                        break;

                    // With a 5-minute cache time, an entry made 3 minutes ago is returned even if
                    // it is still Pending.
                    if (nowTime - scoreboardTimes[i] < scoreboardCacheTimeSpan)
                        return scoreboardResults[i];
                    break;
                }
            }

            for (int i = 0; i < scoreboardsToUse.Count(); i++)
            {
                // Each type queried is first invalidated for this scoreboard across all players,
                // so one player's fetch also drops another player's entry of that type.
                if (prefetchOtherScoreboardTypes || scoreboardsToUse[i] == scoreboardType)
                {
                    InvalidateCache(scoreboardId, scoreboardsToUse[i]);
                    scoreboardResults.Add(GetScores(profile, scoreboardId, 0, pageSize, scoreboardsToUse[i]));
                    scoreboardTimes.Add(nowTime);

                }
            }

            // find the actual result we want

            for (int i = scoreboardResults.Count - 1; i >= 0; i--)
            {
                // The search runs from the end so the entry just added wins; if the requested type
                // is not in scoreboardsToUse, nothing new was added and only an older entry can
                // match, otherwise the exception below is thrown.
                if (scoreboardResults[i].ScoreboardId == scoreboardId && scoreboardResults[i].ScoreboardType == scoreboardType && scoreboardResults[i].PlayerId == profile.PlayerId)
                {
                    return scoreboardResults[i];
                }
            }

            throw new InvalidOperationException("Some thread race condition invalidated cache before we returned result");
        }

        /// <summary>
        /// A null type drops every type for the scoreboard; the player is not checked, and i--
        /// keeps the loop on the element that shifted into slot i.
        /// </summary>
        private void InvalidateCache(ScoreboardId scoreboardId, ScoreboardType? scoreboardType = null)
        {
            var nowTime = DateTime.Now;
            for (int i = 0; i < scoreboardResults.Count; i++)
            {
                if (scoreboardResults[i].ScoreboardId == scoreboardId && (!scoreboardType.HasValue || scoreboardType == scoreboardResults[i].ScoreboardType))
                {
                    scoreboardResults[i].Dispose();
                    scoreboardResults.RemoveAt(i);
                    scoreboardTimes.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Starts as worthy and checks, in each cached result for the same scoreboard, the first
        /// entry for the same player; a score with no cached entry is worthy.
        /// </summary>
        private bool IsScoreWorthy(IScore score)
        {
            bool isWorthy = true;
            for (int i = 0; isWorthy && i < scoreboardResults.Count; i++)
            {
                var result = scoreboardResults[i];
                if (result.ScoreboardId == score.ScoreboardId)
                {
                    for (int j = 0; j < result.Scores.Count; j++)
                    {
                        if (result.Scores[j].PlayerProfile.PlayerId == score.PlayerProfile.PlayerId)
                        {
                            // The new value must be strictly higher: cached 500 and new 500 gives
                            // false, and once false the outer loop stops.
                            isWorthy = score.Value > result.Scores[j].Value;
                            break;
                        }
                    }
                }
            }

            return isWorthy;
        }
    }
}
