using System.Collections.Generic;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Tracing;
using Steamworks;
using Tumblestone.PlatformSpecific.Players;

namespace Tumblestone.PlatformSpecific.Network
{
    /// <summary>
    /// Provides methods to allow Steam users to connect with each other.
    /// </summary>
    class SteamConnectionManager : INetworkConnectionManager, System.IDisposable
    {
        /// <summary>
        /// Where to send the messages.
        /// </summary>
        private readonly List<CSteamID> connectedSteamIds;

        /// <summary>
        /// Callbacks stay registered from construction to cleanup and are cleared to null so
        /// cleanup can run more than once.
        /// </summary>
        private Callback<P2PSessionConnectFail_t> callbackSessionConnectFail;
        private Callback<P2PSessionRequest_t> callbackSessionRequest;

        /// <summary>
        /// Initializes a new instance of the <see cref="SteamConnectionManager" /> class.
        /// </summary>
        public SteamConnectionManager()
        {
            this.connectedSteamIds = new List<CSteamID>();
            this.callbackSessionConnectFail = new Callback<P2PSessionConnectFail_t>(this.OnSessionConnectFail);
            this.callbackSessionRequest = new Callback<P2PSessionRequest_t>(this.OnSessionRequest);
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~SteamConnectionManager()
        {
            this.CleanUpNativeResources();
        }

        /// <summary>
        /// Clears any connections made.
        /// </summary>
        public void DisconnectAllConnections()
        {
            // Only accepted sessions are listed, so only those are closed; the list is cleared
            // afterwards, not during the loop.
            foreach(CSteamID remoteID in this.connectedSteamIds)
            {
                bool success = SteamNetworking.CloseP2PSessionWithUser(remoteID);
                Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Close P2P [user={0} result={1}]",
                    (ulong)remoteID,
                    success);
            }

            this.connectedSteamIds.Clear();
        }

        /// <summary>
        /// Removes the connection made to a user.
        /// </summary>
        /// <param name="playerId">The player identifier to remove the connection to.</param>
        public void DisconnectUser(Bellalin.Common.Models.Players.PlayerId playerId)
        {
            // Ids that are not Steam players cannot have a session here and are ignored.
            if (playerId.PlayerType == Bellalin.Common.Models.Players.PlayerType.Network)
            {
                CSteamID steamID = playerId.ToSteamId();

                // Only tracked users are closed, so a repeat call for the same player does
                // nothing.
                if (this.connectedSteamIds.Contains(steamID))
                {
                    this.connectedSteamIds.Remove(steamID);

                    bool success = SteamNetworking.CloseP2PSessionWithUser(steamID);
                    Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Close P2P [user={0} result={1}]",
                        (ulong)steamID,
                        success);
                }
            }
        }

        /// <summary>
        /// Release all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Sessions are closed before the callbacks are unregistered; the finalizer only
            // unregisters and leaves sessions open.
            this.DisconnectAllConnections();
            this.CleanUpNativeResources();

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean up native resources.
        /// </summary>
        private void CleanUpNativeResources()
        {
            // Unregister from Steam
            if (callbackSessionConnectFail != null)
            {
                callbackSessionConnectFail.UnRegister();
                callbackSessionConnectFail = null;
            }

            if (callbackSessionRequest != null)
            {
                callbackSessionRequest.UnRegister();
                callbackSessionRequest = null;
            }
        }

        /// <summary>
        /// Called when [session connect fail] a session fails to connect.
        /// </summary>
        /// <param name="args">Session arguments.</param>
        private void OnSessionConnectFail(P2PSessionConnectFail_t args)
        {
            Trace.Log(TraceLevel.Debug, TraceComponent.Network, "P2P Error [user={0} error={1}]",
                (ulong)args.m_steamIDRemote,
                ((EP2PSessionError)args.m_eP2PSessionError).ToString());
        }

        /// <summary>
        /// Called when a new session is requested.
        /// </summary>
        /// <param name="args">Session arguments.</param>
        private void OnSessionRequest(P2PSessionRequest_t args)
        {
            // Every incoming request is accepted without checks; the user is tracked only if Steam
            // accepted it.
            bool success = SteamNetworking.AcceptP2PSessionWithUser(args.m_steamIDRemote);
            Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Accept P2P [user={0} result={1}]",
                (ulong)args.m_steamIDRemote,
                success);

            if (success)
            {
                // The same user can be added again on a repeat request, and DisconnectUser then
                // removes only one entry.
                this.connectedSteamIds.Add(args.m_steamIDRemote);
            }
        }
    }
}
