/*
 * Hands out a fixed number of Steam lobbies by index, each as a SessionId. Callers pull with
 * GetNextSessionId until it returns false and call Reset to start over.
 */
using Bellalin.Common.Models.Sessions;
using Steamworks;

namespace Tumblestone.PlatformSpecific.Sessions {

    public class SteamSessionList : ISessionList {

        private int currentSession;


        public SteamSessionList(int sessionsCount) {
            Count = sessionsCount;
        }


        public int Current {
            get { return currentSession; }
        }

        public int Count {
            get;
            private set;
        }


        /// <summary>
        /// With Count 3, successive calls return lobbies 0, 1 and 2, then false with
        /// SessionId.Empty. The cursor stays at 3 until Reset is called.
        /// </summary>
        public bool GetNextSessionId(out SessionId sessionId) {
            if (currentSession >= Count) {
                sessionId = SessionId.Empty;
                return false;
            }

            CSteamID steamId = SteamMatchmaking.GetLobbyByIndex(currentSession);
            sessionId = steamId.ToSessionId();
            currentSession++;
            return true;
        }

        public void Reset() {
            currentSession = 0;
        }

    }
}
