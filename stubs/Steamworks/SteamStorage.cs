// Stand-in for Steamworks.NET's SteamRemoteStorage and SteamUserStats: remote storage, stats,
// achievements and leaderboards are kept in files under SteamAPI.DataFolder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Steamworks
{
    public static class SteamRemoteStorage
    {
        private static string PathOf(string file) => Path.Combine(SteamUser.Folder, "remote", file);

        public static bool FileWrite(string pchFile, byte[] pvData, int cubData)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PathOf(pchFile)));
                using (var stream = File.Create(PathOf(pchFile)))
                {
                    stream.Write(pvData, 0, cubData);
                }

                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the number of bytes read, 0 when the file cannot be read.
        /// </summary>
        public static int FileRead(string pchFile, byte[] pvData, int cubDataToRead)
        {
            try
            {
                byte[] data = File.ReadAllBytes(PathOf(pchFile));
                int count = Math.Min(data.Length, cubDataToRead);
                Array.Copy(data, pvData, count);
                return count;
            }
            catch (IOException)
            {
                return 0;
            }
        }

        public static bool FileExists(string pchFile)
        {
            return File.Exists(PathOf(pchFile));
        }

        public static int GetFileSize(string pchFile)
        {
            return FileExists(pchFile) ? (int)new FileInfo(PathOf(pchFile)).Length : 0;
        }

        public static bool FileDelete(string pchFile)
        {
            if (!FileExists(pchFile))
            {
                return false;
            }

            File.Delete(PathOf(pchFile));
            return true;
        }
    }

    public static class SteamUserStats
    {
        private static readonly List<string> leaderboardNames = new List<string>();
        private static readonly List<List<Row>> downloads = new List<List<Row>>();
        private static Dictionary<string, int> stats;
        private static HashSet<string> achievements;

        /// <summary>
        /// Stand-in only: file of the stats, one "name=value" a line.
        /// </summary>
        public static string StatsFile => Path.Combine(SteamUser.Folder, "stats.txt");

        /// <summary>
        /// Stand-in only: file of the unlocked achievements, one name a line.
        /// </summary>
        public static string AchievementsFile => Path.Combine(SteamUser.Folder, "achievements.txt");

        /// <summary>
        /// Stand-in only: file of a leaderboard, one "user score details..." a line, best first.
        /// </summary>
        public static string LeaderboardFile(string name) => Path.Combine(SteamAPI.DataFolder, "leaderboards", name + ".txt");

        /// <summary>
        /// Reads the stats and achievements files; UserStatsReceived_t follows.
        /// </summary>
        public static bool RequestCurrentStats()
        {
            stats = new Dictionary<string, int>();
            achievements = new HashSet<string>();
            if (File.Exists(StatsFile))
            {
                foreach (string[] pair in File.ReadAllLines(StatsFile).Select(line => line.Split('=')))
                {
                    stats[pair[0]] = int.Parse(pair[1]);
                }
            }

            if (File.Exists(AchievementsFile))
            {
                achievements.UnionWith(File.ReadAllLines(AchievementsFile));
            }

            Callback<UserStatsReceived_t>.Post(new UserStatsReceived_t { m_nGameID = SteamUtils.GetAppID().m_AppId, m_eResult = EResult.k_EResultOK });
            return true;
        }

        /// <summary>
        /// Every name is a stat here; one never set reads 0. False before stats were requested.
        /// </summary>
        public static bool GetStat(string pchName, out int pData)
        {
            pData = 0;
            if (stats == null)
            {
                return false;
            }

            // Any name returns true here, reading 0 when never set, unlike Steam, which returns
            // false for a stat the app does not define.
            stats.TryGetValue(pchName, out pData);
            return true;
        }

        public static bool SetStat(string pchName, int nData)
        {
            if (stats == null)
            {
                return false;
            }

            stats[pchName] = nData;
            return true;
        }

        public static bool SetAchievement(string pchName)
        {
            if (achievements == null)
            {
                return false;
            }

            // Any name is taken here, unlike Steam, which returns false for an achievement the app
            // does not define.
            achievements.Add(pchName);
            return true;
        }

        public static bool IndicateAchievementProgress(string pchName, uint nCurProgress, uint nMaxProgress)
        {
            if (achievements == null)
            {
                return false;
            }

            Callback<UserAchievementStored_t>.Post(new UserAchievementStored_t { m_nGameID = SteamUtils.GetAppID().m_AppId, m_rgchAchievementName = pchName, m_nCurProgress = nCurProgress, m_nMaxProgress = nMaxProgress });
            return true;
        }

        /// <summary>
        /// Writes the stats and achievements files; UserStatsStored_t follows.
        /// </summary>
        public static bool StoreStats()
        {
            if (stats == null)
            {
                return false;
            }

            Directory.CreateDirectory(SteamUser.Folder);
            File.WriteAllLines(StatsFile, stats.Select(stat => stat.Key + "=" + stat.Value));
            File.WriteAllLines(AchievementsFile, achievements);
            Callback<UserStatsStored_t>.Post(new UserStatsStored_t { m_nGameID = SteamUtils.GetAppID().m_AppId, m_eResult = EResult.k_EResultOK });
            return true;
        }

        /// <summary>
        /// Any name is a leaderboard here; its handle is its place in the list, from 1.
        /// </summary>
        public static SteamAPICall_t FindLeaderboard(string pchLeaderboardName)
        {
            if (pchLeaderboardName != null && !leaderboardNames.Contains(pchLeaderboardName))
            {
                leaderboardNames.Add(pchLeaderboardName);
            }

            return SteamAPI.Call(new LeaderboardFindResult_t
            {
                m_hSteamLeaderboard = new SteamLeaderboard_t((ulong)(leaderboardNames.IndexOf(pchLeaderboardName) + 1)),
                m_bLeaderboardFound = (byte)(pchLeaderboardName == null ? 0 : 1),
            });
        }

        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardUploadScoreMethod eLeaderboardUploadScoreMethod, int nScore, int[] pScoreDetails, int cScoreDetailsCount)
        {
            List<Row> rows = Read(hSteamLeaderboard);
            if (rows == null)
            {
                return SteamAPI.Call(new LeaderboardScoreUploaded_t { m_hSteamLeaderboard = hSteamLeaderboard });
            }

            CSteamID me = SteamUser.GetSteamID();
            Row mine = rows.Find(row => row.Entry.m_steamIDUser == me);
            bool changed = mine == null || eLeaderboardUploadScoreMethod != ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodKeepBest || nScore > mine.Entry.m_nScore;
            if (changed)
            {
                rows.Remove(mine);
                rows.Add(new Row { Entry = new LeaderboardEntry_t { m_steamIDUser = me, m_nScore = nScore }, Details = pScoreDetails.Take(cScoreDetailsCount).ToArray() });
                rows.Sort((x, y) => y.Entry.m_nScore.CompareTo(x.Entry.m_nScore));
                string file = LeaderboardFile(leaderboardNames[(int)hSteamLeaderboard.m_SteamLeaderboard - 1]);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllLines(file, rows.Select(row => string.Join(" ", new[] { row.Entry.m_steamIDUser.m_SteamID.ToString(), row.Entry.m_nScore.ToString() }.Concat(row.Details.Select(detail => detail.ToString())))));
            }

            return SteamAPI.Call(new LeaderboardScoreUploaded_t
            {
                m_bSuccess = 1,
                m_hSteamLeaderboard = hSteamLeaderboard,
                m_nScore = nScore,
                m_bScoreChanged = (byte)(changed ? 1 : 0),
                m_nGlobalRankNew = rows.FindIndex(row => row.Entry.m_steamIDUser == me) + 1,
            });
        }

        /// <summary>
        /// Global takes ranks nRangeStart..nRangeEnd, around-user the same offsets from the
        /// user's rank, and friends the user alone (nobody here has friends).
        /// </summary>
        public static SteamAPICall_t DownloadLeaderboardEntries(SteamLeaderboard_t hSteamLeaderboard, ELeaderboardDataRequest eLeaderboardDataRequest, int nRangeStart, int nRangeEnd)
        {
            List<Row> rows = Read(hSteamLeaderboard);
            if (rows == null)
            {
                return SteamAPI.Call(null);
            }

            CSteamID me = SteamUser.GetSteamID();
            int myRank = rows.FindIndex(row => row.Entry.m_steamIDUser == me) + 1;
            if (eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestGlobalAroundUser)
            {
                nRangeStart = myRank == 0 ? 0 : myRank + nRangeStart;
                nRangeEnd = myRank == 0 ? -1 : myRank + nRangeEnd;
            }

            downloads.Add(rows.Where(row => eLeaderboardDataRequest == ELeaderboardDataRequest.k_ELeaderboardDataRequestFriends
                ? row.Entry.m_steamIDUser == me
                : row.Entry.m_nGlobalRank >= nRangeStart && row.Entry.m_nGlobalRank <= nRangeEnd).ToList());
            return SteamAPI.Call(new LeaderboardScoresDownloaded_t
            {
                m_hSteamLeaderboard = hSteamLeaderboard,
                m_hSteamLeaderboardEntries = new SteamLeaderboardEntries_t((ulong)downloads.Count),
                m_cEntryCount = downloads[downloads.Count - 1].Count,
            });
        }

        public static bool GetDownloadedLeaderboardEntry(SteamLeaderboardEntries_t hSteamLeaderboardEntries, int index, out LeaderboardEntry_t pLeaderboardEntry, int[] pDetails, int cDetailsMax)
        {
            pLeaderboardEntry = default(LeaderboardEntry_t);
            int download = (int)hSteamLeaderboardEntries.m_SteamLeaderboardEntries - 1;
            if (download < 0 || download >= downloads.Count || index < 0 || index >= downloads[download].Count)
            {
                return false;
            }

            Row row = downloads[download][index];
            pLeaderboardEntry = row.Entry;
            Array.Copy(row.Details, pDetails, Math.Min(row.Details.Length, cDetailsMax));
            return true;
        }

        /// <summary>
        /// The rows of a leaderboard, best first with their ranks; null for an unknown handle.
        /// </summary>
        private static List<Row> Read(SteamLeaderboard_t hSteamLeaderboard)
        {
            int index = (int)hSteamLeaderboard.m_SteamLeaderboard - 1;
            if (index < 0 || index >= leaderboardNames.Count)
            {
                return null;
            }

            string file = LeaderboardFile(leaderboardNames[index]);
            return File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Split(' ')).Select((fields, i) => new Row
            {
                Entry = new LeaderboardEntry_t { m_steamIDUser = new CSteamID(ulong.Parse(fields[0])), m_nScore = int.Parse(fields[1]), m_nGlobalRank = i + 1, m_cDetails = fields.Length - 2 },
                Details = fields.Skip(2).Select(int.Parse).ToArray(),
            }).ToList() : new List<Row>();
        }

        private sealed class Row
        {
            public LeaderboardEntry_t Entry;
            public int[] Details;
        }
    }
}
