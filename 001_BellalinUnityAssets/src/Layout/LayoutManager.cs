/*
 * Tracks screen size and converts between screen, viewport and world space on the Unity side, and
 * also handles fullscreen and resolution changes. Update compares the current or fixed size with
 * the last one. On a change it recomputes the world-space corners from Camera.main and raises
 * LayoutChanged. The conversion methods use the active camera, which Awake takes from this object
 * unless SetCamera already chose one. Resolution changes run short coroutines that act 0.2 s
 * later.
 */
namespace Bellalin.Unity.Assets.Layout
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Bellalin.Common.Models.Input;
    using Bellalin.Unity.Assets.UI;
    using UnityEngine;

    /// <summary>
    /// Used to handle the layout on the unity side
    /// </summary>
    public class LayoutManager : MonoBehaviour, IScreenManager
    {
        public event EventHandler LayoutChanged;
        /// <summary>
        /// Set in the constructor, so the most recently constructed component is the one other code
        /// reaches.
        /// </summary>
        public static LayoutManager Instance { get; private set; }

        public int Height;
        public int Width;
        public Vector3 BottomRight;
        public Vector3 TopLeft;
        /// <summary>
        /// When UseFixed is true, Update reads Height and Width as set from outside instead of the
        /// screen size.
        /// </summary>
        public bool UseFixed;

        /// <summary>
        /// Both start at 0, so the first Update with a non-zero size always raises LayoutChanged.
        /// </summary>
        private int lastHeight;
        private int lastWidth;

        public bool VsyncEnabled
        {
            get
            {
                return (QualitySettings.vSyncCount > 0);
            }

            set
            {
                QualitySettings.vSyncCount = (value ? 1 : 0);
            }
        }

        private Camera activeCamera;

        public LayoutManager()
        {
            Instance = this;
        }

        public void Awake()
        {
            if(activeCamera == null)
            {
                ResetCamera();
            }
            // Runs the size check at once, so the corners and Height/Width are set before the
            // first frame.
            Update();
        }

        public void ResetCamera()
        {
            activeCamera = GetComponent<Camera>();
        }

        public void SetCamera(Camera camera)
        {
            activeCamera = camera;
        }

        public Vector3 ViewportToWorldPoint(float x, float y, float z)
        {
            return activeCamera.ViewportToWorldPoint(new Vector3(x, y, z));
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            return activeCamera.WorldToScreenPoint(world);
        }

        /// <summary>
        /// Only takes screen space into account, ignores z
        /// </summary>
        /// <returns>The screen to world point.</returns>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        public Vector3 ScreenToWorldPoint(float x, float y)
        {
            // Unity treats this z as the distance in front of the camera, so every converted point
            // lies 15 units in front of it.
            return activeCamera.ScreenToWorldPoint(new Vector3(x,y, 15));
        }

        public bool IsInPortraitMode()
        {
            return false;
        }

        public bool IsFullscreen()
        {
            return Screen.fullScreen;
        }

        public ScreenResolution[] AvailableResolutions()
        {
            ScreenResolution[] res;

            // Fullscreen lists every mode Screen.resolutions reports; windowed mode builds a 16:9
            // ladder instead.
            if (Screen.fullScreen)
            {
                var screenRes = Screen.resolutions;
                res = new ScreenResolution[screenRes.Length];
                for (int i = 0; i < screenRes.Length; i++)
                {
                    res[i] = new ScreenResolution { Width = screenRes[i].width, Height = screenRes[i].height };
                }
            }
            else
            {
                var screenRes = Screen.resolutions;
                int maxWidth = 0;
                for (int i = 0; i < screenRes.Length; i++)
                {
                    maxWidth = Math.Max(screenRes[i].width, maxWidth);
                }

                float aspectRatio = 16f/9f;

                // Set a max width of 1920
                maxWidth = Math.Min(1920, maxWidth);

                int maxHeight = (int)Math.Ceiling(maxWidth / aspectRatio);

                int horzPixelsDiff = 200;

                int vertPixelsDiff = (int)(200 / aspectRatio);

                // Start with a 50% resolution and go up until we exceed the max pixel count
                int w = maxWidth / 2;
                int h = maxHeight / 2;


                var resList = new List<ScreenResolution>();
                while (w < maxWidth && w < Screen.width)
                {
                    resList.Add(new ScreenResolution { Width = w, Height = h });

                    w += horzPixelsDiff;
                    h += vertPixelsDiff;
                }

                // The capped maximum is always appended, even when it exceeds the current window
                // width.
                resList.Add(new ScreenResolution { Width = maxWidth, Height = maxHeight });

                if (resList.Count == 0)
                    resList.Add(new ScreenResolution { Width = Screen.width / 2, Height = Screen.height / 2 });

                res = resList.ToArray();
            }

            return res;
        }

        public ScreenResolution CurrentScreenResolution()
        {
            // Fullscreen reports the display's current mode, windowed the window size.
            if (Screen.fullScreen)
            {
                var res = Screen.currentResolution;
                return new ScreenResolution {Width = res.width, Height = res.height};
            }
            else
            {
                return new ScreenResolution{Width = Screen.width, Height = Screen.height};
            }
        }

        public void Update()
        {
            int height;
            int width;

            if (!UseFixed)
            {
                height = Screen.height;
                width = Screen.width;
            }
            else
            {
                height = Height;
                width = Width;
            }

            if (height != lastHeight || width != lastWidth)
            {
                Height = lastHeight = height;
                Width = lastWidth = width;
                
                // The corners use Camera.main, not the active camera; each Vector2 converts to a
                // Vector3 with z 0.
                BottomRight = Camera.main.ScreenToWorldPoint(new Vector2(Width, 0));
                TopLeft = Camera.main.ScreenToWorldPoint(new Vector2(0, Height));
                
                if (LayoutChanged != null)
                    LayoutChanged(this, EventArgs.Empty);

            }
        }

        public void ToggleFullscreen(bool isFullscreen)
        {
            Screen.fullScreen = isFullscreen;

            // Cancels any pending SetMaxResolution or UpdateAspectRatio coroutine, so an earlier
            // request cannot apply after this toggle.
            StopAllCoroutines();

            if (isFullscreen)
            {
                StartCoroutine(SetMaxResolution());
            }
        }

        public void ChangeResolution(int width, int height)
        {
            Screen.SetResolution(width, height, Screen.fullScreen);
            // Keeps the current fullscreen state; the AspectRatioEnforcer.SetCamera call runs 0.2
            // s later.
            StartCoroutine(UpdateAspectRatio());
        }

        public IEnumerator UpdateAspectRatio()
        {
            yield return new WaitForSeconds(.2f);
            AspectRatioEnforcer.SetCamera();
        }

        /// <summary>
        /// When going back to fullscreen we attempt to set the resolution to the max, sadly there is a bug so we need to wait a bit to ypdate it
        /// </summary>
        private IEnumerator SetMaxResolution()
        {
            yield return new WaitForSeconds(.2f);
            Resolution[] supportedResolutions = Screen.resolutions;
            int maxWidth = 0;
            int maxHeight = 0;
            // The largest width and the largest height are taken separately across all reported
            // modes.
            for (int i = 0; i < supportedResolutions.Length; i++)
            {
                maxWidth = Math.Max(supportedResolutions[i].width, maxWidth);
                maxHeight = Math.Max(supportedResolutions[i].height, maxHeight);
            }
            Screen.SetResolution(maxWidth, maxHeight, true);

        }
    }
}
