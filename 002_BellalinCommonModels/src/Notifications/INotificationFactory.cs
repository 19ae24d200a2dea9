/*
 * Builds lobby notifications, with one method for each NotificationType member except Default.
 * Only the host change, booted and unreadied cases take a player. settingValue is typed as object,
 * so value types passed to it are boxed.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Notifications
{
    public interface INotificationFactory
    {
        Notification CreateNotEnoughPlayersNotification();

        Notification CreateGameModeChangedNotification();

        Notification CreateHostChangedNotification(IPlayer newHost);

        Notification CreatePlayerBootedNotification(IPlayer player);

        Notification CreatePlayerRejectedNotification();

        Notification CreatePlayerUnreadiedNotification(IPlayer player);

        Notification CreateSettingChangedNotification(bool onlineSetting, Resources.StringId settingName, object settingValue);
    }
}
