/*
 * Displays one notification as a toast. OnInitialize activates the object and fills the Title and
 * Description text, localizing each format ID with its arguments. Update watches the notification
 * and deactivates the toast once IsVisible becomes false.
 */
using System;
using Bellalin.Common.Models.Notifications;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    internal class NotificationToastView : ViewBase<Notification>
    {
        /// <summary>
        /// Reset in OnInitialize, so the hide runs only once after each initialization.
        /// </summary>
        private bool hiding;

        public int ToastHeight { get; private set; }
        public int ToastWidth { get; private set; }

        protected override void OnInitialize()
        {
            hiding = false;
            this.gameObject.SetActive(true);

            TextMeshProUGUI description = transform.FindChild("Description").GetComponent<TextMeshProUGUI>();
            description.text = Strings.Localize(DataContext.DescriptionFormat, DataContext.DescriptionArguments);
            TextMeshProUGUI title = transform.FindChild("Title").GetComponent<TextMeshProUGUI>();
            title.text = Strings.Localize(DataContext.TitleFormat, DataContext.TitleArguments);
        }

        public void Update()
        {
            if (DataContext == null)
            {
                return;
            }

            if (!DataContext.IsVisible && !hiding)
            {
                hiding = true;
                this.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Uses the layout width, minus 100 in portrait mode, and caps it at 600. A 1080-wide
        /// portrait layout gives 980 and then 600; a 500-wide one gives 400.
        /// </summary>
        private int CalculateWidth()
        {
            int width = LayoutManager.Instance.Width;
            if (LayoutManager.Instance.IsInPortraitMode())
            {
                width = LayoutManager.Instance.Width - 100;
            }

            return Math.Min(width, 600);
        }

        private int CalculateHeight()
        {
            return 96;
        }
    }
}
