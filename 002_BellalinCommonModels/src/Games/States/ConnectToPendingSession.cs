namespace Bellalin.Common.Models.Games.States
{
    using Bellalin.Common.Models.Commands;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// The game state for connecting to a new session, this allows people to accept an invite from another system
    /// </summary>
    public class ConnectToPendingSession : MenuGameStateBase
    {
        /// <summary>
        /// The owning Versus object.
        /// </summary>
        private readonly IVersus versus;

        /// <summary>
        /// The controller associated with this menu's host.
        /// </summary>
        private IController hostController;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectToPendingSession" /> class.
        /// </summary>
        /// <param name="versus">The versus object.</param>
        /// <param name="hostController">The host controller.</param>
        /// <param name="soundPlayer">The sound player.</param>
        /// <param name="platformSystemType">Type of the platform system.</param>
        public ConnectToPendingSession(
            IVersus versus,
            IController hostController,
            ISoundPlayer soundPlayer,
            PlatformServicesType platformSystemType)
            : base(
            GameStateType.ConnectToPendingSession,
            hostController,
            soundPlayer,
            platformSystemType,
            StringId.ConnectToPendingSessionTitle)
        {
            this.versus = versus;
            this.hostController = hostController;
        }

        /// <summary>
        ///     Gets a value indicating whether this menu is intended to be displayed as an overlay above
        ///     whatever game state is active.
        /// </summary>
        public override bool IsOverlay
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///     Invoked when entering this state from the target state.
        /// </summary>
        /// <param name="previousGameState">The state entered from.</param>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            // With a real controller the invite is accepted at once; with NullController the menu
            // waits for a player to pick.
            if (!this.hostController.Equals(NullController.Instance))
            {
                this.ConnectToSession(this.hostController);
            }
        }

        /// <summary>
        ///     Invoked when exiting this state for the target state.
        /// </summary>
        /// <param name="nextGameState">The state exited to.</param>
        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
        }

        /// <summary>
        ///     Updates the internal state of this game state.
        /// </summary>
        /// <param name="elapsedTime">Time elapsed since the last update.</param>
        public override void OnUpdate(ref float elapsedTime)
        {
            // When the pending session disappears the menu closes itself, and the frame is not
            // processed further.
            if (!this.versus.SessionManager.HasPendingSession)
            {
                base.NavigateBack();
                return;
            }

            base.OnUpdate(ref elapsedTime);
            // Zeroing elapsed time keeps the states below this overlay from advancing while the
            // invite is pending.
            elapsedTime = 0f;
        }

        /// <summary>
        ///     Creates the commands for player input affecting this game state.
        /// </summary>
        /// <returns>Localized descriptions with delegates to their commands.</returns>
        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
                       {
                           new ControllerCommand(
                               StringId.AcceptInvite, hostController => this.ConnectToSession(hostController), c => CommandState.Enabled),
                           new ControllerCommand(
                               StringId.Cancel, hostController => this.CancelConnect(hostController), c => CommandState.Enabled)
                       };
        }

        /// <summary>
        /// Gets the command for the back option for this menu.
        /// </summary>
        /// <returns>A controller based command to go back.</returns>
        protected override ICommand GetBack()
        {
            return new ControllerCommand(StringId.Cancel, hostController => this.CancelConnect(hostController), c => CommandState.Enabled);
        }

        /// <summary>
        /// Connects to the online session associated with the invite.
        /// </summary>
        /// <param name="hostController">The host controller.</param>
        private void ConnectToSession(IController hostController)
        {
            this.versus.SessionManager.ConnectToPendingSession(hostController);
            var nextState = this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController);
            // Replace takes this menu off the stack so backing out of the wait does not return to
            // the invite prompt.
            this.NavigateTo(nextState, GameStateChangeType.Replace);
        }

        /// <summary>
        /// Cancels going to online multiplayer and leaves the pending session.
        /// </summary>
        /// <param name="hostController">The host controller.</param>
        private void CancelConnect(IController hostController)
        {
            // Cancelling clears the match as well as leaving, so nothing of the pending session
            // remains.
            this.versus.ClearMatch();
            this.NavigateBack();
        }
    }
}
