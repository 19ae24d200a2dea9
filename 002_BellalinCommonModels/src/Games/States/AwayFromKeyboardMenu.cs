using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Shown to the host of a public online lobby who has been away from the controls. Any
    /// confirming input closes it; if nobody answers within the host boot time, the host is
    /// booted from the session.
    /// </summary>
    public sealed class AwayFromKeyboardMenu : AlertMenu
    {
        private readonly IVersus versus;
        private readonly ISettings settings;
        private float timeAway;

        public AwayFromKeyboardMenu(IVersus versus, IController hostController, ISoundPlayer soundPlayer, ISettings settings)
            : base(GameStateType.AwayFromKeyboardMenu, hostController, soundPlayer, versus, null, settings.GameServiceSettings.PlatformServicesType, StringId.AwayFromKeyboardTitle, new ContentString(StringId.AwayFromKeyboardMessage), false)
        {
            this.versus = versus;
            this.settings = settings;
            this.Prompt = StringId.NotAwayKeyPrompt;
            this.Prompt2 = StringId.NotAwayKeyPrompt2;
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            this.timeAway += elapsedTime;
            if (!this.IsComplete && this.timeAway >= this.settings.ConfiguringSettings.TimeTillHostBoot)
            {
                this.NavigateTo(this.versus.CreateAlertMenuForSessionState(SessionState.ErrorBooted, this.HostController), GameStateChangeType.Alert);
                return;
            }

            base.OnUpdate(ref elapsedTime);
        }
    }
}
