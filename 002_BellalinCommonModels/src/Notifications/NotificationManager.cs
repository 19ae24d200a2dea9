/*
 * Keeps up to four notifications active at once and holds any extra ones in a first-in, first-out
 * queue. Update ages the active notifications, drops the expired ones and promotes queued ones
 * into the freed slots. Every notification that becomes active, whether at once or by promotion,
 * is also appended to NotificationsToAdd. This class only ever adds to that list; it never removes
 * from it.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Notifications
{
    public sealed class NotificationManager : INotificationManager
    {
        /// <summary>
        /// The cap on active notifications; anything added beyond it waits in the queue.
        /// </summary>
        private const int MaxSize = 4;

        /// <summary>
        /// Overflow holding area, drained in arrival order by Update.
        /// </summary>
        private Queue<Notification> notifications;

        public NotificationManager()
        {
            notifications = new Queue<Notification>();

            ActiveNotifications = new List<Notification>();
            NotificationsToAdd = new List<Notification>();
        }

        public List<Notification> ActiveNotifications { get; private set; }

        public List<Notification> NotificationsToAdd { get; private set; }

        /// <summary>
        /// Only Default-type notifications are deduplicated: a Default one is dropped if another
        /// Default exists among the active, newly added or queued notifications. All other types
        /// are always accepted.
        /// </summary>
        public void AddNotification(Notification notification)
        {
            var isDuplicate = false;

            // Test against the current list of notifications.
            for (int i = 0; i < ActiveNotifications.Count; i++)
            {
                if (ActiveNotifications[i].Type == notification.Type && notification.Type == NotificationType.Default)
                {
                    isDuplicate = true;
                    break;
                }
            }

            // Test against the potential new notifications.
            for (int i = 0; i < NotificationsToAdd.Count; i++)
            {
                if (NotificationsToAdd[i].Type == notification.Type && notification.Type == NotificationType.Default)
                {
                    isDuplicate = true;
                    break;
                }
            }

            // Test against the notifications still to be added.
            foreach (var notificationToAdd in notifications)
            {
                if (notificationToAdd.Type == notification.Type && notification.Type == NotificationType.Default)
                {
                    isDuplicate = true;
                    break;
                }
            }

            if (isDuplicate)
            {
                return;
            }

            // Example: with three active, a new one becomes the fourth active one; with four
            // active, it is queued instead.
            if (ActiveNotifications.Count < NotificationManager.MaxSize)
            {
                ActiveNotifications.Add(notification);
                NotificationsToAdd.Add(notification);
            }
            else
            {
                notifications.Enqueue(notification);
            }
        }

        public void Update(float elapsedTime)
        {
            if (ActiveNotifications != null)
            {
                for (int i = 0; i < ActiveNotifications.Count; i++)
                {
                    ActiveNotifications[i].Update(elapsedTime);

                    if (!ActiveNotifications[i].IsAlive)
                    {
                        // Decrementing i after RemoveAt makes the loop revisit this index, which
                        // now holds the next element, so no notification is skipped.
                        ActiveNotifications.RemoveAt(i);
                        i--;
                    }
                }
            }

            // Runs after expiry so freed slots are refilled in the same call. Example: two expire
            // with three queued, so two are promoted and one stays queued.
            while (ActiveNotifications.Count < NotificationManager.MaxSize && notifications.Count > 0)
            {
                var notification = notifications.Dequeue();
                ActiveNotifications.Add(notification);
                NotificationsToAdd.Add(notification);
            }
        }

        /// <summary>
        /// Zeroes each notification's lifetime before emptying the collections, so any object still
        /// referenced elsewhere, such as in NotificationsToAdd, reports IsAlive false.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < ActiveNotifications.Count; i++)
            {
                ActiveNotifications[i].Clear();
            }

            ActiveNotifications.Clear();

            while (notifications.Count > 0)
            {
                var notification = notifications.Dequeue();
                notification.Clear();
            }
        }
    }
}
