/*
 * Secondary title-menu screen offering stats, leaderboards, settings and credits. Each choice
 * pushes a new game state on top of this one, so backing out of it returns here. On entry it
 * resets the versus view's offset, clears any match, and replaces a story match mode with a casual
 * one and fresh puzzle settings. Every input first passes through the platform services'
 * title-menu hook. Whether stats and leaderboards are shown depends on the primary profile's
 * entitlement.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Entitlements;

namespace Bellalin.Common.Models.Games.States
{
    public class SelectExtra : MenuGameStateBase
    {
        private readonly ISettings settings;
        private IVersus versus;
        private IPlatformOverlay platformOverlay;
        private IScoreboardService scoreboardServices;
        private ISoundPlayer soundPlayer;
        private IPlatformServices platformServices;
        /// <summary>
        /// Source of ActiveProfile, whose profile is handed to the screens this menu opens.
        /// </summary>
        private IPlayerProfileManager profileManager;

        public SelectExtra(IVersus versus, IPlatformOverlay platformOverlay,
            IScoreboardService scoreboardServices, IController hostController,
            IPlayerProfileManager profileManager, ISettings settings,
            ISoundPlayer soundPlayer, IPlatformServices platformServices)
            : base(GameStateType.SelectExtra, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null)
        {
            this.settings = settings;
            this.versus = versus;
            SuppressBackOnTouch = true;
            this.soundPlayer = soundPlayer;
            this.profileManager = profileManager;
            this.platformOverlay = platformOverlay;
            this.scoreboardServices = scoreboardServices;
            this.platformServices = platformServices;
        }

        public override Music? Music
        {
            get
            {
                return Sounds.Music.Title;
            }
        }

        public override AttractModeType AttractModeType
        {
            get
            {
                return AttractModeType.Title;
            }
        }

        /// <summary>
        /// Read from the manager on every access, so commands see whichever profile is primary at
        /// that moment. It is null when no manager was given.
        /// </summary>
        public IPlayerProfile ActiveProfile
        {
            get
            {
                if (profileManager != null)
                {
                    return profileManager.PrimaryProfile;
                }
                return null;
            }
        }

        /// <summary>
        /// The platform hook can veto input: when OnTitleMenuAction returns false, nothing reaches
        /// the base menu and the input counts as unhandled.
        /// </summary>
        public override bool OnInput(IController controller, ActionType type)
        {
            if (!platformServices.OnTitleMenuAction(controller))
            {
                return false;
            }
            return base.OnInput(controller, type);
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            // The offset is reset to 0 and the match cleared so this screen starts from an empty,
            // unshifted view.
            if (versus != null)
            {
                versus.XOffset = 0;
                versus.ClearMatch();
            }
            Versus.HideAvatars();
            Versus.CanShowFireworks = false;

            // After this, anything started from this menu runs under entry 1 of
            // MatchModesAvailable with new default puzzle settings instead of the story's.
            if (settings.MatchModeSettings.ModeType.IsStoryMode())
            {
                settings.MatchModeSettings = settings.MatchModesAvailable[1]; // CasualArcade
                settings.PuzzleSettings = new Settings.PuzzleSettings();
            }
        }

        /// <summary>
        /// Options are rebuilt on each call. Each entry pairs a label, an action run with the
        /// pressing controller, and a lambda that decides Enabled or Hidden when the menu is shown.
        /// Leaderboards need both the profile's unlock and the AllowLeaderboardsDynamicallyPlumbed
        /// setting. Settings and credits are always enabled, and back is appended last.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            return new ICommand[]
			{
				new ControllerCommand(
					StringId.ViewStats,
					ViewStats,
					c => ActiveProfile.Entitlement.CanViewStats == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden),
				new ControllerCommand(
					StringId.ViewLeaderboards,
					ViewLeaderboards,
					c => ActiveProfile.Entitlement.CanViewLeaderboards == FeatureAvailability.Unlocked && this.settings.GameServiceSettings.AllowLeaderboardsDynamicallyPlumbed ? CommandState.Enabled : CommandState.Hidden),
				new ControllerCommand(
					settings.GameServiceSettings.PlatformSpecificAchievementsText,
					ViewAchievements,
					c => CommandState.Hidden),
				new ControllerCommand(
					StringId.ViewSettings,
					ViewSettings,
					c => CommandState.Enabled),
				new ControllerCommand(
					StringId.ViewCredits,
					ViewCredits,
					c => CommandState.Enabled),
				GetBack()
			};
        }

        /// <summary>
        /// A SimpleCommand, so its action takes no controller and only navigates back.
        /// </summary>
        protected override ICommand GetBack()
        {
            return new SimpleCommand(
                        StringId.GoBack,
                        NavigateBack,
                        () => CommandState.Enabled);
        }

        /// <summary>
        /// Opens the General page of the options for the active profile, driven by the controller
        /// that chose it. Push keeps this menu underneath.
        /// </summary>
        private void ViewSettings(IController argument)
        {
            var gameState = new OptionsMenu(ActiveProfile, argument, platformOverlay, settings, soundPlayer, OptionsMenu.OptionsMenuState.General, versus, false);
            NavigateTo(gameState, GameStateChangeType.Push);
        }

        private void ViewAchievements(IController argument)
        {
        }

        private void ViewCredits(IController argument)
        {
            // Credits are pushed with the game-service settings, leaving this menu beneath them.
            var gameState = new Credits(soundPlayer, settings.GameServiceSettings, false);
            NavigateTo(gameState, GameStateChangeType.Push);
        }

        /// <summary>
        /// Stats and leaderboards open the same Challenges screen and differ only in the LobbyState
        /// passed: Stats here and Leaderboards below.
        /// </summary>
        private void ViewStats(IController argument)
        {
            NavigateTo(new Challenges(soundPlayer, ActiveProfile, versus, settings, scoreboardServices, platformOverlay, LobbyState.Stats, argument, true), GameStateChangeType.Push);
        }

        private void ViewLeaderboards(IController argument)
        {
            NavigateTo(new Challenges(soundPlayer, ActiveProfile, versus, settings, scoreboardServices, platformOverlay, LobbyState.Leaderboards, argument, true), GameStateChangeType.Push);
        }
    }
}
