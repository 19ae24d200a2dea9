/*
 * Extends the local session manager with online sessions: it can create or join a session
 * directly, or hand matchmaking to a NetworkSessionFinder. While a finder exists, SessionState and
 * ErrorCode are read from it and Update drives it. When the finder raises a state change, the
 * manager takes any connected session from it, closes the finder and makes that session current. A
 * null session means matchmaking produced none, and every network connection is dropped.
 */
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using System;

namespace Bellalin.Common.Models.Sessions
{
    public class NetworkSessionManager : LocalSessionManager, IDisposable
    {
        private readonly INetworkConnectionManager connectionManager ;
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkSessionFactory networkSessionFactory;
        /// <summary>
        /// Non-null only while matchmaking is in progress; while set, it masks the base state and
        /// error code.
        /// </summary>
        private NetworkSessionFinder sessionFinder;

        public NetworkSessionManager(IInputManager inputManager, INotificationFactory notificationFactory,
            INotificationManager notificationManager, IPlayerFactory playerFactory, IPlayerProfileFactory profileFactory, 
            IPuzzleModeFactory puzzleModeFactory, ISettings settings, INetworkConnectionManager connectionManager, 
            INetworkMessageFactory networkMessageFactory, INetworkSessionFactory networkSessionFactory, INetworkTransport networkTransport)
            : base(inputManager, notificationFactory, notificationManager, playerFactory, profileFactory, puzzleModeFactory, settings)
        {
            this.connectionManager = connectionManager;
            this.networkMessageFactory = networkMessageFactory;
            this.networkSessionFactory = networkSessionFactory;
            // Stored on the NetworkTransport property, which each new finder receives.
            this.NetworkTransport = networkTransport;
        }

        ~NetworkSessionManager()
        {
            this.CleanUpNativeResources();
        }

        public override SessionState SessionState
        {
            get
            {
                if (this.sessionFinder != null)
                {
                    return this.sessionFinder.SessionState;
                }

                // Without a finder the base manager's state applies, including right after a
                // finder's result has been taken.
                return base.SessionState;
            }
        }

        public override int ErrorCode
        {
            get
            {
                if (this.sessionFinder != null)
                {
                    return this.sessionFinder.ErrorCode;
                }

                return base.ErrorCode;
            }
        }

        public override ISession CreateNetworkSession(IController hostController, SessionPrivacy sessionPrivacy)
        {
            // Closing first ends any finder and the base's current session before the new one
            // replaces it.
            this.CloseCurrentSession();

            ISession session = this.networkSessionFactory.CreateNewNetworkSession(hostController, sessionPrivacy);
            this.CurrentSession = session;

            return session;
        }

        public override void ConnectToMatchmakingSession(IController hostController)
        {
            this.CloseCurrentSession();

            // The finder starts querying in its constructor, so matchmaking is under way when this
            // returns. CurrentSession is not set here; it is assigned only when the finder
            // reports.
            this.sessionFinder = new NetworkSessionFinder(hostController, this.PlayerProfileFactory.ProfileManager, 
                this.Settings, this.networkMessageFactory, this.networkSessionFactory, this.NetworkTransport);
            this.sessionFinder.SessionStateChanged += this.OnSessionStateChanged;
        }

        /// <summary>
        /// Unhooks before disposing so no further finder events reach this manager, then lets the
        /// base close the current session.
        /// </summary>
        public override void CloseCurrentSession()
        {
            if (this.sessionFinder != null)
            {
                this.sessionFinder.SessionStateChanged -= this.OnSessionStateChanged;
                this.sessionFinder.Dispose();
                this.sessionFinder = null;
            }

            base.CloseCurrentSession();
        }

        public override void Update(float elapsedTime)
        {
            if (this.sessionFinder != null)
            {
                this.sessionFinder.Update(elapsedTime);
            }

            base.Update(elapsedTime);
        }

        /// <summary>
        /// Dispose and the finalizer both end in CloseCurrentSession; SuppressFinalize stops that
        /// from running twice.
        /// </summary>
        public virtual void Dispose()
        {
            this.CleanUpNativeResources();

            GC.SuppressFinalize(this);
        }

        protected virtual void CleanUpNativeResources()
        {
            this.CloseCurrentSession();
        }

        /// <summary>
        /// Same pattern as CreateNetworkSession but joins a known id; it is protected, so only
        /// derived managers can join directly.
        /// </summary>
        protected ISession ConnectToExistingSession(IController hostController, SessionId sessionId)
        {
            CloseCurrentSession();

            ISession session = this.networkSessionFactory.ConnectToExistingNetworkSession(hostController, sessionId);
            this.CurrentSession = session;

            return session;
        }

        private void OnSessionStateChanged(object sender, EventArgs e)
        {
            // The session must be taken before CloseCurrentSession, which disposes the finder and,
            // with it, any session the finder still holds.
            ISession session = this.sessionFinder.DetachConnectedSession();

            // If we did not actually connect to a lobby, stop any connections already
            // received, since we will be creating a new lobby.
            if (session == null)
            {
                this.connectionManager.DisconnectAllConnections();
            }

            this.CloseCurrentSession();

            // A failed search leaves CurrentSession null, and since the finder is gone, state and
            // error come from the base again.
            this.CurrentSession = session;
        }
    }
}
