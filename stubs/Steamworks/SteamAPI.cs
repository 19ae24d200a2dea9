// Stand-in for Steamworks.NET's SteamAPI and its callback machinery (Callback<T>, CallResult<T>,
// SteamAPICall_t): callbacks and call results wait in a queue until SteamAPI.RunCallbacks
// dispatches them. Data is kept in files on this machine, never sent anywhere.
using System;
using System.Collections.Generic;
using System.IO;

namespace Steamworks
{
    /// <summary>
    /// Starts the stand-in client for the local user and dispatches queued callbacks.
    /// </summary>
    public static class SteamAPI
    {
        private static readonly Queue<Action> pending = new Queue<Action>();
        private static readonly Dictionary<ulong, object> results = new Dictionary<ulong, object>();
        private static ulong lastCall;

        /// <summary>
        /// Stand-in only: folder of the user's remote storage, stats, achievements, leaderboards
        /// and crash reports. The player program points it at its own folder.
        /// </summary>
        public static string DataFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SteamStandIn");

        /// <summary>
        /// Stand-in only: folder on this machine through which lobbies and P2P packets pass
        /// between programs.
        /// </summary>
        public static string NetworkFolder { get; set; } = Path.Combine(Path.GetTempPath(), "SteamStandInNetwork");

        /// <summary>
        /// Takes a free account number, registers the local user on this machine (name, empty
        /// packet inbox) and reads the app
        /// id from steam_appid.txt in the working folder, as Steam does for a game started
        /// outside the client. False when the folders cannot be written.
        /// </summary>
        public static bool Init()
        {
            try
            {
                SteamUser.TakeFreeAccount();
                string me = SteamUser.GetSteamID().m_SteamID.ToString();
                Directory.CreateDirectory(SteamUser.Folder);
                Directory.CreateDirectory(Path.Combine(NetworkFolder, "users"));
                File.WriteAllText(Path.Combine(NetworkFolder, "users", me + ".txt"), SteamFriends.GetPersonaName());
                if (Directory.Exists(SteamNetworking.Inbox(SteamUser.GetSteamID())))
                {
                    Directory.Delete(SteamNetworking.Inbox(SteamUser.GetSteamID()), true);
                }

                SteamUtils.AppId = File.Exists("steam_appid.txt") ? new AppId_t(uint.Parse(File.ReadAllText("steam_appid.txt").Trim())) : new AppId_t(0);

                // The Steam client takes a user out of their lobbies when the game's process ends.
                AppDomain.CurrentDomain.ProcessExit += (sender, args) => SteamMatchmaking.LeaveAll();
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks for changes in the lobbies the user is in, then dispatches what is queued now;
        /// callbacks queued while dispatching wait for the next call.
        /// </summary>
        public static void RunCallbacks()
        {
            SteamMatchmaking.Poll();
            for (int count = pending.Count; count > 0; count--)
            {
                pending.Dequeue()();
            }
        }

        /// <summary>
        /// Leaves every lobby, drops what is still queued and lets go of the account number.
        /// </summary>
        public static void Shutdown()
        {
            SteamMatchmaking.LeaveAll();
            pending.Clear();
            results.Clear();
            SteamUser.ReleaseAccount();
        }

        internal static void Post(Action dispatch)
        {
            pending.Enqueue(dispatch);
        }

        internal static SteamAPICall_t Call(object result)
        {
            results[++lastCall] = result;
            return new SteamAPICall_t(lastCall);
        }

        internal static object TakeResult(SteamAPICall_t call)
        {
            object result;
            results.TryGetValue(call.m_SteamAPICall, out result);
            results.Remove(call.m_SteamAPICall);
            return result;
        }
    }

    /// <summary>
    /// Handle of an asynchronous call whose result a CallResult receives.
    /// </summary>
    public struct SteamAPICall_t
    {
        public ulong m_SteamAPICall;

        public SteamAPICall_t(ulong value)
        {
            this.m_SteamAPICall = value;
        }
    }

    /// <summary>
    /// Receives every posted T while registered.
    /// </summary>
    public sealed class Callback<T> where T : struct
    {
        private static readonly List<Callback<T>> registered = new List<Callback<T>>();
        private readonly DispatchDelegate func;

        public delegate void DispatchDelegate(T param);

        public Callback(DispatchDelegate func, bool bGameServer = false)
        {
            this.func = func;
            registered.Add(this);
        }

        public void UnRegister()
        {
            registered.Remove(this);
        }

        internal static void Post(T param)
        {
            SteamAPI.Post(() =>
            {
                foreach (var callback in registered.ToArray())
                {
                    if (registered.Contains(callback))
                    {
                        callback.func(param);
                    }
                }
            });
        }
    }

    /// <summary>
    /// Receives the result of one call on the next RunCallbacks, unless cancelled first; a call
    /// without a result arrives as an IO failure.
    /// </summary>
    public sealed class CallResult<T> where T : struct
    {
        private readonly APIDispatchDelegate func;
        private ulong call;

        public delegate void APIDispatchDelegate(T param, bool bIOFailure);

        public CallResult(APIDispatchDelegate func, SteamAPICall_t hAPICall)
        {
            this.func = func;
            this.call = hAPICall.m_SteamAPICall;
            SteamAPI.Post(() =>
            {
                object result = SteamAPI.TakeResult(hAPICall);
                if (this.call == hAPICall.m_SteamAPICall)
                {
                    this.call = 0;
                    this.func(result is T ? (T)result : default(T), !(result is T));
                }
            });
        }

        public void Cancel()
        {
            this.call = 0;
        }
    }
}
