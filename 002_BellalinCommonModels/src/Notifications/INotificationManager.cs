/*
 * Keeps a list of active notifications and a separate list of notifications to add, with methods
 * to add, Update over elapsed time, and Clear. Both lists are exposed as mutable List objects.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Notifications
{
    public interface INotificationManager
    {
        List<Notification> ActiveNotifications { get; }

        List<Notification> NotificationsToAdd { get; }

        void AddNotification(Notification notification);

        void Update(float elapsedTime);

        void Clear();
    }
}
