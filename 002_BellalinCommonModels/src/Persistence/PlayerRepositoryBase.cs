/*
 * Runs loading, saving and deleting of player profiles, leaving storage to subclasses through
 * abstract hooks. Load and Save create a LoadGame or SaveGame, keep it in an in-progress list and
 * call the first hooks at once. Update must then be called repeatedly: it drops finished loads and
 * moves each save through local save, network read, network write and an optional second local
 * write. There is one save per player: a repeat Save call only adds its callback and may ask for a
 * follow-up save.
 */
namespace Bellalin.Common.Models.Persistence
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Players.Profiles;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Stats;

    public abstract class PlayerRepositoryBase : IPlayerRepository
    {
        private readonly GameServiceSettings gameServiceSettings;

        /// <summary>
        /// In-flight loads; Update removes them once Finished.
        /// </summary>
        private List<LoadGame> loadsInProgress = new List<LoadGame>();

        /// <summary>
        /// In-flight saves; Update removes them when they end or fail.
        /// </summary>
        private List<SaveGame> savesInProgress = new List<SaveGame>();

        public PlayerRepositoryBase(GameServiceSettings gameServiceSettings)
        {
            this.gameServiceSettings = gameServiceSettings;

            var unused = Instance;

            // The most recently constructed repository replaces any earlier one as Instance.
            Instance = this;
        }

        public static PlayerRepositoryBase Instance { get; private set; }

        public static int LoadsInProgress { get; set; }

        public static int SavesInProgress { get; set; }

        /// <summary>
        /// When true, a finished save that is flagged to save again is ended instead of restarted.
        /// </summary>
        protected bool IsShuttingDown { get; set; }

        public virtual void Update(float elapsedTime)
        {
            for (int i = 0; i < this.loadsInProgress.Count; i++)
            {
                var currentLoad = this.loadsInProgress[i];
                if (currentLoad.CurrentLoadingState == LoadGame.LoadGameState.Finished)
                {
                    currentLoad.StopLoad();
                    // Removing shifts the later entries down, so i is stepped back to avoid
                    // skipping the next one.
                    this.loadsInProgress.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < this.savesInProgress.Count; i++)
            {
                var currentSave = this.savesInProgress[i];
                // Each hook call below comes after WaitForCallback; saves for which
                // IsWaitingOnCallback is true are passed over on this Update.
                if (!currentSave.IsWaitingOnCallback)
                {
                    switch (currentSave.CurrentSaveState)
                    {
                        // After the local write, the latest network data is read before anything
                        // is written to the network.
                        case SaveGame.SaveGameState.SavedLocally:
                            currentSave.WaitForCallback();
                            this.LoadNetworkData(currentSave);
                            break;
                        case SaveGame.SaveGameState.LatestNetworkDataLoaded:
                        // A corrupt network copy goes straight to the network write, just as after
                        // a good read.
                        case SaveGame.SaveGameState.NetworkSaveCorrupted:
                            currentSave.WaitForCallback();
                            this.SaveDataToNetwork(currentSave);
                            break;
                        case SaveGame.SaveGameState.SavedToNetwork:
                            if (this.gameServiceSettings.TimeBetweenSaves > 0)
                            {
                                // Skip writing back to the device if we aren't going to save it again
                                currentSave.SkipPostNetworkLocalSave();
                            }
                            else
                            {
                                // With no save interval, the data is written to the device a
                                // second time after the network save.
                                currentSave.WaitForCallback();
                                this.SaveDataToMachine(currentSave);
                            }

                            break;
                        case SaveGame.SaveGameState.Finished:
                        case SaveGame.SaveGameState.FailedToSaveLocally:
                        case SaveGame.SaveGameState.FailedToSaveToNetwork:
                            // Only a Finished save can restart; the two failure states end the
                            // save even when it is flagged.
                            if (currentSave.SaveAgainIfDirty && SaveGame.SaveGameState.Finished == currentSave.CurrentSaveState)
                            {
                                if (this.IsShuttingDown)
                                {
                                    // Don't save if the game is shutting down
                                    currentSave.StopSave(true);
                                    this.savesInProgress.RemoveAt(i);
                                    i--;
                                }
                                else
                                {
                                    // The same entry stays in the list and runs the whole sequence
                                    // again, starting with the local write.
                                    currentSave.StopSave(false);
                                    currentSave.StartSave();
                                    currentSave.WaitForCallback();
                                    this.SaveDataToMachine(currentSave);
                                }
                            }
                            else
                            {
                                currentSave.StopSave(true);
                                this.savesInProgress.RemoveAt(i);
                                i--;
                            }

                            break;
                        case SaveGame.SaveGameState.FailedToLoadNetworkData:
                            currentSave.StopSave(true);
                            this.savesInProgress.RemoveAt(i);
                            i--;
                            break;
                        case SaveGame.SaveGameState.FailedToSaveLocallyAfterNetworkSave:
                            currentSave.StopSave(true);
                            this.savesInProgress.RemoveAt(i);
                            i--;

                            // Local data is deleted only while the failed read count is 0, 1 or 2.
                            if (currentSave.Profile.PlayerSettings.NumberOfFailedNetworkReads < 3)
                            {
                                // There may be lingering data on the device that has not been committed to the network
                                // Cleanup such data, since it may have caused the failure
                                this.DeleteLocalData(currentSave.Profile, currentSave.PlayerId);
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only one load per player: a second call while one is running returns without doing
        /// anything. Otherwise the local and network hooks are both started here, one after the
        /// other.
        /// </summary>
        public void Load(IPlayerProfile profile, PlayerId playerId)
        {
            // Don't stack loads
            foreach (var currentLoad in this.loadsInProgress)
            {
                if (currentLoad.PlayerId == playerId)
                {
                    return;
                }
            }

            var loadGame = new LoadGame(profile);
            this.loadsInProgress.Add(loadGame);

            loadGame.StartLoad();
            this.LoadLocalData(loadGame);
            this.LoadNetworkData(loadGame);
        }

        /// <summary>
        /// Checks run in this order: merge into a running save for the player, skip when nothing
        /// has changed, skip when throttled, otherwise start. The callback runs at once on either
        /// skip, even though nothing was written.
        /// </summary>
        public void Save(IPlayerProfile profile, PlayerId playerId, Action onSaveCompleted, bool forceSave)
        {
            // If a save is already going for this profile, don't overlap it
            foreach (var currentSave in this.savesInProgress)
            {
                if (currentSave.PlayerId == playerId)
                {
                    currentSave.AddCompletedCallback(onSaveCompleted);
                    // The flag can only be turned on here; it needs forceSave and a pending
                    // change.
                    currentSave.SaveAgainIfDirty = currentSave.SaveAgainIfDirty
                        || (forceSave && (profile.Stats.HasChanges || profile.Challenges.HasChanges || profile.PlayerSettings.HasChanges));
                    return;
                }
            }

            // Don't save if there are no changes
            if (!profile.Stats.HasChanges
                && !profile.Challenges.HasChanges
                && !profile.PlayerSettings.HasChanges)
            {
                if (onSaveCompleted != null)
                {
                    onSaveCompleted();
                }

                return;
            }

            // Only save if we haven't saved within the min time. Room left over is deducted by subsequent saves
            if (profile.Stats.TimeSinceLastSave > 0 && !forceSave)
            {
                if (onSaveCompleted != null)
                {
                    onSaveCompleted();
                }

                return;
            }

            // Example: with TimeBetweenSaves of 30, later unforced saves are skipped until
            // something lowers this value to 0 or below.
            profile.Stats.TimeSinceLastSave = this.gameServiceSettings.TimeBetweenSaves;

            var saveGame = new SaveGame(profile);
            saveGame.AddCompletedCallback(onSaveCompleted);
            this.savesInProgress.Add(saveGame);

            saveGame.StartSave();
            this.SaveDataToMachine(saveGame);
        }

        /// <summary>
        /// The local delete runs only if the network delete succeeds. The profile is reset and
        /// saved only if both succeed. forceSave true bypasses the TimeSinceLastSave throttle.
        /// </summary>
        public void Delete(IPlayerProfile profile, PlayerId playerId)
        {
            if (this.DeleteNetworkData(profile, playerId) && this.DeleteLocalData(profile, playerId))
            {
                profile.PlayerSettings.Reset();
                profile.Stats.ResetAll();
                profile.Challenges.Reset();

                // Save back default values
                profile.Stats.Id += 10;
                this.Save(profile, playerId, null, true);
            }
        }

        /// <summary>
        /// A null sequence counts as 0; the items are counted by enumerating, since IEnumerable has
        /// no Count.
        /// </summary>
        private int CountChallenges(IEnumerable challenges)
        {
            int count = 0;
            if (challenges == null)
            {
                return count;
            }

            foreach (var unused in challenges)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Counts the persisted stats for which TryGet finds a value.
        /// </summary>
        private int CountStats(IStatTracker stats)
        {
            int statsWithValues = 0;
            foreach (var stat in StatTracker.PersistedStats)
            {
                int value;
                int timeStamp;
                if (stats.TryGet(stat, out value, out timeStamp))
                {
                    statsWithValues++;
                }
            }

            return statsWithValues;
        }

        protected abstract void LoadLocalData(LoadGame loadGame);

        /// <summary>
        /// Takes INetworkGameLoader because Update passes a SaveGame here as well as Load passing a
        /// LoadGame.
        /// </summary>
        protected abstract void LoadNetworkData(INetworkGameLoader loadGame);

        protected abstract void SaveDataToNetwork(SaveGame saveGame);

        protected abstract void SaveDataToMachine(SaveGame saveGame);

        /// <summary>
        /// Its result gates Delete; Update ignores it.
        /// </summary>
        protected abstract bool DeleteLocalData(IPlayerProfile profile, PlayerId playerId);

        protected abstract bool DeleteNetworkData(IPlayerProfile profile, PlayerId playerId);
    }
}
