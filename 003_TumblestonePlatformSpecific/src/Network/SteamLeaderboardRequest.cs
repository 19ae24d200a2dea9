/*
 * Runs one leaderboard network message, either a score upload or a score query, as an asynchronous
 * Steamworks call on an already opened leaderboard handle, then answers the owning
 * SteamLeaderboard with a score list built by the message factory. HandleMessage starts the call
 * and stores the handle; OnScoreUploaded or OnLeaderboardEntries builds the response, calls
 * OnMessageReceived and then RemoveMessage. The hasCompleted flag links these callbacks to
 * CleanupNativeResources: cleanup cancels any pending Steam call and, if no callback has finished,
 * sends an Error score list instead. Once a callback has set the flag, cleanup sends nothing more.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Steamworks;
using Tumblestone.PlatformSpecific.Players;

namespace Tumblestone.PlatformSpecific.Network
{
    class SteamLeaderboardRequest
    {
        /// <summary>
        /// Instance of the message factory.
        /// </summary>
        private readonly INetworkMessageFactory networkMessageFactory;

        /// <summary>
        /// The leaderboard that created and owns this request.
        /// </summary>
        private SteamLeaderboard parentLeaderboard;

        /// <summary>
        /// If completed, a message is returned offline to free up unmanaged resources, and to ensure no more callbacks are invoked, but it should have been unregistered.
        /// </summary>
        private bool hasCompleted;

        /// <summary>
        /// Host id for currently opended leaderboard.
        /// </summary>
        private SteamLeaderboard_t leaderboardHandle;

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamLeaderboardRequest"/> class.
        /// </summary>
        /// <param name="parentLeaderboard">The parent leaderboard.</param>
        /// <param name="message">The initial message to handle.</param>
        /// <param name="networkMessageFactory">Instance of the message factory.</param>
        public SteamLeaderboardRequest(SteamLeaderboard parentLeaderboard, NetworkMessage message, INetworkMessageFactory networkMessageFactory)
        {
            this.parentLeaderboard = parentLeaderboard;
            this.NetworkMessage = message;
            this.networkMessageFactory = networkMessageFactory;

            // Only score-add messages are marked blocking; queries and score lists are not.
            this.IsBlockingMessage = message.MessageType == NetworkMessageType.NetworkScoreAdd;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a blocking message.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is a blocking message; otherwise, <c>false</c>.
        /// </value>
        public bool IsBlockingMessage { get; private set; }

        /// <summary>
        /// Gets the originating network message.
        /// </summary>
        /// <value>
        /// The network message.
        /// </value>
        public NetworkMessage NetworkMessage { get; private set; }

        /// <summary>
        /// Cleanups the native resources.
        /// </summary>
        public void CleanupNativeResources()
        {
            // The callbacks null these fields themselves, so a non-null field means a Steam call
            // is still pending. Cancelling it keeps Steam from invoking a callback on this request
            // after its parent is released below.
            if(this.callResultLeaderboardScoresDownloaded != null)
            {
                this.callResultLeaderboardScoresDownloaded.Cancel();
                this.callResultLeaderboardScoresDownloaded = null;
            }

            if(this.callResultLeaderboardScoreUploaded != null)
            {
                this.callResultLeaderboardScoreUploaded.Cancel();
                this.callResultLeaderboardScoreUploaded = null;
            }

            // The parent still gets an answer when no callback has finished: an Error score list
            // with no entries. A query keeps its requested scoreboard type, and a score upload
            // reports PersonalBest, the same type OnScoreUploaded uses. Other message types
            // complete without any response.
            if (this.hasCompleted == false)
            {
                this.hasCompleted = true;

                if (this.NetworkMessage is QueryScoresNetworkMessage)
                {
                    var message = (this.NetworkMessage as QueryScoresNetworkMessage);

                    List<NetworkScoreNetworkMessage> scores = new List<NetworkScoreNetworkMessage>();

                    NetworkMessage response = this.networkMessageFactory.CreateNetworkScoreList(
                        ScoreboardResultState.Error,
                        scores,
                        message.ScoreboardId,
                        message.ScoreboardType);

                    this.parentLeaderboard.OnMessageReceived(response);
                }
                else if (this.NetworkMessage is NetworkScoreNetworkMessage)
                {
                    var message = (this.NetworkMessage as NetworkScoreNetworkMessage);

                    List<NetworkScoreNetworkMessage> scores = new List<NetworkScoreNetworkMessage>();

                    NetworkMessage response = this.networkMessageFactory.CreateNetworkScoreList(
                        ScoreboardResultState.Error,
                        scores,
                        message.ScoreboardId,
                        ScoreboardType.PersonalBest);

                    this.parentLeaderboard.OnMessageReceived(response);
                }
            }

            // Cleanup is the last step for this request, so the reference to the owning
            // leaderboard is released here.
            this.parentLeaderboard = null;
        }

        /// <summary>
        /// Handles the message.
        /// </summary>
        /// <param name="leaderboardHandle">Host id for currently opended leaderboard.</param>
        public void HandleMessage(SteamLeaderboard_t leaderboardHandle)
        {
            // Stored so that both callbacks can compare it with the leaderboard handle in the
            // Steam result and treat a mismatch as an error.
            this.leaderboardHandle = leaderboardHandle;

            switch (this.NetworkMessage.MessageType)
            {
                case NetworkMessageType.NetworkScoreAdd:

                    this.AddScoreInternal(leaderboardHandle);

                    break;

                case NetworkMessageType.NetworkQueryScores:

                    this.QueryScoresInternal(leaderboardHandle);

                    break;

                // A score list needs no Steam call, so nothing is started and no callback will
                // answer it.
                case NetworkMessageType.NetworkScoreList:

                    break;

                default:
                    // Any other message type cannot be sent to Steam, so it throws with the type
                    // name as the message.
                    throw new NotSupportedException(NetworkMessage.MessageType.ToString());
            }
        }

        /// <summary>
        /// Adds the score to the leaderboard.
        /// </summary>
        /// <param name="leaderboardHandle">Host id for currently opended leaderboard.</param>
        private void AddScoreInternal(SteamLeaderboard_t leaderboardHandle)
        {
            NetworkScoreNetworkMessage message = this.NetworkMessage as NetworkScoreNetworkMessage;

            // Two detail values are stored with the score, first the character and then the
            // platform type as an int. OnLeaderboardEntries reads them back in this order and
            // skips entries without exactly two.
            int[] details = new int[2] { message.Character, (int)message.PlatformType };

            // KeepBest makes Steam keep the user's best score. An upload that does not beat it
            // succeeds but leaves m_bScoreChanged at zero.
            SteamAPICall_t apiCall = SteamUserStats.UploadLeaderboardScore(leaderboardHandle, ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest, message.Score, details, details.Length);

            // The CallResult routes the finished call to OnScoreUploaded. It is kept in a field so
            // cleanup can cancel it.
            this.callResultLeaderboardScoreUploaded = new CallResult<LeaderboardScoreUploaded_t>(this.OnScoreUploaded, apiCall);
        }

        /// <summary>
        /// Queries the scores on the leaderboard.
        /// </summary>
        /// <param name="leaderboardHandle">Host id for currently opended leaderboard.</param>
        private void QueryScoresInternal(SteamLeaderboard_t leaderboardHandle)
        {
            QueryScoresNetworkMessage message = this.NetworkMessage as QueryScoresNetworkMessage;
            var leaderboardDataRequest = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobal;

            // Global ranks start at 1, so a lower offset is clamped. For example, PageOffset 0
            // with PageSize 10 becomes the range 1 to 11, one entry more than a page, and
            // OnLeaderboardEntries trims the extra entry.
            var pageOffset = message.PageOffset;
            if(pageOffset < 1)
                pageOffset = 1;

            var pageEnd = pageOffset + message.PageSize;

            // Friends passes the range computed above unchanged, and any scoreboard type not
            // listed keeps the plain global request.
            switch(message.ScoreboardType)
            {
                case ScoreboardType.Friends:
                    leaderboardDataRequest = ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends;
                    break;

                case ScoreboardType.Global:
                    leaderboardDataRequest = ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser;
                    // Global uses a range relative to the user. PageSize 10 gives -5 to 5, eleven
                    // entries with the user at 0, and PageSize 7 gives -3 to 3.
                    pageOffset = -(message.PageSize/2);
                    pageEnd = (message.PageSize/2);
                    break;
            }

            SteamAPICall_t apiCall = SteamUserStats.DownloadLeaderboardEntries(leaderboardHandle, leaderboardDataRequest, pageOffset, pageEnd);
                
            this.callResultLeaderboardScoresDownloaded = new CallResult<LeaderboardScoresDownloaded_t>(this.OnLeaderboardEntries, apiCall);

        }

        /// <summary>
        /// Each field is non-null only while its Steam call is pending. The callbacks and cleanup
        /// reset them.
        /// </summary>
        private CallResult<LeaderboardScoresDownloaded_t> callResultLeaderboardScoresDownloaded = null;
        private CallResult<LeaderboardScoreUploaded_t> callResultLeaderboardScoreUploaded = null;

        /// <summary>
        /// Called asynchronously after a leaderboard entry request has been processed.
        /// </summary>
        /// <param name="scoresDownloaded">The scores downloaded.</param>
        /// <param name="failure">If set to <c>true</c> failure.</param>
        private void OnLeaderboardEntries(LeaderboardScoresDownloaded_t scoresDownloaded, bool failure)
        {
            // Cleared first so that a later cleanup does not try to cancel a call that has already
            // finished.
            this.callResultLeaderboardScoresDownloaded = null;

            QueryScoresNetworkMessage message = this.NetworkMessage as QueryScoresNetworkMessage;

            // On failure the list starts empty, otherwise its capacity is the reported entry
            // count.
            List<NetworkScoreNetworkMessage> scores = new List<NetworkScoreNetworkMessage>(failure ? 0 : scoresDownloaded.m_cEntryCount);

            var playerStatus = ScoreboardResultState.Success;

            // A result for a different leaderboard handle is handled like an I/O failure, giving
            // an Error response with no entries.
            if (failure || this.leaderboardHandle != scoresDownloaded.m_hSteamLeaderboard)
            {
                playerStatus = ScoreboardResultState.Error;
            }
            else
            {
                int playerIndex = -1;
                int[] details = new int[2];

                for (int i = 0; i < scoresDownloaded.m_cEntryCount; i++)
                {
                    LeaderboardEntry_t leaderboardEntry;

                    if (SteamUserStats.GetDownloadedLeaderboardEntry(scoresDownloaded.m_hSteamLeaderboardEntries, i, out leaderboardEntry, details, details.Length))
                    {
                        // Entries without exactly two details are skipped, so they are neither in
                        // the list nor counted in playerIndex.
                        if(leaderboardEntry.m_cDetails != 2)
                        {
                            continue;
                        }

                        PlayerId playerId = leaderboardEntry.m_steamIDUser.ToPlayerId();

                        // playerIndex is the position of the requesting player in the kept list,
                        // and stays -1 if the player is absent.
                        if(playerId == message.Player)
                        {
                            playerIndex = scores.Count;
                        }

                        NetworkScoreNetworkMessage score = this.networkMessageFactory.CreateNetworkScoreAdd(
                            playerId,
                            details[0],
                            (Bellalin.Common.Models.PlatformServices.PlatformServicesType)details[1],
                            message.ScoreboardId,
                            leaderboardEntry.m_nGlobalRank,
                            leaderboardEntry.m_nScore) as NetworkScoreNetworkMessage;

                        scores.Add(score);
                    }
                }

                // The list is trimmed to PageSize while keeping the requesting player. Example
                // with PageSize 10 and 11 entries: if the player is at index 10, removalCount = 10
                // - 10 + 1 = 1, capped at 11 - 10 = 1, so the first entry is dropped and the
                // player ends up last. If the player is at index 3 or absent, nothing is removed
                // from the front, and the tail trim below drops index 10.
                if(scores.Count > message.PageSize)
                {
                    if(playerIndex >= message.PageSize)
                    {
                        int removalCount = (playerIndex-message.PageSize+1);
                        removalCount = Math.Min(removalCount,scores.Count-message.PageSize);

                        scores.RemoveRange(0, removalCount);
                    }

                    if(scores.Count > message.PageSize)
                    {
                        scores.RemoveRange(message.PageSize, scores.Count-message.PageSize);
                    }
                }
            }

            // Set before notifying the parent, so a later CleanupNativeResources sends no second
            // Error response.
            this.hasCompleted = true;

            NetworkMessage response = this.networkMessageFactory.CreateNetworkScoreList(
                playerStatus,
                scores,
                message.ScoreboardId,
                message.ScoreboardType);

            this.parentLeaderboard.OnMessageReceived(response);
            // The request is removed from its parent only after the response has been delivered.
            this.parentLeaderboard.RemoveMessage(this);
        }

        /// <summary>
        /// Called asynchronously after a leaderboard score uploaded has been processed.
        /// </summary>
        /// <param name="scoreUploaded">The score uploaded.</param>
        /// <param name="failure">If set to <c>true</c> failure.</param>
        private void OnScoreUploaded(LeaderboardScoreUploaded_t scoreUploaded, bool failure)
        {
            this.callResultLeaderboardScoreUploaded = null;

            NetworkScoreNetworkMessage message = this.NetworkMessage as NetworkScoreNetworkMessage;

            List<NetworkScoreNetworkMessage> scores = new List<NetworkScoreNetworkMessage>();

            var submitStatus = ScoreboardResultState.Success;

            // The upload is an error if the call failed, if Steam reports m_bSuccess as zero, or
            // if the result is for another leaderboard handle.
            if (failure || scoreUploaded.m_bSuccess == 0 || this.leaderboardHandle != scoreUploaded.m_hSteamLeaderboard)
            {
                submitStatus = ScoreboardResultState.Error;
            }
            else if (scoreUploaded.m_bScoreChanged != 0)
            {
                NetworkScoreNetworkMessage score = new NetworkScoreNetworkMessage(
                    message.Player,
                    message.Character,
                    message.PlatformType,
                    message.ScoreboardId,
                    scoreUploaded.m_nGlobalRankNew,
                    scoreUploaded.m_nScore);

                scores.Add(score);
            }

            this.hasCompleted = true;

            NetworkMessage response = this.networkMessageFactory.CreateNetworkScoreList(
                submitStatus,
                scores,
                message.ScoreboardId,
                ScoreboardType.PersonalBest);

            this.parentLeaderboard.OnMessageReceived(response);
            this.parentLeaderboard.RemoveMessage(this);
        }
    }
}
