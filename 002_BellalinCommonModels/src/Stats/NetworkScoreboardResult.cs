/*
 * Requests one page of a scoreboard over a shared network transport and fills it in when the reply
 * arrives. The constructor subscribes to the transport's MessageReceived event and then sends a
 * score query. While the state is Pending, a score-list reply with the same scoreboard id and type
 * fills Scores, moves Offset to the lowest rank received, copies the reply's state and
 * unsubscribes. Completion and Dispose both go through CleanUpManagedResources, which nulls the
 * transport, so cleanup and TryCancel do nothing afterwards. Disposing before any reply turns a
 * Pending result into Error.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    public class NetworkScoreboardResult : IScoreboardGetResult, IDisposable
    {

        public int Offset { get; private set; }

        public ScoreboardResultState ScoreboardResultState { get; private set; }

        public ScoreboardId ScoreboardId { get; private set; }

        public ScoreboardType ScoreboardType { get; private set; }

        public PlayerId PlayerId { get; private set; }


        public List<IScore> Scores { get; private set; }

        private readonly INetworkMessageFactory networkMessageFactory;

        private readonly IPlayerProfileFactory playerProfileFactory;

        private INetworkTransport networkTransport;

        private int pageSize;

        /// <summary>
        /// Set once by TryCancel so at most one cancel message goes out per result.
        /// </summary>
        private bool cancelAttempted = false;

        public NetworkScoreboardResult(IPlayerProfile profile, int pageOffset, int pageSize, ScoreboardId scoreboardId, ScoreboardType scoreboardType, INetworkMessageFactory networkMessageFactory, INetworkTransport networkTransport, IPlayerProfileFactory playerProfileFactory)
        {
            Offset = pageOffset;
            ScoreboardResultState = ScoreboardResultState.Pending;
            ScoreboardId = scoreboardId;
            ScoreboardType = scoreboardType;
            Scores = new List<IScore>();

            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;
            // Subscribing comes before the send, so a reply raised during or right after
            // SendServiceMessage already reaches OnMessageReceived.
            this.networkTransport.MessageReceived += OnMessageReceived;
            this.playerProfileFactory = playerProfileFactory;

            PlayerId = profile.PlayerId;
            this.pageSize = pageSize;

            var networkMessage = this.networkMessageFactory.CreateNetworkQueryScores(PlayerId, scoreboardId, scoreboardType, pageOffset, pageSize);
            this.networkTransport.SendServiceMessage(networkMessage);
        }

        public void Dispose()
        {
            CleanUpManagedResources();
        }

        public void TryCancel()
        {
            // A cancel is sent only while Pending, still subscribed and not tried before; the
            // state is not changed here, so the result stays Pending until a reply arrives or
            // Dispose marks it Error.
            if (ScoreboardResultState == ScoreboardResultState.Pending && networkTransport != null && !cancelAttempted)
            {
                cancelAttempted = true;
                var networkMessage = networkMessageFactory.CreateNetworkQueryScoresCancel(PlayerId, ScoreboardId,
                    ScoreboardType, Offset, pageSize);
                networkTransport.SendServiceMessage(networkMessage);
            }
        }

        private void CleanUpManagedResources()
        {
            // The null check makes cleanup run its body once, whether it is reached from Dispose
            // or from a completed reply.
            if (networkTransport != null)
            {
                networkTransport.MessageReceived -= OnMessageReceived;
                networkTransport = null;

                // if we get killed here it means we never got a response at all
                if(ScoreboardResultState == ScoreboardResultState.Pending)
                    ScoreboardResultState = ScoreboardResultState.Error;
            }
        }

        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            HandleMessage(args.Message);
        }

        private void HandleMessage(NetworkMessage networkMessage)
        {
            // Once the state has left Pending, every later message is ignored, so a result is
            // filled at most once.
            if (ScoreboardResultState == ScoreboardResultState.Pending)
            {
                switch (networkMessage.MessageType)
                {
                    case NetworkMessageType.NetworkScoreList:
                        // Only score-list messages are acted on; every other message type falls
                        // through the switch.
                        var scoreMessage = networkMessage as NetworkScoreListNetworkMessage;
                        OnScoreListMessage(scoreMessage);
                        break;
                }
            }
        }

        private void OnScoreListMessage(NetworkScoreListNetworkMessage message)
        {
            // The transport is shared, so replies meant for other requests arrive here too; id and
            // type are matched, but the player is not.
            if (message.ScoreboardId == ScoreboardId && message.ScoreboardType == ScoreboardType)
            {
                // Offset becomes the lowest rank in the reply: ranks 11, 12 and 13 give 11, and an
                // empty list leaves int.MaxValue, which is turned into 0.
                int minRank = int.MaxValue;
                // successfully got a score list.
                for (int i = 0; i < message.Scores.Count; i++)
                {
                    var scorePackage = message.Scores[i];
                    if (scorePackage.Rank < minRank)
                        minRank = scorePackage.Rank;
                    // The name override is null, so each Score's PlayerName comes from the profile
                    // the factory builds.
                    var profile = playerProfileFactory.CreateNetworkProfile(scorePackage.Player);
                    var score = new Score(ScoreboardId, null, scorePackage.Rank, scorePackage.Character, scorePackage.Score, scorePackage.PlatformType, profile);
                    Scores.Add(score);
                }

                if (minRank == int.MaxValue)
                    minRank = 0;

                Offset = minRank;
                // The state comes from the server's message rather than being forced to success;
                // cleanup follows so no later message changes it.
                ScoreboardResultState = message.ScoreboardResultState;
                CleanUpManagedResources();
            }

        }
    }
}
