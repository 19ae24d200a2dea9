/*
 * Produces network sessions for a host controller, either newly created with a privacy level or
 * joined by SessionId.
 */
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Sessions
{
    public interface INetworkSessionFactory
    {
        ISession CreateNewNetworkSession(IController hostController, SessionPrivacy sessionPrivacy);
        ISession ConnectToExistingNetworkSession(IController hostController, SessionId sessionId);
    }
}
