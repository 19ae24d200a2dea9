/*
 * Holds the lobby ids returned by a session query and hands them out one at a time through a
 * cursor. The constructor reads the binary form that Serialize writes: a 16-bit count, then one
 * 64-bit id for each session, keeping at most 10 ids.
 */
using System;
using System.IO;

namespace Bellalin.Common.Models.Sessions
{
    public class SessionList : ISessionList
    {
        private readonly SessionId[] sessions;
        private int currentSession;

        public SessionList(BinaryReader reader)
        {
            // The count is clamped to 10, so a stream listing more ids leaves the extra ones
            // unread.
            ushort sessionCount = Math.Min(reader.ReadUInt16(), MaxSessions);

            this.sessions = new SessionId[sessionCount];

            for (int index = 0; index < sessionCount; ++index)
            {
                this.sessions[index] = new SessionId(reader.ReadUInt64());
            }
        }

        private static readonly ushort MaxSessions = 10;

        public int Current
        {
            get { return currentSession; }
        }

        public int Count
        {
            get { return sessions.Length; }
        }

        public static void Serialize(ISessionList list, BinaryWriter writer)
        {
            // The full count is written but at most 10 ids follow; for 12 ids, the reader clamps
            // 12 to 10 and reads exactly the 10 ids written.
            writer.Write((ushort)list.Count);

            int sessionCount = Math.Min(list.Count, MaxSessions);
            list.Reset();
            for (int sessionIndex = 0; sessionIndex < sessionCount; ++sessionIndex)
            {
                SessionId sessionId;
                // Reads from the start of the list, and always resets the
                // cursor afterward.
                if (list.GetNextSessionId(out sessionId))
                {
                    writer.Write(sessionId.NetworkId);
                }
            }

            list.Reset();
        }

        public bool GetNextSessionId(out SessionId sessionId)
        {
            // Once exhausted, it keeps returning false with SessionId.Empty until Reset is called.
            if (this.currentSession >= this.sessions.Length)
            {
                sessionId = SessionId.Empty;
                return false;
            }

            sessionId = this.sessions[this.currentSession];
            ++this.currentSession;

            return true;
        }

        public void Reset()
        {
            this.currentSession = 0;
        }
    }
}
