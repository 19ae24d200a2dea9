// Stand-in for the Steamworks.NET ids, handles, callback structs and enums that part 003 reads,
// with the numbers Steamworks uses.
using System;

namespace Steamworks
{
    /// <summary>
    /// 64-bit Steam id: universe (8 bits), account type (4), instance (20), account number (32).
    /// </summary>
    public struct CSteamID : IEquatable<CSteamID>
    {
        public static readonly CSteamID Nil = new CSteamID();

        public ulong m_SteamID;

        public CSteamID(ulong ulSteamID)
        {
            this.m_SteamID = ulSteamID;
        }

        /// <summary>
        /// Valid when the id names a universe, an account type and an account.
        /// </summary>
        public bool IsValid()
        {
            // This checks only that universe, account type and account number are nonzero.
            // Steamworks.NET's IsValid also checks each field's range and, for some account types,
            // the instance.
            return (this.m_SteamID >> 56) != 0 && ((this.m_SteamID >> 52) & 0xF) != 0 && (uint)this.m_SteamID != 0;
        }

        public static explicit operator ulong(CSteamID that) => that.m_SteamID;

        public static bool operator ==(CSteamID x, CSteamID y) => x.m_SteamID == y.m_SteamID;

        public static bool operator !=(CSteamID x, CSteamID y) => x.m_SteamID != y.m_SteamID;

        public bool Equals(CSteamID other) => this.m_SteamID == other.m_SteamID;

        public override bool Equals(object other) => other is CSteamID && this.Equals((CSteamID)other);

        public override int GetHashCode() => this.m_SteamID.GetHashCode();

        public override string ToString() => this.m_SteamID.ToString();
    }

    public struct AppId_t
    {
        public uint m_AppId;

        public AppId_t(uint value)
        {
            this.m_AppId = value;
        }

        public static explicit operator AppId_t(uint value) => new AppId_t(value);
    }

    public struct SteamLeaderboard_t
    {
        public ulong m_SteamLeaderboard;

        public SteamLeaderboard_t(ulong value)
        {
            this.m_SteamLeaderboard = value;
        }

        public static bool operator ==(SteamLeaderboard_t x, SteamLeaderboard_t y) => x.m_SteamLeaderboard == y.m_SteamLeaderboard;

        public static bool operator !=(SteamLeaderboard_t x, SteamLeaderboard_t y) => x.m_SteamLeaderboard != y.m_SteamLeaderboard;

        public override bool Equals(object other) => other is SteamLeaderboard_t && this == (SteamLeaderboard_t)other;

        public override int GetHashCode() => this.m_SteamLeaderboard.GetHashCode();
    }

    public struct SteamLeaderboardEntries_t
    {
        public ulong m_SteamLeaderboardEntries;

        public SteamLeaderboardEntries_t(ulong value)
        {
            this.m_SteamLeaderboardEntries = value;
        }
    }

    public struct DlcInstalled_t
    {
        public AppId_t m_nAppID;
    }

    public struct GameLobbyJoinRequested_t
    {
        public CSteamID m_steamIDLobby;
    }

    public struct GameOverlayActivated_t
    {
        public byte m_bActive;
    }

    public struct GameRichPresenceJoinRequested_t
    {
        public string m_rgchConnect;
    }

    public struct LeaderboardEntry_t
    {
        public CSteamID m_steamIDUser;
        public int m_nGlobalRank;
        public int m_nScore;
        public int m_cDetails;
    }

    public struct LeaderboardFindResult_t
    {
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public byte m_bLeaderboardFound;
    }

    public struct LeaderboardScoreUploaded_t
    {
        public byte m_bSuccess;
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public int m_nScore;
        public byte m_bScoreChanged;
        public int m_nGlobalRankNew;
    }

    public struct LeaderboardScoresDownloaded_t
    {
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public SteamLeaderboardEntries_t m_hSteamLeaderboardEntries;
        public int m_cEntryCount;
    }

    public struct LobbyChatUpdate_t
    {
        public ulong m_ulSteamIDLobby;
        public ulong m_ulSteamIDUserChanged;
        public uint m_rgfChatMemberStateChange;
    }

    public struct LobbyCreated_t
    {
        public EResult m_eResult;
        public ulong m_ulSteamIDLobby;
    }

    public struct LobbyDataUpdate_t
    {
        public ulong m_ulSteamIDLobby;
        public ulong m_ulSteamIDMember;
    }

    public struct LobbyEnter_t
    {
        public ulong m_ulSteamIDLobby;
        public uint m_EChatRoomEnterResponse;
    }

    public struct LobbyMatchList_t
    {
        public uint m_nLobbiesMatching;
    }

    public struct P2PSessionConnectFail_t
    {
        public CSteamID m_steamIDRemote;
        public byte m_eP2PSessionError;
    }

    public struct P2PSessionRequest_t
    {
        public CSteamID m_steamIDRemote;
    }

    public struct PersonaStateChange_t
    {
        public ulong m_ulSteamID;
        public EPersonaChange m_nChangeFlags;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public enum EChatMemberStateChange
    {
        k_EChatMemberStateChangeEntered = 0x1,
        k_EChatMemberStateChangeLeft = 0x2,
        k_EChatMemberStateChangeDisconnected = 0x4,
        k_EChatMemberStateChangeKicked = 0x8,
        k_EChatMemberStateChangeBanned = 0x10,
    }

    public enum EChatRoomEnterResponse
    {
        k_EChatRoomEnterResponseSuccess = 1,
        k_EChatRoomEnterResponseDoesntExist = 2,
        k_EChatRoomEnterResponseFull = 4,
        k_EChatRoomEnterResponseBanned = 6,
        k_EChatRoomEnterResponseCommunityBan = 9,
        k_EChatRoomEnterResponseMemberBlockedYou = 10,
        k_EChatRoomEnterResponseYouBlockedMember = 11,
    }

    public enum ELeaderboardDataRequest
    {
        k_ELeaderboardDataRequestGlobal = 0,
        k_ELeaderboardDataRequestGlobalAroundUser = 1,
        k_ELeaderboardDataRequestFriends = 2,
    }

    public enum ELeaderboardUploadScoreMethod
    {
        /// <summary>
        /// Only KeepBest is listed, though Steamworks also has None (0) and ForceUpdate (2).
        /// UploadLeaderboardScore replaces the score for any value other than KeepBest.
        /// </summary>
        k_ELeaderboardUploadScoreMethodKeepBest = 1,
    }

    public enum ELobbyComparison
    {
        k_ELobbyComparisonEqualToOrLessThan = -2,
        k_ELobbyComparisonEqual = 0,
        k_ELobbyComparisonEqualToOrGreaterThan = 2,
    }

    public enum ELobbyType
    {
        k_ELobbyTypePrivate = 0,
        k_ELobbyTypeFriendsOnly = 1,
        k_ELobbyTypePublic = 2,
    }

    public enum EOverlayToStoreFlag
    {
        k_EOverlayToStoreFlag_None = 0,
        k_EOverlayToStoreFlag_AddToCartAndShow = 2,
    }

    public enum EP2PSend
    {
        k_EP2PSendUnreliableNoDelay = 1,
    }

    public enum EP2PSessionError
    {
    }

    public enum EPersonaChange
    {
        k_EPersonaChangeName = 0x1,
    }

    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultNoConnection = 3,
        k_EResultInvalidParam = 8,
    }

    public enum EVoiceResult
    {
        k_EVoiceResultOK = 0,
        k_EVoiceResultNotRecording = 2,
        k_EVoiceResultNoData = 3,
    }
}
