/*
 * Holds at most one Steam lobby the player has asked to join and announces it through
 * PendingSessionAvailable. The lobby ID comes straight from Steam's lobby join callback, or from a
 * connect string scanned for +connect_lobby followed by an ID. That string is either the launch
 * command line or one carried by a rich presence join callback. A newer request replaces the
 * stored one. The consumer reads PendingSessionId and takes the ID with DetachLobbyId, which
 * clears it.
 */
using System;
using Bellalin.Common.Models.Tracing;
using Steamworks;

namespace Tumblestone.PlatformSpecific.Sessions
{
    sealed class SteamSessionJoinWatcher : IDisposable
    {
        public SteamSessionJoinWatcher()
        {
            m_callbackLobbyJoinRequested = new Callback<GameLobbyJoinRequested_t>(OnGameLobbyJoinRequested);
            m_callbackRichPresenceJoinRequested = new Callback<GameRichPresenceJoinRequested_t>(OnGameRichPresenceJoinRequested);
        }

        ~SteamSessionJoinWatcher()
        {
            CleanUpNativeResources();
        }
        public event EventHandler PendingSessionAvailable;

        /// <summary>
        /// CSteamID.Nil marks that nothing is pending.
        /// </summary>
        public bool HasPendingSession { get { return m_lobbyId != CSteamID.Nil; } }

        public CSteamID PendingSessionId { get { return m_lobbyId; } }

        /// <summary>
        /// A string without a valid lobby ID changes nothing and raises no event, so an earlier
        /// pending lobby stays.
        /// </summary>
        public void CheckStringForPendingSessions(string encodedArguments)
        {
            CSteamID lobbyId = ParseLobbyIdFromString(encodedArguments);
            if (lobbyId != CSteamID.Nil)
            {
                m_lobbyId = lobbyId;
                Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Pending at parse: {0}", m_lobbyId.m_SteamID);

                FirePendingSessionAvailable();
            }
        }

        public void Dispose()
        {
            CleanUpNativeResources();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clears the pending lobby while returning it, so each request is consumed once; a second
        /// call returns Nil.
        /// </summary>
        public CSteamID DetachLobbyId()
        {
            CSteamID steamId = m_lobbyId;
            m_lobbyId = CSteamID.Nil;
            return steamId;
        }

        void CleanUpNativeResources()
        {
            if (m_callbackLobbyJoinRequested != null)
            {
                m_callbackLobbyJoinRequested.UnRegister();
                m_callbackLobbyJoinRequested = null;
            }
            if (m_callbackRichPresenceJoinRequested != null)
            {
                m_callbackRichPresenceJoinRequested.UnRegister();
                m_callbackRichPresenceJoinRequested = null;
            }
        }

        /// <summary>
        /// Stores the lobby ID from Steam as given, replacing any pending one.
        /// </summary>
        void OnGameLobbyJoinRequested(GameLobbyJoinRequested_t args)
        {
            m_lobbyId = args.m_steamIDLobby;
            Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Pending at glj: {0}", m_lobbyId.m_SteamID);

            FirePendingSessionAvailable();
        }

        void OnGameRichPresenceJoinRequested(GameRichPresenceJoinRequested_t args)
        {
            Trace.Log(TraceLevel.Debug, TraceComponent.Network, "Rich presence: {0}", args.m_rgchConnect);
            CheckStringForPendingSessions(args.m_rgchConnect);
        }

        void FirePendingSessionAvailable()
        {
            var ev = PendingSessionAvailable;
            if (ev != null)
            {
                ev(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Splits on single spaces and stops one short of the end, so a match always has a
        /// following token, and the first +connect_lobby decides the result. Example: "game.exe
        /// +connect_lobby 42" parses 42, kept only if CSteamID.IsValid accepts it. A non-numeric
        /// token, an empty one from a double space, or an invalid ID returns Nil.
        /// </summary>
        CSteamID ParseLobbyIdFromString(string encodedArguments)
        {
            CSteamID steamId = CSteamID.Nil;

            string[] parts = encodedArguments.Split(' ');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (parts[i] == ConnectLobbyString)
                {
                    ulong lobbyId;
                    if (!ulong.TryParse(parts[i + 1], out lobbyId))
                    {
                        break;
                    }

                    CSteamID lobbySteamId = new CSteamID(lobbyId);
                    if (!lobbySteamId.IsValid())
                    {
                        break;
                    }

                    steamId = lobbySteamId;
                    break;
                }
            }

            return steamId;
        }

        static readonly string ConnectLobbyString = "+connect_lobby";

        Callback<GameLobbyJoinRequested_t> m_callbackLobbyJoinRequested;
        Callback<GameRichPresenceJoinRequested_t> m_callbackRichPresenceJoinRequested;
        CSteamID m_lobbyId;
    }
}
