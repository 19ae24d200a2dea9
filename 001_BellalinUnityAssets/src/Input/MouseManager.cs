/*
 * Tracks mouse activity each frame and exposes a cursor opacity through the static Instance.
 * Movement or a held left button sets the opacity to 1. After a second without either, it fades to
 * 0 over half a second and the cursor is hidden. The component disables itself when no mouse is
 * present or when the expo settings turn this tracking off.
 */
namespace Bellalin.Unity.Assets.Input
{
    using UnityEngine;

    public class MouseManager : MonoBehaviour
    {
        /// <summary>
        /// Seconds of stillness before the fade starts.
        /// </summary>
        private static readonly float StartOpacityFadeTime = 1f;

        /// <summary>
        /// Length of the fade in seconds, so the fade is complete once lastMovementTime reaches
        /// 1.5.
        /// </summary>
        private static readonly float EndOpacityFadeTime = 0.5f;

        /// <summary>
        /// Seconds since the last movement or left-button hold; both reset it to 0.
        /// </summary>
        private float lastMovementTime;

        private Vector2 lastPosition;

        public MouseManager()
        {
            // Overwritten by each constructed instance, so Instance points at the most recently
            // created component.
            Instance = this;
        }

        public static MouseManager Instance { get; private set; }

        public float Opacity { get; private set; }

        public bool IsActive
        {
            // True from full opacity until the fade comes within 0.005 of zero.
            get { return Opacity >= 0.005f; }
        }

        public void Awake()
        {
            var mousePresent = Input.mousePresent;
            this.Opacity = 0;
            if (!mousePresent)
            {
                // Disabling stops Update, so Opacity stays 0 and IsActive stays false.
                this.enabled = false;
            }
        }

        public void Update()
        {
            // Once tracking is off the component disables itself, so this branch runs at most once
            // per enable.
            if (!Bellalin.Common.Models.Settings.ExpoSettings.Instance.CalculateMouseOpacity)
            {
                Cursor.visible = false;
                this.Opacity = 0;
                this.enabled = false;
                return;
            }

            var currentMousePosition = Input.mousePosition;

            // lastPosition starts at (0,0), so the first frame with the mouse anywhere else counts
            // as movement.
            if (this.lastPosition.x != currentMousePosition.x || this.lastPosition.y != currentMousePosition.y)
            {
                this.lastPosition.x = currentMousePosition.x;
                this.lastPosition.y = currentMousePosition.y;
                this.lastMovementTime = 0f;
                this.Opacity = 1;
                Cursor.visible = true;
            }
            else if (Input.GetMouseButton(0))
            {
                this.lastMovementTime = 0f;
                this.Opacity = 1;
                Cursor.visible = true;
            }
            else if (this.lastMovementTime < EndOpacityFadeTime + StartOpacityFadeTime)
            {
                // The timer only advances while below 1.5 seconds, so after the fade it stops
                // growing and Opacity stays 0.
                this.lastMovementTime += Time.deltaTime;
                if (this.lastMovementTime > StartOpacityFadeTime)
                {
                    // Mathf.Lerp clamps t to [0,1]. For example, at 1.25 seconds t is 0.5 and
                    // Opacity is 0.5. From 1.5 seconds on, t clamps to 1 and gives exactly 0,
                    // which the check below needs.
                    this.Opacity = Mathf.Lerp(
                        1, 0, (this.lastMovementTime - StartOpacityFadeTime) / EndOpacityFadeTime);
                    if (this.Opacity == 0)
                    {
                        Cursor.visible = false;
                    }
                }
            }
        }
    }
}
