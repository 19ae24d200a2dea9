/*
 * Receives the outcome of a network save read for one profile and player id. On success it gets
 * settings, stats and challenge data; on failure it gets whether the save file was corrupted.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    public interface INetworkGameLoader
    {
        IPlayerProfile Profile { get; }

        PlayerId PlayerId { get; }

        void OnNetworkReadSucceeded(IPlayerSettings networkSettings, IStatTracker networkStats, ChallengeData networkChallenges);

        void OnNetworkReadFailed(bool isNetworkSaveFileCorrupted);
    }
}
