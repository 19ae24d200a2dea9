using System.Collections.Generic;
using System.Globalization;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// The settings screen. General holds the profile's own settings (volumes, block animations,
    /// vibration, hold to pause, board side, colour mode, language) and leads to the display
    /// settings where the platform can change them. Each change goes straight to the profile or
    /// the screen; leaving saves the profile. In a game it is drawn over the match.
    /// </summary>
    public sealed class OptionsMenu : VersusMenuGameStateBase
    {
        /// <summary>
        /// Eleven steps, 0 to 10 inclusive, shared by the sound, music and voice volumes.
        /// </summary>
        private static readonly int[] Volumes = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

        private readonly IPlayerProfile profile;
        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly IVersus versus;
        private readonly bool isInGame;

        public OptionsMenu(IPlayerProfile profile, IController hostController, IPlatformOverlay platformOverlay, ISettings settings, ISoundPlayer soundPlayer, OptionsMenuState state, IVersus versus, bool isInGame)
            : base(GameStateType.OptionsMenu, hostController, settings, soundPlayer, versus, state == OptionsMenuState.Display ? StringId.DisplaySettings : StringId.ViewSettings)
        {
            this.profile = profile;
            this.platformOverlay = platformOverlay;
            this.settings = settings;
            this.versus = versus;
            this.isInGame = isInGame;
            this.State = state;
            // In a game the menu is an overlay, so the match stays drawn beneath it.
            this.SetIsOverlay(isInGame);
        }

        public enum OptionsMenuState
        {
            General,
            Display,
        }

        public OptionsMenuState State { get; private set; }

        protected override ICommand[] GetOptions()
        {
            var options = new List<ICommand>();
            if (this.State == OptionsMenuState.Display)
            {
                // Display changes go to the game service settings, not to the profile.
                var screen = this.settings.GameServiceSettings;
                options.Add(new ArgumentCommand<bool>(StringId.IsFullscreen, StringId.Null, (c, on) => screen.IsFullscreen = on, on => CommandState.Enabled, screen.IsFullscreen, false, true));
                options.Add(new ArgumentCommand<ScreenResolution>(StringId.ScreenResolution, StringId.ScreenResolutionOption, (c, resolution) => screen.CurrentResolution = resolution, r => CommandState.Enabled, screen.CurrentResolution, screen.AvailableResolutions));
                options.Add(new ArgumentCommand<bool>(StringId.VsyncEnabled, StringId.Null, (c, on) => screen.ScreenManager.VsyncEnabled = on, on => CommandState.Enabled, screen.ScreenManager.VsyncEnabled, false, true));
                return options.ToArray();
            }

            options.Add(new ArgumentCommand<int>(StringId.SoundVolume, StringId.SoundVolumeOption, (c, volume) => this.profile.SoundVolume = volume, v => CommandState.Enabled, this.profile.SoundVolume, Volumes));
            options.Add(new ArgumentCommand<int>(StringId.MusicVolume, StringId.MusicVolumeOption, (c, volume) => this.profile.MusicVolume = volume, v => CommandState.Enabled, this.profile.MusicVolume, Volumes));
            if (this.settings.AudioSettings.VoiceEnabled)
            {
                // Voice volume is offered only when voice is enabled, and it uses the sound
                // volume's option text.
                options.Add(new ArgumentCommand<int>(StringId.VoiceVolume, StringId.SoundVolumeOption, (c, volume) => this.profile.VoiceVolume = volume, v => CommandState.Enabled, this.profile.VoiceVolume, Volumes));
            }

            options.Add(new ArgumentCommand<bool>(StringId.BlockAnimationsEnabled, StringId.Null, (c, on) => this.profile.ShouldAnimateBlocks = on, on => CommandState.Enabled, this.profile.ShouldAnimateBlocks, false, true));
            options.Add(new ArgumentCommand<bool>(this.settings.GameServiceSettings.PlatformSpecificControllerVibrationText, StringId.Null, (c, on) => this.profile.ShouldVibrate = on, on => CommandState.Enabled, this.profile.ShouldVibrate, false, true));
            options.Add(new ArgumentCommand<bool>(StringId.HoldToPause, StringId.Null, (c, on) => this.profile.ShouldHoldToPause = on, on => CommandState.Enabled, this.profile.ShouldHoldToPause, false, true));
            // The side is stored as a bool: SimulationsOnLeft sets it to true, and any other
            // choice sets it to false.
            options.Add(new ArgumentCommand<StringId>(StringId.SimulationOrientation, StringId.SimulationOrientationOption, (c, side) => this.profile.ShowSimulationsOnLeft = side == StringId.SimulationsOnLeft, s => CommandState.Enabled, this.profile.ShowSimulationsOnLeft ? StringId.SimulationsOnLeft : StringId.SimulationsOnRight, StringId.SimulationsOnRight, StringId.SimulationsOnLeft));
            options.Add(new ArgumentCommand<ColorMode>(StringId.ChangeColorMode, StringId.ColorModeOption, (c, mode) => this.profile.ColorMode = mode, m => CommandState.Enabled, this.profile.ColorMode, ColorMode.Normal, ColorMode.ColorBlindRedGreen, ColorMode.ColorBlindBlueGreen));
            // A profile with no culture shows the default culture as selected.
            options.Add(new ArgumentCommand<CultureInfo>(StringId.Language, StringId.LanguageOption, (c, culture) => this.profile.CultureInfo = culture, l => CommandState.Enabled, this.profile.CultureInfo ?? Constants.DefaultCulture, this.settings.SupportedCultures));
            if (this.settings.GameServiceSettings.CanChangeDisplay)
            {
                // The display page is offered only where the platform can change the display.
                options.Add(new ControllerCommand(StringId.DisplaySettings, this.ViewDisplaySettings, c => CommandState.Enabled) { Icon = IconId.DrillDown });
            }

            return options.ToArray();
        }

        protected override ICommand GetBack()
        {
            // Back is disabled once the menu is complete, so a second press neither saves nor
            // navigates again.
            return new SimpleCommand(this.BackStringId, this.SaveAndGoBack, () => this.IsComplete ? CommandState.Disabled : CommandState.Enabled);
        }

        private void ViewDisplaySettings(IController controller)
        {
            // Pushed, so leaving the display page returns to the general one; it keeps the same
            // profile and in-game flag but takes the controller that chose it.
            this.NavigateTo(new OptionsMenu(this.profile, controller, this.platformOverlay, this.settings, this.SoundPlayer, OptionsMenuState.Display, this.versus, this.isInGame), GameStateChangeType.Push);
        }

        private void SaveAndGoBack()
        {
            // The save is attempted before leaving, on both pages.
            this.profile.AttemptToSaveGame(null, false);
            this.NavigateBack();
        }
    }
}
