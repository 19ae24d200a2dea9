// Stand-in for Steamworks.NET's SteamMatchmaking and SteamNetworking: lobbies and P2P packets pass
// between programs on this machine only, as files under SteamAPI.NetworkFolder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Steamworks
{
    public static class SteamMatchmaking
    {
        private static readonly Dictionary<ulong, Lobby> joined = new Dictionary<ulong, Lobby>();
        private static readonly List<Func<Lobby, bool>> filters = new List<Func<Lobby, bool>>();
        private static readonly Random random = new Random();
        private static List<CSteamID> lobbyList = new List<CSteamID>();
        private static string nearKey;
        private static int nearValue;
        private static int resultCount = 50;

        private static ulong Me => SteamUser.GetSteamID().m_SteamID;

        /// <summary>
        /// The user creates and enters a lobby whose id is a chat account with the lobby flag.
        /// </summary>
        public static SteamAPICall_t CreateLobby(ELobbyType eLobbyType, int cMaxMembers)
        {
            var lobbyId = new CSteamID(0x0182000000000000UL | (uint)random.Next(1, int.MaxValue));
            var lobby = new Lobby { Members = { Me }, Info = { Owner = Me, Type = (int)eLobbyType, Limit = cMaxMembers } };
            Write(lobbyId, lobby);
            joined[lobbyId.m_SteamID] = lobby;
            return SteamAPI.Call(new LobbyCreated_t { m_eResult = EResult.k_EResultOK, m_ulSteamIDLobby = lobbyId.m_SteamID });
        }

        public static SteamAPICall_t JoinLobby(CSteamID steamIDLobby)
        {
            Lobby lobby = Read(steamIDLobby);
            var response = lobby == null ? EChatRoomEnterResponse.k_EChatRoomEnterResponseDoesntExist
                : !lobby.Members.Contains(Me) && lobby.Members.Count >= lobby.Info.Limit ? EChatRoomEnterResponse.k_EChatRoomEnterResponseFull
                : EChatRoomEnterResponse.k_EChatRoomEnterResponseSuccess;
            if (response == EChatRoomEnterResponse.k_EChatRoomEnterResponseSuccess)
            {
                if (!lobby.Members.Contains(Me))
                {
                    lobby.Members.Add(Me);
                    Write(steamIDLobby, lobby);
                }

                joined[steamIDLobby.m_SteamID] = lobby;
            }

            return SteamAPI.Call(new LobbyEnter_t { m_ulSteamIDLobby = steamIDLobby.m_SteamID, m_EChatRoomEnterResponse = (uint)response });
        }

        /// <summary>
        /// Ownership passes to the next member; the last one out removes the lobby.
        /// </summary>
        public static void LeaveLobby(CSteamID steamIDLobby)
        {
            joined.Remove(steamIDLobby.m_SteamID);
            Lobby lobby = Read(steamIDLobby);
            if (lobby != null && lobby.Members.Remove(Me))
            {
                if (lobby.Members.Count == 0)
                {
                    File.Delete(PathOf(steamIDLobby));
                    return;
                }

                lobby.Info.Owner = lobby.Info.Owner == Me ? lobby.Members[0] : lobby.Info.Owner;
                Write(steamIDLobby, lobby);
            }
        }

        public static bool SetLobbyData(CSteamID steamIDLobby, string pchKey, string pchValue)
        {
            return ChangeAsOwner(steamIDLobby, lobby => lobby.Info.Data[pchKey] = pchValue);
        }

        public static bool SetLobbyMemberLimit(CSteamID steamIDLobby, int cMaxMembers)
        {
            return ChangeAsOwner(steamIDLobby, lobby => lobby.Info.Limit = cMaxMembers);
        }

        public static bool SetLobbyOwner(CSteamID steamIDLobby, CSteamID steamIDNewOwner)
        {
            Lobby current = Read(steamIDLobby);
            return current != null && current.Members.Contains(steamIDNewOwner.m_SteamID) && ChangeAsOwner(steamIDLobby, lobby => lobby.Info.Owner = steamIDNewOwner.m_SteamID);
        }

        public static bool SetLobbyType(CSteamID steamIDLobby, ELobbyType eLobbyType)
        {
            return ChangeAsOwner(steamIDLobby, lobby => lobby.Info.Type = (int)eLobbyType);
        }

        /// <summary>
        /// An empty string when the key or the lobby is unknown, as in Steam.
        /// </summary>
        public static string GetLobbyData(CSteamID steamIDLobby, string pchKey)
        {
            Lobby lobby = Read(steamIDLobby);
            string value;
            return lobby != null && lobby.Info.Data.TryGetValue(pchKey, out value) ? value : string.Empty;
        }

        public static int GetLobbyDataCount(CSteamID steamIDLobby)
        {
            Lobby lobby = Read(steamIDLobby);
            return lobby == null ? 0 : lobby.Info.Data.Count;
        }

        public static int GetLobbyMemberLimit(CSteamID steamIDLobby)
        {
            Lobby lobby = Read(steamIDLobby);
            return lobby == null ? 0 : lobby.Info.Limit;
        }

        public static int GetNumLobbyMembers(CSteamID steamIDLobby)
        {
            Lobby lobby = Read(steamIDLobby);
            return lobby == null ? 0 : lobby.Members.Count;
        }

        public static CSteamID GetLobbyMemberByIndex(CSteamID steamIDLobby, int iMember)
        {
            Lobby lobby = Read(steamIDLobby);
            return lobby != null && iMember >= 0 && iMember < lobby.Members.Count ? new CSteamID(lobby.Members[iMember]) : CSteamID.Nil;
        }

        public static CSteamID GetLobbyOwner(CSteamID steamIDLobby)
        {
            Lobby lobby = Read(steamIDLobby);
            return lobby == null ? CSteamID.Nil : new CSteamID(lobby.Info.Owner);
        }

        /// <summary>
        /// Compares the lobby's value of the key with the given one.
        /// </summary>
        public static void AddRequestLobbyListStringFilter(string pchKeyToMatch, string pchValueToMatch, ELobbyComparison eComparisonType)
        {
            filters.Add(lobby => Matches(string.CompareOrdinal(Value(lobby, pchKeyToMatch), pchValueToMatch), eComparisonType));
        }

        public static void AddRequestLobbyListNumericalFilter(string pchKeyToMatch, int nValueToMatch, ELobbyComparison eComparisonType)
        {
            filters.Add(lobby =>
            {
                int value;
                return int.TryParse(Value(lobby, pchKeyToMatch), out value) && Matches(value.CompareTo(nValueToMatch), eComparisonType);
            });
        }

        /// <summary>
        /// Sorts the results by closeness of the key's value to the given one.
        /// </summary>
        public static void AddRequestLobbyListNearValueFilter(string pchKeyToMatch, int nValueToBeCloseTo)
        {
            nearKey = pchKeyToMatch;
            nearValue = nValueToBeCloseTo;
        }

        public static void AddRequestLobbyListResultCountFilter(int cMaxResults)
        {
            resultCount = cMaxResults;
        }

        /// <summary>
        /// Finds the public lobbies on this machine with room that pass the filters added since
        /// the last request; the filters are then cleared.
        /// </summary>
        public static SteamAPICall_t RequestLobbyList()
        {
            Directory.CreateDirectory(Path.Combine(SteamAPI.NetworkFolder, "lobbies"));
            lobbyList = Directory.GetFiles(Path.Combine(SteamAPI.NetworkFolder, "lobbies"), "*.json")
                .Select(file => new CSteamID(ulong.Parse(Path.GetFileNameWithoutExtension(file))))
                .Select(id => new { Id = id, Lobby = Read(id) })
                .Where(found => found.Lobby != null && found.Lobby.Info.Type == (int)ELobbyType.k_ELobbyTypePublic
                    && found.Lobby.Members.Count < found.Lobby.Info.Limit && filters.All(filter => filter(found.Lobby)))
                .OrderBy(found => Distance(found.Lobby))
                .Take(resultCount).Select(found => found.Id).ToList();
            filters.Clear();
            nearKey = null;
            resultCount = 50;
            return SteamAPI.Call(new LobbyMatchList_t { m_nLobbiesMatching = (uint)lobbyList.Count });
        }

        public static CSteamID GetLobbyByIndex(int iLobby)
        {
            return iLobby >= 0 && iLobby < lobbyList.Count ? lobbyList[iLobby] : CSteamID.Nil;
        }

        /// <summary>
        /// Reports members who entered or left and changed lobby data since the last look.
        /// </summary>
        internal static void Poll()
        {
            foreach (var seen in joined.ToList())
            {
                Lobby lobby = Read(new CSteamID(seen.Key)) ?? new Lobby { Info = seen.Value.Info };
                foreach (ulong member in lobby.Members.Except(seen.Value.Members))
                {
                    Callback<LobbyChatUpdate_t>.Post(new LobbyChatUpdate_t { m_ulSteamIDLobby = seen.Key, m_ulSteamIDUserChanged = member, m_rgfChatMemberStateChange = (uint)EChatMemberStateChange.k_EChatMemberStateChangeEntered });
                    Callback<PersonaStateChange_t>.Post(new PersonaStateChange_t { m_ulSteamID = member, m_nChangeFlags = EPersonaChange.k_EPersonaChangeName });
                }

                foreach (ulong member in seen.Value.Members.Except(lobby.Members))
                {
                    Callback<LobbyChatUpdate_t>.Post(new LobbyChatUpdate_t { m_ulSteamIDLobby = seen.Key, m_ulSteamIDUserChanged = member, m_rgfChatMemberStateChange = (uint)EChatMemberStateChange.k_EChatMemberStateChangeLeft });
                }

                if (JsonSerializer.Serialize(lobby.Info) != JsonSerializer.Serialize(seen.Value.Info))
                {
                    Callback<LobbyDataUpdate_t>.Post(new LobbyDataUpdate_t { m_ulSteamIDLobby = seen.Key, m_ulSteamIDMember = seen.Key });
                }

                joined[seen.Key] = lobby;
            }
        }

        internal static void LeaveAll()
        {
            foreach (ulong lobbyId in joined.Keys.ToList())
            {
                LeaveLobby(new CSteamID(lobbyId));
            }
        }

        private static bool Matches(int comparison, ELobbyComparison eComparisonType)
        {
            switch (eComparisonType)
            {
                case ELobbyComparison.k_ELobbyComparisonEqualToOrLessThan:
                    return comparison <= 0;
                case ELobbyComparison.k_ELobbyComparisonEqualToOrGreaterThan:
                    return comparison >= 0;
                // LessThan, GreaterThan and NotEqual also land here and test only equality in this
                // stub, unlike Steam, which applies each of those comparisons.
                default:
                    return comparison == 0;
            }
        }

        /// <summary>
        /// How far the lobby's value of the near-value key is from the wanted one.
        /// </summary>
        private static long Distance(Lobby lobby)
        {
            int value;
            return nearKey == null ? 0 : int.TryParse(Value(lobby, nearKey), out value) ? Math.Abs((long)value - nearValue) : long.MaxValue;
        }

        private static string Value(Lobby lobby, string key)
        {
            string value;
            return lobby.Info.Data.TryGetValue(key, out value) ? value : string.Empty;
        }

        private static bool ChangeAsOwner(CSteamID steamIDLobby, Action<Lobby> change)
        {
            Lobby lobby = Read(steamIDLobby);
            if (lobby == null || lobby.Info.Owner != Me)
            {
                return false;
            }

            change(lobby);
            Write(steamIDLobby, lobby);
            return true;
        }

        private static string PathOf(CSteamID steamIDLobby) => Path.Combine(SteamAPI.NetworkFolder, "lobbies", steamIDLobby.m_SteamID + ".json");

        private static Lobby Read(CSteamID steamIDLobby)
        {
            try
            {
                return JsonSerializer.Deserialize<Lobby>(File.ReadAllText(PathOf(steamIDLobby)));
            }
            catch (Exception e) when (e is IOException || e is JsonException)
            {
                return null;
            }
        }

        /// <summary>
        /// Written beside (under this user's name, so two programs writing at once keep apart) and
        /// moved in, so another program never reads half a file.
        /// </summary>
        private static void Write(CSteamID steamIDLobby, Lobby lobby)
        {
            string written = PathOf(steamIDLobby) + "." + SteamUser.GetSteamID().m_SteamID + ".tmp";
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(steamIDLobby)));
            File.WriteAllText(written, JsonSerializer.Serialize(lobby));
            File.Move(written, PathOf(steamIDLobby), true);
        }

        private sealed class Lobby
        {
            public List<ulong> Members { get; set; } = new List<ulong>();

            public LobbyInfo Info { get; set; } = new LobbyInfo();
        }

        private sealed class LobbyInfo
        {
            public ulong Owner { get; set; }

            public int Type { get; set; }

            public int Limit { get; set; }

            public Dictionary<string, string> Data { get; set; } = new Dictionary<string, string>();
        }
    }

    public static class SteamNetworking
    {
        private static readonly HashSet<CSteamID> sessions = new HashSet<CSteamID>();
        private static readonly HashSet<CSteamID> requested = new HashSet<CSteamID>();
        private static long sequence;

        /// <summary>
        /// Sending opens a session with the user, so their answers are taken without a request.
        /// </summary>
        public static bool SendP2PPacket(CSteamID steamIDRemote, byte[] pubData, uint cubData, EP2PSend eP2PSendType, int nChannel = 0)
        {
            // The send type is ignored and a send always returns true in this stub, unlike Steam,
            // which can refuse a send by returning false.
            sessions.Add(steamIDRemote);
            string packet = Path.Combine(Inbox(steamIDRemote), string.Format("{0:D19}-{1:D19}-{2}", DateTime.UtcNow.Ticks, ++sequence, SteamUser.GetSteamID().m_SteamID));
            Directory.CreateDirectory(Inbox(steamIDRemote));
            using (var stream = File.Create(packet + ".tmp"))
            {
                stream.Write(pubData, 0, (int)cubData);
            }

            File.Move(packet + ".tmp", packet + ".pkt");
            return true;
        }

        public static bool IsP2PPacketAvailable(out uint pcubMsgSize, int nChannel = 0)
        {
            // The channel is ignored here, so every channel shares one queue, unlike Steam, which
            // reads packets only from the channel asked for.
            string packet = NextPacket();
            pcubMsgSize = packet == null ? 0 : (uint)new FileInfo(packet).Length;
            return packet != null;
        }

        /// <summary>
        /// Takes the oldest packet; a packet larger than the buffer is cut to its size.
        /// </summary>
        public static bool ReadP2PPacket(byte[] pubDest, uint cubDest, out uint pcubMsgSize, out CSteamID psteamIDRemote, int nChannel = 0)
        {
            string packet = NextPacket();
            pcubMsgSize = 0;
            psteamIDRemote = packet == null ? CSteamID.Nil : Sender(packet);
            if (packet == null)
            {
                return false;
            }

            byte[] data = File.ReadAllBytes(packet);
            File.Delete(packet);
            pcubMsgSize = Math.Min((uint)data.Length, cubDest);
            Array.Copy(data, pubDest, pcubMsgSize);
            return true;
        }

        public static bool AcceptP2PSessionWithUser(CSteamID steamIDRemote)
        {
            requested.Remove(steamIDRemote);
            if (!steamIDRemote.IsValid())
            {
                return false;
            }

            sessions.Add(steamIDRemote);
            return true;
        }

        public static bool CloseP2PSessionWithUser(CSteamID steamIDRemote)
        {
            requested.Remove(steamIDRemote);
            return sessions.Remove(steamIDRemote);
        }

        internal static string Inbox(CSteamID steamID) => Path.Combine(SteamAPI.NetworkFolder, "p2p", steamID.m_SteamID.ToString());

        private static CSteamID Sender(string packet) => new CSteamID(ulong.Parse(Path.GetFileNameWithoutExtension(packet).Split('-')[2]));

        /// <summary>
        /// The oldest packet from the user or a user with a session; packets of others wait, and
        /// their sender's first one asks for a session through P2PSessionRequest_t.
        /// </summary>
        private static string NextPacket()
        {
            CSteamID me = SteamUser.GetSteamID();
            if (!Directory.Exists(Inbox(me)))
            {
                return null;
            }

            foreach (string packet in Directory.GetFiles(Inbox(me), "*.pkt").OrderBy(file => file, StringComparer.Ordinal))
            {
                CSteamID sender = Sender(packet);
                if (sender == me || sessions.Contains(sender))
                {
                    return packet;
                }

                if (requested.Add(sender))
                {
                    Callback<P2PSessionRequest_t>.Post(new P2PSessionRequest_t { m_steamIDRemote = sender });
                }
            }

            return null;
        }
    }
}
