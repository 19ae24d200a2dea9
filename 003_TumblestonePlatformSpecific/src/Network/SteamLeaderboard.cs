/*
 * Queues leaderboard requests for one ScoreboardId and sends them to Steam once the leaderboard
 * handle is known. The constructor starts a FindLeaderboard call. When OnLeaderboardFind succeeds,
 * it stores the handle and flushes the queue; when it fails, it drops every queued request.
 * Requests go out in order, but a blocking request stops the flush, and the ones behind it wait
 * until RemoveMessage is called for it. Incoming results reach listeners through OnMessageReceived
 * and the MessageReceived event.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Stats;
using Steamworks;

namespace Tumblestone.PlatformSpecific.Network
{
    class SteamLeaderboard
    {
        /// <summary>
        /// Starts the handle lookup at once; until it completes, currentLeaderboard holds handle 0
        /// and EnqueueMessage only queues.
        /// </summary>
        public SteamLeaderboard(ScoreboardId scoreboardId, INetworkMessageFactory networkMessageFactory)
        {
            pendingLeaderboardMessages = new List<SteamLeaderboardRequest>();
            this.networkMessageFactory = networkMessageFactory;

            ScoreboardId = scoreboardId;
            currentLeaderboard = new SteamLeaderboard_t(0);
            FindLeaderboard();
        }

        public event EventHandler<NetworkMessageEventArgs> MessageReceived;

        public ScoreboardId ScoreboardId { get; private set; }

        /// <summary>
        /// Cancelling the call result keeps OnLeaderboardFind from running afterwards. Each queued
        /// request releases its own native resources before the queue is emptied, and the handle
        /// goes back to 0.
        /// </summary>
        public void CleanupNativeResources()
        {
            if (callResultLeaderboardFindResult != null)
            {
                callResultLeaderboardFindResult.Cancel();
                callResultLeaderboardFindResult = null;
            }

            ClearMessagesForLeaderboard();
            currentLeaderboard = new SteamLeaderboard_t(0);
        }

        /// <summary>
        /// Maps a scoreboard to the name passed to SteamUserStats.FindLeaderboard. Most names equal
        /// the enum member, but RepeatedColorLock and NoRepeatedColumns3 map to differently spelled
        /// names, and any id not listed yields null.
        /// </summary>
        static string GetLeaderboardName(ScoreboardId scoreboardId)
        {
            string leaderboardName = null;
            switch (scoreboardId)
            {
                case ScoreboardId.Heartbeat:
                    leaderboardName = "Heartbeat";
                    break;
                case ScoreboardId.Infinipuzzle:
                    leaderboardName = "Infinipuzzle";
                    break;
                case ScoreboardId.Marathon:
                    leaderboardName = "Marathon";
                    break;
                case ScoreboardId.OverallXp:
                    leaderboardName = "OverallXp";
                    break;
                case ScoreboardId.Quests:
                    leaderboardName = "Quests";
                    break;
                case ScoreboardId.InfinipuzzleWildcards:
                    leaderboardName = "InfinipuzzleWildcards";
                    break;
                case ScoreboardId.InfinipuzzleShotBlockers:
                    leaderboardName = "InfinipuzzleShotBlockers";
                    break;
                case ScoreboardId.InfinipuzzleFloatingBlockers:
                    leaderboardName = "InfinipuzzleFloatingBlockers";
                    break;
                case ScoreboardId.InfinipuzzleDoubleShot:
                    leaderboardName = "InfinipuzzleDoubleShot";
                    break;
                case ScoreboardId.InfinipuzzleRepeatedColorLock:
                    leaderboardName = "InfinipuzzleRepeatedColorLocks";
                    break;
                case ScoreboardId.InfinipuzzleSprouts:
                    leaderboardName = "InfinipuzzleSprouts";
                    break;
                case ScoreboardId.InfinipuzzleStaggeredBlockLock:
                    leaderboardName = "InfinipuzzleStaggeredBlockLock";
                    break;
                case ScoreboardId.InfinipuzzleColumnFlip:
                    leaderboardName = "InfinipuzzleColumnFlip";
                    break;
                case ScoreboardId.InfinipuzzleSecondShotPassThrough:
                    leaderboardName = "InfinipuzzleSecondShotPassThrough";
                    break;
                case ScoreboardId.InfinipuzzleNoRepeatedColumns3:
                    leaderboardName = "InfinipuzzleNoRepeatedColumn3";
                    break;
                case ScoreboardId.InfinipuzzleRowShift:
                    leaderboardName = "InfinipuzzleRowShift";
                    break;
            }

            return leaderboardName;
        }

        /// <summary>
        /// Sends immediately only when the handle is known, no find is in flight and no queued
        /// request is blocking; otherwise it waits in the queue.
        /// </summary>
        public void EnqueueMessage(NetworkMessage message)
        {
            SteamLeaderboardRequest request = new SteamLeaderboardRequest(this, message, networkMessageFactory);
            // A queued blocking request holds later ones until RemoveMessage releases them.
            bool finding = pendingLeaderboardMessages.Exists(pending => pending.IsBlockingMessage);

            pendingLeaderboardMessages.Add(request);

            // A non-null call result means a find is in flight, and OnLeaderboardFind will flush
            // the queue, so nothing more is done here.
            if (callResultLeaderboardFindResult == null && !finding)
            {
                if (hasLeaderboard)
                {
                    request.HandleMessage(currentLeaderboard);
                }
                else
                {
                    // With no handle yet, for example after an earlier find failed, a new lookup
                    // starts and the just-queued request is flushed when it succeeds.
                    FindLeaderboard();
                }
            }
        }

        /// <summary>
        /// Used when a find fails and on cleanup; each request frees its native resources before
        /// the list is emptied.
        /// </summary>
        void ClearMessagesForLeaderboard()
        {
            for (int i = 0; i < pendingLeaderboardMessages.Count; ++i)
            {
                pendingLeaderboardMessages[i].CleanupNativeResources();
            }
            pendingLeaderboardMessages.Clear();
        }

        /// <summary>
        /// When a blocking request finishes, the requests queued behind it are sent against the
        /// current handle, up to and including the next blocking one.
        /// </summary>
        public void RemoveMessage(SteamLeaderboardRequest leaderboardRequest)
        {
            // The index is read before removal, so afterwards it points at the request that stood
            // right behind the removed one. Example: with [A blocking, B, C blocking, D], removing
            // A sends B and C and stops at C; D waits until C is removed.
            int index = pendingLeaderboardMessages.IndexOf(leaderboardRequest);
            pendingLeaderboardMessages.Remove(leaderboardRequest);

            // Removing a non-blocking request, or one not in the queue, sends nothing.
            if (leaderboardRequest.IsBlockingMessage && index >= 0)
            {
                // Blocked messages have been send to STEAM, we'll now see what happens
                for (int i = index; i < pendingLeaderboardMessages.Count; ++i)
                {
                    pendingLeaderboardMessages[i].HandleMessage(currentLeaderboard);
                    if (pendingLeaderboardMessages[i].IsBlockingMessage)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Walks a snapshot, so changes made to the queue while a request is handled don't disturb
        /// the loop. The requests ahead of the first blocking one go out, plus that blocking one
        /// itself.
        /// </summary>
        void SendMessagesForCurrentLeaderboard()
        {
            // Gather the pending messages as we push them out to STEAM
            SteamLeaderboardRequest[] pendingLeaderboardMessagesCopy = pendingLeaderboardMessages.ToArray();
            foreach (var request in pendingLeaderboardMessagesCopy)
            {
                request.HandleMessage(currentLeaderboard);
                if (request.IsBlockingMessage)
                {
                    // Later messages wait until RemoveMessage releases them
                    break;
                }
            }
        }

        /// <summary>
        /// Raises MessageReceived with this leaderboard as sender; with no subscribers the message
        /// is dropped.
        /// </summary>
        public void OnMessageReceived(NetworkMessage message)
        {
            if (MessageReceived != null)
            {
                MessageReceived(this, new NetworkMessageEventArgs(message));
            }
        }

        /// <summary>
        /// Keeping the CallResult both routes the answer to OnLeaderboardFind and marks the lookup
        /// as in flight for EnqueueMessage.
        /// </summary>
        void FindLeaderboard()
        {
            SteamAPICall_t leaderboardFind = SteamUserStats.FindLeaderboard(GetLeaderboardName(ScoreboardId));
            callResultLeaderboardFindResult = new CallResult<LeaderboardFindResult_t>(OnLeaderboardFind, leaderboardFind);
        }

        /// <summary>
        /// Clears the in-flight marker first so later EnqueueMessage calls may send or look up
        /// again. A found flag of 0 or an I/O failure drops the whole queue rather than keeping
        /// requests that have no handle.
        /// </summary>
        void OnLeaderboardFind(LeaderboardFindResult_t args, bool failure)
        {
            callResultLeaderboardFindResult = null;
            if (args.m_bLeaderboardFound != 0 && !failure)
            {
                currentLeaderboard = args.m_hSteamLeaderboard;
                hasLeaderboard = true;
                SendMessagesForCurrentLeaderboard();
            }
            else
            {
                ClearMessagesForLeaderboard();
            }
        }

        Steamworks.CallResult<LeaderboardFindResult_t> callResultLeaderboardFindResult;
        readonly List<SteamLeaderboardRequest> pendingLeaderboardMessages;
        readonly INetworkMessageFactory networkMessageFactory;
        /// <summary>
        /// Handle 0 until a find succeeds.
        /// </summary>
        SteamLeaderboard_t currentLeaderboard;
        /// <summary>
        /// Once true, EnqueueMessage sends against currentLeaderboard instead of starting another
        /// lookup.
        /// </summary>
        bool hasLeaderboard;
    }
}
