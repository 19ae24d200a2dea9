using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Asks a yes/no question. Yes (SelectOption) runs the confirmation action and follows the
    /// request it returns; a request to None only ends the prompt. No (CloseMenu) goes back.
    /// </summary>
    public sealed class ConfirmationMenu : AlertMenu
    {
        private readonly IVersus versus;
        private readonly Func<IVersus, GameStateChangeRequest> confirmationAction;
        private readonly bool isOverlay;

        public ConfirmationMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, StringId title, Func<IVersus, GameStateChangeRequest> confirmationAction, bool isOverlay = true)
            : base(GameStateType.ConfirmationMenu, hostController, soundPlayer, versus, null, settings.GameServiceSettings.PlatformServicesType, title, new ContentString(StringId.Empty), false)
        {
            this.versus = versus;
            this.confirmationAction = confirmationAction;
            this.isOverlay = isOverlay;
            // Yes and No label the two buttons; only Yes is handled here, No is left to the base
            // menu.
            this.Prompt = StringId.Yes;
            this.Prompt2 = StringId.No;
        }

        public override bool IsOverlay
        {
            get { return this.isOverlay; }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Once the prompt is complete, Yes no longer runs the action again; the press goes to
            // the base menu instead.
            if (!this.IsComplete && inputType.Matches(ActionType.SelectOption))
            {
                this.SoundPlayer.Play(SoundEffect.SelectOption);
                this.Confirm();
                return true;
            }

            return base.OnInput(controller, inputType);
        }

        private void Confirm()
        {
            // The action runs on every Yes pressed while the prompt is incomplete, and receives
            // the same versus the prompt was built with.
            var request = this.confirmationAction(this.versus);
            // Pop is checked first, so a pop request goes back, passing its next state type along,
            // whatever that type is.
            if (request.ChangeType == GameStateChangeType.Pop)
            {
                this.NavigateBack(request.NextStateType);
            }
            else if (request.NextStateType != GameStateType.None)
            {
                // The next state is built by versus from the request's type with the host
                // controller, not the controller that pressed Yes.
                this.NavigateTo(this.versus.CreateGameState(request.NextStateType, this.HostController), request.ChangeType);
            }
            else
            {
                // A non-pop request to None only marks the prompt complete; no navigation happens.
                this.IsComplete = true;
            }
        }
    }
}
