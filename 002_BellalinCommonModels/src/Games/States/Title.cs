/*
 * Runs the title menu: it builds the menu's commands from the primary profile's entitlement, and
 * each command sends the player to another game state through NavigateTo. Enter saves and adjusts
 * the profile and records its entitlement. OnUpdate checks every frame for a pending session, the
 * rate-game prompt and an entitlement change. When the sign-in setting, the entitlement or a
 * sign-in result changes, RefreshSelf builds a new Title from the same dependencies and replaces
 * this one, so the menu is rebuilt from scratch. IsFirstRun, hasShownRatePopup and Application are
 * static, so their values carry over to each rebuilt Title.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Menu state with no host controller of its own: the base is given NullController.Instance,
    /// and each command gets the controller that chose it.
    /// </summary>
    public sealed class Title : MenuGameStateBase
    {
		/// <summary>
		/// Shared by every Title instance, including those made by RefreshSelf. Once OnUpdate sets
		/// it, the play-time check for the rate prompt is skipped for the rest of the run.
		/// </summary>
		private static bool hasShownRatePopup = false;

        private readonly IApplication app;

        private readonly IInputManager inputManager;

        private readonly ISettings settings;

        private readonly ISoundPlayer soundPlayer;

        private readonly IVersus versus;

        private readonly IPlayerProfileManager profileManager;

        private readonly IScoreboardService scoreboardServices;

        private readonly IPlatformOverlay platformOverlay;

        private readonly IPlatformServices platformServices;

        /// <summary>
        /// Snapshot of ShowSignInUIOnTitleDynamicallyPlumbed, taken when GetOptions builds the
        /// menu. OnUpdate compares the live setting against it and rebuilds the title when they
        /// differ. The SignIn command's visibility delegate reads this field.
        /// </summary>
        private bool initialShowSignInValue;

        /// <summary>
        /// Set only when the platform overlay accepted a sign-in request and a SigningIn screen was
        /// pushed. OnSignInComplete notifies that screen and clears the field, so a second callback
        /// will not notify it again.
        /// </summary>
        private SigningIn signingInScreen;

		/// <summary>
		/// Starts true and is cleared by the first Enter of any Title. This skips the profile save
		/// on that first entry only.
		/// </summary>
		private static bool isFirstRun = true;

		/// <summary>
		/// Entitlement captured at the end of Enter. OnUpdate compares only its Name against the
		/// live entitlement to detect a change.
		/// </summary>
		private Entitlement currentEntitlement;

		/// <summary>
		/// Holds the request returned by the most recent StartUpgradeFlow call on this instance.
		/// </summary>
		private EntitlementRequest pendingRequest;

        /// <summary>
        /// The application the title screen quits through, as last given to a title; titles built
        /// by Versus use it.
        /// </summary>
        public static IApplication Application { get; private set; }

        /// <summary>
        /// Returns the same object as the versus field; Enter reads it through this accessor.
        /// </summary>
        private IVersus Versus
        {
            get { return this.versus; }
        }

        /// <summary>
        /// Public so other code can set it back to true, which makes the next Enter skip its save
        /// again.
        /// </summary>
        public static bool IsFirstRun
        {
            get { return isFirstRun; }
            set { isFirstRun = value; }
        }

        /// <summary>
        /// The title always asks for the Title music track, whatever state came before.
        /// </summary>
        public override Music? Music
        {
            get { return Sounds.Music.Title; }
        }

        public override AttractModeType AttractModeType
        {
            get { return AttractModeType.Freeplay; }
        }

        public override TransitionType TransitionType
        {
            get { return TransitionType.CrossFade; }
        }

        /// <summary>
        /// Null only when no profile manager was supplied. Otherwise it returns whatever the
        /// manager currently holds as primary profile, so every read reflects the profile at that
        /// moment.
        /// </summary>
        public IPlayerProfile ActiveProfile
        {
            get
            {
                if (this.profileManager != null)
                {
                    return this.profileManager.PrimaryProfile;
                }

                return null;
            }
        }

        /// <summary>
        /// Maps the active profile's SelectedWorld, from 0 to 11, to a puzzle background. For
        /// example, 3 gives SausageKingPuzzle and 11 gives TheKingPuzzle.
        /// </summary>
        public BackgroundType CurrentOverworldBackground
        {
            get
            {
                switch (this.ActiveProfile.SelectedWorld)
                {
                    case 0:
                        return Games.BackgroundType.QueenOfTheNilePuzzle;
                    case 1:
                        return Games.BackgroundType.GoblinKingPuzzle;
                    case 2:
                        return Games.BackgroundType.SeaQueenPuzzle;
                    case 3:
                        return Games.BackgroundType.SausageKingPuzzle;
                    case 4:
                        return Games.BackgroundType.QueenBeePuzzle;
                    case 5:
                        return Games.BackgroundType.JungleKingPuzzle;
                    case 6:
                        return Games.BackgroundType.SnowQueenPuzzle;
                    case 7:
                        return Games.BackgroundType.LichKingPuzzle;
                    case 8:
                        return Games.BackgroundType.QueenOfHeartsPuzzle;
                    case 9:
                        return Games.BackgroundType.HomecomingKingPuzzle;
                    case 10:
                        return Games.BackgroundType.DancingQueenPuzzle;
                    case 11:
                        return Games.BackgroundType.TheKingPuzzle;
                    default:
                        // Any index outside 0–11, negative ones included, throws rather than
                        // falling back to a default background. The message includes the bad
                        // value.
                        throw new ArgumentException("SelectedWorld is not a valid index: " + ActiveProfile.SelectedWorld);
                }
            }
        }

        /// <summary>
        /// Stores the dependencies. RefreshSelf passes these same objects back into this
        /// constructor, so a rebuilt title shares every service with the old one.
        /// </summary>
        public Title(IApplication app, IInputManager inputManager, IVersus versus, ISettings settings, ISoundPlayer soundPlayer, IPlayerProfileManager profileManager, IScoreboardService scoreboardServices, IPlatformOverlay platformOverlay, IPlatformServices platformServices)
            : base(GameStateType.Title, NullController.Instance, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null)
        {
            this.app = app;
            // The static property is overwritten on every construction, rebuilds included, so it
            // always holds the app from the most recently built title.
            Application = app;
            this.inputManager = inputManager;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.profileManager = profileManager;
            this.scoreboardServices = scoreboardServices;
            this.platformOverlay = platformOverlay;
            this.platformServices = platformServices;
            this.versus = versus;
            this.signingInScreen = null;
        }

        /// <summary>
        /// The steps run in order: save, fix the character index, clear the first-run flag, add the
        /// expo profile, reset the versus display, run base entry, then snapshot the entitlement.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            // On the very first Enter, IsFirstRun is still true, so no save happens. Every later
            // entry, including those of titles rebuilt by RefreshSelf, saves the primary profile.
            if (this.ActiveProfile != null && !IsFirstRun)
            {
                this.ActiveProfile.AttemptToSaveGame(null, false);
            }
            if (this.ActiveProfile != null)
            {
                // Ties CharacterIndex 12 to the ViralSku entitlement. A ViralSku profile is forced
                // to 12. A profile with any other entitlement that still holds 12 is moved to 0.
                if (this.ActiveProfile.Entitlement.Name == StringId.ViralSku)
                {
                    this.ActiveProfile.CharacterIndex = 12;
                }
                else if (this.ActiveProfile.CharacterIndex == 12)
                {
                    this.ActiveProfile.CharacterIndex = 0;
                }
            }
            IsFirstRun = false;
            // For expo setups with no primary profile, this adds a network profile with fixed id
            // (Network, 1, 0), an empty name and a NullPlayerRepository.
            if (settings.ExpoSettings.EnableFakeProfile && ActiveProfile == null)
            {
                this.profileManager.AddProfile(new NetworkProfile(new PlayerId(PlayerType.Network, 1UL, 0), string.Empty, new NullPlayerRepository(), this.settings, this.settings.GameServiceSettings.PlatformServicesType, this.platformServices.EntitlementManager));
            }
            // Avatars and fireworks are turned off each time the title is entered.
            this.Versus.HideAvatars();
            this.Versus.CanShowFireworks = false;
            // Clears the puzzle factory cache only when both the versus object and its factory
            // exist.
            if (this.versus != null && this.versus.PuzzleFactory != null)
            {
                this.versus.PuzzleFactory.CleanCache();
            }
            // Runs after the profile adjustments above, so base entry sees the corrected profile.
            base.Enter(previousGameState);
            // The snapshot is taken after base.Enter. The first OnUpdate then compares against the
            // entitlement as it stood when entry finished.
            this.currentEntitlement = this.ActiveProfile.Entitlement;
        }

        /// <summary>
        /// Platform services see each menu action first.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            // When OnTitleMenuAction rejects the controller, this returns false and the action
            // never reaches the base menu handling.
            if (!this.platformServices.OnTitleMenuAction(controller))
            {
                return false;
            }

            return base.OnInput(controller, inputType);
        }

        /// <summary>
        /// Base update runs first. After it come three checks in this order: the sign-in setting,
        /// the pending session or rate prompt, and the entitlement name.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);
            // Keeps the snapshot current before rebuilding, so the same change cannot set off a
            // second rebuild on the next frame.
            if (this.initialShowSignInValue != this.settings.GameServiceSettings.ShowSignInUIOnTitleDynamicallyPlumbed)
            {
                this.initialShowSignInValue = this.settings.GameServiceSettings.ShowSignInUIOnTitleDynamicallyPlumbed;
                this.RefreshSelf();
            }

            // When a session is waiting, the four match-mode limit settings are refreshed the same
            // way EnsureModeIsLegal refreshes them, using MatchModesAvailable indexes 0, 4, 6 and
            // 9.
            if (this.versus.SessionManager.HasPendingSession)
            {
                IPlayerProfile activeProfile = this.profileManager.PrimaryProfile;
                LimitSettings.UpdateMatchModeLimitSettings(activeProfile.FreeplaySettings, this.settings.MatchModesAvailable[0].MatchLimitSetting);
                LimitSettings.UpdateMatchModeLimitSettings(activeProfile.EliminationSettings, this.settings.MatchModesAvailable[4].MatchLimitSetting);
                LimitSettings.UpdateMatchModeLimitSettings(activeProfile.PuzzleRaceSettings, this.settings.MatchModesAvailable[6].MatchLimitSetting);
                LimitSettings.UpdateMatchModeLimitSettings(activeProfile.TugOfWarSettings, this.settings.MatchModesAvailable[9].MatchLimitSetting);
                // Chooses the controller for the primary profile from the connected controllers.
                // It can be null, which picks the second navigation path below.
                IController controller = this.platformServices.GetDefaultControllerForProfile(activeProfile, this.inputManager.ConnectedControllers);
				// TestNumberOfGamesForTrials pushes its own upsell screen when it returns true. In
				// that case no session screen is pushed here.
				if (!TestNumberOfGamesForTrials(activeProfile, controller))
				{
					IGameState challengeMessage;
					// With a controller, the session is joined now and a WaitingOnSession screen
					// is pushed for it.
					if (controller != null)
					{
						this.versus.SessionManager.ConnectToPendingSession(controller);
						challengeMessage = this.versus.CreateGameState(GameStateType.WaitingOnSession, controller);
					}
					else
					{
						// Without a controller, a ConnectToPendingSession state is pushed with the
						// null controller, and the session is not joined yet.
						challengeMessage = this.versus.CreateGameState(GameStateType.ConnectToPendingSession, NullController.Instance);
					}

					this.NavigateTo(challengeMessage, GameStateChangeType.Push);
				}
            }
            else if (!hasShownRatePopup && ActiveProfile != null && ActiveProfile.Entitlement.ShouldAskToRateGame && ActiveProfile.Stats.Get(StatType.TotalPlayTimeInSeconds) > platformServices.GameServiceSettings.MinutesPlayedBeforeAskingUserToRateGame * 60)
            {
                // The rate prompt needs four things: it has not been shown this run, there is a
                // profile, the entitlement asks for ratings, and play time is over the threshold.
                // For example, a setting of 30 minutes requires more than 1800 seconds of
                // TotalPlayTimeInSeconds. The static flag is set even if this profile already saw
                // the popup, so the check stops either way.
                hasShownRatePopup = true;
                // The per-profile flag limits the popup to once per profile, while the static flag
                // limits the check to once per run.
                if (!ActiveProfile.HasShownRateGamePopup)
                {
                    ActiveProfile.HasShownRateGamePopup = true;
                    NavigateTo(new RateGameMenu(soundPlayer, this.profileManager.PrimaryProfile, this.HostController, this.platformServices, this.ForegroundType, false), GameStateChangeType.Push);
                }
            }

            // Runs in every frame, even one where a state was just pushed above. A change in
            // entitlement Name alone causes a rebuild.
            var newEntitlement = ActiveProfile.Entitlement;
            if (newEntitlement.Name != currentEntitlement.Name)
            {
                currentEntitlement = newEntitlement;
                RefreshSelf();
            }
        }

        /// <summary>
        /// Builds the command list in an order that depends on the entitlement Name. Most
        /// visibility delegates read ActiveProfile each time they run, so they follow the live
        /// entitlement. challengesCommandState and showExit are fixed when the list is built. An
        /// entitlement name that matches no branch gets only the three trailing commands.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            StringId startStoryModeStringId;
            // The story label becomes TryStoryMode for TrialOnly. Otherwise it becomes Continue
            // once the profile has at least one story-level victory, and NewGame when it has none.
            if (this.ActiveProfile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly)
            {
                startStoryModeStringId = StringId.TryStoryMode;
            }
            else
            {
                startStoryModeStringId =
                    (this.ActiveProfile != null && this.ActiveProfile.Stats.Get(StatType.TotalMatchVictoriesStoryLevel) > 0) ? StringId.PlayPuzzleModeContinue : StringId.PlayPuzzleModeNewGame;
            }

            // CanPlayArcade only picks the arcade label. Every arcade command below decides its
            // visibility from CanPlayStory.
            StringId arcadeStringId = this.ActiveProfile.Entitlement.CanPlayArcade == FeatureAvailability.TrialOnly ? StringId.TryArcadeMode : StringId.StartArcade;

            // Enabled only when quests are Unlocked and the expo settings allow challenges. The
            // value is computed once here and captured by every ViewQuests delegate.
            var challengesCommandState = (this.ActiveProfile.Entitlement.CanViewQuests == FeatureAvailability.Unlocked && this.settings.ExpoSettings.AllowChallenges) ? CommandState.Enabled : CommandState.Disabled;
            var showUnlockEverything = false;
            var showExit = false;
            // The exit command shows only when the expo settings don't forbid it and the game
            // service reports that exiting is available.
            if (!this.settings.ExpoSettings.NeverShowExitOption)
            {
                showExit = this.settings.GameServiceSettings.ExitGameAvailable;
            }

            // Records the setting as the menu is built, so OnUpdate compares against the value the
            // SignIn command was built with.
            this.initialShowSignInValue = this.settings.GameServiceSettings.ShowSignInUIOnTitleDynamicallyPlumbed;

            var result = new List<ICommand>();
            // Each branch adds the commands that its entitlement can reach. A Locked feature
            // returns Hidden rather than Disabled, so its entry disappears from the menu.
            if (this.ActiveProfile.Entitlement.Name == StringId.FullSku)
            {
                result.Add(new ControllerCommand(startStoryModeStringId, (this.StartPuzzle), delegate(IController c) { return this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.StartMultiPlayer, (this.StartMultiPlayer), delegate(IController c) { return this.ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden; }));
                // The key-sharing command needs both the entitlement's Unlocked CanGiveSteamKeys
                // and SupportsKeySharing in the game service settings.
                result.Add(new ControllerCommand(StringId.GiveSteamKey, (this.GiveSteamkey), delegate(IController c) { return (this.ActiveProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked && this.settings.GameServiceSettings.SupportsKeySharing) ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(arcadeStringId, (this.StartArcade), delegate (IController c) { return (this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked) ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.ViewQuests, this.ViewChallenges, delegate(IController c) { return challengesCommandState; }));
                result.Add(new ControllerCommand(StringId.ViewExtras, this.ViewExtras, delegate(IController c) { return CommandState.Enabled; }));
            }
            else if (this.ActiveProfile.Entitlement.Name == StringId.StoryModeName)
            {
                result.Add(new ControllerCommand(startStoryModeStringId, (this.StartPuzzle), delegate(IController c) { return this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(arcadeStringId, (this.StartArcade), delegate (IController c) { return (this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked) ? CommandState.Enabled : CommandState.Hidden; }));
                // For StoryModeName, choosing multiplayer always opens the upsell screen instead
                // of starting a match, so the command is always enabled.
                result.Add(new ControllerCommand(StringId.StartMultiPlayer, this.ShowMultiPlayerUpsell, delegate(IController c) { return CommandState.Enabled; }));
                result.Add(new ControllerCommand(StringId.ViewQuests, this.ViewChallenges, delegate(IController c) { return challengesCommandState; }));
                result.Add(new ControllerCommand(StringId.ViewExtras, this.ViewExtras, delegate (IController c) { return CommandState.Enabled; }));
            }
            else if (this.ActiveProfile.Entitlement.Name == StringId.XboxStarterSku)
            {
                result.Add(new ControllerCommand(startStoryModeStringId, (this.StartPuzzle), delegate(IController c) { return this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.StartMultiPlayer, (this.StartMultiPlayer), delegate(IController c) { return this.ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(arcadeStringId, (this.StartArcade), delegate (IController c) { return (this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked) ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.ViewQuests, this.ViewChallenges, delegate(IController c) { return challengesCommandState; }));
                result.Add(new ControllerCommand(StringId.ViewExtras, this.ViewExtras, delegate (IController c) { return CommandState.Enabled; }));
            }
            else if (this.ActiveProfile.Entitlement.Name == StringId.StarterSku || this.ActiveProfile.Entitlement.Name == StringId.ViralSku)
            {
				// StarterSku gets the normal multiplayer command. ViralSku instead gets an upgrade
				// command and a QuickMatch command, and both of those lead to StartMultiPlayer or
				// StartUpgradeFlow. In this branch multiplayer comes first and story comes after
				// quests.
				if (this.ActiveProfile.Entitlement.Name == StringId.StarterSku)
				{
					result.Add(new ControllerCommand(StringId.StartMultiPlayer, (this.StartMultiPlayer), delegate(IController c) { return this.ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden; }));
				}
				else
				{
					// Shown only while the entitlement reports that an upgrade to the starter pack
					// is possible.
					result.Add(new ControllerCommand(StringId.UpgradeToStarterPack, (this.StartUpgradeFlow), delegate(IController c) { return this.ActiveProfile.Entitlement.CanUpgradeToStarterPack ? CommandState.Enabled : CommandState.Hidden; }));
					result.Add(new ControllerCommand(StringId.QuickMatch, (this.StartMultiPlayer), delegate(IController c) { return this.ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden; }));
				}

                result.Add(new ControllerCommand(StringId.GiveSteamKey, (this.GiveSteamkey), delegate(IController c) { return (this.ActiveProfile.Entitlement.CanGiveSteamKeys == FeatureAvailability.Unlocked && this.settings.GameServiceSettings.SupportsKeySharing) ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.ViewQuests, this.ViewChallenges, delegate(IController c) { return challengesCommandState; }));
                result.Add(new ControllerCommand(startStoryModeStringId, (this.StartPuzzle), delegate(IController c) { return this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(arcadeStringId, (this.StartArcade), delegate(IController c) { return (this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked) ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.ViewExtras, this.ViewExtras, delegate (IController c) { return CommandState.Enabled; }));
            }
            else if (this.ActiveProfile.Entitlement.Name == StringId.PartyModeSku)
            {
                // PartyModeSku gets just multiplayer, a way out of party mode and settings, plus
                // the trailing commands.
                result.Add(new ControllerCommand(StringId.StartMultiPlayer, (this.StartMultiPlayer), delegate(IController c) { return this.ActiveProfile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.ExitPartyMode, this.ExitPartyMode, delegate (IController c) { return CommandState.Enabled; }));
                result.Add(new ControllerCommand(StringId.ViewSettings, this.ViewSettings, delegate (IController c) { return CommandState.Enabled; }));
            }
            else if (this.ActiveProfile.Entitlement.Name == StringId.StartArcade)
            {
                result.Add(new ControllerCommand(arcadeStringId, (this.StartArcade), delegate (IController c) { return (this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked) ? CommandState.Enabled : CommandState.Hidden; }));
				result.Add(new ControllerCommand(startStoryModeStringId, (this.StartPuzzle), delegate(IController c) { return this.ActiveProfile.Entitlement.CanPlayStory != FeatureAvailability.Locked ? CommandState.Enabled : CommandState.Hidden; }));
                result.Add(new ControllerCommand(StringId.ViewQuests, this.ViewChallenges, delegate (IController c) { return challengesCommandState; }));
                result.Add(new ControllerCommand(StringId.ViewExtras, this.ViewExtras, delegate (IController c) { return CommandState.Enabled; }));
                // For the entitlement named StartArcade, the upgrade command is always enabled,
                // whatever the entitlement reports.
                result.Add(new ControllerCommand(StringId.UpgradeToStarterPack, (this.StartUpgradeFlow), delegate(IController c) { return CommandState.Enabled; }));
            }

            // These three commands are added for every entitlement. SignIn visibility reads
            // initialShowSignInValue each time the delegate runs.
            result.Add(new ControllerCommand(StringId.SignIn, this.SignIn, delegate(IController c) { return this.initialShowSignInValue ? CommandState.Enabled : CommandState.Hidden; }));
            // Hidden once the static Overworld hack flag is set, and hidden whenever
            // showUnlockEverything is false.
            result.Add(new ControllerCommand(StringId.UnlockEverything, this.UnlockEverything, delegate(IController c) { return Overworld.UnlockEverythingHack || !showUnlockEverything ? CommandState.Hidden : CommandState.Enabled; }));
            // Uses showExit as captured when the list was built, so a settings change needs a
            // rebuild to take effect.
            result.Add(new ControllerCommand(StringId.ExitGame, this.ExitGame, delegate(IController c) { return showExit ? CommandState.Enabled : CommandState.Hidden; }));
            return result.ToArray();
        }

        /// <summary>
        /// Offers a back command only when users can switch and no expo fake profile is in use.
        /// Otherwise this returns null.
        /// </summary>
        protected override ICommand GetBack()
        {
            if (this.settings.GameServiceSettings.UsersCanSwitch && !this.settings.ExpoSettings.EnableFakeProfile)
            {
                // Going back from the title signs out the primary profile.
                return new ControllerCommand(StringId.GoBack, (this.SignOutUser), delegate(IController c) { return CommandState.Enabled; });
            }

            return null;
        }
        #region Commands

        private void SignOutUser(IController hostController)
        {
            // Removes the primary profile from the manager. The title does not navigate here
            // itself.
            this.profileManager.RemoveProfile(this.profileManager.PrimaryProfile);
        }

        /// <summary>
        /// Sets up and pushes story mode. It selects match mode index 2, resets the puzzle
        /// settings, refreshes the practice limits from index 3, then pushes an Overworld state.
        /// </summary>
        private void StartPuzzle(IController hostController)
        {
            this.settings.MatchModeSettings = this.settings.MatchModesAvailable[2];

            // When expo idle-robot handling is on, story mode always turns off reverting to a
            // robot.
            if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
            {
                this.settings.LocalPlayerSettings.ShouldRevertToRobot = false;
            }

            this.settings.PuzzleSettings = new PuzzleSettings();
            LimitSettings.UpdateMatchModeLimitSettings(this.profileManager.PrimaryProfile.PracticePuzzleSettings, this.settings.MatchModesAvailable[3].MatchLimitSetting);

            // The created state is cast with as. The silhouette flags are set only when it really
            // is an Overworld; any other state is pushed unchanged.
            var gameState = this.versus.CreateGameState(GameStateType.Overworld, hostController);
            var overworldGameState = gameState as Overworld;
            if (overworldGameState != null)
            {
                overworldGameState.ShowSilhouette = true;
                overworldGameState.SilhouetteStarting = true;
            }

            // The stinger plays before the navigation request.
            this.soundPlayer.Play(SoundEffect.StartGameStinger);
            this.NavigateTo(gameState, GameStateChangeType.Push);
        }

        private void StartArcade(IController hostController)
        {
            // Arcade goes straight to mode selection over the settings' single-player modes.
            this.NavigateTo(new SelectMode(this.settings.SinglePlayerModes, this.versus, hostController, this.settings, this.soundPlayer, this.platformServices, this.profileManager), GameStateChangeType.Push);
        }

        /// <summary>
        /// Shows the multiplayer upsell to entitlements that cannot host. The predicate accepts any
        /// entitlement whose CanHostMultiplayer is Unlocked.
        /// </summary>
        private void ShowMultiPlayerUpsell(IController hostController)
        {
            // The icon list and the blurb list both have three entries, in matching order.
            IconId[] iconIdList = new[] { IconId.UpsellNoLimit, IconId.UpsellExtras, IconId.UpsellModifiers };
            StringId[] stringIdList = new[] { StringId.TrialNoLimitsBlurb, StringId.TrialExtrasBlurb, StringId.TrialModifiersBlurb};

            // A cancel request with Pop is given here, while both ExitGame upsells pass null for
            // it.
            GameStateChangeRequest? cancelChanges = new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Pop);
            TrialExpired nextGameState = new TrialExpired(this.soundPlayer, this.versus, this.ActiveProfile, hostController, (e => e.CanHostMultiplayer == FeatureAvailability.Unlocked), null, cancelChanges, ActiveProfile.EntitlementManager, StringId.TrialViralTitle, StringId.TrialViralExplanation, StringId.BackKeyPrompt, StringId.TrialArcadeUpgrade, StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4, iconIdList, stringIdList, true, TrialExpired.UpsellReason.MultiplayerLocked);
            // The subheader shows the remaining multiplayer games as an int.
            nextGameState.Subheader = new StringDescription(StringId.TrialViralRemainingMatches, (int)this.ActiveProfile.PlayerSettings.MultiplayerGamesRemaining);
            // Unlike the exit and out-of-games upsells, this one is not marked as a root state.
            nextGameState.IsRootState = false;
            nextGameState.App = this.app;
            nextGameState.ConfirmState = this;
            // ReplaceNonOverlay is used instead of Push. ConfirmState points back at this title.
            NavigateTo(nextGameState, GameStateChangeType.ReplaceNonOverlay);
        }

        /// <summary>
        /// Has three paths. Online play with a ViralSku entitlement goes through a permission check
        /// to quick match. Online play with any other entitlement opens multiplayer mode selection.
        /// Offline play creates a local session and opens configuration.
        /// </summary>
        private void StartMultiPlayer(IController hostController)
        {
            // The online path needs both the game service's OnlineMultiplayerAvailable and the
            // entitlement's CanHostOnlineMatches. If either is false, the local path below runs.
            if (this.settings.GameServiceSettings.OnlineMultiplayerAvailable && this.ActiveProfile.Entitlement.CanHostOnlineMatches)
            {
                if (this.ActiveProfile.Entitlement.Name == StringId.ViralSku)
                {
                    var modeTypeViral = this.ActiveProfile.MultiplayerSettings.DefaultModeType;
                    // The profile's default ModeType is cast to int and used as an index, so every
                    // ModeType in use must be a valid index into MatchModesAvailable.
                    this.settings.MatchModeSettings = this.settings.MatchModesAvailable[(int)modeTypeViral];

                    if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
                    {
                        // Reverting to a robot is turned on only when the match allows more than
                        // one player. For example, MaxPlayers 1 gives false and MaxPlayers 4 gives
                        // true.
                        this.settings.LocalPlayerSettings.ShouldRevertToRobot = this.settings.MatchPlayerSettings.MaxPlayers > 1;
                    }

                    this.settings.PuzzleSettings = new PuzzleSettings();
                    // The permission check reports back through a callback that receives a bool.
                    // Quick match starts only when it passes; a refusal leaves the player on the
                    // title with nothing pushed.
                    this.platformServices.CheckOnlineAllowed(GetActivePlayerIds(), delegate(bool allowed)
                    {
                        if (allowed)
                        {
                            QuickMatch(hostController);
                        }
                    });
                }
                else
                {
                    // Entitlements other than ViralSku choose their online mode on the next
                    // screen, so no settings are changed here.
                    this.NavigateTo(new SelectMultiplayerMode(this.versus, hostController, this.settings, this.soundPlayer, this.platformServices, this.profileManager), GameStateChangeType.Push);
                }
            }
            else
            {
                // The local path uses the profile's default mode with the same index rule and
                // robot rule as the online ViralSku path.
                var modeType = this.ActiveProfile.MultiplayerSettings.DefaultModeType;
                this.settings.MatchModeSettings = this.settings.MatchModesAvailable[(int)modeType];

                if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
                {
                    this.settings.LocalPlayerSettings.ShouldRevertToRobot = this.settings.MatchPlayerSettings.MaxPlayers > 1;
                }

                this.settings.PuzzleSettings = new PuzzleSettings();
                // The local session is created before the Configuring state is built and pushed.
                this.versus.SessionManager.CreateLocalSession(hostController);
                this.NavigateTo(this.versus.CreateGameState(GameStateType.Configuring, hostController), GameStateChangeType.Push);
            }
        }

        /// <summary>
        /// Pushes a waiting screen and defers the matchmaking setup until that screen reports it is
        /// ready.
        /// </summary>
        private void QuickMatch(IController hostController)
        {
            // Cast with as, so the OnReadyAction assignment below depends on the versus factory
            // returning a WaitingOnSession for this type.
            var challengeMessage = (this.versus.CreateGameState(GameStateType.WaitingOnSession, hostController) as WaitingOnSession);
            
            // Runs when the waiting screen is ready. Mode settings are fixed at that point, not
            // when quick match is chosen, and only then is matchmaking joined.
            challengeMessage.OnReadyAction = delegate
                {
                    this.EnsureModeIsLegal(true);
                    this.versus.SessionManager.ConnectToMatchmakingSession(hostController);
                };

            this.NavigateTo(challengeMessage, GameStateChangeType.Push);
        }

        /// <summary>
        /// Makes sure the profile's default mode is in the allowed list. Then it refreshes the
        /// limit settings and writes the chosen mode, the online flag, the robot rule and fresh
        /// puzzle settings.
        /// </summary>
        private void EnsureModeIsLegal(bool online)
        {
            IPlayerProfile profile = this.profileManager.PrimaryProfile;
            ModeType modeType = profile.MultiplayerSettings.DefaultModeType;
            ModeType? legalModeType = null;
            // The online and offline mode lists are kept separately.
            ModeType[] modes = online ? this.settings.OnlineMultiPlayerModes : this.settings.MultiPlayerModes;

            // Linear search for the default mode. The first match wins.
            for (int i = 0; i < modes.Length; i++)
            {
                if (modes[i] == modeType)
                {
                    legalModeType = modeType;
                    break;
                }
            }

            // When the default is not allowed, the first listed mode is used. For example, a
            // default absent from an online list of three modes falls back to that list's first
            // mode. The list must not be empty.
            if (legalModeType == null)
            {
                legalModeType = modes[0];
            }

            // Uses the same four limit indexes, 0, 4, 6 and 9, as the pending-session path in
            // OnUpdate.
            LimitSettings.UpdateMatchModeLimitSettings(profile.FreeplaySettings, this.settings.MatchModesAvailable[0].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(profile.EliminationSettings, this.settings.MatchModesAvailable[4].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(profile.PuzzleRaceSettings, this.settings.MatchModesAvailable[6].MatchLimitSetting);
            LimitSettings.UpdateMatchModeLimitSettings(profile.TugOfWarSettings, this.settings.MatchModesAvailable[9].MatchLimitSetting);
            // The chosen mode is cast to int to index MatchModesAvailable, the same rule as in
            // StartMultiPlayer.
            this.settings.MatchModeSettings = this.settings.MatchModesAvailable[(int)legalModeType.Value];
            // Marks the match as online or local, following the argument.
            this.settings.MatchPlayerSettings.OnlineSession = online;

            if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong)
            {
                this.settings.LocalPlayerSettings.ShouldRevertToRobot = this.settings.MatchPlayerSettings.MaxPlayers > 1;
            }

            this.settings.PuzzleSettings = new PuzzleSettings();
        }

        /// <summary>
        /// Collects the player ids that are sent to the online permission check.
        /// </summary>
        private List<PlayerId> GetActivePlayerIds()
        {
            List<PlayerId> ids = new List<PlayerId>();
            bool foundPrimary = false;
            // Adds every profile's id in manager order, so duplicates in Profiles stay in the
            // list.
            foreach (IPlayerProfile profile in this.profileManager.Profiles)
            {
                ids.Add(profile.PlayerId);
                // Compared with ==, on every profile against the current primary profile.
                if (profile.PlayerId == profileManager.PrimaryProfile.PlayerId)
                {
                    foundPrimary = true;
                }
            }

            // When the primary profile is not among Profiles, its id is appended, so the list
            // always includes the primary player.
            if (!foundPrimary)
            {
                ids.Add(profileManager.PrimaryProfile.PlayerId);
            }

            return ids;
        }

        /// <summary>
        /// Asks the platform overlay to show sign-in, passing OnSignInComplete as the callback.
        /// </summary>
        private void SignIn(IController hostController)
        {
            // A SigningIn screen is pushed only when the overlay returns true. On false, nothing
            // is pushed, though the callback may still arrive later.
            if (this.platformOverlay.ShowSignInUX(hostController, ActiveProfile, false, this.OnSignInComplete))
            {
                // Kept in the field so the completion callback can tell this exact screen that
                // sign-in ended.
                this.signingInScreen = (SigningIn)this.versus.CreateGameState(GameStateType.SigningIn, hostController);
                this.NavigateTo(this.signingInScreen, GameStateChangeType.Push);
            }
        }

        /// <summary>
        /// Called whenever someone logs in.
        /// </summary>
        private void OnSignInComplete(IController hostController, IPlayerProfile playerProfile)
        {
            // Notifies and clears the waiting screen, if one was pushed. A later callback then
            // skips this step.
            if (this.signingInScreen != null)
            {
                this.signingInScreen.OnGotSigninCallback();
                this.signingInScreen = null;
            }

            // Rebuilds the title after every sign-in callback, even when no waiting screen was
            // shown.
            this.RefreshSelf();
        }

        /// <summary>
        /// Builds a new Title from the same dependencies and replaces this one. Instance fields
        /// such as currentEntitlement and signingInScreen start empty. IsFirstRun is already false
        /// by then, so the new title's Enter saves the profile.
        /// </summary>
        private void RefreshSelf()
        {
            // The same arguments as the original construction, which also resets the static
            // Application to the same app.
            var newTitle = new Title(this.app, this.inputManager, this.versus, this.settings, this.soundPlayer, this.profileManager, this.scoreboardServices, this.platformOverlay, platformServices);
            this.NavigateTo(newTitle, GameStateChangeType.Replace);
        }

        /// <summary>
        /// Exiting depends on the entitlement. ViralSku and the entitlement named StartArcade see
        /// an upsell screen as the root state. Every other entitlement gets a confirmation before
        /// the app quits.
        /// </summary>
        private void ExitGame(IController hostController)
        {
			// The ViralSku exit upsell lists six icons and six blurbs in matching order.
			if (this.ActiveProfile.Entitlement.Name == StringId.ViralSku)
            {
                IconId[] iconIdList = new[]
                {
                    IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras,
                    IconId.UpsellStory, IconId.UpsellArcade, IconId.UpsellModifiers
                };

                StringId[] stringIdList = new[]
                {
                    StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb,
                    StringId.TrialStoryBlurb, StringId.TrialArcadeBlurb, StringId.TrialModifiersBlurb,
                };

                // The predicate accepts any entitlement other than ViralSku and the one named
                // StartArcade. No cancel request is given.
                TrialExpired nextGameState = new TrialExpired(soundPlayer, versus, ActiveProfile, hostController, (e => e.Name != StringId.ViralSku && e.Name != StringId.StartArcade), null, null, ActiveProfile.EntitlementManager, StringId.ThanksForPlaying, StringId.TrialExitUpsellDescription, 
                    StringId.ExitGameKeyPromptFromTrial, StringId.TrialArcadeUpgrade, StringId.StarterPackerUpgradeBullet1,
                    StringId.StarterPackerUpgradeBullet2, StringId.StarterPackerUpgradeBullet3, StringId.ViralPackUpgradeBullet2,
                    iconIdList, stringIdList, true, TrialExpired.UpsellReason.Unknown);
                nextGameState.Subheader = new StringDescription(StringId.TrialViralRemainingMatches, (int)this.ActiveProfile.PlayerSettings.MultiplayerGamesRemaining);

                // Marked as root and given the app, unlike the multiplayer upsell, which is not
                // root.
                nextGameState.IsRootState = true;
                nextGameState.App = this.app;
                nextGameState.ConfirmState = this;
                NavigateTo(nextGameState, GameStateChangeType.ReplaceNonOverlay);
            }
			else if (this.ActiveProfile.Entitlement.Name == StringId.StartArcade)
			{
				// Same screen as the ViralSku case, but with five icons and blurbs and the
				// characters entry left out. The properties are set through an object initializer.
				IconId[] iconIdList = new[] { IconId.UpsellNoLimit, IconId.UpsellExtras, IconId.UpsellStory, IconId.UpsellArcade, IconId.UpsellModifiers};
				
				StringId[] stringIdList = new[] { StringId.TrialNoLimitsBlurb, StringId.TrialExtrasBlurb, StringId.TrialStoryBlurb, StringId.TrialArcadeBlurb, StringId.TrialModifiersBlurb };
				
				TrialExpired nextGameState = new TrialExpired(
					soundPlayer,
					versus,
					ActiveProfile,
					hostController,
					(e => e.Name != StringId.ViralSku && e.Name != StringId.StartArcade),
					null,
					null,
					ActiveProfile.EntitlementManager,
					StringId.ThanksForPlaying, 
					StringId.TrialExitUpsellDescription,
					StringId.ExitGameKeyPromptFromTrial, 
					StringId.TrialArcadeUpgrade, 
					StringId.StarterPackerUpgradeBullet1,
					StringId.StarterPackerUpgradeBullet2,
					StringId.StarterPackerUpgradeBullet3, 
					StringId.ViralPackUpgradeBullet2,
					iconIdList, 
					stringIdList, 
					true, 
					TrialExpired.UpsellReason.Unknown) { IsRootState = true, App = this.app, ConfirmState = this };
				NavigateTo(nextGameState, GameStateChangeType.ReplaceNonOverlay);
			}
			else
			{
				// Every other entitlement gets a yes/no confirmation. The lambda runs only if the
				// player confirms.
				var confirm = new ConfirmationMenu(hostController, this.SoundPlayer, this.versus, this.settings, StringId.AreYouSureExitGame, 
					(IVersus versus) =>
					{
						// Quits through the app first, then returns a Replace request to the None
						// state.
						this.app.Quit();
						return new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Replace);
					}, false);
				
				this.NavigateTo(confirm, GameStateChangeType.Push);
			}
        }

        /// <summary>
        /// Opens challenges on the Quests lobby state, passing the controller that chose the
        /// command.
        /// </summary>
        private void ViewChallenges(IController argument)
        {
            this.NavigateTo(new Challenges(this.soundPlayer, this.ActiveProfile, this.versus, this.settings, this.scoreboardServices, this.platformOverlay, LobbyState.Quests, argument, true), GameStateChangeType.Push);
        }

        private void ViewExtras(IController argument)
        {
            this.NavigateTo(new SelectExtra(this.versus, this.platformOverlay, this.scoreboardServices, argument, this.profileManager, settings, soundPlayer, platformServices), GameStateChangeType.Push);
        }

        /// <summary>
        /// Sets the static hack flag that Overworld reads, then rebuilds so the UnlockEverything
        /// command hides.
        /// </summary>
        private void UnlockEverything(IController argument)
        {
            Overworld.UnlockEverythingHack = true;
            this.RefreshSelf();
        }

        private void StartUpgradeFlow(IController argument)
        {
            // Asks the entitlement manager to upgrade the primary player. There is no navigation
            // here. If the profile's entitlement name changes afterwards, OnUpdate's name
            // comparison rebuilds the menu.
            pendingRequest = this.platformServices.EntitlementManager.AttemptToUpgrade(this.profileManager.PrimaryProfile.PlayerId);
        }

        private void ViewSettings(IController argument)
        {
            this.NavigateTo(new OptionsMenu(ActiveProfile, argument, this.platformOverlay, this.settings, soundPlayer, OptionsMenu.OptionsMenuState.General, versus, false), GameStateChangeType.Push);
        }

        private void GiveSteamkey(IController argument)
        {
            this.NavigateTo(new GenerateKeyMenu(soundPlayer, this.profileManager.PrimaryProfile, argument, this.ForegroundType, false), GameStateChangeType.Push);
        }

        /// <summary>
        /// Turns party mode off through versus. The title itself does not navigate.
        /// </summary>
        private void ExitPartyMode(IController c)
        {
            this.versus.SetPartyMode(false);
        }
        #endregion

		// Will present upsell screens to trial games and return True, else return false
		private bool TestNumberOfGamesForTrials(IPlayerProfile profile, IController controller)
		{
			// Stays false for every entitlement except ViralSku.
			bool presentedUpsellScreen = false;
			
			// Handle games limited by the number of viral games
			if (profile.Entitlement.Name == StringId.ViralSku)
			{
				// Resets the daily allowance when the locale-specific day value is later than the
				// stored one. For example, a profile left with 2 games on an earlier day is set
				// back to 5 and stamped with today. On the same day nothing changes.
				int today = Constants.TodayLocaleSpecific();
				// A stored day equal to or later than today leaves both values as they are.
				if (today > profile.PlayerSettings.DateLastPlayed)
				{
					profile.PlayerSettings.DateLastPlayed = today;
					profile.PlayerSettings.MultiplayerGamesRemaining = 5;
				}
				// Only an exact count of zero triggers the upsell. The count is not decremented
				// here.
				if (profile.PlayerSettings.MultiplayerGamesRemaining == 0)
				{
					presentedUpsellScreen = true;
				}
			}
			
			// The out-of-games screen lists three icons and three blurbs in matching order. Its
			// predicate accepts any entitlement other than ViralSku.
			if (presentedUpsellScreen)
			{
				IconId[] iconIdList = new[] { IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras };
				
				StringId[] stringIdList = new[] { StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb };
				
				// Built with the profile and controller that OnUpdate passed in, which may be a
				// null controller.
				TrialExpired nextGameState = new TrialExpired(
					soundPlayer,
					versus,
					profile,
					controller,
					(e => e.Name != StringId.ViralSku),
					null,
					null,
					profile.EntitlementManager,
					StringId.TrialOutOfGames,
					StringId.TrialOutOfGamesExplanation,
					StringId.ExitGameKeyPromptFromTrial,
					StringId.TrialArcadeUpgrade, 
					StringId.ViralPackUpgradeBullet1,
					StringId.ViralPackUpgradeBullet2, 
					StringId.ViralPackUpgradeBullet3, 
					StringId.ViralPackUpgradeBullet4,
					iconIdList,
					stringIdList,
					true,
					TrialExpired.UpsellReason.OutOfMultiplayerGames);
				nextGameState.Subheader = new StringDescription(StringId.TrialViralRemainingMatches, (int)profile.PlayerSettings.MultiplayerGamesRemaining);
				// Root state with ReplaceNonOverlay, so the caller must not push a session screen
				// as well.
				nextGameState.IsRootState = true;
				nextGameState.App = this.app;
				nextGameState.ConfirmState = this;
				
				NavigateTo(nextGameState, GameStateChangeType.ReplaceNonOverlay);
			}
			
			// True tells OnUpdate that an upsell was pushed in place of the session screen.
			return presentedUpsellScreen;
		}
    }
}
