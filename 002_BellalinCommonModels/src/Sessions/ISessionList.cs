/*
 * Cursor over session ids, read one at a time through GetNextSessionId's out parameter.
 */
namespace Bellalin.Common.Models.Sessions
{
    public interface ISessionList
    {
        int Current { get; }
        int Count { get; }

        bool GetNextSessionId(out SessionId sessionId);
        void Reset();
    }
}
