using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Base of the notification screens shown over a finished match (completed quest, personal
    /// best): a header and subheader above a Continue option. Continuing shows the next
    /// notification, or the pending cutscene, or the screen NotificationStateManager kept.
    /// </summary>
    public abstract class UnlockedMenuBase : VersusMenuGameStateBase
    {
        protected UnlockedMenuBase(GameStateType gameStateType, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IVersus versus, StringId title, IPlatformServices platformServices, IRecordingRepository recordingRepository)
            : base(gameStateType, hostController, settings, soundPlayer, versus, title)
        {
        }

        public IStringDescription Header { get; protected set; }

        public IStringDescription Subheader { get; protected set; }

        protected override ICommand[] GetOptions()
        {
            // Continue is the only option, and Back does the same thing, so a notification cannot
            // be skipped past the chain below.
            return new ICommand[] { new SimpleCommand(StringId.Continue, this.Continue) };
        }

        protected override ICommand GetBack()
        {
            // Disabled once complete, so a second Back press does not continue twice.
            return new SimpleCommand(StringId.Continue, this.Continue, () => this.IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        private void Continue()
        {
            GameStateType nextState;
            // Checked in this order: the next notification, then the pending cutscene, then the
            // pending state, and finally back.
            if (NotificationStateManager.CanShowState(this.GameStateType, this.Versus, false, out nextState))
            {
                this.NavigateUsing(new GameStateChangeRequest(nextState, GameStateChangeType.Replace, this.HostController), this.Versus);
            }
            else if (NotificationStateManager.PendingCutscene != null)
            {
                var cutscene = NotificationStateManager.PendingCutscene;
                // The cutscene is cleared before navigating, so it is shown only once.
                NotificationStateManager.PendingCutscene = null;
                // The cutscene replaces the screens beneath the notification, not only this
                // overlay.
                this.NavigateTo(cutscene, GameStateChangeType.ReplaceNonOverlay);
            }
            else if (NotificationStateManager.PendingState.HasValue)
            {
                var request = NotificationStateManager.PendingState.Value;
                // The pending state is cleared before use, so it is followed only once.
                NotificationStateManager.PendingState = null;
                this.NavigateUsing(request, this.Versus);
            }
            else
            {
                this.NavigateBack();
            }
        }
    }
}
