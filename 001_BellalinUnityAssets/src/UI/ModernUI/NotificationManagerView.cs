/*
 * Each frame, turns the manager's pending notifications into toasts. Each one gets a new instance
 * of the toast prefab, parented under the "Toasts" child found in OnInitialize.
 */
using Bellalin.Common.Models.Notifications;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    public class NotificationManagerView : ViewBase<NotificationManager>
    {
        public GameObject NotificationToastPrefab;

        private GameObject toastContainer;

        protected override void OnInitialize()
        {
            toastContainer = transform.FindChild("Toasts").gameObject;
        }

        public void Update()
        {
            if (DataContext == null)
            {
                return;
            }

            for (int i = 0; i < DataContext.NotificationsToAdd.Count; i++)
            {
                Notification notification = DataContext.NotificationsToAdd[i];

                GameObject toast = GameObject.Instantiate(NotificationToastPrefab);
                toast.transform.SetParent(toastContainer.transform);
                toast.GetComponent<NotificationToastView>().Initialize(notification);
                // SetParent keeps the world scale and changes the local scale to match; this
                // restores the prefab's own local scale.
                toast.transform.localScale = NotificationToastPrefab.transform.localScale;
            }

            // Clearing the list after the loop means each queued notification produces one toast.
            DataContext.NotificationsToAdd.Clear();
        }
    }
}
