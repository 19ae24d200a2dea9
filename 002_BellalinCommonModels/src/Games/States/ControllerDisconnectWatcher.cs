/*
 * Detects a local player whose controller has disconnected and returns a PairController state so
 * that player can take up another controller. The constructor turns detection on only for a fixed
 * set of menu, lobby, pause and playing states. CheckForDisconnects also needs the
 * controller-switch setting and a current session, and returns null when it finds nothing.
 * PairControllerWithPlayer does the swap. It refuses a controller held by another local player,
 * takes it from a non-local holder, and moves host status from the player's old controller to the
 * new one.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public class ControllerDisconnectWatcher
    {
        private readonly IVersus versus;
        private readonly ISoundPlayer soundPlayer;
        private readonly ISettings settings;

        /// <summary>
        /// Fixed at construction from the owning state's type; it stays false for any type not
        /// listed in the switch.
        /// </summary>
        private bool isEnabled;

        public ControllerDisconnectWatcher(GameStateType gameStateType, IVersus versus, ISoundPlayer soundPlayer, ISettings settings)
        {
            this.settings = settings;
            this.versus = versus;
            this.soundPlayer = soundPlayer;

            switch (gameStateType)
            {
                case GameStateType.Configuring:
                case GameStateType.LobbyMenu:
                case GameStateType.LobbySettings:
                case GameStateType.OnlineSettingsMenu:
                case GameStateType.Pausing:
                case GameStateType.PlayerListMenu:
                case GameStateType.PlayerSettingsMenu:
                case GameStateType.Playing:
                case GameStateType.PracticePuzzleDifficultySelectionMenu:
                    isEnabled = true;
                    break;
            }
        }
        
        public IGameState CheckForDisconnects()
        {
            IGameState disconnectState = null;

            if (isEnabled && settings.GameServiceSettings.AllowControllerSwitchOnDisconnect && versus.SessionManager.CurrentSession != null)
            {
                // Only the first disconnected local player is handled, and the loop stops there;
                // any other such player is found on a later call.
                foreach (IPlayer player in versus.SessionManager.CurrentSession.Players)
                {
                    if (player.PlayerType == PlayerType.Local && !player.LocalController.IsConnected)
                    {
                        disconnectState = HandleControllerDisconnect(player);
                        break;
                    }
                }
            }

            return disconnectState;
        }

        public bool PairControllerWithPlayer(IController controller, IPlayer player)
        {
            // Starts true, so a controller that no session player holds is paired with no further
            // checks.
            bool shouldUpdateController = true;

            // Unlike CheckForDisconnects, this reads CurrentSession without a null check, so a
            // session must exist when it is called.
            foreach (IPlayer sessionPlayer in versus.SessionManager.CurrentSession.Players)
            {
                if (sessionPlayer.LocalController != null && controller.Equals(sessionPlayer.LocalController))
                {
                    // A controller already held by a local player can't be taken. One held by a
                    // non-local player is freed by giving that player the null controller.
                    shouldUpdateController = (sessionPlayer.PlayerType != PlayerType.Local);
                    if (!shouldUpdateController)
                    {
                        break;
                    }

                    sessionPlayer.UpdateControllerHint(NullController.Instance, true);
                    break;
                }
            }

            if (shouldUpdateController)
            {
                // Host status follows the player: the new controller is marked host and the old
                // one is cleared before the player is switched over.
                if (player.LocalController.IsHost)
                {
                    controller.IsHost = true;
                    player.LocalController.IsHost = false;
                }
                player.UpdateControllerHint(controller, false);
            }

            // True when the controller was assigned to the player, false when a local player
            // already holds it.
            return shouldUpdateController;
        }

        private IGameState HandleControllerDisconnect(IPlayer player)
        {
            return new PairController(versus, player, settings, soundPlayer);
        }
    }
}
