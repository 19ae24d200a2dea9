/*
 * Finds an online match for the primary profile. It sends a session query over the transport as
 * soon as it is built, then tries each returned lobby in turn. When the lobbies run out, it either
 * queries again or creates a new public session. Transport replies arrive in OnMessageReceived,
 * which stores the returned list and hands control to TryNextLobby; each attempt's state changes
 * come back through OnSessionStateChanged, which reports success, reports a failed creation, or
 * moves on to the next lobby. The finder owns the current session until DetachConnectedSession
 * hands it over, and Update forwards frame time to that session while it is held.
 */
using System;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
    public sealed class NetworkSessionFinder : IDisposable
    {
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkSessionFactory networkSessionFactory;
        private readonly ISettings settings;
        private INetworkTransport networkTransport;
        private IController hostController;
        /// <summary>
        /// The attempt in progress; it is owned here until DetachConnectedSession hands it out or
        /// DisposeSession ends it.
        /// </summary>
        private NetworkSession session;
        /// <summary>
        /// Guards the MessageReceived subscription so repeated queries never add the handler twice,
        /// which would process each reply more than once.
        /// </summary>
        private bool attachedToNetworkTransport;
        /// <summary>
        /// Set once the lobby list is exhausted and a session is being created, so a later
        /// non-connected state counts as a final failure rather than a reason to try the next
        /// lobby.
        /// </summary>
        private bool creatingSession;
        private IPlayerProfile profileInProgress;
        /// <summary>
        /// Reply from the last query; its cursor tracks which lobbies have already been tried.
        /// </summary>
        private ISessionList sessionList;

        public NetworkSessionFinder(IController hostController, IPlayerProfileManager profileManager, ISettings settings, INetworkMessageFactory networkMessageFactory, 
            INetworkSessionFactory networkSessionFactory, INetworkTransport networkTransport)
        {
            this.hostController = hostController;
            this.settings = settings;
            this.networkMessageFactory = networkMessageFactory;
            this.networkSessionFactory = networkSessionFactory;
            this.networkTransport = networkTransport;
            // Starts in Connecting until a disconnect reply or a session outcome replaces it.
            this.SessionState = SessionState.Connecting;

            // The profile is captured once, so later changes to the primary profile do not affect
            // requeries from this finder.
            this.profileInProgress = profileManager.PrimaryProfile;

            // The query is sent from the constructor, so the transport must already be usable when
            // the finder is built.
            this.QuerySessions();
        }

        /// <summary>
        /// The finalizer only disposes any held session; it neither unhooks from the transport nor
        /// sends a cancel, which only Dispose does.
        /// </summary>
        ~NetworkSessionFinder()
        {
            this.CleanUpNativeResources();
        }

        public event EventHandler<EventArgs> SessionStateChanged;

        public SessionState SessionState { get; private set; }

        public int ErrorCode { get; private set; }

        /// <summary>
        /// Hands the held session to the caller and unhooks this finder from it, so neither the
        /// finalizer nor Dispose will dispose it afterward; returns null when no session is held.
        /// </summary>
        public ISession DetachConnectedSession()
        {
            NetworkSession result = this.session;

            if (this.session != null)
            {
                this.session.SessionStateChanged -= this.OnSessionStateChanged;
            }

            this.session = null;

            return result;
        }

        /// <summary>
        /// Tells the service to stop any pending query before unhooking, then disposes any session
        /// not yet detached. SuppressFinalize keeps the finalizer from repeating this cleanup.
        /// </summary>
        public void Dispose()
        {
            if (this.networkTransport != null)
            {
                // Cancel any session queries in progress.
                NetworkMessage querySessionsCancelMessage = this.networkMessageFactory.CreateNetworkQuerySessionsCancel();

                this.networkTransport.SendServiceMessage(querySessionsCancelMessage);
            }

            this.DetachFromNetworkTransport();

            this.CleanUpNativeResources();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only a held session is advanced; after DetachConnectedSession the new owner must update
        /// it.
        /// </summary>
        public void Update(float elapsedTime)
        {
            if (this.session != null)
            {
                this.session.Update(elapsedTime);
            }
        }

        private void DetachFromNetworkTransport()
        {
            if (this.attachedToNetworkTransport)
            {
                this.networkTransport.MessageReceived -= this.OnMessageReceived;

                this.attachedToNetworkTransport = false;
            }
        }

        private void DisposeSession()
        {
            if (this.session != null)
            {
                this.session.SessionStateChanged -= this.OnSessionStateChanged;
                this.session.Dispose();
                this.session = null;
            }
        }

        private void CleanUpNativeResources()
        {
            this.DisposeSession();
        }

        /// <summary>
        /// Both handled replies end the current query, so the finder unhooks first; later queries
        /// reattach through QuerySessions. Other message types are ignored.
        /// </summary>
        private void OnMessageReceived(object sender, NetworkMessageEventArgs args)
        {
            switch (args.Message.MessageType)
            {
                case NetworkMessageType.NetworkSessionDisconnected:
                    {
                        this.DetachFromNetworkTransport();

                        // A disconnect copies the reply's error state and code into this finder's
                        // properties without raising SessionStateChanged.
                        this.SessionState = (args.Message as NetworkSessionNetworkMessage).Error;
                        this.ErrorCode = (args.Message as NetworkSessionNetworkMessage).ErrorCode;
                    }

                    break;

                case NetworkMessageType.NetworkSessionList:
                    {
                        this.DetachFromNetworkTransport();

                        // Replaces any previous list, so a requery restarts the lobby walk from
                        // the new results.
                        this.sessionList = (args.Message as NetworkSessionListNetworkMessage).SessionsFound;
                        this.TryNextLobby();
                    }

                    break;
            }
        }

        /// <summary>
        /// Called both by the session's event and directly from TryNextLobby. The branch taken
        /// depends on whether the session connected and whether it was newly created.
        /// </summary>
        private void OnSessionStateChanged(object sender, EventArgs args)
        {
            SessionState sessionState = this.session.SessionState;

            // On success the session is kept for DetachConnectedSession and the error code is
            // cleared.
            if (this.session.IsSessionConnected)
            {
                this.SessionState = sessionState;
                this.ErrorCode = 0;

                if (this.SessionStateChanged != null)
                {
                    this.SessionStateChanged(this, args);
                }
            }
            else if (this.creatingSession)
            {
                // A failed creation is final. The state and error are read from the session, so
                // they are copied before it is disposed.
                this.SessionState = sessionState;
                this.ErrorCode = this.session.ErrorCode;

                this.DisposeSession();

                if (this.SessionStateChanged != null)
                {
                    this.SessionStateChanged(this, args);
                }
            }
            else
            {
                // A failed join of an existing lobby is silent; the finder drops it and moves to
                // the next id in the list.
                this.DisposeSession();
                this.TryNextLobby();
            }
        }

        private void TryNextLobby()
        {
            SessionId sessionId;

            // Are there any lobbies available from the matchmaking search?
            if (!this.sessionList.GetNextSessionId(out sessionId))
            {
                // If the matchmaking service does not generate a new lobby when previous lobbies fill up,
                // then query again.
                if (this.settings.GameServiceSettings.MatchmakingGeneratesNewLobbies)
                {
                    // With MatchmakingGeneratesNewLobbies true, the lobby walk restarts from a
                    // fresh query and no session is created.
                    this.QuerySessions();
                    return;
                }

                // From here on, a failure of the session is reported back instead of leading to
                // further lobbies.
                creatingSession = true;

                // Only on-line modes are really appropriate for matchmaking
                Boolean isLegal = false;
                for (int i = 0; i < settings.OnlineMultiPlayerModes.Length; ++i)
                {
                    if (settings.OnlineMultiPlayerModes[i] == settings.MatchModeSettings.ModeType)
                    {
                        isLegal = true;
                        break;
                    }
                }
                if (!isLegal)
                {
                    // We need to switch to one of our legal modes
                    ModeType newModeType = settings.OnlineMultiPlayerModes[0];
                    // The fallback is the first online mode, and its settings are looked up by the
                    // mode's integer value, so MatchModesAvailable must be indexed in ModeType
                    // order. An empty OnlineMultiPlayerModes array would throw here.
                    settings.MatchModeSettings = settings.MatchModesAvailable[(int)newModeType];
                }

                // Limits are adjusted for online play whether or not the mode was switched.
                settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();

                settings.MatchPlayerSettings.OnlineSession = true;

                // Avoid carrying over any previous settings unrelated to the new network session.
                this.settings.PuzzleSettings = new PuzzleSettings();

                // Created sessions are always Public, matching the privacy the query searched
                // with.
                ISession newSession = this.networkSessionFactory.CreateNewNetworkSession(this.hostController, SessionPrivacy.Public);
                session = newSession as NetworkSession;
            }
            else
            {
                // Try to connect to next match in result
                ISession newSession = this.networkSessionFactory.ConnectToExistingNetworkSession(this.hostController, sessionId);
                this.session = newSession as NetworkSession;
            }

            // A state change raised before this subscription would not reach the handler, which
            // the check below covers.
            this.session.SessionStateChanged += this.OnSessionStateChanged;

            // If we are already connected to the lobby, simulate a 'connected' state change.
            if (this.session.SessionState != SessionState.Connecting)
            {
                this.OnSessionStateChanged(this.session, EventArgs.Empty);
            }
        }

        private void QuerySessions()
        {
            // Attach to the messages sent when querying sessions.
            if (!this.attachedToNetworkTransport)
            {
                this.networkTransport.MessageReceived += this.OnMessageReceived;
                this.attachedToNetworkTransport = true;
            }

            // The query describes just the one captured profile: its id and its challenge progress
            // level.
            PlayerId[] playerIds = new PlayerId[] { this.profileInProgress.PlayerId };
            int[] playerProgressLevels = new int[] { profileInProgress.Challenges.Progress.Level };

            // Max players and mode come from the current settings, so a mode switch in
            // TryNextLobby changes what later requeries ask for.
            NetworkSessionSettings networkSessionSettings = new NetworkSessionSettings(
                this.settings.MatchPlayerSettings.MaxPlayers, this.settings.MatchModeSettings.ModeType, SessionPrivacy.Public,
                false, NetworkSession.MatchmakingVersion, false);

            // Query the network for available sessions.
            NetworkMessage querySessionsMessage = this.networkMessageFactory.CreateNetworkQuerySessions(
                playerIds, playerProgressLevels, networkSessionSettings);

            this.networkTransport.SendServiceMessage(querySessionsMessage);
        }
    }
}
