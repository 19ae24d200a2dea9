/*
 * Screen shown while a session is being set up, run as a sequence of phases checked in order each
 * frame. It first waits until the platform reports no outstanding network session work, then runs
 * OnReadyAction once. After that it polls the session state, error code and message through the
 * watcher delegates given at construction. A lobby or game state replaces it with Configuring or
 * Playing, and connecting or post-game keeps it waiting. Anything else clears the match, marks the
 * screen failed and shows a platform error dialog when one is available; the screen goes back once
 * the dialog is done or the player backs out.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Sessions;
using System;

namespace Bellalin.Common.Models.Games.States
{
    public class WaitingOnSession : GameStateBase
    {
        private readonly IController hostController;
        private readonly Func<SessionState> sessionStateWatcher;
        private readonly Func<int> errorCodeWatcher;
        private readonly Func<string> errorMessageWatcher;
        private readonly IVersus versus;
        private readonly IPlatformServices platformServices;
        /// <summary>
        /// Once set by a failed poll it is never cleared, so polling stops and Enter keeps the
        /// failure status.
        /// </summary>
        private bool sessionStateFailed = false;
        private bool hasRemovedAllPendingNetworkWork;
        private IPlatformDialog dialog;
        private bool needToShowDialog;

        public WaitingOnSession(IVersus versus, IController hostController, IPlatformServices platformServices, Func<SessionState> sessionStateWatcher, Func<int> errorCodeWatcher, Func<string> errorMessageWatcher)
            : base(GameStateType.WaitingOnSession)
        {
            this.hostController = hostController;
            this.sessionStateWatcher = sessionStateWatcher;
            this.errorCodeWatcher = errorCodeWatcher;
            this.errorMessageWatcher = errorMessageWatcher;
            this.versus = versus;
            this.platformServices = platformServices;
            this.hasRemovedAllPendingNetworkWork = false;
        }

        public override BackgroundType? BackgroundType
        {
            get { return Games.BackgroundType.Default; }
        }

        public override ForegroundType? ForegroundType
        {
            get { return Games.ForegroundType.Multiplayer; }
        }

        public override bool IsTouch
        {
            // Both touch and keyboard input count as touch for this screen.
            get { return hostController.PlatformInputType == PlatformType.Touch || hostController.PlatformInputType == PlatformType.Keyboard; }
        }

        public Action OnReadyAction { get; set; }
        public SessionState SessionState { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// Set when an error dialog was created; nothing in this class clears it.
        /// </summary>
        public bool HideStatus { get; private set; }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // Keeps the failed status and message on re-entry; otherwise it starts from Connecting
            // with no message.
            if (!this.sessionStateFailed)
            {
                this.SessionState = SessionState.Connecting;
                this.ErrorMessage = string.Empty;
            }
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
            platformServices.OnConnectingScreenNotConnecting();
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            if (this.dialog != null)
            {
                // Shown on the first update after it was created, rather than from inside the poll
                // that created it.
                if (this.needToShowDialog)
                {
                    this.needToShowDialog = false;
                    this.dialog.Show();
                }

                if (this.dialog.IsDone)
                {
                    // Back uses DefaultBackTarget, which this class does not override, so the
                    // target is GameStateType.None.
                    this.NavigateBack();
                }
            }
            else if (this.sessionStateFailed)
            {
                // Failed with no dialog: time is reported as consumed, and the screen waits for
                // input, which in this state also accepts SelectOption to go back.
                elapsedTime = 0;
                this.platformServices.OnConnectingScreenNotConnecting();
            }
            else if (!this.hasRemovedAllPendingNetworkWork)
            {
                if (!this.platformServices.HasOutstandingNetworkSessionWork())
                {
                    this.hasRemovedAllPendingNetworkWork = true;

                    // Runs at most once, because the flag set just above moves the screen into the
                    // polling phase.
                    if (this.OnReadyAction != null)
                    {
                        this.OnReadyAction.Invoke();
                    }
                }
            }
            else
            {
                this.SessionState = this.sessionStateWatcher.Invoke();
                this.ErrorCode = this.errorCodeWatcher.Invoke();
                this.ErrorMessage = this.errorMessageWatcher.Invoke();

                if (SessionState.Connecting != this.SessionState)
                {
                    platformServices.OnConnectingScreenNotConnecting();
                }

                switch (this.SessionState)
                {
                    case SessionState.InLobby:
                        // Replace, not Push, so this waiting screen is gone once the session is
                        // ready; null is passed as the controller.
                        this.NavigateTo(this.versus.CreateGameState(GameStateType.Configuring, null), GameStateChangeType.Replace);
                        break;
                    case SessionState.InGame:
                        this.versus.CreateMatch();
                        this.NavigateTo(this.versus.CreateGameState(GameStateType.Playing, null), GameStateChangeType.Replace);
                        break;
                    case SessionState.Connecting:
                    case SessionState.InPostGame:
                        // Still waiting. elapsedTime is zeroed so the caller sees no time
                        // consumed.
                        elapsedTime = 0;
                        break;
                    default:
                        this.versus.ClearMatch();
                        this.sessionStateFailed = true;

                        if (this.platformServices != null && this.platformServices.PlatformOverlay != null)
                        {
                            this.dialog = platformServices.PlatformOverlay.CreateErrorDialog(this.SessionState, this.ErrorCode, this.ErrorMessage);
                            if (this.dialog != null)
                            {
                                this.needToShowDialog = true;
                                this.HideStatus = true;
                            }
                        }
				
                        // A not-allowed error with no dialog goes back at once; other failures
                        // without a dialog wait for the player.
                        if(dialog == null && SessionState.ErrorNotAllowed == this.SessionState)
                        {
                            this.NavigateBack();
                        }
                        break;
                }
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Ignored once navigation has been requested, or when the platform forbids leaving the
            // connecting screen. The match is cleared only if the screen has reached the polling
            // phase. Always returns false.
            if (!IsComplete && platformServices.AllowGoBackFromConnectingScreen())
            {
                if (inputType.Matches(ActionType.CloseMenu) || inputType.Matches(ActionType.KeyboardCloseMenu) || 
                    (this.sessionStateFailed && inputType.Matches(ActionType.SelectOption)))
                {
                    if (this.hasRemovedAllPendingNetworkWork)
                    {
                        this.versus.ClearMatch();
                    }

                    this.NavigateBack();
                }
            }
            return false;
        }
    }
}
