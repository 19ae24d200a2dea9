// Stand-in for Steamworks.NET's SteamUser, SteamFriends, SteamUtils and SteamApps: one local user a
// program, with an account number no other running program on this machine holds, no microphone,
// no avatars, no friends, an overlay that only reports opening and closing, and nothing owned until
// a test's own call grants it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Steamworks
{
    public static class SteamUser
    {
        private static bool recording;
        private static FileStream account;

        /// <summary>
        /// Stand-in only: account number of the local user; a second program on this machine
        /// takes another one (see TakeFreeAccount).
        /// </summary>
        public static uint AccountId { get; private set; } = 1;

        internal static string Folder => Path.Combine(SteamAPI.DataFolder, AccountId.ToString());

        /// <summary>
        /// An individual account in the public universe.
        /// </summary>
        public static CSteamID GetSteamID()
        {
            return new CSteamID(0x0110000100000000UL | AccountId);
        }

        /// <summary>
        /// Takes the lowest account number that no running program holds: the number's file in
        /// the network folder stays locked while this program runs, and the system lets go of it
        /// when the program ends.
        /// </summary>
        internal static void TakeFreeAccount()
        {
            string folder = Path.Combine(SteamAPI.NetworkFolder, "accounts");
            Directory.CreateDirectory(folder);
            for (uint number = 1; account == null; number++)
            {
                try
                {
                    account = new FileStream(Path.Combine(folder, number + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                    AccountId = number;
                }
                catch (IOException)
                {
                }
            }
        }

        internal static void ReleaseAccount()
        {
            if (account != null)
            {
                account.Dispose();
                account = null;
            }
        }

        public static void StartVoiceRecording()
        {
            recording = true;
        }

        public static void StopVoiceRecording()
        {
            recording = false;
        }

        /// <summary>
        /// No microphone is attached, so a recording user never has voice waiting.
        /// </summary>
        public static EVoiceResult GetAvailableVoice(out uint pcbCompressed, out uint pcbUncompressed_Deprecated, uint nUncompressedVoiceDesiredSampleRate_Deprecated)
        {
            pcbCompressed = 0;
            pcbUncompressed_Deprecated = 0;
            return recording ? EVoiceResult.k_EVoiceResultNoData : EVoiceResult.k_EVoiceResultNotRecording;
        }

        public static EVoiceResult GetVoice(bool bWantCompressed, byte[] pDestBuffer, uint cbDestBufferSize, out uint nBytesWritten, bool bWantUncompressed_Deprecated, byte[] pUncompressedDestBuffer_Deprecated, uint cbUncompressedDestBufferSize_Deprecated, out uint nUncompressBytesWritten_Deprecated, uint nUncompressedVoiceDesiredSampleRate_Deprecated)
        {
            return GetAvailableVoice(out nBytesWritten, out nUncompressBytesWritten_Deprecated, nUncompressedVoiceDesiredSampleRate_Deprecated);
        }

        /// <summary>
        /// Voice passes uncompressed between stand-ins, so decompressing copies what fits.
        /// </summary>
        public static EVoiceResult DecompressVoice(byte[] pCompressed, uint cbCompressed, byte[] pDestBuffer, uint cbDestBufferSize, out uint nBytesWritten, uint nDesiredSampleRate)
        {
            nBytesWritten = Math.Min(cbCompressed, cbDestBufferSize);
            Array.Copy(pCompressed, pDestBuffer, nBytesWritten);
            return EVoiceResult.k_EVoiceResultOK;
        }
    }

    public static class SteamFriends
    {
        private static readonly Dictionary<string, string> richPresence = new Dictionary<string, string>();

        public static string GetPersonaName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// Users known are those that started the client on this machine.
        /// </summary>
        public static string GetFriendPersonaName(CSteamID steamIDFriend)
        {
            string file = Path.Combine(SteamAPI.NetworkFolder, "users", steamIDFriend.m_SteamID + ".txt");
            return File.Exists(file) ? File.ReadAllText(file) : "[unknown]";
        }

        /// <summary>
        /// The local user has set no nicknames.
        /// </summary>
        public static string GetPlayerNickname(CSteamID steamIDPlayer)
        {
            return null;
        }

        /// <summary>
        /// No user has an avatar image here, which Steam reports as handle 0.
        /// </summary>
        public static int GetMediumFriendAvatar(CSteamID steamIDFriend)
        {
            return 0;
        }

        public static bool SetRichPresence(string pchKey, string pchValue)
        {
            richPresence[pchKey] = pchValue;
            return true;
        }

        public static void ActivateGameOverlayInviteDialog(CSteamID steamIDLobby)
        {
            ShowOverlay("invite to lobby " + steamIDLobby);
        }

        public static void ActivateGameOverlayToStore(AppId_t nAppID, EOverlayToStoreFlag eFlag)
        {
            ShowOverlay("store page of app " + nAppID.m_AppId);
        }

        public static void ActivateGameOverlayToUser(string pchDialog, CSteamID steamID)
        {
            ShowOverlay(pchDialog + " " + steamID);
        }

        /// <summary>
        /// The overlay has nothing to offer here: it names the page, opens and closes again.
        /// </summary>
        private static void ShowOverlay(string page)
        {
            Console.WriteLine("Steam overlay: " + page);
            Callback<GameOverlayActivated_t>.Post(new GameOverlayActivated_t { m_bActive = 1 });
            Callback<GameOverlayActivated_t>.Post(new GameOverlayActivated_t { m_bActive = 0 });
        }
    }

    public static class SteamUtils
    {
        internal static AppId_t AppId;

        public static AppId_t GetAppID()
        {
            return AppId;
        }

        public static bool IsOverlayEnabled()
        {
            return true;
        }

        /// <summary>
        /// No image handles exist (see GetMediumFriendAvatar).
        /// </summary>
        public static bool GetImageSize(int iImage, out uint pnWidth, out uint pnHeight)
        {
            pnWidth = 0;
            pnHeight = 0;
            return false;
        }

        public static bool GetImageRGBA(int iImage, byte[] pubDest, int nDestBufferSize)
        {
            return false;
        }
    }

    public static class SteamApps
    {
        private static readonly HashSet<uint> owned = new HashSet<uint>();

        /// <summary>
        /// Stand-in only, for tests: grants or takes back an app or DLC. Nothing in the program
        /// calls it, so nothing is owned there.
        /// </summary>
        public static void SetOwned(AppId_t appId, bool isOwned)
        {
            if (isOwned && owned.Add(appId.m_AppId))
            {
                Callback<DlcInstalled_t>.Post(new DlcInstalled_t { m_nAppID = appId });
            }
            else if (!isOwned)
            {
                owned.Remove(appId.m_AppId);
            }
        }

        public static bool BIsSubscribedApp(AppId_t appID)
        {
            return owned.Contains(appID.m_AppId);
        }

        public static bool BIsDlcInstalled(AppId_t appID)
        {
            return owned.Contains(appID.m_AppId);
        }
    }
}
