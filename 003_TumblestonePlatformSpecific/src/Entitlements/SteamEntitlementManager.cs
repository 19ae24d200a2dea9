/*
 * Maps Steam ownership of two apps and one DLC onto the game's entitlement levels, and handles an
 * upgrade by opening the Steam store page for the app tied to the player's current level.
 * AttemptToUpgrade records the player and the starting entitlement name, then returns a pending
 * request. Update polls every half second and marks that request finished once the player's
 * entitlement name differs from the recorded one. The DLC-installed callback only logs, and
 * Dispose unregisters it.
 */
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Tracing;
using Steamworks;
using UnityEngine;

using Bellalin.Common.Models.Resources;

namespace Tumblestone.PlatformSpecific.Entitlements
{
    internal class SteamEntitlementManager : EntitlementManager
    {
        private Callback<DlcInstalled_t> callbackDlcInstalled;
        private EntitlementRequest pendingRequest;
        private StringId startingEntitlement;
        private PlayerId currentPlayer;
        private float timer;
        public SteamEntitlementManager()
        {
            this.callbackDlcInstalled = new Callback<DlcInstalled_t>(this.OnDlcInstalled);
        }

        public override void Dispose()
        {
            base.Dispose();

            // Nulling the field after unregistering makes a second Dispose call skip this block.
            if (this.callbackDlcInstalled != null)
            {
                this.callbackDlcInstalled.UnRegister();
                this.callbackDlcInstalled = null;
            }
        }

        public override EntitlementRequest AttemptToUpgrade(PlayerId playerId)
        {
            Entitlement currentEntitlement = this.GetEntitlementFor(playerId);

            this.currentPlayer = playerId;
            this.startingEntitlement = currentEntitlement.Name;

            // An entitlement name not listed below leaves appId at 0, so no store page opens, yet
            // a pending request is still created and returned.
            uint appId = 0;
            switch (currentEntitlement.Name)
            {
                case EntitlementLevels.ViralLevelString:
                    appId = appId = 531650u;
                    break;
                case EntitlementLevels.SinglePlayerOnlyLevelString:
                    appId = 484910u;
                    break;
                case EntitlementLevels.StarterLevelString:
                    appId = 484920u;
                    break;
                default:
                    break;
            }

            if (appId > 0)
            {
                if (SteamUtils.IsOverlayEnabled())
                {
                    SteamFriends.ActivateGameOverlayToStore(new AppId_t(appId), EOverlayToStoreFlag.k_EOverlayToStoreFlag_AddToCartAndShow);
                }
                else
                {
                    Application.OpenURL(string.Format("http://store.steampowered.com/app/{0}/?addtocart=2", appId));
                }
            }

            // Any earlier pending request is replaced here, so Update stops polling it and never
            // marks it finished.
            this.pendingRequest = new EntitlementRequest();
            return this.pendingRequest;
        }

        public override void Update(float elapsedTime)
        {
            if (this.pendingRequest != null)
            {
                this.timer += elapsedTime;
                // With 0.2 s frames the timer reaches 0.2, 0.4 and 0.6, checks on the third frame
                // and resets to 0, dropping the extra 0.1.
                if(timer >= .5f)
                {
                    timer = 0;
                    // Any change of entitlement name counts as completion, whichever level it
                    // moves to.
                    if (this.startingEntitlement != this.GetEntitlementFor(this.currentPlayer).Name)
                    {
                        this.pendingRequest.IsFinished = true;

                        this.pendingRequest = null;
                    }
                }
            }
        }

        protected override Entitlement GetPlayersEntitlement(PlayerId playerId)
        {
            try
            {
                AppId_t starterAppId = new AppId_t(484920);
                AppId_t singlePlayerAppId = new AppId_t(484910);
                AppId_t DLCAppId = (AppId_t)531650;
                bool doesPlayerOwnStarterEntitlement = SteamApps.BIsSubscribedApp(starterAppId);
                bool doesPlayerOwnSinglePlayerEntitlement = SteamApps.BIsSubscribedApp(singlePlayerAppId);
                bool doesPlayerOwnDLCEntitlement = SteamApps.BIsDlcInstalled(DLCAppId);

                // Owning both subscribed apps, or the DLC, gives full entitlement; owning only one
                // app gives the partial level chosen below; owning none gives ViralEntitlement.
                if (doesPlayerOwnStarterEntitlement && doesPlayerOwnSinglePlayerEntitlement)
                {
                    return Entitlement.FullEntitlement;
                }

                if(doesPlayerOwnDLCEntitlement)
                {
                    return Entitlement.FullEntitlement;
                }

                if (doesPlayerOwnSinglePlayerEntitlement)
                {
                    return Entitlement.StarterEntitlement;
                }
                else if (doesPlayerOwnStarterEntitlement)
                {
                    return Entitlement.SinglePlayerOnlyEntitlement;
                }
                
                return Entitlement.ViralEntitlement;
            }
            catch (System.Exception)
            {
                return Entitlement.ViralEntitlement;
            }
        }

        private void OnDlcInstalled(DlcInstalled_t installed)
        {
            Trace.Log(TraceLevel.Info, TraceComponent.Entitlements, "Steam DLC installed");
        }
    }
}
