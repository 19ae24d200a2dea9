/*
 * Drives the game's platform overlay through the Steam client overlay: it opens Steam's profile
 * page for network players and its invite dialog for non-local sessions. A GameOverlayActivated
 * callback is registered in the constructor and unregistered by Dispose or the finalizer. That
 * callback sets IsGameInBackground, which raises OnIsGameInBackgroundChanged on each change.
 * Dialog creation returns null and sign-in throws NotSupportedException.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;
using Steamworks;
using Tumblestone.PlatformSpecific.Players;
using Tumblestone.PlatformSpecific.Sessions;

namespace Tumblestone.PlatformSpecific.PlatformInterop
{
    internal sealed class SteamPlatformOverlay : IPlatformOverlay
    {
        public SteamPlatformOverlay(IPlayerProfileFactory profileFactory)
        {
            this.profileFactory = profileFactory;
            callbackOverlayActivated = new Callback<GameOverlayActivated_t>(OnGameOverlayActivated);
        }

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization.
        /// </summary>
        ~SteamPlatformOverlay()
        {
            CleanUpNativeResources();
        }

        public void Dispose()
        {
            CleanUpNativeResources();
            GC.SuppressFinalize(this);
        }

        public void Update()
        {
        }

        public IPlatformDialog CreateDialog(string title, string description, string button1, string button2)
        {
            return null;
        }

        public IPlatformDialog CreateErrorDialog(SessionState sessionState, int errorCode, string errorMessage)
        {
            return null;
        }

        /// <summary>
        /// Players that are not of the Network type are ignored; for network players the PlayerId's
        /// network id is taken as the Steam ID.
        /// </summary>
        public void ShowProfileUX(IController controller, IPlayerProfile viewerProfile, IPlayerProfile profileToView)
        {
            PlayerId profilePlayerId = profileToView.PlayerId;
            if (profilePlayerId.PlayerType == PlayerType.Network)
            {
                CSteamID steamId = profilePlayerId.ToSteamId();
                SteamFriends.ActivateGameOverlayToUser(ProfilePageString, steamId);
            }
        }

        /// <summary>
        /// Local sessions are skipped, so no invite dialog opens for them.
        /// </summary>
        public void ShowInviteUX(IController controller, IPlayerProfile invitingProfile, ISession session)
        {
            if (!session.IsLocal)
            {
                SteamFriends.ActivateGameOverlayInviteDialog(session.SessionId.ToSteamId());
            }
        }

        public bool ShowSignInUX(IController controller, IPlayerProfile primaryProfile, bool isGuest, Action<IController, IPlayerProfile> onSignInComplete)
        {
            throw new NotSupportedException("SignIn Not Supported for this platform");
        }

        public event EventHandler OnIsGameInBackgroundChanged;

        public bool IsGameInBackground
        {
            get 
            {
                return visible;
            }
            // The event fires only on a real change, so repeated callbacks with the same state
            // raise nothing. The delegate is copied to a local so it cannot turn null between the
            // check and the call.
            set 
            {
                if (visible != value)
                {
                    visible = value;

                    var ev = OnIsGameInBackgroundChanged;
                    if (ev != null)
                    {
                        ev(this, EventArgs.Empty);
                    }
                }
            }
        }

        public bool IsUserSigningIn
        {
            get { return false; }
        }

        /// <summary>
        /// Nulling the callback after unregistering makes a second call a no-op.
        /// </summary>
        void CleanUpNativeResources()
        {
            if (callbackOverlayActivated != null)
            {
                callbackOverlayActivated.UnRegister();
                callbackOverlayActivated = null;
            }
        }

        /// <summary>
        /// m_bActive is nonzero while the Steam overlay is open, which counts as the game being in
        /// the background.
        /// </summary>
        void OnGameOverlayActivated(GameOverlayActivated_t args)
        {
            IsGameInBackground = args.m_bActive != 0;
        }

        /// <summary>
        /// Dialog name passed to ActivateGameOverlayToUser to open a user's profile page.
        /// </summary>
        static public readonly string ProfilePageString = "steamid";

        Callback<GameOverlayActivated_t> callbackOverlayActivated;
        bool visible;
        readonly IPlayerProfileFactory profileFactory;
    }
}
