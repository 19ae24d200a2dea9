/*
 * Builds one match from a session per CreateMatch call.
 */
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Matches
{
    public interface IMatchFactory
    {
        IMatch CreateMatch(ISession session);
    }
}
