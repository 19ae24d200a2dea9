/*
 * Keeps one toast display time per notification type in a fixed seven-slot array indexed by the
 * enum's integer value. Every slot starts at the same default until it is overridden.
 */
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Settings
{
	public sealed class NotificationSettings
	{
		private readonly float[] toastTimes = new float[7];

		public NotificationSettings(float defaultToastTime)
		{
			for (int i = 0; i < this.toastTimes.Length; i++)
			{
				this.toastTimes[i] = defaultToastTime;
			}
		}

		public float GetToastTime(NotificationType notificationType)
		{
			// The enum's integer value is the index, so a value outside 0 to 6 throws
			// IndexOutOfRangeException; SetToastTime behaves the same way.
			return this.toastTimes[(int)notificationType];
		}

		public void SetToastTime(NotificationType notificationType, float toastTime)
		{
			this.toastTimes[(int)notificationType] = toastTime;
		}
	}
}
