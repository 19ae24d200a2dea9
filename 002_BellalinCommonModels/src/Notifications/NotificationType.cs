/*
 * Notification kinds. The first seven each match one INotificationFactory method, and Default is
 * the last value, 7.
 */
namespace Bellalin.Common.Models.Notifications
{
    public enum NotificationType
    {
        NotEnoughPlayers,
        GameModeChanged,
        HostChanged,
        PlayerBooted,
        PlayerRejected,
        PlayerUnreadied,
        SettingChanged,
        Default
    }
}
