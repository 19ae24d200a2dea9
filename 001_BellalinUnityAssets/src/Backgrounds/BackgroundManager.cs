/*
 * Prepares the main camera's blur, screen-overlay and antialiasing effects for the game view. It
 * keeps their starting values, or switches them off where the platform settings say camera shaders
 * are unsupported. It also finds the popup canvas and the saving indicator by name, hiding the
 * indicator at start. UpdateIndicator shows an indicator at once but keeps it visible for at least
 * a second, and UnloadAssets frees unused resources between two waits while holding an unload
 * lock.
 */
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.UI.Title;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace Bellalin.Unity.Assets.Backgrounds
{
    public class BackgroundManager : ViewBase<Game>
    {
        public GameObject LandscapeBrandingPrefab;
        public GameObject PortraitBrandingPrefab;
        public Texture2D BlackOverlay;
        public Texture2D WhiteOverlay;
        public GameObject ProfilePrefab;

        private GameStateType previousGameStateType = GameStateType.None;
        private BlurOptimized blurEffect;
        private ScreenOverlay overlayEffect;
        private Antialiasing antialiasingEffect;
        private IGameState currentState;
        private float currentBlur;
        private float currentOverlay;
        private float blurSpeed;
        private float overlaySpeed;
        private TitleLogoPlacementView brandingGameObject;
        private GameObject profileGameObject;
        private bool isUnloadLocked;
        private bool inTransition;
        private GameObject profileHolderGameObject;

        private bool usingBlackTexture = true;

        private GameObject storageIndicator;
        private float storageTimer;
        private bool isStorageVisible;

        public BackgroundManager()
        {
        }

        public static bool OverrideScreenOverlay { get; set; }

        protected override void OnInitialize()
        {
            this.blurEffect = Camera.main.GetComponent<BlurOptimized>();
            this.overlayEffect = Camera.main.GetComponent<ScreenOverlay>();
            this.antialiasingEffect = Camera.main.GetComponent<Antialiasing>();
            // Antialiasing ends up off in both branches below.
            this.antialiasingEffect.enabled = false;

            // The blur size and overlay intensity are recorded only with shader support; otherwise
            // both stay 0.
            if (PlatformServicesView.Instance.GameServiceSettings.SupportsCameraShaders)
            {
                this.currentBlur = this.blurEffect.blurSize;
                this.currentOverlay = this.overlayEffect.intensity;
            }
            else
            {
                this.blurEffect.enabled = false;
                this.overlayEffect.enabled = false;
                this.antialiasingEffect.enabled = false;
            }

            this.currentState = DataContext.CurrentState;
            // Distance from the current overlay to 0.6: an intensity of 1 gives 0.4, and without
            // shader support the overlay stays 0, giving 0.6.
            this.overlaySpeed = Mathf.Abs(0.6f - this.currentOverlay);

            this.profileHolderGameObject = GameObject.Find("PopupCanvas");

            // GameObject.Find returns null when no active object has that name, hence the check
            // before hiding it.
            this.storageIndicator = GameObject.Find("SavingIndicator");

            if (this.storageIndicator != null)
            {
                this.storageIndicator.gameObject.SetActive(false);
            }
        }

        private void RefreshDebug()
        {
            string price = PlatformServicesView.Instance.GameServiceSettings.PlatformDisplayName;
            string playerId = string.Empty;
            string dataHash = string.Empty;

            if (DataContext.ProfileManager != null && DataContext.ProfileManager.PrimaryProfile != null && DataContext.ProfileManager.PrimaryProfile.PlayerId != PlayerId.Empty)
            {
                PlayerId id = DataContext.ProfileManager.PrimaryProfile.PlayerId;
                playerId = id.NetworkId.ToString();
                dataHash = string.Concat(DataContext.ProfileManager.PrimaryProfile.Stats.Id, "-", DataContext.ProfileManager.PrimaryProfile.Stats.DateLastSynced);
            }
        }

        private IEnumerator UnloadAssets()
        {
            // The lock is held for about eight seconds: three before unloading and five after.
            this.isUnloadLocked = true;
            yield return new WaitForSeconds(3);
            ResourceLoader.UnloadUnusedResources();
            yield return new WaitForSeconds(5);
            this.isUnloadLocked = false;
        }

        /// <summary>
        /// Shows the indicator as soon as it is wanted and restarts the timer. When it stops being
        /// wanted, the timer keeps running from when it was shown, and the object is hidden once
        /// the timer reaches one second. Shown for 0.3 s, it stays another 0.7 s; shown for 2 s, it
        /// hides on the next call.
        /// </summary>
        private void UpdateIndicator(bool desiredVisible, GameObject indicatorGameObject, ref bool currentVisible, ref float delayTimer)
        {
            if (currentVisible != desiredVisible)
            {
                currentVisible = desiredVisible;

                if (currentVisible)
                {
                    delayTimer = 0;
                    indicatorGameObject.SetActive(true);
                }
            }

            if (currentVisible)
            {
                delayTimer += Time.deltaTime;
            }
            else
            {
                if (indicatorGameObject.activeSelf)
                {
                    delayTimer += Time.deltaTime;

                    if (delayTimer >= 1)
                    {
                        indicatorGameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
