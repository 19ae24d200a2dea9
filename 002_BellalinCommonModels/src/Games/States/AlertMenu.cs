/*
 * Shows an alert screen with a message and one or two prompts, either in the game's own menu or,
 * after a successful CanShowDialog call, in a platform dialog. While the alert is up, OnUpdate
 * keeps ticking any current match through UpdateWhenPaused. The alert closes by running the Back
 * command in ExecuteBack, either when SelectOption is pressed or when the platform dialog reports
 * it is done. IsComplete guards both paths, so Back is not run again once the state has completed.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// メッセージを表示するアラート画面
    /// </summary>
    public class AlertMenu : MenuGameStateBase
    {
        private readonly IVersus versus;
        private readonly IPlatformOverlay platformOverlay;
        /// <summary>
        /// Stays null until CanShowDialog creates a dialog; OnUpdate uses the platform dialog path
        /// only when it is set.
        /// </summary>
        private IPlatformDialog platformDialog = null;
        private bool allowDialog;
        /// <summary>
        /// Ensures Show is called on the first update only, not on every frame.
        /// </summary>
        private bool shownDialog = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostController">ゲームを操作するデバイス</param>
        /// <param name="soundPlayer">サウンド再生オブジェクト</param>
        public AlertMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, IPlatformOverlay platformOverlay, PlatformServicesType platformSystemType, StringId title, ContentString message)
            : this(GameStateType.Alert, hostController, soundPlayer, versus, platformOverlay, platformSystemType, title, message, true)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostController">ゲームを操作するデバイス</param>
        /// <param name="soundPlayer">サウンド再生オブジェクト</param>
        protected AlertMenu(GameStateType gameState,
                            IController hostController,
                            ISoundPlayer soundPlayer,
                            IVersus versus,
                            IPlatformOverlay platformOverlay,
                            PlatformServicesType platformSystemType,
                            StringId title,
                            ContentString message,
                            bool allowDialog)
            : base(gameState, hostController, soundPlayer, platformSystemType, title)
        {
            this.versus = versus;
            this.platformOverlay = platformOverlay;

            this.Message = message;
            // Subclasses can change both prompts through their protected setters; a plain alert
            // uses Continue with an empty second prompt.
            this.Prompt = StringId.Continue;
            this.Prompt2 = StringId.Empty;
            this.allowDialog = allowDialog;

            // Stays None until a caller sets BackTargetState; DefaultBackTarget hands this value
            // to the base state.
            this.BackTargetState = GameStateType.None;
        }

        public ContentString Message { get; private set; }

        public StringId Prompt { get; protected set; }

        public StringId Prompt2 { get; protected set; }

        public GameStateType BackTargetState { get; set; }

        public override bool IsAlert
        {
            get { return true; }
        }

        public override ForegroundType? ForegroundType
        {
            get { return this.versus != null ? this.versus.CurrentForeground : default(ForegroundType); }
        }

        public bool IsMultiplayer
        {
            // Returns false when there is no versus object or when it has no current match.
            get { return this.versus == null ? false : this.versus.Match == null ? false : this.versus.Match.IsMultiplayer; }
        }

        /// <inheritdoc />
        protected override GameStateType DefaultBackTarget
        {
            get { return this.BackTargetState; }
        }

        /// <summary>
        /// Creates a dialog only when this alert allows dialogs and an overlay exists. The result
        /// says whether a dialog is held, so a dialog made by an earlier call still counts as true.
        /// </summary>
        public bool CanShowDialog(string title, string description, string prompt, string prompt2)
        {
            if (this.allowDialog && this.platformOverlay != null)
            {
                this.platformDialog = this.platformOverlay.CreateDialog(title, description, prompt, prompt2);
            }
            return (this.platformDialog != null);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // Keeps the running match advancing while the alert covers it.
            if (this.versus != null && this.versus.Match != null)
            {
                this.versus.Match.UpdateWhenPaused(elapsedTime);
            }

            // The dialog is shown on the first update after CanShowDialog. Once it reports done,
            // the alert closes without a sound, credited to the host controller.
            if (this.platformDialog != null && !this.IsComplete)
            {
                if (!this.shownDialog)
                {
                    this.platformDialog.Show();
                    this.shownDialog = true;
                }
                if (this.platformDialog.IsDone)
                {
                    this.ExecuteBack(false, this.HostController);
                }
            }

            base.OnUpdate(ref elapsedTime);
        }

        /// <inheritdoc />
        public override bool OnInput(IController controller, ActionType inputType)
        {
            bool eventHandled = base.OnInput(controller, inputType);

            // Only SelectOption closes the alert. It plays the select sound and credits the
            // controller that pressed it.
            if (!this.IsComplete && inputType.Matches(ActionType.SelectOption))
            {
                this.ExecuteBack(true, controller);
                eventHandled = true;
            }

            return true;
        }

        /// <inheritdoc />
        protected override ICommand[] GetOptions()
        {
            return new ICommand[0];
        }

        /// <summary>
        /// Does nothing when no Back command is set. A ControllerCommand is given the dismissing
        /// controller before it runs, so the next state knows who acted.
        /// </summary>
        private void ExecuteBack(bool playSound, IController controller)
        {
            if (this.Back != null)
            {
                if (playSound)
                {
                    this.SoundPlayer.Play(SoundEffect.SelectOption);
                }

                var controllerCommand = this.Back as ControllerCommand;
                if (controllerCommand != null)
                {
                    controllerCommand.Controller = controller;
                }

                this.Back.Execute();
            }
        }
    }
}
