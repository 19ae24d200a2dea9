/*
 * Builds network sessions from one fixed set of services that are injected once at construction.
 * Each call creates a fresh NetworkSession that shares those same service instances with every
 * other session this factory makes, and the factory keeps no per-session state. The two methods
 * differ only in the session id and privacy they pass: a new session gets SessionId.Empty with the
 * caller's privacy, while a join gets the caller's id with Private privacy.
 */
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Voice;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Implements INetworkSessionFactory, so the session finder and manager can each be given a
    /// different factory without changing how they ask for sessions.
    /// </summary>
    public class NetworkSessionFactory : INetworkSessionFactory
    {
        private readonly IInputManager inputManager;
        private readonly INotificationFactory notificationFactory;
        private readonly INotificationManager notificationManager;
        private readonly IPlatformOverlay platformOverlay;
        private readonly IPlayerFactory playerFactory;
        private readonly IPlayerProfileFactory profileFactory;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        private readonly ISettings settings;
        private readonly IMicrophone microphone;
        private readonly INetworkConnectionManager connectionManager;
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly INetworkTransport networkTransport;
        private readonly IPictureFactory pictureFactory;
        private readonly IVoiceChannelFactory voiceChannelFactory;
        private readonly EntitlementManager entitlementManager;

        /// <summary>
        /// Stores each dependency as given, without null checks. The NetworkSession calls below
        /// pass them on in a fixed positional order, so those argument lists must match that
        /// constructor.
        /// </summary>
        public NetworkSessionFactory(IInputManager inputManager, INotificationFactory notificationFactory, INotificationManager notificationManager, IPlatformOverlay platformOverlay, IPlayerFactory playerFactory, 
            IPlayerProfileFactory profileFactory, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IMicrophone microphone, 
            INetworkConnectionManager connectionManager, INetworkMessageFactory networkMessageFactory, INetworkTransport networkTransport, IPictureFactory pictureFactory, 
            IVoiceChannelFactory voiceChannelFactory, EntitlementManager entitlementManager)
        {
            this.connectionManager = connectionManager;
            this.inputManager = inputManager;
            this.notificationFactory = notificationFactory;
            this.notificationManager = notificationManager;
            this.microphone = microphone;
            this.networkMessageFactory = networkMessageFactory;
            this.networkTransport = networkTransport;
            this.platformOverlay = platformOverlay;
            this.playerFactory = playerFactory;
            this.profileFactory = profileFactory;
            this.puzzleModeFactory = puzzleModeFactory;
            this.settings = settings;
            this.pictureFactory = pictureFactory;
            this.voiceChannelFactory = voiceChannelFactory;
            this.entitlementManager = entitlementManager;
        }

        public ISession CreateNewNetworkSession(IController hostController, SessionPrivacy sessionPrivacy)
        {
            // Passes SessionId.Empty as the id, where the join path passes a real one; the privacy
            // comes straight from the caller.
            return new NetworkSession(SessionId.Empty, sessionPrivacy, settings, hostController, inputManager, notificationFactory, 
                notificationManager, platformOverlay, playerFactory, profileFactory, microphone, connectionManager, networkMessageFactory, 
                networkTransport, pictureFactory, puzzleModeFactory, voiceChannelFactory, entitlementManager);
        }

        public ISession ConnectToExistingNetworkSession(IController hostController, SessionId sessionId)
        {
            // The privacy argument is fixed to Private here regardless of the caller; only the
            // session id varies between joins.
            return new NetworkSession(sessionId, SessionPrivacy.Private, settings, hostController, inputManager, notificationFactory,  
                notificationManager, platformOverlay, playerFactory, profileFactory, microphone, connectionManager, networkMessageFactory, 
                networkTransport, pictureFactory, puzzleModeFactory, voiceChannelFactory, entitlementManager);
        }
    }
}
