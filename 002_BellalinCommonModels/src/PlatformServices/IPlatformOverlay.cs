/*
 * Platform overlay. It reports whether the game is in the background, with an event for changes,
 * and whether a sign-in is under way. It also creates generic and error dialogs as
 * IPlatformDialog, and opens profile, invite and sign-in views for a controller.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;
using System;

namespace Bellalin.Common.Models.PlatformServices
{
    public interface IPlatformOverlay
    {
        event EventHandler OnIsGameInBackgroundChanged;

        bool IsGameInBackground { get; }

        bool IsUserSigningIn { get; }

        void Update();

        IPlatformDialog CreateDialog(string title, string description, string button1, string button2);

        IPlatformDialog CreateErrorDialog(SessionState sessionState, int errorCode, string errorMessage);

        void ShowProfileUX(IController controller, IPlayerProfile viewerProfile, IPlayerProfile profileToView);

        void ShowInviteUX(IController controller, IPlayerProfile invitingProfile, ISession session);

        /// <summary>
        /// Returns a bool right away, and reports the finished sign-in through a callback that
        /// receives the controller and a profile.
        /// </summary>
        bool ShowSignInUX(IController controller, IPlayerProfile primaryProfile, bool isGuest, Action<IController, IPlayerProfile> onSignInComplete);
    }
}
