/*
 * Declares session privacy and state values and the manager that owns the current session. It
 * creates local or network sessions, joins pending or matchmaking ones, and reports failures
 * through ErrorCode and ErrorMessage. Update is driven with elapsed time.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using System;

namespace Bellalin.Common.Models.Sessions
{
    /// <summary>
    /// Public is 0, so an unset privacy reads as Public.
    /// </summary>
    public enum SessionPrivacy
    {
        Public,
        FriendsOnly,
        Private,
    }

    /// <summary>
    /// Connecting is 0 and so is the default; InPostGame is 3, and every value from 4 up names an
    /// error.
    /// </summary>
    public enum SessionState
    {
        Connecting,
        InLobby,
        InGame,
        InPostGame,
        Error,
        ErrorNoNetworkConnectivity,
        ErrorWrongVersion,
        ErrorBooted,
        ErrorNotAllowed,
        ErrorBanned,
        ErrorFull,
        ErrorDoesNotExist,
        ErrorSuspended,
        ErrorForcedOutOfSessionToJoinInvite,
        ErrorLeftSignIn,
        ErrorLeftNetwork,
    }

    public interface ISessionManager
    {
        event EventHandler<SessionAvailableEventArgs> PendingSessionAvailable;

        ISession CurrentSession { get; }
        bool HasPendingSession { get; }
        SessionState SessionState { get; }
        int ErrorCode { get; }
        string ErrorMessage { get; }
        INetworkTransport NetworkTransport { get; }

        void CheckForPendingSessions();
        ISession CreateLocalSession(IController hostController);
        ISession CreateNetworkSession(IController hostController, SessionPrivacy sessionPrivacy);
        void CloseCurrentSession();
        void ConnectToMatchmakingSession(IController hostController);
        ISession ConnectToPendingSession(IController hostController);
        void Update(float elapsedTime);
    }
}
