/*
 * Stores and loads player profile data (settings, stats and challenges) in two places: a local
 * file and a Steam Cloud file named after the player's network id. The protected overrides do not
 * return an outcome. Instead, each one reports it through callbacks on the load or save object it
 * is given. Local load and save first make sure the configured directory exists. If that step or
 * the file operation throws, they retry once in the process's current working directory. Deletion
 * is the exception: it returns a bool directly.
 */
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Tracing;
using Steamworks;
using System;
using System.IO;

namespace Tumblestone.PlatformSpecific.Persistence {

    public class SteamPlayerRepository : PlayerRepositoryBase {

        /// <summary>
        /// Local files get this extension and Steam Cloud files get the one below.
        /// </summary>
        private const string LocalExtension = "local";
        private const string NetworkExtension = "cloud";

        private readonly string directoryPath;

        public SteamPlayerRepository(string directoryPath, GameServiceSettings gameServiceSettings)
            : base(gameServiceSettings) {
            this.directoryPath = directoryPath;
        }


        /// <summary>
        /// Both directories default to the constructor path. A subclass may override either one to
        /// read and write in different places.
        /// </summary>
        protected virtual string LoadDirectory {
            get { return directoryPath; }
        }

        protected virtual string SaveDirectory {
            get { return directoryPath; }
        }

        protected override void LoadLocalData(LoadGame load) {
            Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "Reading local data.");

            // Stays true unless the configured directory was usable and both the read and the
            // success callback finished without throwing. Any failure in that block leads to one
            // retry in the working directory.
            bool tryDefaultDirectory = true;
            IPlayerSettings settings;
            IStatTracker stats;
            ChallengeData challenges;
            try {
                if (EnsureDirectory(LoadDirectory)) {
                    // LoadFromFile hands back settings, stats and challenges through out
                    // parameters, which go straight to the success callback.
                    PlayerRepositorySharedUtilities.LoadFromFile(load.Profile, load.PlayerId, LoadDirectory, LocalExtension, out settings, out stats, out challenges);
                    load.OnLocalReadSucceeded(settings, stats, challenges);
                    tryDefaultDirectory = false;
                }
            }
            catch (Exception e) {
                Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Could not read from default directory: {0}", e.Message);
            }

            if (tryDefaultDirectory) {
                try {
                    PlayerRepositorySharedUtilities.LoadFromFile(load.Profile, load.PlayerId, Directory.GetCurrentDirectory(), LocalExtension, out settings, out stats, out challenges);
                    load.OnLocalReadSucceeded(settings, stats, challenges);
                }
                catch (Exception e) {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Could not read from back up directory: {0}", e.Message);
                    Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Failed to read local file", e.Message);
                    // Reached only when both directories have failed, so the loader hears of the
                    // failure once.
                    load.OnLocalReadFailed();
                }
            }
        }

        /// <summary>
        /// Loads the profile data from Steam Cloud.
        /// </summary>
        protected override void LoadNetworkData(INetworkGameLoader load) {
            Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "Reading network data.");

            // These defaults go to the loader when no cloud file exists, so a new player starts
            // with empty data rather than a failure.
            IPlayerSettings settings = new PlayerSettings();
            IStatTracker stats = new StatTracker(load.Profile);
            ChallengeData challenges = new ChallengeData();

            // A NetworkId of 42 gives the cloud file name "42.cloud". Saving and deleting build
            // the same name.
            string fullFileName = string.Format("{0}.{1}", load.PlayerId.NetworkId, NetworkExtension);

            if (SteamRemoteStorage.FileExists(fullFileName)) {
                try {
                    int bufferLength = SteamRemoteStorage.GetFileSize(fullFileName);
                    // An empty cloud file is treated as corrupted, just like one that fails to
                    // deserialize below.
                    if (bufferLength > 0) {
                        byte[] buffer = new byte[bufferLength];
                        SteamRemoteStorage.FileRead(fullFileName, buffer, bufferLength);

                        PlayerRepositorySharedUtilities.LoadFromSaveBinary(buffer, load.Profile, load.PlayerId, out settings, out stats, out challenges);
                        Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "Steam network save found.");
                        load.OnNetworkReadSucceeded(settings, stats, challenges);
                    }
                    else {
                        Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "Steam network file found but file size is zero.");
                        load.OnNetworkReadFailed(isNetworkSaveFileCorrupted: true);
                    }
                }
                catch (Exception e) {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Error deserializing Steam network file. {0}", e.Message);
                    Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Error deserializing Steam network file");
                    load.OnNetworkReadFailed(isNetworkSaveFileCorrupted: true);
                }
            }
            else {
                Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "No Steam network save found.");
                // A missing cloud file counts as a successful read of the defaults created above,
                // not as a failure.
                load.OnNetworkReadSucceeded(settings, stats, challenges);
            }
        }

        /// <summary>
        /// Saves the profile data to Steam Cloud.
        /// </summary>
        protected override void SaveDataToNetwork(SaveGame saveGame) {
            string fullFileName = string.Format("{0}.{1}", saveGame.PlayerId.NetworkId, NetworkExtension);

            byte[] saveBinary = PlayerRepositorySharedUtilities.CreateSaveBinary(saveGame.PlayerId, saveGame.Settings, saveGame.Stats, saveGame.Challenges);

            // The bool from FileWrite alone picks the callback. A failed cloud write has no
            // fallback location.
            bool successfulFileWrite = SteamRemoteStorage.FileWrite(fullFileName, saveBinary, saveBinary.Length);
            if (successfulFileWrite) {
                saveGame.OnNetworkSaveSucceeded();
            }
            else
                saveGame.OnNetworkSaveFailed();
        }

        /// <summary>
        /// Saves the profile data to local.
        /// </summary>
        protected override void SaveDataToMachine(SaveGame saveGame) {
            // Mirrors LoadLocalData. If the directory can't be created or the save throws, the
            // save is retried once in the current working directory, and only a second failure
            // calls OnLocalSaveFailed.
            bool tryBackUpDirectory = true;
            try {
                if (EnsureDirectory(SaveDirectory)) {
                    PlayerRepositorySharedUtilities.SaveToFile(saveGame.PlayerId, saveGame.Settings, saveGame.Stats, saveGame.Challenges, SaveDirectory, LocalExtension);
                    saveGame.OnLocalSaveSucceeded(false);
                    tryBackUpDirectory = false;
                }
            }
            catch (Exception e) {
                Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Failed to save local file: {0}", e.Message);
            }

            if (tryBackUpDirectory) {
                try {
                    PlayerRepositorySharedUtilities.SaveToFile(saveGame.PlayerId, saveGame.Settings, saveGame.Stats, saveGame.Challenges, Directory.GetCurrentDirectory(), LocalExtension);
                    saveGame.OnLocalSaveSucceeded(false);
                }
                catch (Exception e) {
                    Trace.Log(TraceLevel.Warning, TraceComponent.Persistence, "Failed to save local file to back up directory: {0}", e.Message);
                    Trace.Log(TraceLevel.Error, TraceComponent.Persistence, "Error saving local Steam save file.");
                    saveGame.OnLocalSaveFailed();
                }
            }
        }

        /// <summary>
        /// Looks only in SaveDirectory, not in the current working directory that the fallback
        /// paths use.
        /// </summary>
        protected override bool DeleteLocalData(IPlayerProfile profile, PlayerId playerId) {
            Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "Deleting Steam local data.");
            return PlayerRepositorySharedUtilities.DeleteFile(playerId, SaveDirectory, LocalExtension);
        }

        protected override bool DeleteNetworkData(IPlayerProfile profile, PlayerId playerId) {
            Trace.Log(TraceLevel.Debug, TraceComponent.Persistence, "Deleting Steam network data.");
            return SteamRemoteStorage.FileDelete(string.Format("{0}.{1}", playerId.NetworkId, NetworkExtension));
        }

        /// <summary>
        /// Returns true when the directory already exists or was created. Any exception, such as a
        /// bad path or a missing permission, becomes false so that callers switch to the fallback
        /// directory.
        /// </summary>
        private bool EnsureDirectory(string directory) {
            try {
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

    }
}
