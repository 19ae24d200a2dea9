/*
 * A timed notification with a title format and a description format, each with its own argument
 * array. It holds a lifetime in seconds that Update counts down, and it is alive only while that
 * time is above zero. Each instance receives a sequential Id from a counter shared by all
 * instances.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Notifications
{
    public sealed class Notification
    {
        /// <summary>
        /// Shared by every Notification and pre-incremented in the constructor, so the first
        /// instance gets Id 1, the next gets 2, and so on.
        /// </summary>
        private static int uniqueId;

        public readonly NotificationType Type;

        public readonly StringId TitleFormat;

        public readonly object[] TitleArguments;

        public readonly StringId DescriptionFormat;

        public readonly object[] DescriptionArguments;

        private float timeToLive;

        public Notification(NotificationType type, StringId titleFormat, object[] titleArguments, StringId descriptionFormat, object[] descriptionArguments, float timeToLive)
        {
            Type = type;
            this.timeToLive = timeToLive;

            TitleFormat = titleFormat;
            TitleArguments = titleArguments;

            DescriptionFormat = descriptionFormat;
            DescriptionArguments = descriptionArguments;

            Id = ++uniqueId;
        }

        public bool IsAlive
        {
            get { return timeToLive > 0f; }
        }

        /// <summary>
        /// Uses the same test as IsAlive, so a notification is visible exactly when it is alive.
        /// </summary>
        public bool IsVisible
        {
            get { return timeToLive > 0f; }
        }

        public int Id { get; private set; }

        /// <summary>
        /// Subtracts the elapsed time without clamping. For example, a 3.0 lifetime updated by 1.5
        /// twice reaches 0, and IsAlive turns false; a further update drives the value negative.
        /// </summary>
        public void Update(float elapsedTime)
        {
            timeToLive -= elapsedTime;
        }

        /// <summary>
        /// Forces immediate expiry, so the next IsAlive check returns false whatever time was left.
        /// </summary>
        public void Clear()
        {
            timeToLive = 0f;
        }
    }
}
