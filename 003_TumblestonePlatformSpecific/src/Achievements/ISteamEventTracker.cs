using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Players;

namespace Tumblestone.PlatformSpecific.Achievements
{
    /// <summary>
    /// An event tracker that also unlocks achievements and is updated every frame to upload what
    /// changed.
    /// </summary>
    internal interface ISteamEventTracker : IEventTracker
    {
        void AchievementComplete(PlayerId playerId, AchievementId achievementId);

        void Update(float elapsedTime);
    }
}
