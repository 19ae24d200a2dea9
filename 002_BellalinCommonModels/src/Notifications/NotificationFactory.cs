/*
 * Builds a Notification for each lobby event by choosing its type, its title and description
 * string ids, and their argument arrays. Every factory method routes through CreateNotification.
 * That method looks up the lifetime for the notification type in settings, so display duration is
 * configured per type rather than per call. Some descriptions, such as the game mode name, are
 * read from the current match settings at the moment the notification is created.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Notifications
{
    public sealed class NotificationFactory : INotificationFactory
    {
        /// <summary>
        /// One zero-length array shared by every notification whose format takes no arguments; it
        /// has no elements to change, so sharing it is harmless and avoids a new allocation per
        /// call.
        /// </summary>
        private static readonly object[] EmptyObjectArray = new object[0];

        private readonly ISettings settings;

        public NotificationFactory(ISettings settings)
        {
            this.settings = settings;
        }

        public Notification CreateNotEnoughPlayersNotification()
        {
            return CreateNotification(NotificationType.NotEnoughPlayers, StringId.CannotStart, NotificationFactory.EmptyObjectArray, StringId.NotEnoughPlayers, NotificationFactory.EmptyObjectArray);
        }

        public Notification CreateGameModeChangedNotification()
        {
            // The description id is whatever mode name the match settings hold when this is
            // called, not a fixed string.
            return CreateNotification(NotificationType.GameModeChanged, StringId.GameModeChanged, NotificationFactory.EmptyObjectArray, settings.MatchModeSettings.ModeName, NotificationFactory.EmptyObjectArray);
        }

        public Notification CreateHostChangedNotification(IPlayer newHost)
        {
            // The title takes no arguments; the new host's name goes into the description
            // arguments for the PlayerName format.
            return CreateNotification(NotificationType.HostChanged, StringId.HostChanged, NotificationFactory.EmptyObjectArray, StringId.PlayerName, new object[] { newHost.Name });
        }

        public Notification CreatePlayerBootedNotification(IPlayer player)
        {
            return CreateNotification(NotificationType.PlayerBooted, StringId.PlayerBooted, NotificationFactory.EmptyObjectArray, StringId.PlayerName, new object[] { player.Name });
        }

        public Notification CreatePlayerRejectedNotification()
        {
            return CreateNotification(NotificationType.PlayerRejected, StringId.PlayerRejected, NotificationFactory.EmptyObjectArray, StringId.GameFull, NotificationFactory.EmptyObjectArray);
        }

        public Notification CreatePlayerUnreadiedNotification(IPlayer player)
        {
            // Unlike the booted and host cases, the player name fills the title format here, and
            // the description has no arguments.
            return CreateNotification(NotificationType.PlayerUnreadied, StringId.PlayerUnreadied, new object[] { player.Name }, StringId.PlayerLeft, NotificationFactory.EmptyObjectArray);
        }

        public Notification CreateSettingChangedNotification(bool onlineSetting, StringId settingName, object settingValue)
        {
            // The title id depends on onlineSetting, and in both cases it receives the mode name
            // as its argument. The description receives the setting name followed by its new
            // value.
            return CreateNotification(NotificationType.SettingChanged, onlineSetting ? StringId.GameSettingsChanged : StringId.SettingsChangedTitle, new object[] { settings.MatchModeSettings.ModeName }, StringId.SettingsChangedDescription, new object[] { settingName, settingValue });
        }

        private Notification CreateNotification(NotificationType type, StringId titleFormat, object[] titleArguments, StringId descriptionFormat, object[] descriptionArguments)
        {
            // The toast time for the type becomes the notification's time to live, so a zero or
            // negative value yields a notification that is already not alive.
            return new Notification(type, titleFormat, titleArguments, descriptionFormat, descriptionArguments, settings.NotificationSettings.GetToastTime(type));
        }
    }
}
