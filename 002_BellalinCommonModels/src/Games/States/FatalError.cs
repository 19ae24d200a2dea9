using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Reports an error the platform raised while starting. Confirming quits the application and
    /// leaves the title screen in place of the alert.
    /// </summary>
    public sealed class FatalError : AlertMenu
    {
        private readonly IApplication app;
        private readonly IGameState titleScreen;

        public FatalError(IVersus versus, IPlatformOverlay platformOverlay, IApplication app, IController hostController, ISoundPlayer soundPlayer, ISettings settings, StringId error, IGameState titleScreen)
            : base(GameStateType.FatalError, hostController, soundPlayer, versus, platformOverlay, settings.GameServiceSettings.PlatformServicesType, error, new ContentString(StringId.Empty), true)
        {
            this.app = app;
            this.titleScreen = titleScreen;
            this.Prompt = StringId.ExitGameKeyPrompt;
        }

        protected override ICommand GetBack()
        {
            // Back is the only way out of the alert, and it quits the application.
            return new SimpleCommand(StringId.ExitGame, this.Quit);
        }

        private void Quit()
        {
            // The application is told to quit before the alert is replaced by the title screen.
            this.app.Quit();
            this.NavigateTo(this.titleScreen, GameStateChangeType.Replace);
        }
    }
}
