/*
 * Holds play on an alert naming a player whose controller is gone, until that player comes back.
 * Each frame, OnUpdate checks two things: that the player's controller is connected again, and
 * that the player's profile is still logged in and listed as a local player in the current
 * session. If both hold, it leaves. Otherwise the resume option hands the pressing controller to a
 * ControllerDisconnectWatcher, which tries to pair it with the player, and the screen leaves on
 * success. All input is refused while the session check fails.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class PairController : AlertMenu
    {
        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private readonly IPlayer player;
        /// <summary>
        /// Built in the constructor after the base call and used only by ReadyToResume to attempt
        /// the pairing.
        /// </summary>
        private ControllerDisconnectWatcher controllerDisconnectWatcher;

        /// <summary>
        /// The base alert is tied to the player's current local controller, titled with the
        /// disconnected-controller string and given the reconnect message as its body.
        /// </summary>
        public PairController(IVersus versus, IPlayer player, ISettings settings, ISoundPlayer soundPlayer)
            : base(
            GameStateType.PairController, player.LocalController, soundPlayer, versus,
            null, settings.GameServiceSettings.PlatformServicesType, settings.GameServiceSettings.ControllerDisconnectedStringId,
            new ContentString(settings.GameServiceSettings.ReconnectControllerMessageStringId), false)
        {
            this.player = player;
            this.versus = versus;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            SuppressBackOnTouch = true;
            // Runs once here, so the title shows the player name held at construction.
            UpdateTitle();
            this.controllerDisconnectWatcher = new ControllerDisconnectWatcher(GameStateType, versus, soundPlayer, settings);
        }

        public StringId MatchModeName
        {
            get { return settings.MatchModeSettings.ModeName; }
        }

        /// <summary>
        /// The back label reads as resume because GetBack performs the same resume command rather
        /// than closing the alert.
        /// </summary>
        protected override StringId BackStringId
        {
            get
            {
                return StringId.ResumeGame;
            }
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
        }

        /// <summary>
        /// Returning false reports the input as unhandled, so it never reaches the base menu while
        /// the player is offline or missing from the session.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Activity was interrupted if we were forced offline.
            if (!SessionManagerContainsTargetPlayerAndTargetPlayerIsLoggedIn())
            {
                return false;
            }

            // When the settings demand it, only the controller already bound to the player may
            // drive this screen. For example, if player.LocalController.Id is 2 and controller 3
            // presses a button, the input is dropped.
            if (settings.GameServiceSettings.RequiresControllerIdMatchWhenUsersDisconnectsAndResumes
                && player.LocalController.Id != controller.Id)
            {
                return false;
            }

            return base.OnInput(controller, inputType);
        }

        /// <summary>
        /// Polled every frame, so a reconnection by the player closes the screen without any button
        /// press. Base updating is skipped on the frame that navigates back.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            // check if reconnect happened
            // leave if player self-corrected
            if (player.LocalController.IsConnected && SessionManagerContainsTargetPlayerAndTargetPlayerIsLoggedIn())
            {
                NavigateBack();
            }
            else
            {
                base.OnUpdate(ref elapsedTime);
            }
        }

        /// <summary>
        /// A single resume command; its state lambda disables it once IsComplete is true.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            List<ICommand> options = new List<ICommand>();
            options.Add(new ControllerCommand(StringId.ResumeGame,
                                   controller => ReadyToResume(controller),
                                   controller => IsComplete ? CommandState.Disabled : CommandState.Enabled));
            return options.ToArray();
        }

        /// <summary>
        /// Back builds an identical resume command, so cancelling also tries to pair the pressing
        /// controller instead of dismissing the alert.
        /// </summary>
        protected override ICommand GetBack()
        {
            return new ControllerCommand(StringId.ResumeGame,
                                   controller => ReadyToResume(controller),
                                   controller => IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        /// <summary>
        /// Navigates back only when the watcher reports that this controller was paired with the
        /// player. On failure the alert simply stays up.
        /// </summary>
        private void ReadyToResume(IController controller)
        {
            if (controllerDisconnectWatcher.PairControllerWithPlayer(controller, player))
            {
                NavigateBack();
            }
           
        }

        /// <summary>
        /// The player's name is passed as extra title info for the alert's title text.
        /// </summary>
        private void UpdateTitle()
        {
            this.AdditionalTitleInfo = new object[] {player.Name};
        }

        /// <summary>
        /// All four conditions must hold: a profile exists, it is logged in on the platform, its
        /// PlayerId is not PlayerId.Empty, and the current session lists a local player with that
        /// id. The null check comes first so the later profile reads cannot throw.
        /// </summary>
        private bool SessionManagerContainsTargetPlayerAndTargetPlayerIsLoggedIn()
        {
            if (player.Profile != null            &&
                player.Profile.IsLoggedInOnPlatform  &&
                player.Profile.PlayerId != PlayerId.Empty &&
                HasLocalSessionPlayerWithSameId(player))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing versus, session manager or current session yields false. Entries that are
        /// null, not local or have no profile are skipped. The first local player whose profile
        /// PlayerId equals the target's returns true.
        /// </summary>
        private bool HasLocalSessionPlayerWithSameId(IPlayer player)
        {
            if (this.versus == null ||
                (this.versus.SessionManager == null) ||
                (this.versus.SessionManager.CurrentSession == null))
                return false;

            foreach (var p in this.versus.SessionManager.CurrentSession.Players)
            {
                if (player.Profile == null ||
                    p == null ||
                    (p.PlayerType != PlayerType.Local) ||
                    (p.Profile == null) ||
                    (player.Profile.PlayerId != p.Profile.PlayerId))
                {
                    continue;
                }
                return true;
            }
            return false;
        }
    }
}
