using System;
using System.Diagnostics;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Merges the local and network copies of a profile, which may report in either order. Network
    /// data that arrives before the local merge is held in pendingNetworkData and resolved once
    /// local data is in.
    /// </summary>
    public class LoadGame : INetworkGameLoader
    {
        public enum LoadGameState
        {
            /// <summary>
            /// Havent started loading this profile.
            /// </summary>
            Pending,
            /// <summary>
            /// LoadGame is currently working on loading this profile.
            /// </summary>
            InProgress,
            /// <summary>
            /// LoadGame has finished loading, and is done.
            /// </summary>
            Finished
        }

        private bool hasMergedLocalData;
        private bool hasMergedNetworkData;
        private Stopwatch stopwatch;

        private Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData> pendingNetworkData;
        /// <summary>
        /// Once a legacy local save is seen, the Id comparison is skipped and network data is
        /// merged whenever it is present.
        /// </summary>
        private bool localDataIsLegacySave;

        /// <summary>
        /// Current state of this load.
        /// </summary>
        public LoadGameState CurrentLoadingState { get; private set; }
        /// <summary>
        /// Profile thats getting loaded.
        /// </summary>
        public IPlayerProfile Profile { get; private set; }
        /// <summary>
        /// Profile's PlayerId.
        /// </summary>
        public PlayerId PlayerId { get { return Profile.PlayerId; } }
        /// <summary>
        /// Whether or not we can play a game.
        /// </summary>
        public bool CanPlay { get { return hasMergedLocalData; } }
        /// <summary>
        /// Whether or not this profile is fully merged from the game save and network save.
        /// </summary>
        public bool IsLoaded { get { return hasMergedLocalData && hasMergedNetworkData; } }
        /// <summary>
        /// Whether or not failed to load local save data.
        /// </summary>
        public bool FailedToLoadLocalData { get; private set; }
        /// <summary>
        /// Whether or not failed to load network save data.
        /// </summary>
        public bool FailedToLoadNetworkData { get; private set; }
        /// <summary>
        /// Current settings of profile.
        /// </summary>
        public IPlayerSettings PlayerSettings { get; private set; }
        /// <summary>
        /// Current stats of profile.
        /// </summary>
        public IStatTracker Stats { get; private set; }
        /// <summary>
        /// Current challenges of profile.
        /// </summary>
        public IChallengeMaker Challenges { get; private set; }
        /// <summary>
        /// Amount of time in seconds that the load has been running.
        /// </summary>
        public float ElapsedSeconds { get { return (float)stopwatch.Elapsed.TotalSeconds; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="profile">Profile to load.</param>
        public LoadGame(IPlayerProfile profile)
        {
            Profile = profile;
            CurrentLoadingState = LoadGameState.Pending;
            PlayerSettings = profile.PlayerSettings;
            Stats = profile.Stats;
            Challenges = profile.Challenges;
            stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Tell the LoadGame that an operation has started.
        /// </summary>
        public void StartLoad()
        {
            PlayerRepositoryBase.LoadsInProgress++;
            CurrentLoadingState = LoadGameState.InProgress;
            stopwatch.Reset();
            stopwatch.Start();
        }
        /// <summary>
        /// Tell the LoadGame that an operation has finished.
        /// </summary>
        public void StopLoad()
        {
            PlayerRepositoryBase.LoadsInProgress--;
            stopwatch.Stop();
        }

        /// <summary>
        /// Tells the LoadGame that it was able to successfully read its data from the local profile.
        /// </summary>
        /// <param name="localSettings">Player local player settings.</param>
        /// <param name="localStats">Local stats.</param>
        /// <param name="localChallenges">Local challenges.</param>
        public void OnLocalReadSucceeded(IPlayerSettings localSettings, IStatTracker localStats, ChallengeData localChallenges)
        {
            // Local data is merged only if its version is newer than the in-memory profile, or if
            // it is a legacy save.
            if(Stats.DateLastSynced < localStats.DateLastSynced
               || localSettings.IsLegacySave)
            {
                if(localSettings.IsLegacySave)
                {
                    localDataIsLegacySave = true;
                }
                Persistence.PlayerSettings.Merge(localSettings, PlayerSettings, true);
                StatTracker.Merge(localStats, Stats, true);
                ChallengeMaker.Merge(localChallenges, Challenges);
            }

            hasMergedLocalData = true;

            if(FailedToLoadNetworkData)
            {
                MarkLoadAsFinished();
            }

            // Network data reported first is resolved here, against the merged local state.
            if(pendingNetworkData != null)
            {
                IPlayerSettings pendingNetworkSettings = pendingNetworkData.One;
                IStatTracker pendingNetworkStats = pendingNetworkData.Two;
                ChallengeData pendingNetworkChallenges = pendingNetworkData.Three;
                hasMergedNetworkData = true;
                // A greater network Id wins outright. All in-memory state is reset and replaced by
                // the network copy, whatever the versions say.
                if(Stats.Id < pendingNetworkStats.Id
                   && localDataIsLegacySave == false)
                {
                    PlayerSettings.Reset();
                    Stats.ResetAll();
                    Challenges.Reset();
                    Persistence.PlayerSettings.Merge(pendingNetworkSettings, PlayerSettings, false);
                    StatTracker.Merge(pendingNetworkStats, Stats, false);
                    ChallengeMaker.Merge(pendingNetworkChallenges, Challenges);
                    hasMergedNetworkData = true;
                    MarkLoadAsFinished();
                }
                else if(Stats.DateLastSynced < pendingNetworkStats.DateLastSynced // Network data is newer.
                        || localDataIsLegacySave) // Local data is legacy save, so use Id and Version
                {
                    Persistence.PlayerSettings.Merge(pendingNetworkSettings, PlayerSettings, false);
                    StatTracker.Merge(pendingNetworkStats, Stats, false);
                    ChallengeMaker.Merge(pendingNetworkChallenges, Challenges);
                }

                pendingNetworkData = null;

                MarkLoadAsFinished();
            }
        }
        /// <summary>
        /// Tells the LoadGame that it was not able to read its local data for any reason.
        /// </summary>
        public void OnLocalReadFailed()
        {
            FailedToLoadLocalData = true;

            // Network data reported first is resolved now, as if it had come after this failure.
            if(pendingNetworkData != null)
            {
                var pending = pendingNetworkData;
                pendingNetworkData = null;
                OnNetworkReadSucceeded(pending.One, pending.Two, pending.Three);
            }
            else if(FailedToLoadNetworkData || hasMergedNetworkData)
            {
                MarkLoadAsFinished();
            }
        }
        /// <summary>
        /// Tells the LoadGame that it was succesful in contacting the network and reading its data from there.
        /// </summary>
        /// <param name="networkSettings">Player settings from the network.</param>
        /// <param name="networkStats">Stats from the network.</param>
        /// <param name="networkChallenges">Challenges from the network.</param>
        public void OnNetworkReadSucceeded(IPlayerSettings networkSettings, IStatTracker networkStats, ChallengeData networkChallenges)
        {
            // The same greater-Id rule as the pending path, but it is held back until local data
            // is merged, or has failed to load, so that both checks run against the merged local
            // state.
            if(Stats.Id < networkStats.Id
               && localDataIsLegacySave == false)
            {
                if(hasMergedLocalData == false && FailedToLoadLocalData == false)
                {
                    pendingNetworkData = new Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData>(networkSettings, networkStats, networkChallenges);
                }
                else
                {
                    PlayerSettings.Reset();
                    Stats.ResetAll();
                    Challenges.Reset();
                    Persistence.PlayerSettings.Merge(networkSettings, PlayerSettings, false);
                    StatTracker.Merge(networkStats, Stats, false);
                    ChallengeMaker.Merge(networkChallenges, Challenges);
                    hasMergedNetworkData = true;
                    MarkLoadAsFinished();
                }
            }
            else if(Stats.DateLastSynced >= networkStats.DateLastSynced
                    && localDataIsLegacySave == false)
            {
                hasMergedNetworkData = true;
                MarkLoadAsFinished();
            }
            else if(hasMergedLocalData == false && FailedToLoadLocalData == false)
            {
                pendingNetworkData = new Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData>(networkSettings, networkStats, networkChallenges);
            }
            else
            {
                Persistence.PlayerSettings.Merge(networkSettings, PlayerSettings, false);
                StatTracker.Merge(networkStats, Stats, false);
                ChallengeMaker.Merge(networkChallenges, Challenges);
                hasMergedNetworkData = true;
                MarkLoadAsFinished();
            }
        }
        /// <summary>
        /// Tells the LoadGame that it was not able to contact the network for any reason.
        /// </summary>
        /// <param name="isNetworkSaveFileCorrupted">Whether or not failure to read network data is the result of the network file being corrupted</param>
        public void OnNetworkReadFailed(bool isNetworkSaveFileCorrupted)
        {
            FailedToLoadNetworkData = true;
            // Finishes only once the local side has also reported, whether by failing or by
            // merging.
            if(FailedToLoadLocalData || hasMergedLocalData)
            {
                MarkLoadAsFinished();
            }
            if(isNetworkSaveFileCorrupted)
            {
                // Only corruption failures count, capped at the threshold of 3 that SaveGame
                // checks. For example, 2 becomes 3, and 3 stays 3.
                PlayerSettings.NumberOfFailedNetworkReads = Math.Min(3, PlayerSettings.NumberOfFailedNetworkReads + 1);
            }
        }

        private void MarkLoadAsFinished()
        {
            // Version 0 means the profile was never synced or was reset after corruption, so the
            // active challenges are rebuilt.
            if(Stats.DateLastSynced == 0)
            {
                Challenges.RecalculateActiveChallenges();
            }

            // For this entitlement, the multiplayer allowance resets to 5 on the first load of
            // each new local day.
            if(Profile.Entitlement.Name == StringId.ViralSku)
            {
                int today = Constants.TodayLocaleSpecific();
                if(today > PlayerSettings.DateLastPlayed)
                {
                    PlayerSettings.DateLastPlayed = today;
                    PlayerSettings.MultiplayerGamesRemaining = 5;
                }
            }

            // A challenge whose recorded starting value exceeds the current stat has its baseline
            // recomputed. For example, a starting value of 40 against a stat now at 25 triggers
            // this, which happens when stats were replaced by reset or older data. Null, completed
            // and stat-less challenges are skipped.
            for(int i = 0; i < Challenges.ActiveChallenges.Length; ++i)
            {
                if(Challenges.ActiveChallenges[i] != null && !Challenges.ActiveChallenges[i].HasBeenCompleted && Challenges.ActiveChallenges[i].StartingStat != StatType.Null)
                {
                    if(Challenges.ActiveChallenges[i].StartingValue > Stats.Get(Challenges.ActiveChallenges[i].StartingStat))
                    {
                        Challenges.ActiveChallenges[i].CalculateStartingValue(Challenges.ActiveChallenges[i], Profile);
                    }
                }
            }

            CurrentLoadingState = LoadGameState.Finished;
        }
    }
}
