/*
 * Runs an active match as a game state. Enter starts the match, either with a countdown or
 * straight into the round, and subscribes to platform background changes. Exit unsubscribes and
 * clears the pause and reset flags. Each frame, OnUpdate advances the hold-to-pause timers,
 * updates the match and counts down drop-out timers. It then takes at most one navigation branch
 * (host drop-out, online kick, match finished, session lost or controller disconnect) before the
 * arcade trial upsell and the online multiplayer notification. OnInput fills the two pairs of
 * index-aligned lists that OnUpdate drains, and also handles direct pauses, cancelling a
 * countdown, and join-in-progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Games.States
{
	/// <summary>
	/// Holds two pairs of parallel lists: a controller at index i in one list owns the timer at
	/// index i in its partner. Every add or remove must touch both lists at the same index.
	/// </summary>
	public class Playing : GameStateBase
	{
		readonly IVersus versus;
		readonly IMatch match;
		readonly IPlatformServices platformServices;
		readonly ISettings settings;
		/// <summary>
		/// Seconds left before the controller at the same index in controllersWaitingToLeave is
		/// dropped. Entries start at ShipSettings.DropOutTime and are decremented in OnUpdate.
		/// </summary>
		readonly List<float> waitingToLeaveTime;
		readonly List<IController> controllersWaitingToLeave;
		/// <summary>
		/// Seconds left on each hold-to-pause press; entries start at 2. The first entry to reach
		/// zero pauses the game and clears both pause lists.
		/// </summary>
		readonly List<float> waitingToPause;
		readonly List<IController> controllersWaitingToPause;
		/// <summary>
		/// Built for the Playing state type; OnUpdate asks it for a disconnect popup only when no
		/// other navigation branch fired that frame.
		/// </summary>
		readonly ControllerDisconnectWatcher controllerDisconnectWatcher;
		readonly ISoundPlayer soundPlayer;
		readonly EntitlementManager entitlementManager;

		/// <summary>
		/// Set in the constructor to Zoom for story modes and CrossFade otherwise, unless
		/// TransitionOverride is set.
		/// </summary>
		TransitionType transitionType;
		bool canPause;
		/// <summary>
		/// Seconds until every simulation is hidden; zero or less means no hide is pending.
		/// OnUpdate sets it when the match finishes and UpdateAfterTransition counts it down.
		/// </summary>
		float hideTimer;

		/// <summary>
		/// Static, so one value is shared by all Playing instances; Exit resets it to null, so an
		/// override lasts only one visit to this state.
		/// </summary>
		public static TransitionType? TransitionOverride { get; set; }

		public Playing(IVersus versus, IMatch match, IPlatformServices platformServices, ISettings settings, ISoundPlayer soundPlayer, EntitlementManager entitlementManager)
			: base(GameStateType.Playing)
		{
			this.versus = versus;
			this.match = match;
			this.platformServices = platformServices;
			this.settings = settings;
			this.soundPlayer = soundPlayer;

			controllersWaitingToLeave = new List<IController>();
			controllerDisconnectWatcher = new ControllerDisconnectWatcher(GameStateType.Playing, versus, soundPlayer, settings);

			waitingToLeaveTime = new List<float>();
			controllersWaitingToPause = new List<IController>();
			waitingToPause = new List<float>();
			if (settings.MatchModeSettings.ModeType.IsStoryMode())
				transitionType = TransitionType.Zoom;
			else
				transitionType = TransitionType.CrossFade;

			// The command's state comes from PauseState each time it is queried; the lambda
			// ignores which controller asks.
			this.PauseCommand = new ControllerCommand(StringId.Null, this.PauseGame, (IController controller)
				                      => PauseState);
			this.entitlementManager = entitlementManager;
		}

		/// <summary>
		/// Chooses the music from the mode type: infinite puzzle story and puzzle boss battle get
		/// their own tracks, and every other mode falls back to the base music.
		/// </summary>
		public override Music? Music
		{
			get
			{
				// if we are in a special game mode then play different music
				if (settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
					return Common.Models.Sounds.Music.Infinipuzzle;
				if (settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle)
					return  Common.Models.Sounds.Music.BossBattle;
				return base.Music;
			}
		}

		public override TransitionType TransitionType
		{
			get => TransitionOverride ?? transitionType;
		}

		public override Bellalin.Common.Models.Games.ForegroundType? ForegroundType
		{
			get
			{
				return versus.CurrentForeground;
			}
		}

		/// <summary>
		/// Decided from the settings' mode type alone: the four listed puzzle modes count as story
		/// and every other mode does not.
		/// </summary>
		public override bool IsStory
		{
			get
			{
				switch (settings.MatchModeSettings.ModeType)
				{
					case ModeType.StandardStoryPuzzle:
					case ModeType.PracticePuzzle:
					case ModeType.PuzzleBossBattle:
					case ModeType.InfinitePuzzleStory:
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Unlike IsStory, this reads the live match and returns false when versus or its match is
		/// null.
		/// </summary>
		public bool IsStoryMode
		{
			get
			{
				return versus != null && versus.Match != null && versus.Match.IsStoryMode;
			}
		}

		/// <summary>
		/// True as soon as any local controller reports Touch or Keyboard input, so a keyboard
		/// player counts as touch here.
		/// </summary>
		public override bool IsTouch
		{
			get
			{
				if (versus == null || versus.Match == null)
					return false;
				for (int index = 0; index < versus.Match.Players.Count; ++index)
				{
					IPlayer player = versus.Match.Players[index];
					if (player != null && player.LocalController != null)
					{
						if (player.LocalController.PlatformInputType == PlatformType.Touch || player.LocalController.PlatformInputType == PlatformType.Keyboard)
							return true;
					}
				}
				return false;
			}
		}

		public IEnumerable<ISimulation> Simulations
		{
			get { return match.Simulations; }
		}

		/// <summary>
		/// Only Local players count, so a match made up of network and AI players reports false.
		/// </summary>
		public bool HasHumanPlayers
		{
			get {
				foreach (IPlayer player in match.Players) {
					if (player.PlayerType == PlayerType.Local)
						return true;
				}
				return false;
			}
		}

		public ISettings Settings
		{
			get { return settings; }
		}

		public ControllerCommand PauseCommand { get; set; }

		public bool CanResetPuzzle { get; set; }

		/// <summary>
		/// Hidden unless a touch or keyboard player is present and the expo setting shows the menu
		/// button. When it is shown, it is Disabled while canPause is false, which is outside the
		/// span from Enter to Exit.
		/// </summary>
		CommandState PauseState
		{
			get
			{
				if (this.IsTouch && this.Settings.ExpoSettings.ShowMenuButtonWhenUsingTouch)
				{
					if (!this.canPause)
						return CommandState.Disabled;
					return CommandState.Enabled;
				}
				return CommandState.Hidden;
			}
		}

		/// <summary>
		/// Static and shared by every instance. This class only ever sets it to true, so the
		/// viral-SKU trial menu is shown at most once by Playing.
		/// </summary>
		static bool hasShownTrialMenu = false;

		/// <summary>
		/// Reset on Enter and grown only while the viral-SKU menu is still unshown; the menu opens
		/// once the timer passes one second.
		/// </summary>
		float trialTimer;

		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);
			trialTimer = 0;
			Versus.IsPlaying = true;
			Versus.HideAvatars();
			canPause = true;
			CanResetPuzzle = true;

			// A match that has already started is left running, so re-entering this state does not
			// restart the round or the countdown.
			if (!match.HasStarted)
			{
				if (settings.MatchModeSettings.ShowCountdown)
					match.StartCountDown();
				else if (settings.MatchModeSettings.ShowCountdownForChallenges)
				{
					// Only player 0's active challenges are checked. A countdown is shown if any
					// uncompleted challenge belongs to the current mode's bucket; story and
					// practice puzzles must also match the selected level id. For example, in
					// Marathon with an unfinished MarathonBucket challenge this calls
					// StartCountDown, and with none it calls StartRound.
					bool challengeForMode = false;
					var challenges = match.Players[0].Challenges.ActiveChallenges;
					foreach (var challenge in challenges)
					{
						if (challenge != null && !challenge.HasBeenCompleted)
						{
							switch (settings.MatchModeSettings.ModeType)
							{
								case ModeType.Heartbeat:
									if (challenge.ChallengeBucketId == ChallengeBucketId.HeartbeatBucket)
										challengeForMode = true;
									break;
								case ModeType.InfinitePuzzle:
									if (challenge.ChallengeBucketId == ChallengeBucketId.InfinipuzzleBucket)
										challengeForMode = true;
									break;
								case ModeType.Marathon:
									if (challenge.ChallengeBucketId == ChallengeBucketId.MarathonBucket)
										challengeForMode = true;
									break;
								case ModeType.StandardStoryPuzzle:
									if (challenge.ChallengeBucketId == ChallengeBucketId.MinimumMovementsBucket && challenge.Enhancer.StoryLevelId == settings.PuzzleSettings.SelectedLevelId)
										challengeForMode = true;
									break;
								case ModeType.PracticePuzzle:
									if (challenge.ChallengeBucketId == ChallengeBucketId.PracticePuzzlesBucket && challenge.Enhancer.StoryLevelId == settings.PuzzleSettings.SelectedLevelId)
										challengeForMode = true;
									break;
							}
							// Stops at the first matching challenge, since one is enough to
							// require the countdown.
							if (challengeForMode)
								break;
						}
					}
					if (challengeForMode)
						match.StartCountDown();
					else
						match.StartRound();
				}
				else
				{
					match.StartRound();
				}
			}

			// Paired with the unsubscribe in Exit, so the handler only fires while this state is
			// active.
			if (platformServices != null && platformServices.PlatformOverlay != null)
				platformServices.PlatformOverlay.OnIsGameInBackgroundChanged += OnIsGameInBackgroundChanged;
		}

		public override void Exit(IGameState nextGameState)
		{
			base.Exit(nextGameState);
			TransitionOverride = null;
			Versus.IsPlaying = false;
			canPause = false;
			CanResetPuzzle = false;

			if (platformServices != null && platformServices.PlatformOverlay != null)
				platformServices.PlatformOverlay.OnIsGameInBackgroundChanged -= OnIsGameInBackgroundChanged;
		}

		public override void UpdateAfterTransition(ref float elapsedTime)
		{
			// The match gets its paused-time update here, before the hide timer runs.
			versus.Match.UpdateWhenPaused(elapsedTime);

			// Example: hideTimer is 2.2 and frames are 0.5 seconds long. After five frames it
			// reaches -0.3, and every simulation that is not yet hidden is hidden once. The timer
			// then stays at zero or below, so the hide is not repeated.
			if (hideTimer > 0)
			{
				hideTimer -= elapsedTime;
				if (hideTimer <= 0)
				{
					foreach (ISimulation simulation in versus.Match.Simulations)
					{
						if (!simulation.IsHidden)
							simulation.Hide();
					}
				}
			}
		}

		public override void OnUpdate(ref float elapsedTime)
		{
			IController disconnectedController = null;
			bool removedDroppedPlayer = false;
			bool removedOnlineDroppedPlayer = false;

			// Each pending press is decremented, and the first to expire pauses with its own
			// controller. Both pause lists are then cleared, so at most one pause happens per
			// frame and the other pending holds are discarded.
			for (int i = 0; i < waitingToPause.Count; ++i)
			{
				waitingToPause [i] -= elapsedTime;

				if (waitingToPause [i] <= 0)
				{
					PauseGame(controllersWaitingToPause [i]);
					waitingToPause.Clear();
					controllersWaitingToPause.Clear();
					break;
				}
			}

			// The match advances after the pause check and before the drop-out timers.
			match.Update(elapsedTime);

			// Removing an entry and stepping i back by one keeps both lists aligned and still
			// visits the entry that shifts into slot i.
			for (int i = 0; i < controllersWaitingToLeave.Count; ++i)
			{
				var nextController = controllersWaitingToLeave[i];
				
				waitingToLeaveTime[i] -= elapsedTime;
				if (waitingToLeaveTime[i] <= 0)
				{
					// this is where we actually boot a player
					removedDroppedPlayer = true;
					controllersWaitingToLeave.RemoveAt(i);
					waitingToLeaveTime.RemoveAt(i);
					--i;

					// This count still includes the leaving player, because they have not been
					// dropped yet.
					int humanPlayers = 0;
					for (int j = 0; j < match.Players.Count; ++j)
					{
						if (match.Players[j].PlayerType == PlayerType.Local)
							++humanPlayers;
					}

					// With several local players the leaver is dropped, and the loop ends only if
					// TryDropPlayer reports too few players left. A sole local player is not
					// dropped here; their controller is handed on as disconnected.
					if (humanPlayers > 1)
					{
						disconnectedController = TryDropPlayer(nextController);
						if (disconnectedController != null)
						{
							// Player booted initiated a match state change so break and do nothing more in this loop.
							removedOnlineDroppedPlayer = true;
							break;
						}
					}
					else
					{
						disconnectedController = nextController;
						break;
					}
				}
				else
					UpdateDropOutTime(nextController, waitingToLeaveTime[i]);
			}

			if (disconnectedController != null)
			{
				// With the expo setting on, the whole match is left. Otherwise the disconnected
				// controller's player is dropped and play continues.
				if(settings.ExpoSettings.QuitPlayingWhenHostDropsOut)
				{
					// Example: the only local player leaves an online session, so
					// removedOnlineDroppedPlayer is false and the game replaces to Configuring; in
					// a local session it goes to Title.
					bool forceToLobby = !removedOnlineDroppedPlayer && settings.MatchPlayerSettings.OnlineSession;
					var javaChangeType = GameStateChangeType.Replace;
					var javaState = forceToLobby? GameStateType.Configuring : GameStateType.Title;
					var gameStateChangeRequest = new GameStateChangeRequest(javaState, javaChangeType, disconnectedController);
					
					var javaGameStateChangeRequest = gameStateChangeRequest;
					GameStateType stateType;
					// A notification state may run first; the real destination is then stored as
					// PendingState and the notification state is navigated to instead.
					if( NotificationStateManager.CanShowState( GameStateType, versus, false, out stateType	) )
					{
						NotificationStateManager.PendingState = gameStateChangeRequest;
						javaGameStateChangeRequest = new GameStateChangeRequest(stateType, GameStateChangeType.Replace, disconnectedController);
					}
					
					NavigateUsing(javaGameStateChangeRequest, versus);
				}
				else
					TryDropPlayer(disconnectedController);
			}
			else if (removedDroppedPlayer && settings.MatchPlayerSettings.OnlineSession)
			{
				int kickedPlayers = 0;
				for (int i = 0; i < versus.Match.Players.Count; ++i)
				{
					IPlayer player = versus.Match.Players[i];
					if (player.PlayerType == PlayerType.Local
					    && player.Profile.PlayerId.PlayerType == PlayerType.Network) {
						kickedPlayers++;
					}
				}
				if (kickedPlayers == 0)
				{
					versus.ClearMatch();
					NavigateBack();
				}
			}
			else if (versus.SessionManager.CurrentSession.InLobby) // Go to configure mode when finished
			{
				Configuring.ShowChallenges = versus.SessionManager.CurrentSession.ShowStatsPostGame;
				ChallengeUnlockedMenu.TrackCompletedChallenges(versus);
				
				var gameStateChangeRequest = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.Replace);
				
				var javaGameStateChangeRequest = gameStateChangeRequest;
				GameStateType stateType;
				if( NotificationStateManager.CanShowState( GameStateType, versus, false, out stateType	) )
				{
					NotificationStateManager.PendingState = gameStateChangeRequest;
					javaGameStateChangeRequest = new GameStateChangeRequest(stateType, GameStateChangeType.Replace);
				}

				float transitionDelay = 0f;
				// Indexes the first simulation, so at least one simulation must exist here. A
				// story or practice puzzle solved without a mismatch waits 2.8 seconds and sets no
				// hide timer. A puzzle that ended with a mismatch falls through to the later
				// branches.
				if ((settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle
				    || settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle
					|| settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
					&& !versus.Match.Simulations[0].HasMadeMismatch)
				{
					transitionDelay = 2.8f;
				}
				else if ((settings.MatchModeSettings.ModeType == ModeType.Heartbeat
				    || settings.MatchModeSettings.ModeType == ModeType.Marathon
					|| settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle)
					&& (versus.Match.Simulations[0].IsLastRowOccupied || versus.Match.Simulations[0].HasMadeMismatch))
				{
					transitionDelay = 2.8f;
					hideTimer = 2;
				}
				else if (versus.SessionManager.CurrentSession.FinishedEarly)
				{
					transitionDelay = 2f;
					hideTimer = 1.2f;
				}
				else
				{
					transitionDelay = 3f;
					hideTimer = 2.2f;
				}

				NavigateUsing(javaGameStateChangeRequest, versus, transitionDelay);
			}
			else if (versus.SessionManager.CurrentSession.IsSessionConnected == false)
			{
				// Uses the first local human's controller as the owner of the alert; if there is
				// none, the alert gets null.
				IController exitedController = null;
				for (int i = 0; i < versus.Match.Players.Count; ++i)
				{
					if (versus.Match.Players[i].IsHuman && versus.Match.Players[i].PlayerType == PlayerType.Local)
					{
						exitedController = versus.Match.Players[i].LocalController;
						break;
					}
				}

				var sessionState = versus.SessionManager.CurrentSession.SessionState;
				// Every lost-session state shows an alert except being forced out to join an
				// invite, which shows none here.
				if (sessionState != SessionState.ErrorForcedOutOfSessionToJoinInvite)
				{
					IGameState popup = versus.CreateAlertMenuForSessionState(sessionState, exitedController);
					NavigateTo(popup, GameStateChangeType.Alert);
				}
			}
			else
			{
				var popup = controllerDisconnectWatcher.CheckForDisconnects();
				if (popup != null)
				{
					NavigateTo(popup, GameStateChangeType.Alert);
				}
			}

			// arcade trial
			if (settings.MatchModeSettings.ModeType.IsArcade() && !IsComplete)
			{
				var player = versus.Match.Players[0];
				var simulation = versus.Match.Simulations[0];

				// Viral-SKU players get a one-off upsell about a second into play. Its cancel
				// request pops back to Playing and ShutdownMatchOnCancel is false, so cancelling
				// returns to the running match.
				if (player.Profile.Entitlement.Name == StringId.ViralSku && !hasShownTrialMenu)
				{
					trialTimer += elapsedTime;
					if (trialTimer > 1f)
					{
						hasShownTrialMenu = true;

						var cancelChangeRequest = new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.Pop);
						IconId[] icons = {IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras, IconId.UpsellStory, IconId.UpsellArcade, IconId.UpsellModifiers };
						StringId[] blurbs = {StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb, StringId.TrialStoryBlurb, StringId.TrialArcadeBlurb, StringId.TrialModifiersBlurb };

						// The predicate accepts any entitlement whose name is not the viral SKU.
						var trialExpired = new TrialExpired(soundPlayer, versus, player.Profile, player.LocalController, e => e.Name != StringId.ViralSku, configuringChangeRequest: cancelChangeRequest, entitlementManager: entitlementManager, 
							title: StringId.ViralSkuFullName,
							explanation: StringId.TrialViralExplanationArcade,
							continuePlaying: StringId.ContinuePlaying,

							upsellTitle: StringId.TrialArcadeUpgrade,
							upsellBullet1: StringId.ViralPackUpgradeBullet1,
							upsellBullet2: StringId.ViralPackUpgradeBullet2,
							upsellBullet3: StringId.ViralPackUpgradeBullet3,
							upsellBullet4: StringId.ViralPackUpgradeBullet4,
							upsellIcons: icons,
							upsellBlurbs: blurbs,
							isSongs: true,
							upsellReason: TrialExpired.UpsellReason.ViralPackStarted
						);

						trialExpired.ShutdownMatchOnCancel = false;
						NavigateTo(trialExpired, GameStateChangeType.Push);
					}
				}
				else if (player.Profile.Entitlement.CanPlayArcade == FeatureAvailability.TrialOnly && simulation.ElapsedPlayTime >= 60)
				{
					versus.Match.TogglePaused(true);
					var showStatsPostGame = versus.SessionManager.CurrentSession.ShowStatsPostGame;
					Configuring.ShowChallenges = showStatsPostGame;
					ChallengeUnlockedMenu.TrackCompletedChallenges(versus);
					
					// True when the entitlement can still upgrade arcade but not story. These
					// players get a cancel that just pops, no cancel options and two upsell icons.
					// Everyone else gets a cancel that replaces with Pausing, cancel options and
					// four icons.
					bool isFromStarterPack = player.Profile.Entitlement.CanUpgradeForArcade && !player.Profile.Entitlement.CanUpgradeForStory;

					StringId upsellTitle;
					StringId explanation;
					// The upsell title and explanation depend on the entitlement name; the viral
					// SKU and the default share the same title.
					switch (player.Profile.Entitlement.Name)
					{
						case StringId.ViralSku:
							upsellTitle = StringId.TrialArcadeUpgrade;
							explanation = StringId.TrialArcadeExplanationViral;
							break;
						case StringId.XboxStarterSku:
							upsellTitle = StringId.UpgradeArcadeDLCKeyPrompt;
							explanation = StringId.TrialArcadeExplanationXbox;
							break;
						default:
							upsellTitle = StringId.TrialArcadeUpgrade;
							explanation = StringId.TrialArcadeExplanation;
							break;
					}
					
					StringId upsellBullet1;
					StringId upsellBullet2;
					StringId upsellBullet3;
					IconId[] upsellIcons;
					StringId[] upsellBlurbs;
					GameStateChangeRequest cancelChangeRequest;
					
					bool showCancelOptions;
					if( isFromStarterPack )
					{
						cancelChangeRequest = new GameStateChangeRequest( GameStateType.None, GameStateChangeType.Pop);
						showCancelOptions = false;
						
						upsellBullet1 = StringId.StarterPackerUpgradeBullet3;
						upsellBullet2 = StringId.StarterPackerUpgradeBullet2Xbox;
						upsellBullet3 = StringId.StarterPackerUpgradeBullet3Xbox;
						upsellIcons = new[] { IconId.UpsellArcade, IconId.UpsellExtras };
						upsellBlurbs = new[] { StringId.TrialArcadeBlurb, StringId.TrialExtrasBlurb };
					}
					else
					{
						cancelChangeRequest = new GameStateChangeRequest(GameStateType.Pausing, GameStateChangeType.Replace);
						showCancelOptions = true;
						
						upsellBullet1 = StringId.StarterPackerUpgradeBullet1;
						upsellBullet2 = StringId.StarterPackerUpgradeBullet2;
						upsellBullet3 = StringId.StarterPackerUpgradeBullet3;
						upsellIcons = new[] { IconId.UpsellArcade, IconId.UpsellStory, IconId.UpsellModifiers, IconId.UpsellExtras };
						upsellBlurbs = new[] { StringId.TrialArcadeBlurb, StringId.TrialStoryBlurb, StringId.TrialModifiersBlurb, StringId.TrialExtrasBlurb };
					}
					
					var configuringChangeRequest = new GameStateChangeRequest(GameStateType.Configuring, GameStateChangeType.ReplaceNonOverlay);

					// This predicate accepts an entitlement only once its arcade availability is
					// Unlocked.
					NavigateTo(new TrialExpired(soundPlayer, versus, player.Profile, player.LocalController, e => e.CanPlayArcade == FeatureAvailability.Unlocked, cancelChangeRequest: cancelChangeRequest, configuringChangeRequest: configuringChangeRequest, entitlementManager: entitlementManager,

						title: StringId.TrialArcadeTimeIsUp,
						explanation: explanation,
						continuePlaying: StringId.TrialArcadeDismiss,

						upsellTitle: upsellTitle,
						upsellBullet1: upsellBullet1,
						upsellBullet2: upsellBullet2,
						upsellBullet3: upsellBullet3,
						upsellBullet4: StringId.Null,
						upsellIcons: upsellIcons,
						upsellBlurbs: upsellBlurbs,
						isSongs: showCancelOptions,

						upsellReason: TrialExpired.UpsellReason.ArcadeTimeOut
					), GameStateChangeType.Push);
				}
			}

			// In an online match that is actively playing, this counts humans of any player type.
			// Example: one local and one remote human give a count of 2, so platform services is
			// notified once, for the local player's profile.
			if (settings.MatchPlayerSettings.OnlineSession
				&& versus != null
				&& versus.Match != null
				&& versus.Match.MatchState == MatchState.Playing
				&& versus.Match.Players != null)
			{
				var humanCount = 0;
				foreach (IPlayer player in versus.Match.Players)
				{
					if (player.IsHuman)
					{
						humanCount++;
					}
				}

				if (humanCount > 1)
				{
					foreach (IPlayer player in versus.Match.Players)
					{
						if (player != null && player.Profile != null && player.PlayerType == PlayerType.Local)
						{
							platformServices.OnActiveOnlineGameplayFrameWithMultipleHumans(player.Profile);
						}
					}
				}
			}

			// always clear the elapsed times
			elapsedTime = 0;
		}

		/// <summary>
		/// Every path returns false. A linked controller is swapped in first, so all of the lookups
		/// below use it.
		/// </summary>
		public override bool OnInput(IController controller, ActionType inputType)
		{
			if (IsComplete)
				return false;
			
			if(controller.LinkedController != null)
				controller = controller.LinkedController;

			bool pause = false;

			// The cheat input clears the match and goes back to Title before any other handling.
			if (settings.ExpoSettings.AllowJumpToTitleWithCheatCode && inputType == ActionType.JumpToTitle)
			{
				versus.ClearMatch();
				NavigateBack(GameStateType.Title);
				return false;
			}

			// Releasing the drop-out input cancels that controller's pending drop-out and resets
			// the meter on its simulation to zero.
			if (inputType.Matches(ActionType.StopDropout) && controllersWaitingToLeave.Contains(controller))
			{
				for( int i=0; i<controllersWaitingToLeave.Count; ++i)
				{
					if(controllersWaitingToLeave[i] == controller)
					{
						controllersWaitingToLeave.RemoveAt(i);
						waitingToLeaveTime.RemoveAt(i);
						break;
					}
				}
				UpdateDropOutTime(controller, 0);
			}
			
			IPlayer localPlayer = null;
			// Finds the first Local player whose controller equals this one; input from anyone
			// else skips the player-specific actions.
			for (int i = 0; i < match.Players.Count; ++i)
			{
				IPlayer player = match.Players [i];

				if (player.PlayerType == PlayerType.Local && player.LocalController.Equals(controller))
				{
					localPlayer = player;
					break;
				}
			}

			if (localPlayer != null)
			{
				// Drop out
				if (inputType.Matches(ActionType.StartDropout) && match.Simulations.Count > 1)
				{
					if (!controllersWaitingToLeave.Contains(controller)) 
						StartDropOut(controller);
					
					float waitingTime = 0;
					for( int i=0; i<controllersWaitingToLeave.Count; ++i)
					{
						if(controllersWaitingToLeave[i] == controller)
						{
							waitingTime = waitingToLeaveTime[i];
							break;	
						}
					}
					
					UpdateDropOutTime(controller, waitingTime);
				}

				if (inputType.Matches(ActionType.Pause))
				{
					// A hold-to-pause profile queues a 2-second entry for OnUpdate instead of
					// pausing at once. Each press adds its own entry.
					if (localPlayer.Profile.ShouldHoldToPause)
					{
						waitingToPause.Add(2);
						controllersWaitingToPause.Add(controller);
					}
					else
					{
						pause = true;
					}
				}
				else if (inputType.Matches(ActionType.StopLongPause))
				{
					// Releasing removes only the first pending entry for this controller.
					for (int i = 0; i < waitingToPause.Count; ++i)
					{
						if (controllersWaitingToPause[i].Equals(controller))
						{
							waitingToPause.RemoveAt(i);
							controllersWaitingToPause.RemoveAt(i);
							break;
						}
					}
				}
				//Backing out of menu during the countdown cancels the session
				else if(inputType.Matches(ActionType.CloseMenu)
					&& versus.SessionManager.CurrentSession.IsLocalPlayerHost
					&& versus.SessionManager.CurrentSession.IsLocal
					&& !versus.Match.HasStarted
					&& versus.Match.MatchState == MatchState.CountingDown
					&& settings.MatchModeSettings.ModeType.IsMultiplayer())
				{
					GameStateChangeType changeType  = GameStateChangeType.Replace;
					GameStateType gameStateType = settings.MatchModeSettings.ModeType.IsStoryMode() ? GameStateType.Overworld : GameStateType.Title;

					GameStateChangeRequest gameStateChangeRequest = new GameStateChangeRequest(gameStateType, changeType);

					var javaGameStateChangeRequest = gameStateChangeRequest;
					GameStateType stateType;
					if( NotificationStateManager.CanShowState( GameStateType, versus, false, out stateType	) )
					{
						NotificationStateManager.PendingState = gameStateChangeRequest;
						javaGameStateChangeRequest = new GameStateChangeRequest(stateType, GameStateChangeType.Replace);
					}

					NavigateUsing(javaGameStateChangeRequest, versus);
					
					return false;
				}
			}
			else if (NullController.Instance.Equals(controller) && inputType.Matches(ActionType.Pause))
			{
				pause = true;
			}

			if (pause)
				PauseGame(controller);
			else if (!inputType.Matches(ActionType.StopDropout) && !inputType.Matches(ActionType.StopLongPause))
			{
				bool playerAlreadyJoined = false;
				for (int i = 0; i < versus.SessionManager.CurrentSession.Players.Count; i++)
				{
					IPlayer player = versus.SessionManager.CurrentSession.Players[i];
					if (player.LocalController.Equals(controller) && player.PlayerType.IsHuman())
					{
						playerAlreadyJoined = true;
						break;
					}
				}
				if (!playerAlreadyJoined)
				{
					TestForJoinInProgress(controller);
				}
			}

			return false;
		}

		/// <summary>
		/// Pausing needs multiplayer pausing to be allowed or a single-player limit. During the
		/// countdown, only matches with MaxPlayers above 1 can pause. Example: with MaxPlayers 1 a
		/// countdown pause does nothing, while with MaxPlayers 2 and multiplayer pausing it pushes
		/// Pausing.
		/// </summary>
		void PauseGame(IController controller)
		{
			if (settings.ExpoSettings.AllowMultiplayerPausing || settings.MatchPlayerSettings.MaxPlayers == 1)
			{
				if (match.MatchState != MatchState.CountingDown || settings.MatchPlayerSettings.MaxPlayers > 1)
				{
					IGameState to = versus.CreateGameState(GameStateType.Pausing, controller);
					NavigateTo(to, GameStateChangeType.Push);
				}
			}
		}

		/// <summary>
		/// Going into the background pushes Pausing with the null controller under the same
		/// countdown rule as PauseGame, but without PauseGame's multiplayer-pausing check.
		/// </summary>
		void OnIsGameInBackgroundChanged(object e, EventArgs args)
		{
			if (platformServices.PlatformOverlay.IsGameInBackground && !this.IsComplete)
			{
				if (match.MatchState != MatchState.CountingDown || settings.MatchPlayerSettings.MaxPlayers > 1)
				{
					IGameState to = versus.CreateGameState(GameStateType.Pausing, NullController.Instance);
					NavigateTo(to, GameStateChangeType.Push);
				}
			}
		}

		void StartDropOut(IController controller)
		{
			// Both lists are appended together to keep their indexes aligned.
			controllersWaitingToLeave.Add(controller);
			waitingToLeaveTime.Add(settings.ShipSettings.DropOutTime);
		}

		void TestForJoinInProgress(IController controller)
		{
			// The join sound plays only when the session accepts the controller.
			if(versus.SessionManager.CurrentSession != null && versus.SessionManager.CurrentSession.AddLocalPlayer(controller))
				soundPlayer.Play(SoundEffect.PlayerJoin);
		}

		void DropLocalPlayer(IPlayer player)
		{
			soundPlayer.Play(SoundEffect.PlayerLeave);
			// The dropped player either becomes a robot or reverts to no player, depending on the
			// expo setting.
			if (settings.ExpoSettings.MakePlayerRobotWhenDroppingOut)
			{
				player.MakeRobot();
			}
			else
			{
				player.RevertToNone(false);
			}
		}

		ISimulation GetSimulationFor(IController controller)
		{
			ISimulation simulation = match.GetSimulationFor(controller);
			
			// Returns null unless the simulation's player is Local and its controller equals the
			// one asked about.
			if(simulation == null || !simulation.Player.LocalController.Equals(controller) || simulation.Player.PlayerType != PlayerType.Local)
				simulation = null;

			return simulation;
		}

		void UpdateDropOutTime(IController controller, float dropOutTime)
		{
			ISimulation simulation = GetSimulationFor(controller);
			if(simulation != null)
				simulation.DropOutTime = dropOutTime;
		}

		// tries to drop a player, if it fails returns the next controller to try. Returns null if nothing else
		// to drop
		IController TryDropPlayer(IController controller)
		{
			ISimulation simulation = GetSimulationFor(controller);
			if(simulation != null)
			{
				// count the remaining human players
				int humanPlayers = 0;
				// Counts the slots in use by human or robot players before the drop, so the leaver
				// is included.
				for (int j = 0; j < match.Simulations.Count; ++j)
				{
					if (match.Simulations [j].UsingSlot && match.Simulations [j].Player.PlayerType.IsHumanOrRobot())
						++humanPlayers;
				}
		
				// The player is dropped whenever their simulation is found; the return value only
				// reports whether too few players were left.
				simulation.DropOutTime = 0;
				DropLocalPlayer(simulation.Player);

				// Example: with three counted players and MinPlayers 2, 3 < 2 is false and null is
				// returned. With one counted player and MinPlayers 2, the controller is returned
				// and OnUpdate treats it as disconnected.
				if(humanPlayers < settings.MatchPlayerSettings.MinPlayers)
				{
					// reset dropOut meter and return the leaving controller, so the menu can be shown
					return controller;
				}
			}

			return null;
		}
	}
}
