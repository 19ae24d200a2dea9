/*
 * Wraps another INetworkTransport and handles lobby, rich presence and leaderboard traffic itself
 * through the Steamworks API, passing all other messages to the wrapped transport. Outgoing
 * session requests start asynchronous Steam calls whose CallResult handlers, together with lobby
 * and persona callbacks, turn Steam events into NetworkMessages raised through MessageReceived.
 * Leaderboard work goes to a SteamLeaderboardManager, and only its score lists are re-raised. The
 * shared state is the current lobby id, the cached session settings, the average rank used for
 * matchmaking and lobby data, and the pending call handles. Each create, join or query first tears
 * down any previous lobby and pending call, so only one lobby or request is live at a time.
 */
#region Using Directives

using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Reports;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Tracing;
using Steamworks;
using Tumblestone.PlatformSpecific.Players;
using Tumblestone.PlatformSpecific.Players.Profiles;
using Tumblestone.PlatformSpecific.Sessions;
using KnetErrorCode = Steamworks.EResult;
using KnetChatRoomEnterResponse = Steamworks.EChatRoomEnterResponse;

#endregion

namespace Tumblestone.PlatformSpecific.Network
{
	/// <summary>
	/// Owns at most one Steam lobby at a time; callbacks are registered only while a lobby id is
	/// held, and Update must be called regularly so that a deferred callback detach can run.
	/// </summary>
	internal class SteamServiceNetworkTransport : INetworkTransport, IDisposable
	{
		public event EventHandler<NetworkMessageEventArgs> MessageReceived;

        /// <summary>
        /// Rich presence key whose value is the localized presence text set in PresenceChange.
        /// </summary>
        public static readonly string StatusString = "status";
        /// <summary>
        /// Rich presence key holding the lobby join command, or an empty string when no lobby is
        /// held.
        /// </summary>
        public static readonly string ConnectString = "connect";
        /// <summary>
        /// Filled with the numeric lobby id, so lobby 42 is advertised as "+connect_lobby 42".
        /// </summary>
        public static readonly string ConnectLobbyFormatString = "+connect_lobby {0}";

        /// <summary>
        /// Upper bound on lobbies returned by each lobby list request.
        /// </summary>
        private static readonly int MaxResultCount = 20;

		private readonly INetworkMessageFactory networkMessageFactory;

		private SteamLeaderboardManager leaderboardManager;
		/// <summary>
		/// Wrapped transport; set to null by CleanUpManagedResources, after which forwarding
		/// methods can no longer be used.
		/// </summary>
		private INetworkTransport actualTransport;

		/// <summary>
		/// Lobby and persona callbacks, non-null only between SetSessionId and DetachCallbacks.
		/// </summary>
		private Callback<LobbyChatUpdate_t> callbackLobbyChatUpdate;
		private Callback<LobbyDataUpdate_t> callbackLobbyDataUpdate;
		private Callback<PersonaStateChange_t> callbackPersonaStateChange;
		/// <summary>
		/// Pending asynchronous call handles; each is nulled when its handler runs or when it is
		/// cancelled.
		/// </summary>
		private CallResult<LobbyCreated_t> callResultLobbyCreated;
		private CallResult<LobbyEnter_t> callResultLobbyEntered;
        private CallResult<LobbyMatchList_t> callResultLobbyList;

		/// <summary>
		/// SessionId.Empty whenever no lobby is entered or created.
		/// </summary>
		private SessionId currentSessionId;
		/// <summary>
		/// Settings of the current or pending lobby; read by SessionDataChange and
		/// UpdateNetworkPrivacy, so those need it to be set.
		/// </summary>
		private NetworkSessionSettings networkSessionSettings;
		/// <summary>
		/// True while a Steam callback handler runs; tells cleanup to defer unregistering callbacks
		/// until the next Update.
		/// </summary>
		private bool inCallback;
		private bool detachCallbacksOnUpdate;

		/// <summary>
		/// Average player rank, written to lobby data as the rank key and used as the centre of
		/// matchmaking filters.
		/// </summary>
		private int averageRank;
		/// <summary>
		/// Widening step of the lobby search, from 0 up to 5, advanced by OnLobbyList when a query
		/// matches nothing.
		/// </summary>
		private int queryScope;

		public SteamServiceNetworkTransport(INetworkMessageFactory networkMessageFactory, INetworkTransport actualTransport)
		{
			this.networkMessageFactory = networkMessageFactory;

			this.actualTransport = actualTransport;

			// Subscribed so that messages from the wrapped transport are checked and re-raised by
			// OnMessageReceived.
			this.actualTransport.MessageReceived += this.OnMessageReceived;

			this.currentSessionId = SessionId.Empty;

			this.leaderboardManager = new SteamLeaderboardManager(networkMessageFactory);
			this.leaderboardManager.MessageReceived += this.OnLeaderboardMessageReceived;
		}

		/// <summary>
		/// The finalizer releases only the Steam lobby state and leaderboard native resources;
		/// event unsubscription happens only through Dispose.
		/// </summary>
		~SteamServiceNetworkTransport()
		{
			this.CleanUpNativeResources();
		}

		/// <summary>
		/// Uses the lobby id as the network id of a service-type player.
		/// </summary>
		protected PlayerId ServicePlayerId
		{
			get
			{
                return new PlayerId(PlayerType.Service, (ulong)this.currentSessionId, 0);
			}
		}

		public bool IsInSession(CSteamID lobbyId)
		{
			return this.currentSessionId.ToSteamId() == lobbyId;
		}

		/// <summary>
		/// Session and leaderboard requests are handled here; types that this transport only ever
		/// produces throw; chat and game-event types are ignored; every other type goes to the
		/// wrapped transport. The "as" casts give null when a message's class does not match its
		/// MessageType.
		/// </summary>
		public void SendServiceMessage(NetworkMessage message)
		{
			switch (message.MessageType) {
				case NetworkMessageType.NetworkCreateSession:
					this.CreateSession(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkJoinSession:
					this.JoinSession(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkLeaveSession:
					this.LeaveSession(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkPresenceChange:
					this.PresenceChange(message as NetworkPlayerNetworkMessage);
					break;
				case NetworkMessageType.NetworkQueryScores:
					this.QueryScores(message as QueryScoresNetworkMessage);
					break;
				case NetworkMessageType.NetworkQuerySessions:
					this.QuerySessions(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkQuerySessionsCancel:
					this.CancelSessions(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkScoreAdd:
					this.AddScore(message as NetworkScoreNetworkMessage);
					break;
				case NetworkMessageType.NetworkSessionDataChange:
					this.SessionDataChange(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkSessionHostChange:
					this.SessionHostChange(message as NetworkPlayerNetworkMessage);
					break;
				case NetworkMessageType.NetworkSessionMemberChange:
					this.SessionMemberChange(message as NetworkSessionNetworkMessage);
					break;
				case NetworkMessageType.NetworkSessionRankChange:
					this.SessionRankChange(message as NetworkSessionNetworkMessage);
					break;

				case NetworkMessageType.NetworkPlayerConnected:
				case NetworkMessageType.NetworkPlayerDataChange:
				case NetworkMessageType.NetworkPlayerDisconnected:
				case NetworkMessageType.NetworkSessionConnected:
				case NetworkMessageType.NetworkSessionDisconnected:
				case NetworkMessageType.NetworkSessionList:
					// These types are raised by this transport, never sent to it.
					throw new NotSupportedException(message.MessageType.ToString());

				case NetworkMessageType.NetworkChatStart:
				case NetworkMessageType.NetworkChatAddPlayer:
				case NetworkMessageType.NetworkChatRemovePlayer:
				case NetworkMessageType.NetworkChatMutePlayer:
				case NetworkMessageType.NetworkChatUnmutePlayer:
				case NetworkMessageType.NetworkChatPlayerIsTalking:
				case NetworkMessageType.NetworkChatPlayerIsQuiet:
				case NetworkMessageType.NetworkChatPlayerIsMuted:
				case NetworkMessageType.NetworkEventGameStart:
				case NetworkMessageType.NetworkEventGameStop:
					// Silently dropped; nothing is sent for chat or game events on this path.
					break;

				default:
					this.actualTransport.SendServiceMessage(message);
					break;
			}
		}

		/// <summary>
		/// Lobby and leaderboard requests have no single recipient and must use SendServiceMessage,
		/// so they throw here.
		/// </summary>
		public void SendDirectMessage(NetworkMessage message, PlayerId playerId)
		{
			switch (message.MessageType) {
				case NetworkMessageType.NetworkCreateSession:
				case NetworkMessageType.NetworkJoinSession:
				case NetworkMessageType.NetworkLeaveSession:
				case NetworkMessageType.NetworkSessionDataChange:
				case NetworkMessageType.NetworkQuerySessions:
				case NetworkMessageType.NetworkSessionHostChange:
				case NetworkMessageType.NetworkSessionMemberChange:
				case NetworkMessageType.NetworkPresenceChange:
				case NetworkMessageType.NetworkQueryScores:
				case NetworkMessageType.NetworkScoreAdd:
				case NetworkMessageType.NetworkQuerySessionsCancel:
				case NetworkMessageType.NetworkSessionRankChange:
					throw new ArgumentException("Network messages should be broadcast", "message");

				case NetworkMessageType.NetworkPlayerConnected:
				case NetworkMessageType.NetworkPlayerDataChange:
				case NetworkMessageType.NetworkPlayerDisconnected:
				case NetworkMessageType.NetworkScoreList:
				case NetworkMessageType.NetworkSessionConnected:
				case NetworkMessageType.NetworkSessionDisconnected:
				case NetworkMessageType.NetworkSessionList:
					throw new NotSupportedException(message.MessageType.ToString());

				default:
					this.actualTransport.SendDirectMessage(message, playerId);
					break;
			}
		}

		/// <summary>
		/// Detaching after the wrapped transport updates lets a detach requested during a Steam
		/// callback happen outside that callback.
		/// </summary>
		public void Update(float elapsedTime)
		{
			this.actualTransport.Update(elapsedTime);

			if (this.detachCallbacksOnUpdate) {
				this.DetachCallbacks();
			}
		}

        /// <summary>
        /// Managed cleanup runs first so the wrapped transport and leaderboard manager stop raising
        /// events before the lobby is left.
        /// </summary>
        public void Dispose()
        {
            this.CleanUpManagedResources();
            this.CleanUpNativeResources();

            GC.SuppressFinalize(this);
        }

		private void CleanUpNativeResources()
		{
			// Leaves any lobby and cancels pending calls before the leaderboard manager releases
			// its own native resources.
			this.CleanUpOutstandingCallbacks();

			if (this.leaderboardManager != null) {
				this.leaderboardManager.CleanupNativeResources();
			}
		}

		/// <summary>
		/// Called before every create, join and query as well as on leave and dispose. It leaves
		/// the lobby, clears the advertised join command, unregisters callbacks (or defers that
		/// during a callback) and cancels any pending create, enter or list call.
		/// </summary>
		private void CleanUpOutstandingCallbacks()
		{
			if (this.currentSessionId.IsValid()) {
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} LEAVING", (ulong)this.currentSessionId);
				SteamMatchmaking.LeaveLobby(this.currentSessionId.ToSteamId());
				this.currentSessionId = SessionId.Empty;
				this.networkSessionSettings = null;

				// Session id is now Empty, so this publishes an empty connect string.
				this.AdvertiseConnectionString();
			}

			if (this.inCallback) {
				// Unregistering while Steam is dispatching into one of these handlers is put off
				// until Update.
				this.detachCallbacksOnUpdate = true;
			}
			else {
				this.DetachCallbacks();
			}

			if (this.callResultLobbyCreated != null) {
				// A cancelled creation leaves no settings behind, matching the failure path of
				// OnLobbyCreated.
				this.networkSessionSettings = null;
				this.callResultLobbyCreated.Cancel();
				this.callResultLobbyCreated = null;
			}

			if (this.callResultLobbyEntered != null) {
				this.callResultLobbyEntered.Cancel();
				this.callResultLobbyEntered = null;
			}

            if (this.callResultLobbyList != null) {
                this.callResultLobbyList.Cancel();
                this.callResultLobbyList = null;
            }
		}

		private void DetachCallbacks()
		{
			// Clears the deferral flag first so that SetSessionId will register fresh callbacks
			// next time.
			this.detachCallbacksOnUpdate = false;

            if (this.callbackLobbyChatUpdate != null) {
                this.callbackLobbyChatUpdate.UnRegister();
                this.callbackLobbyChatUpdate = null;
			}

            if (this.callbackLobbyDataUpdate != null) {
				this.callbackLobbyDataUpdate.UnRegister();
				this.callbackLobbyDataUpdate = null;
			}

			if (this.callbackPersonaStateChange != null) {
				this.callbackPersonaStateChange.UnRegister();
				this.callbackPersonaStateChange = null;
			}
		}

		/// <summary>
		/// Unhooks from event sources and drops references; after this, forwarding to the wrapped
		/// transport is no longer possible.
		/// </summary>
		private void CleanUpManagedResources()
		{
			if (this.actualTransport != null) {
				this.actualTransport.MessageReceived -= this.OnMessageReceived;
				this.actualTransport = null;
			}
            
			if (this.leaderboardManager != null) {
				this.leaderboardManager.MessageReceived -= this.OnLeaderboardMessageReceived;
				this.leaderboardManager.CleanUpManagedResources();
				this.leaderboardManager = null;
			}
		}

		private void AddScore(NetworkScoreNetworkMessage message)
		{
			this.leaderboardManager.AddScore(message);
		}

		/// <summary>
		/// Publishes "+connect_lobby &lt;id&gt;" while a lobby is held and an empty value
		/// otherwise, under the connect key.
		/// </summary>
		private void AdvertiseConnectionString()
		{
			string lobbyString = string.Empty;

			if (this.currentSessionId.IsValid()) {
                lobbyString = string.Format(ConnectLobbyFormatString, (ulong)this.currentSessionId);
			}

			SteamFriends.SetRichPresence(ConnectString, lobbyString);
		}

		/// <summary>
		/// Creation is asynchronous: the lobby starts private with MaxTotalPlayers slots, and
		/// OnLobbyCreated later writes the settings, privacy type and rank.
		/// </summary>
		private void CreateSession(NetworkSessionNetworkMessage message)
		{
			this.CleanUpOutstandingCallbacks();

            // Rank is computed from the requesting players so OnLobbyCreated can publish it as
            // lobby data.
            this.averageRank = NetworkSession.CalculateAverageRank(message.Players, message.Ranks);

			Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby CREATING");
			// Stored now because OnLobbyCreated reads these settings before any lobby id exists.
			this.networkSessionSettings = message.Settings;

			SteamAPICall_t callHandle = SteamMatchmaking.CreateLobby(ELobbyType.k_ELobbyTypePrivate, message.Settings.MaxTotalPlayers);
			this.callResultLobbyCreated = new CallResult<LobbyCreated_t>(this.OnLobbyCreated, callHandle);
		}

		/// <summary>
		/// Joining the lobby already held throws; any other lobby replaces the current one after
		/// cleanup.
		/// </summary>
		private void JoinSession(NetworkSessionNetworkMessage message)
		{
			if (this.currentSessionId == message.SessionId) {
				throw new ArgumentException(String.Format("Steam doesn't support adding network profiles to connected sessions: current: {0} new: {1}", this.currentSessionId.NetworkId, message.SessionId.NetworkId));
			}

			this.CleanUpOutstandingCallbacks();

            // Set here, then replaced in OnLobbyEntered by the rank read from the joined lobby's
            // data.
            this.averageRank = NetworkSession.CalculateAverageRank(message.Players, message.Ranks);

			Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} JOINING", (ulong)message.SessionId);
			SteamAPICall_t callHandle = SteamMatchmaking.JoinLobby(message.SessionId.ToSteamId());
			// OnLobbyEntered validates the lobby data before the id is stored.
			this.callResultLobbyEntered = new CallResult<LobbyEnter_t>(this.OnLobbyEntered, callHandle);
		}

		/// <summary>
		/// Asserts that the message names the current lobby, and that a pending create or join has
		/// no id yet, before tearing everything down.
		/// </summary>
		private void LeaveSession(NetworkSessionNetworkMessage message)
		{
			Trace.Assert(this.currentSessionId == message.SessionId, "Expect SessionId to match");

			if (this.callResultLobbyEntered != null || this.callResultLobbyCreated != null) {
				Trace.Assert(this.currentSessionId == SessionId.Empty, "Cancelling a pending session means we shouldn't have SessionId's, yet");
			}

			this.CleanUpOutstandingCallbacks();
		}

		private void PresenceChange(NetworkPlayerNetworkMessage message)
		{
			// Sets the status text, then re-publishes the connect string so both rich presence
			// keys stay in step.
			SteamFriends.SetRichPresence(StatusString, message.Presence.LocalizedString);
			this.AdvertiseConnectionString();
		}

		private void QueryScores(QueryScoresNetworkMessage message)
		{
			this.leaderboardManager.QueryScores(message);
		}

        /// <summary>
        /// Cancels only a pending lobby list request; an entered lobby is left alone and no message
        /// is raised.
        /// </summary>
        private void CancelSessions(NetworkSessionNetworkMessage message)
        {
            if (this.callResultLobbyList != null) {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Query CANCEL");
                this.callResultLobbyList.Cancel();
                this.callResultLobbyList = null;
            }
		}

        /// <summary>
        /// Starts a widening search: scope 0 asks for lobbies near the average rank, and
        /// OnLobbyList widens it while results are empty.
        /// </summary>
        private void QuerySessions(NetworkSessionNetworkMessage message)
		{
			this.CleanUpOutstandingCallbacks();

            this.averageRank = NetworkSession.CalculateAverageRank(message.Players, message.Ranks);

            this.queryScope = 0;
            this.QuerySessionsInternal();
		}

        /// <summary>
        /// Builds filters for the current queryScope and issues one lobby list request. For
        /// averageRank 8: scope 1 allows ranks 3 to 13, scope 2 gives max(1, -2) = 1 up to 18,
        /// scope 3 gives 1 to 23. At scope 5 no case matches, so only the version filter and result
        /// count apply.
        /// </summary>
        private void QuerySessionsInternal()
        {
			// Filter by version so we never see lobbies we can't join.
            SteamMatchmaking.AddRequestLobbyListStringFilter(NetworkSession.LobbyDataVersion, NetworkSession.MatchmakingVersion, ELobbyComparison.k_ELobbyComparisonEqual);

            switch (queryScope) {
                case 0: // Initial query for best rank match. 
                    // A near-value filter sorts results by distance from averageRank rather than
                    // excluding any.
                    SteamMatchmaking.AddRequestLobbyListNearValueFilter(NetworkSession.LobbyDataRank, this.averageRank);
                    break;
                case 1: // +-5
                case 2: // +-10
                case 3: // +-15
                    int rankAdjust = this.queryScope * 5;
                    // The lower bound is clamped at 1; the upper bound is not clamped.
                    int rankMin = Math.Max(1, this.averageRank - rankAdjust);
                    int rankMax = this.averageRank + rankAdjust;

                    SteamMatchmaking.AddRequestLobbyListNumericalFilter(NetworkSession.LobbyDataRank, rankMin, ELobbyComparison.k_ELobbyComparisonEqualToOrGreaterThan);
                    SteamMatchmaking.AddRequestLobbyListNumericalFilter(NetworkSession.LobbyDataRank, rankMax, ELobbyComparison.k_ELobbyComparisonEqualToOrLessThan);
                    break;
                case 4:
                    // Scope 4 applies a single fixed threshold chosen by whether averageRank
                    // exceeds 10.
                    if (this.averageRank > 10) {
                        int rankCount = 10;
                        SteamMatchmaking.AddRequestLobbyListNumericalFilter(NetworkSession.LobbyDataRank, rankCount, ELobbyComparison.k_ELobbyComparisonEqualToOrGreaterThan);
                    } else {
                        int rankCount = 30;
                        SteamMatchmaking.AddRequestLobbyListNumericalFilter(NetworkSession.LobbyDataRank, rankCount, ELobbyComparison.k_ELobbyComparisonEqualToOrLessThan);
                    }
                    break;
            }

            // Steam filters apply to the next RequestLobbyList call only, so all of them are added
            // before the request.
            SteamMatchmaking.AddRequestLobbyListResultCountFilter(MaxResultCount);
			SteamAPICall_t callHandle = SteamMatchmaking.RequestLobbyList();
			// Replaces any earlier handle; OnLobbyList clears it before widening, so at most one
			// list request is tracked.
			this.callResultLobbyList = new CallResult<LobbyMatchList_t>(this.OnLobbyList, callHandle);
        }

		/// <summary>
		/// Needs a current lobby and cached settings. Only fields that differ from the cache are
		/// written to lobby data, and the cache is updated before the writes.
		/// </summary>
		private void SessionDataChange(NetworkSessionNetworkMessage message)
		{
			// Changing these settings should require a session recreate.
			bool changedMode = message.Settings.ModeType != this.networkSessionSettings.ModeType;
			bool changedPrivacy = message.Settings.SessionPrivacy != this.networkSessionSettings.SessionPrivacy;
			bool changedBotsClosed = message.Settings.TreatBotSlotsAsClosed != this.networkSessionSettings.TreatBotSlotsAsClosed;
			this.networkSessionSettings = message.Settings;

			if (changedMode) {
				// Mode is stored by enum name and privacy by its integer value, matching how
				// GetNetworkSessionSettings parses them back.
				this.SetSessionData(NetworkSession.LobbyDataModeType, this.networkSessionSettings.ModeType.ToString());
			}

			if (changedPrivacy) {
                this.SetSessionData(NetworkSession.LobbyDataSessionPrivacy, ((int)this.networkSessionSettings.SessionPrivacy).ToString());
			}

			if (changedBotsClosed) {
				this.SetSessionData(NetworkSession.LobbyDataTreatBotSlotsAsClosed, this.networkSessionSettings.TreatBotSlotsAsClosed.ToString());
			}

			// Changing these are mutable.
			this.SessionMemberChange(message);

			if (changedPrivacy) {
				// Lobby type follows privacy; it is updated after the member limit is set.
				this.UpdateNetworkPrivacy();
			}
		}

		/// <summary>
		/// Hands lobby ownership to the sender; Steam accepts this only from the current owner.
		/// </summary>
		private void SessionHostChange(NetworkPlayerNetworkMessage message)
		{
			SteamMatchmaking.SetLobbyOwner(this.currentSessionId.ToSteamId(), message.Sender.ToSteamId());
		}

		/// <summary>
		/// Applies the message's network player limit to the current lobby; the MaxPlayers lobby
		/// data key is not rewritten.
		/// </summary>
		private void SessionMemberChange(NetworkSessionNetworkMessage message)
		{
			SteamMatchmaking.SetLobbyMemberLimit(this.currentSessionId.ToSteamId(), message.MaxNetworkPlayers);
		}

        /// <summary>
        /// Republishes the rank only when the recalculated average differs, avoiding needless lobby
        /// data writes.
        /// </summary>
        private void SessionRankChange(NetworkSessionNetworkMessage message)
        {
            int newRank = NetworkSession.CalculateAverageRank(message.Players, message.Ranks);
            if (this.averageRank != newRank) {
                this.averageRank = newRank;
                this.UpdateNetworkRank();
            }
        }
        
		/// <summary>
		/// Ignores updates for other lobbies. An entered member raises a player-connected message
		/// using its Steam id as network id; the other branch raises player-disconnected with the
		/// current lobby owner as host.
		/// </summary>
		private void OnLobbyChatUpdate(LobbyChatUpdate_t args)
		{
			// Marks callback context so that cleanup triggered by a listener defers detaching.
			this.inCallback = true;

			if ((ulong)this.currentSessionId == args.m_ulSteamIDLobby) {
				if ((args.m_rgfChatMemberStateChange & (uint)EChatMemberStateChange.k_EChatMemberStateChangeEntered) == (uint)EChatMemberStateChange.k_EChatMemberStateChangeEntered) {
					PlayerId playerId = new CSteamID(args.m_ulSteamIDUserChanged).ToPlayerId();
					NetworkMessage message = this.networkMessageFactory.CreateNetworkPlayerConnected(playerId, playerId.NetworkId);
					this.OnNetworkMessageReceived(message);
				} else if ((args.m_rgfChatMemberStateChange | (uint)(EChatMemberStateChange.k_EChatMemberStateChangeLeft | EChatMemberStateChange.k_EChatMemberStateChangeDisconnected | EChatMemberStateChange.k_EChatMemberStateChangeKicked | EChatMemberStateChange.k_EChatMemberStateChangeBanned)) != 0) {
					PlayerId playerId = new CSteamID(args.m_ulSteamIDUserChanged).ToPlayerId();
					NetworkMessage message = this.networkMessageFactory.CreateNetworkPlayerDisconnected(playerId, this.GetHostFromNetwork());
					this.OnNetworkMessageReceived(message);
				}
			}

			this.inCallback = false;
		}

		/// <summary>
		/// Success stores the lobby id, registers callbacks, writes all settings, the lobby type
		/// and the rank, then reports a connected session listing the members, where only the
		/// creator is expected. Failure reports a disconnect and clears the pending settings.
		/// </summary>
		private void OnLobbyCreated(LobbyCreated_t args, bool failure)
		{
			// Both the IO failure flag and the Steam result must pass.
			if (!failure && args.m_eResult == KnetErrorCode.k_EResultOK) {
				SessionId sessionId = new SessionId(args.m_ulSteamIDLobby);
				this.SetSessionId(sessionId);

				this.UpdateNetworkSettingsFromLocal();
				this.UpdateNetworkPrivacy();
				this.UpdateNetworkRank();

				var playerIds = this.GetPlayersFromNetwork();
				var networkIds = new ulong[playerIds.Length];
				for (int i = 0; i < playerIds.Length; i++)
				{
					networkIds[i] = playerIds[i].NetworkId;
				}

				NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionConnected(this.currentSessionId, this.GetHostFromNetwork(), playerIds, networkIds, this.GetMaxNetworkPlayers(), this.networkSessionSettings);
				this.OnNetworkMessageReceived(message);
			} else {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby creation failed [IO: {0} Result: {1}]", failure, args.m_eResult);

				SessionState sessionState = SessionState.Error;
				switch (args.m_eResult) {
					// Only a missing connection gets its own state; every other error is a generic
					// Error and is logged to analytics.
					case KnetErrorCode.k_EResultNoConnection:
						sessionState = SessionState.ErrorNoNetworkConnectivity;
						break;

					default:
						Analytics.AddEvent("SteamCreateLobbyError-{0}", args.m_eResult);
						break;
				}

				this.networkSessionSettings = null;
				NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionDisconnected(sessionState, 0);
				this.OnNetworkMessageReceived(message);
			}

			// Cleared last, after listeners have run, so cleanup during the callback can still
			// cancel it.
			this.callResultLobbyCreated = null;
		}

		/// <summary>
		/// Reacts only when the changed member id equals the lobby id, which is how lobby-level
		/// data changes arrive; member-level changes are ignored. It re-reads the settings and rank
		/// and reports a data change.
		/// </summary>
		private void OnLobbyDataUpdate(LobbyDataUpdate_t args)
		{
			this.inCallback = true;

			// Pay attention to parameters that can mutate.
			if ((ulong)this.currentSessionId == args.m_ulSteamIDLobby && (ulong)this.currentSessionId == args.m_ulSteamIDMember) {
				int lobbyDataCount = SteamMatchmaking.GetLobbyDataCount(this.currentSessionId.ToSteamId());
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data count: {1}", (ulong)this.currentSessionId, lobbyDataCount);

				NetworkSessionSettings networkSessionSettings = this.GetNetworkSessionSettings(this.currentSessionId);

				// Rank is taken from lobby data so a later rank change compares against what the
				// host published.
				this.UpdateRankFromNetwork(this.currentSessionId);

				this.networkSessionSettings = networkSessionSettings;

				NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionDataChange(this.GetHostFromNetwork(), this.GetMaxNetworkPlayers(), networkSessionSettings);
				this.OnNetworkMessageReceived(message);
			}

			this.inCallback = false;
		}

		/// <summary>
		/// A successful enter still leaves the lobby if its data is unusable; otherwise the
		/// settings and rank are adopted, callbacks are registered and a connected message is
		/// raised with the current member list.
		/// </summary>
		private void OnLobbyEntered(LobbyEnter_t args, bool failure)
		{
			// The response field is an unsigned value, so the enum is cast for the comparison and
			// back for the switch below.
			if (!failure && args.m_EChatRoomEnterResponse == (uint)KnetChatRoomEnterResponse.k_EChatRoomEnterResponseSuccess) {
				SessionId sessionId = new SessionId(args.m_ulSteamIDLobby);
				NetworkSessionSettings networkSessionSettings = this.GetNetworkSessionSettings(sessionId);

				NetworkMessage message;

				// Null means the lobby data was missing or could not be parsed, and this is
				// reported as a plain disconnect. A version mismatch gets its own state, and in
				// both cases the lobby is left and the session id is not stored.
				if (networkSessionSettings == null || networkSessionSettings.VersionMismatch) {
					SteamMatchmaking.LeaveLobby(sessionId.ToSteamId());
					message = this.networkMessageFactory.CreateNetworkSessionDisconnected(networkSessionSettings != null ? SessionState.ErrorWrongVersion : SessionState.Error, 0);
				} else {
					this.UpdateRankFromNetwork(sessionId);

					this.networkSessionSettings = networkSessionSettings;
					this.SetSessionId(sessionId);

					var playerIds = this.GetPlayersFromNetwork();
					var networkIds = new ulong[playerIds.Length];
					for (int i = 0; i < playerIds.Length; i++)
					{
						networkIds[i] = playerIds[i].NetworkId;
					}

					message = this.networkMessageFactory.CreateNetworkSessionConnected(this.currentSessionId, this.GetHostFromNetwork(), playerIds, networkIds, this.GetMaxNetworkPlayers(), networkSessionSettings);
				}

				this.OnNetworkMessageReceived(message);
			} else {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby enter failed [IO: {0} Result: {1}]", failure, args.m_EChatRoomEnterResponse);
				Analytics.AddEvent("SteamEnterLobbyError-{0}", args.m_EChatRoomEnterResponse);

				SessionState sessionState = SessionState.Error;
				// Steam enter responses are collapsed into the session states the game
				// understands; unlisted responses stay Error.
				switch ((KnetChatRoomEnterResponse)args.m_EChatRoomEnterResponse) {
					case KnetChatRoomEnterResponse.k_EChatRoomEnterResponseDoesntExist:
						sessionState = SessionState.ErrorDoesNotExist;
						break;

					case KnetChatRoomEnterResponse.k_EChatRoomEnterResponseFull:
						sessionState = SessionState.ErrorFull;
						break;

					case KnetChatRoomEnterResponse.k_EChatRoomEnterResponseBanned:
					case KnetChatRoomEnterResponse.k_EChatRoomEnterResponseCommunityBan:
					case KnetChatRoomEnterResponse.k_EChatRoomEnterResponseMemberBlockedYou:
					case KnetChatRoomEnterResponse.k_EChatRoomEnterResponseYouBlockedMember:
						sessionState = SessionState.ErrorBanned;
						break;
				}

				NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionDisconnected(sessionState, 0);
				this.OnNetworkMessageReceived(message);
			}

			this.callResultLobbyEntered = null;
		}

        /// <summary>
        /// Clears the handle first, since a widening retry stores a new one. An IO failure reports
        /// a disconnect; an empty result retries with a wider scope up to scope 5, after which the
        /// count is reported even if zero.
        /// </summary>
        private void OnLobbyList(LobbyMatchList_t args, bool failure)
        {
            this.callResultLobbyList = null;

            if (failure) {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby list failed");
                Analytics.AddEvent("SteamListLobbyError");

                NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionDisconnected(SessionState.Error, 0);
                this.OnNetworkMessageReceived(message);
                return;
            }

            if (args.m_nLobbiesMatching == 0u && this.queryScope < 5) {
                this.queryScope ++;
                this.QuerySessionsInternal();
                return;
            }

            // The unsigned count is clamped to int.MaxValue before the cast so it cannot wrap
            // negative.
            int count = args.m_nLobbiesMatching > 2147483647u ? 2147483647 : (int)args.m_nLobbiesMatching;

            // SteamSessionList receives only the count; the lobbies are kept by Steam from the
            // last list request.
            NetworkMessage matchedMessage = this.networkMessageFactory.CreateNetworkSessionList(new SteamSessionList(count));
            this.OnNetworkMessageReceived(matchedMessage);
            return;
        }

		/// <summary>
		/// Types that this class produces or handles itself are not allowed to come from the
		/// wrapped transport; anything else is re-raised with the original sender.
		/// </summary>
		private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
		{
			switch (args.Message.MessageType) {
				case NetworkMessageType.NetworkPlayerConnected:
				case NetworkMessageType.NetworkPlayerDataChange:
				case NetworkMessageType.NetworkPlayerDisconnected:
				case NetworkMessageType.NetworkScoreList:
				case NetworkMessageType.NetworkSessionConnected:
				case NetworkMessageType.NetworkSessionDisconnected:
				case NetworkMessageType.NetworkSessionList:
				case NetworkMessageType.NetworkCreateSession:
				case NetworkMessageType.NetworkJoinSession:
				case NetworkMessageType.NetworkLeaveSession:
				case NetworkMessageType.NetworkSessionDataChange:
				case NetworkMessageType.NetworkQuerySessions:
				case NetworkMessageType.NetworkSessionHostChange:
				case NetworkMessageType.NetworkSessionMemberChange:
				case NetworkMessageType.NetworkPresenceChange:
				case NetworkMessageType.NetworkQueryScores:
				case NetworkMessageType.NetworkScoreAdd:
				case NetworkMessageType.NetworkQuerySessionsCancel:
				case NetworkMessageType.NetworkSessionRankChange:
					throw new NotSupportedException(args.Message.MessageType.ToString());

				default:
					if (this.MessageReceived != null) {
						this.MessageReceived(sender, args);
					}

					break;
			}
		}

		/// <summary>
		/// The leaderboard manager may only produce score lists; any other type throws.
		/// </summary>
		private void OnLeaderboardMessageReceived(object sender, NetworkMessageEventArgs args)
		{
			switch (args.Message.MessageType) {
				case NetworkMessageType.NetworkScoreList:
					if (this.MessageReceived != null) {
						this.MessageReceived(sender, args);
					}
					break;

				default:
					throw new NotSupportedException(args.Message.MessageType.ToString());
			}
		}

		/// <summary>
		/// Raises with this transport as the sender and logs only when a listener exists.
		/// </summary>
		private void OnNetworkMessageReceived(NetworkMessage message)
		{
			if (this.MessageReceived != null) {
				Trace.Log(TraceLevel.Info, TraceComponent.Network, "Receive Service [service={0} message={1}]", this.currentSessionId, message.MessageType);
				this.MessageReceived(this, new NetworkMessageEventArgs(message));
			}
		}

		/// <summary>
		/// Bit 1 of the change flags triggers a name lookup and bit 64 an avatar fetch; a message
		/// is raised only if a non-empty name or an avatar was obtained.
		/// </summary>
		private void OnPersonaStateChange(PersonaStateChange_t args)
		{
			this.inCallback = true;

			CSteamID steamId = new CSteamID(args.m_ulSteamID);
			PlayerId playerId = steamId.ToPlayerId();

			string name = null;
			byte[] avatarBuffer = null;
			uint avatarW = 0;
			uint avatarH = 0;

			if (((int)args.m_nChangeFlags & 1) == 1) {
				name = this.GetPlayerNameFromNetwork(steamId);
			}

			if (((int)args.m_nChangeFlags & 64) == 64) {
				int mediumImage = SteamFriends.GetMediumFriendAvatar(steamId);
				// Image id 0 and the id equal to SteamProfileFactory.QuestionMarkAvatarId are
				// skipped, leaving the buffer null.
				if (mediumImage != 0 && mediumImage != SteamProfileFactory.QuestionMarkAvatarId) {
					if (SteamUtils.GetImageSize(mediumImage, out avatarW, out avatarH)) {
						// Four bytes per pixel for RGBA, so a 64 by 64 avatar needs 16384 bytes.
						avatarBuffer = new byte[avatarW * avatarH * 4];
						// A failed copy drops the buffer so a partly filled image is never sent.
						if (!SteamUtils.GetImageRGBA(mediumImage, avatarBuffer, avatarBuffer.Length)) {
							avatarBuffer = null;
						}
					}
				}
			}

			if (!string.IsNullOrEmpty(name) || avatarBuffer != null) {
				NetworkMessage message = this.networkMessageFactory.CreateNetworkPlayerDataChange(playerId, name, avatarW, avatarH, avatarBuffer);
				this.OnNetworkMessageReceived(message);
			}

			this.inCallback = false;
		}

		/// <summary>
		/// Queries Steam each time rather than caching, so the owner is current after host changes.
		/// </summary>
		private PlayerId GetHostFromNetwork()
		{
			return SteamMatchmaking.GetLobbyOwner(this.currentSessionId.ToSteamId()).ToPlayerId();
		}

		private int GetMaxNetworkPlayers()
		{
			return SteamMatchmaking.GetLobbyMemberLimit(this.currentSessionId.ToSteamId());
		}

		/// <summary>
		/// Falls back to the persona name when no nickname is set.
		/// </summary>
		private string GetPlayerNameFromNetwork(CSteamID steamId)
		{
			// The nickname takes precedence over the persona name.
			string name = SteamFriends.GetPlayerNickname(steamId);
			if (string.IsNullOrEmpty(name)) {
				name = SteamFriends.GetFriendPersonaName(steamId);
			}

			return name;
		}

		/// <summary>
		/// Snapshot of lobby members in Steam's index order, each converted from its Steam id.
		/// </summary>
		private PlayerId[] GetPlayersFromNetwork()
		{
			CSteamID steamId = this.currentSessionId.ToSteamId();

			int playerCount = SteamMatchmaking.GetNumLobbyMembers(steamId);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} player count: {1}", (ulong)steamId, playerCount);

			PlayerId[] playerIds = new PlayerId[playerCount];

			for (int i = 0; i < playerCount; i++) {
				CSteamID memberId = SteamMatchmaking.GetLobbyMemberByIndex(steamId, i);
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} player ({1}/{2}): {3}", (ulong)steamId, i + 1, playerCount, (ulong)memberId);

				playerIds[i] = memberId.ToPlayerId();
			}

			return playerIds;
		}

		private string GetSessionData(SessionId sessionId, string name)
		{
			return SteamMatchmaking.GetLobbyData(sessionId.ToSteamId(), name);
		}

		private void SetSessionData(string name, string value)
		{
			SteamMatchmaking.SetLobbyData(this.currentSessionId.ToSteamId(), name, value);
		}

        /// <summary>
        /// A missing or unparsable rank becomes 0; the cached rank is replaced only when it
        /// differs.
        /// </summary>
        private void UpdateRankFromNetwork(SessionId sessionId)
        {
            string rankString = this.GetSessionData(sessionId, NetworkSession.LobbyDataRank);
            int rank = 0;
            if (string.IsNullOrEmpty(rankString) || !int.TryParse(rankString, out rank)) {
                rank = 0;
            }

            if (this.averageRank != rank) {
                Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} setting rank changed: {1}->{2}", sessionId.NetworkId, this.averageRank, rank);
                this.averageRank = rank;
            }
        }

		/// <summary>
		/// Reads lobby data for any lobby, not only the current one. A version other than
		/// MatchmakingVersion yields settings marked as a mismatch carrying the remote version; an
		/// unparsable player count, privacy or bot-slot flag yields null.
		/// </summary>
		private NetworkSessionSettings GetNetworkSessionSettings(SessionId sessionId)
		{
			string version = this.GetSessionData(sessionId, NetworkSession.LobbyDataVersion);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data Version=\"{1}\"", (ulong)sessionId, version);
			if (version != NetworkSession.MatchmakingVersion) {
				return new NetworkSessionSettings(0, ModeType.Unknown, SessionPrivacy.Private, false, version, true);
			}

			string modeType = this.GetSessionData(sessionId, NetworkSession.LobbyDataModeType);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data ModeType=\"{1}\"", (ulong)sessionId, modeType);
			// Unlike the fields below, an unknown or missing mode string makes Enum.Parse throw
			// instead of producing null.
			ModeType modeTypeEnum = (ModeType)Enum.Parse(typeof(ModeType), modeType);

			string maxPlayers = this.GetSessionData(sessionId, NetworkSession.LobbyDataMaxPlayers);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data MaxPlayers=\"{1}\"", (ulong)sessionId, maxPlayers);
			int maxPlayersValue;
			if (!Int32.TryParse(maxPlayers, out maxPlayersValue)) {
				return null;
			}

			string sessionPrivacy = this.GetSessionData(sessionId, NetworkSession.LobbyDataSessionPrivacy);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data SessionPrivacy=\"{1}\"", (ulong)sessionId, sessionPrivacy);
			int sessionPrivacyEnum;
			if (!Int32.TryParse(sessionPrivacy, out sessionPrivacyEnum)) {
				return null;
			}

			string treatSlotsClosed = this.GetSessionData(sessionId, NetworkSession.LobbyDataTreatBotSlotsAsClosed);
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} data TreatBotSlotsAsClosed=\"{1}\"", (ulong)sessionId, treatSlotsClosed);
			bool treatSlotsClosedValue;
			// Reads back the "True" or "False" text written by bool.ToString.
			if (!Boolean.TryParse(treatSlotsClosed, out treatSlotsClosedValue)) {
				return null;
			}

			return new NetworkSessionSettings(maxPlayersValue, modeTypeEnum, (SessionPrivacy)sessionPrivacyEnum, treatSlotsClosedValue, version, false);
		}

		/// <summary>
		/// Stores the id and registers the three callbacks, unless a deferred detach is pending, in
		/// which case cancelling it keeps the still-registered callbacks.
		/// </summary>
		private void SetSessionId(SessionId sessionId)
		{
			this.currentSessionId = sessionId;

			// We're probably already attached, but in edge case we may have detached and have a lobby pending that we attach to.
			if (this.detachCallbacksOnUpdate) {
				this.detachCallbacksOnUpdate = false;
			} else {
				this.callbackLobbyChatUpdate = new Callback<LobbyChatUpdate_t>(this.OnLobbyChatUpdate);
				this.callbackLobbyDataUpdate = new Callback<LobbyDataUpdate_t>(this.OnLobbyDataUpdate);
				this.callbackPersonaStateChange = new Callback<PersonaStateChange_t>(this.OnPersonaStateChange);
			}
		}

		/// <summary>
		/// Publishes every field that GetNetworkSessionSettings reads, including the version key
		/// that lobby searches filter on.
		/// </summary>
		private void UpdateNetworkSettingsFromLocal()
		{
            this.SetSessionData(NetworkSession.LobbyDataMaxPlayers, this.networkSessionSettings.MaxTotalPlayers.ToString());
            this.SetSessionData(NetworkSession.LobbyDataModeType, this.networkSessionSettings.ModeType.ToString());
            this.SetSessionData(NetworkSession.LobbyDataSessionPrivacy, ((int)this.networkSessionSettings.SessionPrivacy).ToString());
			this.SetSessionData(NetworkSession.LobbyDataTreatBotSlotsAsClosed, this.networkSessionSettings.TreatBotSlotsAsClosed.ToString());
            this.SetSessionData(NetworkSession.LobbyDataVersion, this.networkSessionSettings.Version);
		}

		/// <summary>
		/// Maps privacy to a Steam lobby type; any unlisted value keeps the lobby private.
		/// </summary>
		private void UpdateNetworkPrivacy()
		{
			ELobbyType lobbyType = ELobbyType.k_ELobbyTypePrivate;
			switch (this.networkSessionSettings.SessionPrivacy) {
				case SessionPrivacy.FriendsOnly:
					lobbyType = ELobbyType.k_ELobbyTypeFriendsOnly;
					break;

				case SessionPrivacy.Private:
					lobbyType = ELobbyType.k_ELobbyTypePrivate;
					break;

				case SessionPrivacy.Public:
					lobbyType = ELobbyType.k_ELobbyTypePublic;
					break;
			}

			SteamMatchmaking.SetLobbyType(this.currentSessionId.ToSteamId(), lobbyType);
		}

        /// <summary>
        /// Writes the cached average rank as text under the rank key that searches filter and sort
        /// on.
        /// </summary>
        private void UpdateNetworkRank()
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Network, "Lobby {0} setting rank: {1}", (ulong)this.currentSessionId, this.averageRank);
            this.SetSessionData(NetworkSession.LobbyDataRank, this.averageRank.ToString());
        }
    }
}
