/*
 * Submits one score over the network transport and waits for the server's answer. The constructor
 * subscribes to MessageReceived and then sends a score-add message built from the score's player,
 * character, platform, scoreboard, rank and value. A PersonalBest score-list reply for the same
 * scoreboard settles the state from the message and unsubscribes. If that reply holds exactly one
 * entry for the submitting player, Score is replaced with the server's values and IsNewHighScore
 * is set. Unlike the read result, Dispose leaves a Pending state as Pending.
 */
using System;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;

namespace Bellalin.Common.Models.Stats
{
    public class NetworkScoreboardSetResult : IScoreboardSetResult, IDisposable
    {

        public ScoreboardResultState ScoreboardResultState { get; private set; }

        public ScoreboardId ScoreboardId { get; private set; }
 
        public bool IsNewHighScore { get; private set; }

        public IScore Score { get; private set;}

        private readonly INetworkMessageFactory networkMessageFactory;

        private INetworkTransport networkTransport;

        public NetworkScoreboardSetResult(ScoreboardId scoreboardId, IScore score, INetworkMessageFactory networkMessageFactory, INetworkTransport networkTransport)
        {
            ScoreboardResultState = ScoreboardResultState.Pending;
            ScoreboardId = scoreboardId;
            Score = score;

            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;
            // The handler is attached before the send, so a reply arriving during the send is not
            // lost.
            this.networkTransport.MessageReceived += OnMessageReceived;


            var networkMessage = this.networkMessageFactory.CreateNetworkScoreAdd(score.PlayerProfile.PlayerId, score.CharacterIndex, score.PlatformType, scoreboardId, score.Rank, score.Value);
            this.networkTransport.SendServiceMessage(networkMessage);
        }

        public void Dispose()
        {
            CleanUpManagedResources();
        }

        private void CleanUpManagedResources()
        {
            if (networkTransport != null)
            {
                networkTransport.MessageReceived -= OnMessageReceived;
                networkTransport = null;
            }
        }

        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            HandleMessage(args.Message);
        }

        private void HandleMessage(NetworkMessage networkMessage)
        {
            if (ScoreboardResultState == ScoreboardResultState.Pending)
            {
                switch (networkMessage.MessageType)
                {
                    case NetworkMessageType.NetworkScoreList:
                        var scoreMessage = networkMessage as NetworkScoreListNetworkMessage;
                        OnScoreListMessage(scoreMessage);
                        break;
                }
            }
        }

        private void OnScoreListMessage(NetworkScoreListNetworkMessage message)
        {
            // Only PersonalBest lists for this scoreboard count; lists of other types are ignored
            // and the result stays Pending.
            if (message.ScoreboardId == ScoreboardId && message.ScoreboardType == ScoreboardType.PersonalBest)
            {
                // With zero or several entries, IsNewHighScore stays false, yet the state is still
                // taken from the message below.
                if (message.Scores.Count == 1)
                {
                    var scorePackage = message.Scores[0];
                    if (scorePackage.Player == Score.PlayerProfile.PlayerId)
                    {
                        // The local profile is kept instead of building one through a factory, and
                        // the name override is null so the name comes from that profile.
                        Score = new Score(ScoreboardId, null, scorePackage.Rank, scorePackage.Character, scorePackage.Score, scorePackage.PlatformType, Score.PlayerProfile);
                        IsNewHighScore = true;
                    }
                }
                ScoreboardResultState = message.ScoreboardResultState;
                CleanUpManagedResources();
            }
        }

    }

}
