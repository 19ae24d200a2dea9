/*
 * Builds the pause menu and handles each exit from it. GetOptions picks its entries from the
 * settings: multiplayer, single-player arcade or non-arcade, and story puzzle. A quit entry is
 * added for online sessions. Each leaving action goes through NavigateWithConfirmation, which
 * pushes a ConfirmationMenu when the current session asks for a prompt, and otherwise runs the
 * action at once and applies the request it returns. Exits to the overworld or mode select first
 * flush completed challenges. When NotificationStateManager has a notification to show, it is
 * pushed first and the intended destination is stored as its PendingState.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
	public sealed class Pausing : VersusMenuGameStateBase
	{
		readonly IVersus versus;
		readonly Settings.ISettings settings;
		readonly ISoundPlayer soundPlayer;
		readonly IPlatformOverlay platformOverlay;

		public Pausing(IVersus versus, IController hostController, Settings.ISettings settings, ISoundPlayer soundPlayer,
					   IPlatformOverlay platformOverlay)
			: base(GameStateType.Pausing, hostController, settings, soundPlayer, versus, StringId.Paused)
		{
			this.versus = versus;
			this.settings = settings;
			this.soundPlayer = soundPlayer;
			this.platformOverlay = platformOverlay;
			this.SuppressBackOnTouch = true;
		}

		/// <summary>
		/// Static, so it is shared by every instance; it is set to true when a story puzzle restart
		/// is carried out.
		/// </summary>
		public static bool ShouldRestartStoryPuzzle { get; set; }

		public StringId MatchModeName { get { return settings.MatchModeSettings.ModeName; } }

		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);
		}

		protected override ICommand[] GetOptions()
		{
			var isMultiplayer = settings.MatchPlayerSettings.ShowMultiplayerMenu;
			var isPuzzleMode = settings.MatchModeSettings.ModeType.IsStoryMode();

			var result = new List<ICommand>();

			result.Add(new SimpleCommand(StringId.ResumeGame, Unpause));

			if (isMultiplayer)
			{
				result.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, c => CommandState.Enabled));

				// Return to lobby is offered only with no session or when the local player hosts.
				if (versus.SessionManager.CurrentSession == null || versus.SessionManager.CurrentSession.IsLocalPlayerHost)
				{
					result.Add(new SimpleCommand(StringId.ReturnToLobby, ExitToLobby, () => CommandState.Enabled));
				}
			}
			else
			{
				if (!isPuzzleMode && settings.MatchModeSettings.IsConfigurationModifierConfigurableArcadeMode)
				{
					result.Add(new SimpleCommand(StringId.SelectModifier, NavigateToModifierMenu, () => CommandState.Hidden));
				}

				// The single-player menu differs by mode. Arcade gets settings, quests and exit to
				// lobby. Any other mode gets a restart entry that leads to PlayNextRound, followed
				// by settings.
				if (settings.MatchPlayerSettings.MaxPlayers == 1)
				{
					var isArcade = settings.MatchModeSettings.ModeType.IsArcade();

					StringId advanceStringId;

					if (isArcade)
					{
						result.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, c => CommandState.Enabled));

						result.Add(new ControllerCommand(StringId.ViewQuests, GoToQuests,
							c => !IsMultiplayer && Simulation.Player.Profile.HasNetworkProfile ? CommandState.Enabled : CommandState.Hidden));

						advanceStringId = StringId.ExitToLobby;
					}
					else
					{
						advanceStringId = StringId.RestartGame;
					}

					result.Add(new SimpleCommand(advanceStringId, isArcade ? (Action)ExitToLobby : () => PlayNextRound(isPuzzleMode), () => CommandState.Enabled));

					if (advanceStringId == StringId.RestartGame)
					{
						result.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, c => CommandState.Enabled));
					}
				}

				if (isPuzzleMode)
				{
					var currentStatus = Simulation.Player.Profile.GetCurrentLevelStatus();

					if (settings.PuzzleSettings.CanSkipCurrentLevel && !currentStatus.IsCleared())
					{
						// The enabled state is fixed when the menu is built, while the
						// description's argument reads the current skip count each time it is
						// asked.
						var skipState = Simulation.Player.Profile.NumberOfAvailableSkips > 0 ? CommandState.Enabled : CommandState.Disabled;

						var description = new DynamicStringDescription(() =>
						{
							return StringId.SkipPuzzle;
						}, previousArgs =>
						{
							return new object[] { Simulation.Player.Profile.NumberOfAvailableSkips };
						}, false);

						result.Add(new SimpleCommand(description, SkipCurrentPuzzle, () => skipState));
					}

					if (IsMultiplayer)
					{
						result.Add(new ControllerCommand(StringId.ViewSettings, ViewSettings, c => CommandState.Enabled));
					}

					result.Add(new ControllerCommand(StringId.ViewQuests, GoToQuests,
						c => !IsMultiplayer && Simulation.Player.Profile.HasNetworkProfile ? CommandState.Enabled : CommandState.Hidden));

					result.Add(new SimpleCommand(StringId.ReturnToMap, ExitToOverworld, () => CommandState.Enabled));
				}
			}

			// Appended last, so quit is at the bottom for every mode type when the session is
			// online.
			if (settings.MatchPlayerSettings.OnlineSession)
			{
				result.Add(new SimpleCommand(StringId.QuitMatch, ExitToSelectMode, () => CommandState.Enabled));
			}

			return result.ToArray();
		}

		protected override ICommand GetBack()
		{
			// The back command resumes play, and it becomes disabled once the state is complete.
			return new SimpleCommand(StringId.StartKeyPrompt, Unpause, () => this.IsComplete ? CommandState.Disabled : CommandState.Enabled);
		}

		private void GoToChallenges()
		{
		}

		private void GoToOnlineSettings()
		{
			var gameState = versus.CreateGameState(GameStateType.OnlineSettingsMenu);

			NavigateTo(gameState, GameStateChangeType.Push);
		}

		private void GoToPlayerList()
		{
			var gameState = versus.CreateGameState(GameStateType.PlayerListMenu);

			NavigateTo(gameState, GameStateChangeType.Push);
		}

		private void PlayNextRound(bool isPuzzleMode)
		{
			// Both branches pop back to the Playing state. Puzzle mode resets only the first
			// simulation and raises the static restart flag. Other modes play the restart sound
			// and move the match to its next round.
			NavigateWithConfirmation(StringId.AreYouSureRestart, (IVersus versus) =>
			{
				if (isPuzzleMode)
				{
					if (this.versus.Match.Simulations.Count > 0)
					{
						this.versus.Match.Simulations[0].ResetPuzzle(false, true);
					}

					ShouldRestartStoryPuzzle = true;
				}
				else
				{
					soundPlayer.Play(SoundEffect.RestartDueToPlayer);

					this.versus.Match.TransitionToNextRound(false);
				}

				return new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.Pop);
			});
		}

		private void Unpause()
		{
			NavigateBack();
		}

		private void ExitToLobby()
		{
			// Set at once, before any confirmation prompt appears.
			Lobby.Configuring.ShowChallenges = true;

			NavigateWithConfirmation(StringId.AreYouSureLobby, (IVersus versus) =>
			{
				return new GameStateChangeRequest(Models.Games.GameStateType.Configuring, Models.Games.States.GameStateChangeType.ReplaceNonOverlay);
			});
		}

		private void SkipCurrentPuzzle()
		{
			// Order: challenges are tracked first, then the level is marked as skipped and
			// counted, and only then is the match cleared and the stack popped back to the
			// Overworld.
			FlushPendingChallenges();

			Simulation.Player.Profile.MarkCurrentLevelAsSkipped();
			Simulation.Player.Stats.Increment(StatType.NumberOfSkippedLevels);

			this.versus.ClearMatch();

			NavigateBack(GameStateType.Overworld);
		}

		private void ExitToOverworld()
		{
			FlushPendingChallenges();

			var defaultRequest = new GameStateChangeRequest(Models.Games.GameStateType.Overworld, Models.Games.States.GameStateChangeType.Pop);

			var stateRequest = defaultRequest;

			GameStateType notificationStateType;

			// When a notification can be shown, the pop to the Overworld is stored as PendingState
			// and the notification state is pushed in its place.
			if (NotificationStateManager.CanShowState(this.GameStateType, versus, false, out notificationStateType))
			{
				NotificationStateManager.PendingState = defaultRequest;

				stateRequest = new GameStateChangeRequest(notificationStateType, GameStateChangeType.Push);
			}

			NavigateUsing(stateRequest, versus);
		}

		private void NavigateToModifierMenu()
		{
			NavigateTo(versus.CreateGameState(GameStateType.ConfigureModifiersMenu, HostController), GameStateChangeType.Push);
		}

		private void ExitToSelectMode()
		{
			NavigateWithConfirmation(settings.MatchPlayerSettings.OnlineSession ? StringId.AreYouSureQuitOnlineMatch : StringId.AreYouSureQuitMatch, (IVersus versus) =>
			{
				FlushPendingChallenges();

				// Online sessions return to the multiplayer mode select, and others return to the
				// ordinary mode select.
				var defaultRequest = new GameStateChangeRequest(settings.MatchPlayerSettings.OnlineSession ? GameStateType.SelectMultiplayerMode : GameStateType.SelectMode,
																Models.Games.States.GameStateChangeType.Pop);

				var stateRequest = defaultRequest;

				GameStateType notificationStateType;

				if (NotificationStateManager.CanShowState(this.GameStateType, this.versus, false, out notificationStateType))
				{
					NotificationStateManager.PendingState = defaultRequest;

					stateRequest = new GameStateChangeRequest(notificationStateType, GameStateChangeType.Push);
				}

				return stateRequest;
			});
		}

		private void NavigateWithConfirmation(StringId confirmationTitle, Func<IVersus, GameStateChangeRequest> confirmationAction)
		{
			// The action runs now if there is no current session or no prompt is needed, or later
			// from ConfirmationMenu.
			if (versus.SessionManager.CurrentSession != null && versus.SessionManager.CurrentSession.ShouldPromptBeforeLeaving)
			{
				var confirmationMenu = new ConfirmationMenu(HostController, SoundPlayer, versus, settings, confirmationTitle, confirmationAction);

				NavigateTo(confirmationMenu, GameStateChangeType.Push);
			}
			else
			{
				var request = confirmationAction(versus);

				// A Pop request pops back to the requested state type, and any other change type
				// creates a new state for the host controller.
				if (request.ChangeType == GameStateChangeType.Pop)
				{
					NavigateBack(request.NextStateType);
				}
				else
				{
					NavigateTo(versus.CreateGameState(request.NextStateType, HostController), request.ChangeType);
				}
			}
		}

		private void FlushPendingChallenges()
		{
			ChallengeUnlockedMenu.TrackCompletedChallenges(versus);
		}

		private void ViewSettings(IController argument)
		{
			// Uses the controller that selected the command rather than HostController.
			NavigateTo(new OptionsMenu(Simulation.Player.Profile, argument, platformOverlay, settings, soundPlayer,
				OptionsMenu.OptionsMenuState.General, versus, true), GameStateChangeType.Push);
		}

		private void GoToQuests(IController argument)
		{
			NavigateTo(new Challenges(soundPlayer, Simulation.Player.Profile, versus, settings,
				null, platformOverlay, LobbyState.Quests, argument, false), GameStateChangeType.Push);
		}
	}
}
