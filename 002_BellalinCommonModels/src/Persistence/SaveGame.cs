using System;
using System.Collections.Generic;
using System.Diagnostics;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Tracks one save pass of a profile through local write, network read, network write and local
    /// write-back. The caller reports each async step through the On* methods, and this class moves
    /// CurrentSaveState and adjusts the version fields to match.
    /// </summary>
    public class SaveGame : INetworkGameLoader
    {
        public enum SaveGameState
        {
            /// <summary>
            /// Haven't started saving or loading this profile.
            /// </summary>
            Pending,
            /// <summary>
            /// SaveGame is writing to the local profile.
            /// </summary>
            SavingLocally,
            /// <summary>
            /// SaveGame has finished writing local data, but is still trying to contact the network save.
            /// </summary>
            SavedLocally,
            /// <summary>
            /// SaveGame has contacted the network save and determined that it does NOT have the latest data.
            /// </summary>
            LatestNetworkDataLoaded,
            /// <summary>
            /// SaveGame was unable to get the network save.
            /// </summary>
            FailedToLoadNetworkData,
            /// <summary>
            /// Successfully wrote the profile to network.
            /// </summary>
            SavedToNetwork,
            /// <summary>
            /// The save is complete.
            /// </summary>
            Finished,
            /// <summary>
            /// SaveGame could not save the local profile for whatever reason.
            /// </summary>
            FailedToSaveLocally,
            /// <summary>
            /// SaveGame could not save the profile to the network save.
            /// </summary>
            FailedToSaveToNetwork,
            /// <summary>
            /// SaveGame was able to save the network profile and determined it had updated data by itself and then tried to save back to 
            /// the local save and failed.
            /// </summary>
            FailedToSaveLocallyAfterNetworkSave,
            /// <summary>
            /// SaveGame's network save file appears corrupted
            /// </summary>
            NetworkSaveCorrupted
        }

        private bool hasMergedLocalData;
        private bool hasMergedNetworkData;

        private Utilities.Tuple<IPlayerSettings, IStatTracker, ChallengeData> pendingNetworkData;

        private Stopwatch stopwatch;

        private int[] pendingStatDeltas;
        private int[,] pendingLevelDeltas;

        /// <summary>
        /// Set only when OnNetworkReadFailed abandons a corrupted network save. corruptedId and
        /// corruptedVersion keep the pre-abandon Id and version so a later failure can roll them
        /// back.
        /// </summary>
        private bool isCorruptedNetworkSave;
        private uint corruptedId;
        private uint corruptedVersion;

        private List<Action> onSaveCompletedCallbacks;

        /// <summary>
        /// Current state of this save.
        /// </summary>
        public SaveGameState CurrentSaveState { get; private set; }
        /// <summary>
        /// Profile thats getting saved.
        /// </summary>
        public IPlayerProfile Profile { get; private set; }
        /// <summary>
        /// Profile's PlayerId.
        /// </summary>
        public PlayerId PlayerId { get { return Profile.PlayerId; } }
        /// <summary>
        /// Current settings of profile.
        /// </summary>
        public IPlayerSettings Settings { get; private set; }
        /// <summary>
        /// Current stats of profile.
        /// </summary>
        public IStatTracker Stats { get; private set; }
        /// <summary>
        /// Current challenges of profile.
        /// </summary>
        public IChallengeMaker Challenges { get; private set; }
        /// <summary>
        /// Amount of time in seconds that the save has been running.
        /// </summary>
        public float ElapsedSeconds { get { return (float)stopwatch.Elapsed.TotalSeconds; } }
        /// <summary>
        /// Number of times the SaveGame has confirmed local data got saved.
        /// </summary>
        public int NumberOfTimesLocalDataSaved { get; private set; }
        /// <summary>
        /// Whether the network data has been saved.
        /// </summary>
        public bool NetworkDataSaved { get; private set; }
        /// <summary>
        /// Whether the SaveGame is waiting on an async call to finish.
        /// </summary>
        public bool IsWaitingOnCallback { get; private set; }
        /// <summary>
        /// Whether or not to call save again once done.
        /// </summary>
        public bool SaveAgainIfDirty { get; set; }
        /// <summary>
        /// Indicates whether or not the previous save changed the profiles challenges.
        /// </summary>
        public bool ChallengesAreDirty { get; set; }
        /// <summary>
        /// Indicates whether or not the previous save changed the profiles settings.
        /// </summary>
        public bool SettingsAreDirty { get; set; }
        /// <summary>
        /// Indicates whether or not the previous save changed the profiles stats.
        /// </summary>
        public bool StatsAreDirty { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="profile">Profile to save.</param>
        public SaveGame(IPlayerProfile profile)
        {
            Profile = profile;
            CurrentSaveState = SaveGameState.Pending;
            Settings = profile.PlayerSettings;
            Stats = profile.Stats;
            Challenges = profile.Challenges;
            stopwatch = new Stopwatch();
        }

        /// <summary>
        /// Null callbacks are ignored. Registered callbacks run once on StopSave(true) and are then
        /// cleared.
        /// </summary>
        public void AddCompletedCallback(Action onSaveCompleted)
        {
            if(onSaveCompleted != null)
            {
                if(onSaveCompletedCallbacks == null)
                {
                    onSaveCompletedCallbacks = new List<Action>();
                }

                onSaveCompletedCallbacks.Add(onSaveCompleted);
            }
        }

        /// <summary>
        /// Tell the SaveGame that an operation has started.
        /// </summary>
        public void StartSave()
        {
            // Each StartSave must be paired with one StopSave, or the repository's in-progress
            // count stays raised.
            PlayerRepositoryBase.SavesInProgress++;
            CurrentSaveState = SaveGameState.SavingLocally;
            NumberOfTimesLocalDataSaved = 0;
            isCorruptedNetworkSave = false;
            // A version of 0 marks a reset profile, the value OnNetworkReadFailed sets after
            // corruption. Starting a save lifts it to 1, so the written version begins at 1 or
            // more.
            if(Stats.DateLastSynced == 0)
            {
                ++Stats.DateLastSynced;
            }
            // Dirty flags move off the data objects here. Edits made while the save runs then set
            // HasChanges afresh and are not mistaken for saved data.
            ChallengesAreDirty = Challenges.HasChanges;
            Challenges.HasChanges = false;
            SettingsAreDirty = Settings.HasChanges;
            Settings.HasChanges = false;
            StatsAreDirty = Stats.HasChanges;
            Stats.HasChanges = false;
            SaveAgainIfDirty = false;
            stopwatch.Reset();
            stopwatch.Start();
        }
        /// <summary>
        /// Tell the SaveGame that an operation has finished.
        /// </summary>
        /// <param name="fireCompletion">Whether or not to fire the completion callbacks registered with AddCompletedCallback.</param>
        public void StopSave(bool fireCompletion)
        {
            // If no local save succeeded, the dirty flags are still set and are ORed back, so
            // those changes go out with the next save.
            Challenges.HasChanges = Challenges.HasChanges || ChallengesAreDirty;
            Settings.HasChanges = Settings.HasChanges || SettingsAreDirty;
            Stats.HasChanges = Stats.HasChanges || StatsAreDirty;
            PlayerRepositoryBase.SavesInProgress--;
            stopwatch.Stop();
            if(onSaveCompletedCallbacks != null & fireCompletion)
            {
                // Callbacks run in registration order. A callback that calls AddCompletedCallback
                // during this loop modifies the list being enumerated, which List<T> rejects with
                // InvalidOperationException.
                foreach(Action callback in onSaveCompletedCallbacks)
                {
                    callback();
                }
                onSaveCompletedCallbacks.Clear();
            }
        }
        /// <summary>
        /// Tell the SaveGame to stop its lifecycle and wait for a callback to be fired.
        /// </summary>
        public void WaitForCallback()
        {
            IsWaitingOnCallback = true;
        }
        /// <summary>
        /// Tells the SaveGame that it was able to successfully save its data to the local profile.
        /// </summary>
        /// <param name="isFinished">If true, the save is complete. If false, the save is still waiting to save data to network.</param>
        public void OnLocalSaveSucceeded(bool isFinished)
        {
            IsWaitingOnCallback = false;
            NumberOfTimesLocalDataSaved++;
            ChallengesAreDirty = false;
            SettingsAreDirty = false;
            StatsAreDirty = false;

            // Only the first local write of a pass that still expects network work leads to
            // SavedLocally. Any later success, or isFinished, ends the pass.
            if(CurrentSaveState == SaveGameState.SavingLocally
               && !isFinished)
            {
                CurrentSaveState = SaveGameState.SavedLocally;
            }
            else
            {
                CurrentSaveState = SaveGameState.Finished;
            }
        }

        /// <summary>
        /// Tells the SaveGame that it was not able to save its data to the local profile for any reason.
        /// </summary>
        public void OnLocalSaveFailed()
        {
            IsWaitingOnCallback = false;
            CurrentSaveState = SaveGameState.FailedToSaveLocally;

            // A prior local success means this failure is the write-back after the network step.
            // If that pass abandoned a corrupted network save, the old Id and version are restored
            // and the read counter is set back to the threshold of 3, so the next failed read
            // takes the corruption path again.
            if(NumberOfTimesLocalDataSaved > 0)
            {
                if(isCorruptedNetworkSave)
                {
                    Stats.Id = corruptedId;
                    Stats.DateLastSynced = corruptedVersion;
                    Settings.NumberOfFailedNetworkReads = 3;
                }

                CurrentSaveState = SaveGameState.FailedToSaveLocallyAfterNetworkSave;
            }
        }

        /// <summary>
        /// Tells the SaveGame that it was succesful in contacting the network and reading its data from there.
        /// </summary>
        /// <param name="networkSettings">Player settings from the network.</param>
        /// <param name="networkStats">Stats from the network.</param>
        /// <param name="networkChallenges">Challenges from the network.</param>
        public void OnNetworkReadSucceeded(IPlayerSettings networkSettings, IStatTracker networkStats, ChallengeData networkChallenges)
        {
            IsWaitingOnCallback = false;
            CurrentSaveState = SaveGameState.LatestNetworkDataLoaded;

            // Network data is merged only when its version is strictly newer. On equal versions
            // the local copy stands.
            if(Stats.DateLastSynced < networkStats.DateLastSynced)
            {
                PlayerSettings.Merge(networkSettings, Settings, false);
                StatTracker.Merge(networkStats, Stats, false);
                ChallengeMaker.Merge(networkChallenges, Challenges);
            }

            // The version is bumped after the read so the upcoming write is newer than the copy
            // just read. For example, local 7 and network 5 keep the local data and write version
            // 8.
            Stats.DateLastSynced++;
        }
        /// <summary>
        /// Tells the SaveGame that it was not able to contact the network for any reason.
        /// </summary>
        /// <param name="isNetworkSaveFileCorrupted">Whether or not failure to read network data is the result of the network file being corrupted</param>
        public void OnNetworkReadFailed(bool isNetworkSaveFileCorrupted)
        {
            IsWaitingOnCallback = false;
            // Three failed reads, counted by LoadGame and capped at 3, make the network save count
            // as corrupted. The Id rises by one so LoadGame takes the newly written network copy
            // over any older-Id local copy, and the version restarts at 0. The old pair is stashed
            // for rollback.
            if(Settings.NumberOfFailedNetworkReads >= 3)
            {
                Settings.NumberOfFailedNetworkReads = 0;
                isCorruptedNetworkSave = true;
                corruptedId = Stats.Id;
                corruptedVersion = Stats.DateLastSynced;
                Stats.Id += 1;
                Stats.DateLastSynced = 0;
                CurrentSaveState = SaveGameState.NetworkSaveCorrupted;
            }
            else
            {
                // The failed-read counter is not touched here. LoadGame increments it.
                CurrentSaveState = SaveGameState.FailedToSaveToNetwork;
            }
        }
        /// <summary>
        /// Tells the SaveGame that it was able to save its data to the network file or that the network data was the latest.
        /// </summary>
        public void OnNetworkSaveSucceeded()
        {
            IsWaitingOnCallback = false;
            NetworkDataSaved = true;
            CurrentSaveState = SaveGameState.SavedToNetwork;

            pendingStatDeltas = Stats.MarkAsLatest();
            pendingLevelDeltas = Settings.MarkAsLatest();
        }
        /// <summary>
        /// Tell the SaveGame that it was not able to save its data to the network for any reason.
        /// </summary>
        public void OnNetworkSaveFailed()
        {
            IsWaitingOnCallback = false;
            // LatestNetworkDataLoaded means OnNetworkReadSucceeded bumped the version, so the
            // decrement cancels that bump. Any other state is treated as the corruption path, so
            // the stashed Id and version return and the counter goes back to the threshold.
            if(CurrentSaveState == SaveGameState.LatestNetworkDataLoaded)
            {
                Stats.DateLastSynced--;
            }
            else
            {
                Stats.Id = corruptedId;
                Stats.DateLastSynced = corruptedVersion;
                Settings.NumberOfFailedNetworkReads = 3;
            }

            CurrentSaveState = SaveGameState.FailedToSaveToNetwork;
        }
        /// <summary>
        /// Tell the SaveGame that it since the network data was more recent, it doesnt need to save locally and is finished.
        /// </summary>
        public void SkipPostNetworkLocalSave()
        {
            IsWaitingOnCallback = false;
            CurrentSaveState = SaveGameState.Finished;
        }
    }
}
