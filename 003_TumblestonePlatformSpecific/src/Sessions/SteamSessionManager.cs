/*
 * Adds Steam lobby joins to the shared network session manager through a SteamSessionJoinWatcher.
 * The launch command line is scanned once for a lobby to join. Each watcher event is forwarded
 * through FirePendingSessionAvailable, unless the Steam transport already reports being in that
 * lobby, in which case the request is dropped. ConnectToPendingSession takes the lobby ID out of
 * the watcher and joins it through ConnectToExistingSession. Dispose detaches from the watcher
 * before the base class and the watcher release their native resources.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Tracing;
using Tumblestone.PlatformSpecific.Network;

namespace Tumblestone.PlatformSpecific.Sessions
{
    class SteamSessionManager : NetworkSessionManager
    {
        public SteamSessionManager(
            IInputManager inputManager,
            INotificationFactory notificationFactory,
            INotificationManager notificationManager,
            IPlayerFactory playerFactory,
            IPlayerProfileFactory profileFactory,
            IPuzzleModeFactory puzzleModeFactory,
            ISettings settings,
            INetworkConnectionManager connectionManager,
            INetworkMessageFactory networkMessageFactory,
            INetworkSessionFactory networkSessionFactory,
            INetworkTransport networkTransport,
            SteamServiceNetworkTransport steamServiceNetworkTransport)
            : base(inputManager, notificationFactory, notificationManager, playerFactory, profileFactory, puzzleModeFactory, settings, connectionManager, networkMessageFactory, networkSessionFactory, networkTransport)
        {
            m_sessionJoinWatcher = new SteamSessionJoinWatcher();
            m_sessionJoinWatcher.PendingSessionAvailable += OnPendingSessionAvailable;
            m_steamServiceNetworkTransport = steamServiceNetworkTransport;
        }

        ~SteamSessionManager()
        {
            CleanUpNativeResources();
        }

        public override bool HasPendingSession { get { return m_sessionJoinWatcher.HasPendingSession; } }

        /// <summary>
        /// The flag makes only the first call read the command line; later calls do nothing. The
        /// string includes the executable path, which the parser passes over since it only looks
        /// for +connect_lobby.
        /// </summary>
        public override void CheckForPendingSessions()
        {
            if (!m_commandLineProcessed)
            {
                m_commandLineProcessed = true;
                string commandLineArgs = Environment.CommandLine;

                Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Launched with: {0}", commandLineArgs);
                m_sessionJoinWatcher.CheckStringForPendingSessions(commandLineArgs);
            }
        }

        public override ISession ConnectToPendingSession(IController hostController)
        {
            // Detaching clears the pending lobby, so HasPendingSession is false afterwards; with
            // nothing pending, Nil is what gets converted and passed on.
            var lobbyId = m_sessionJoinWatcher.DetachLobbyId();
            return ConnectToExistingSession(hostController, lobbyId.ToSessionId());
        }

        public override void Dispose()
        {
            // Unsubscribing first means no watcher event reaches this manager once disposal has
            // started.
            m_sessionJoinWatcher.PendingSessionAvailable -= OnPendingSessionAvailable;

            CleanUpNativeResources();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the base class's resources before the watcher's; the watcher's Dispose
        /// unregisters its Steam callbacks and suppresses its own finalizer.
        /// </summary>
        protected override void CleanUpNativeResources()
        {
            base.CleanUpNativeResources();
            m_sessionJoinWatcher.Dispose();
        }

        void OnPendingSessionAvailable(object sender, EventArgs e)
        {
            Trace.Assert(HasPendingSession, "Should have a pending session if event fired");

            // The watcher will likely trigger if we're trying to join something
            // we're already in.  Avoid invites in this scenario b/c they disrupt the
            // matching process when they complete after the match has already joined
            // successfully.
            if (m_steamServiceNetworkTransport.IsInSession(m_sessionJoinWatcher.PendingSessionId))
            {
                Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Ignoring join request since already in session");
                // Dropping the ID keeps HasPendingSession false, so the duplicate request is never
                // joined later.
                m_sessionJoinWatcher.DetachLobbyId();
                return;
            }

            FirePendingSessionAvailable(false);
        }

        readonly SteamSessionJoinWatcher m_sessionJoinWatcher;
        readonly SteamServiceNetworkTransport m_steamServiceNetworkTransport;
        /// <summary>
        /// Set by the first CheckForPendingSessions call.
        /// </summary>
        bool m_commandLineProcessed;
    }
}
