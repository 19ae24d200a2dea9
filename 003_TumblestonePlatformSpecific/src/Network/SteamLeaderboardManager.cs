using System.Collections.Generic;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;

namespace Tumblestone.PlatformSpecific.Network
{
    /// <summary>
    /// Keeps one SteamLeaderboard per scoreboard id, created on first use, and forwards their
    /// responses through one event.
    /// </summary>
    class SteamLeaderboardManager
    {
        /// <summary>
        /// Instance of the message factory.
        /// </summary>
        private readonly INetworkMessageFactory networkMessageFactory;
	
        /// <summary>
        /// List of active leaderboards.
        /// </summary>
        private readonly List<SteamLeaderboard> leaderboards;

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamLeaderboardManager"/> class.
        /// </summary>
        /// <param name="networkMessageFactory">Network message factory.</param>
        public SteamLeaderboardManager(INetworkMessageFactory networkMessageFactory)
        {
            this.networkMessageFactory = networkMessageFactory;
            this.leaderboards = new List<SteamLeaderboard>();
        }

        /// <summary>
        /// Occurs when [message received].
        /// </summary>
        public event System.EventHandler<NetworkMessageEventArgs> MessageReceived;
	
        /// <summary>
        /// Clean up managed resources.
        /// </summary>
        public void CleanUpManagedResources()
        {
            // Handlers are detached first so the failure responses sent during native cleanup
            // don't reach subscribers.
            leaderboards.ForEach(l => l.MessageReceived -= this.OnLeaderboardMessageReceived);

            this.CleanupNativeResources();
        }

        /// <summary>
        /// Clean up native and managed resources.
        /// </summary>
        public void CleanupNativeResources()
        {
            // Each leaderboard cancels its own pending requests; the list is then cleared so later
            // messages create fresh leaderboards.
            leaderboards.ForEach(l => l.CleanupNativeResources());
            leaderboards.Clear();
        }

        /// <summary>
        /// Adds the score.
        /// </summary>
        /// <param name="message">The network message.</param>
        public void AddScore(NetworkScoreNetworkMessage message)
        {
            this.SendMessageForLeaderboard(message.ScoreboardId, message);
        }

        /// <summary>
        /// Queries the scores.
        /// </summary>
        /// <param name="message">The network message.</param>
        public void QueryScores(QueryScoresNetworkMessage message)
        {
            this.SendMessageForLeaderboard(message.ScoreboardId, message);
        }

	
        /// <summary>
        /// Sends the message for a specified leaderboard.
        /// </summary>
        /// <param name="scoreboardId">Scoreboard identifier.</param>
        /// <param name="message">Network message.</param>
        private void SendMessageForLeaderboard(ScoreboardId scoreboardId, NetworkMessage message)
        {
            // Linear lookup; at most one leaderboard per id exists because every entry is added
            // through this method.
            SteamLeaderboard leaderboard = this.leaderboards.Find(l => l.ScoreboardId == scoreboardId);

            if (leaderboard == null)
            {
                leaderboard = new SteamLeaderboard(scoreboardId, networkMessageFactory);
                leaderboard.MessageReceived += this.OnLeaderboardMessageReceived;

                this.leaderboards.Add(leaderboard);
            }

            leaderboard.EnqueueMessage(message);
        }
        /// <summary>
        /// Called when [leaderboard message received].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="Bellalin.Common.Models.Network.NetworkMessageEventArgs"/> instance containing the event data.</param>
        private void OnLeaderboardMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            // The null check covers the case of no subscribers, since raising an empty event would
            // throw.
            if (this.MessageReceived != null)
            {
                this.MessageReceived(sender, args);
            }
        }
    }

}
