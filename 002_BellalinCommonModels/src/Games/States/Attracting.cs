/*
 * Runs an unattended demo loop of robot matches. Entering sets the robot speed-up to 1 and runs
 * one update with zero elapsed time, which starts a match at once if the countdown has run out.
 * Each update advances any running match. When the countdown expires, the state alternates between
 * clearing the match and waiting DelayTime, and starting a random match that runs for MatchTime. A
 * ready, menu or close action clears the match, restores the speed-up read at construction and
 * navigates back.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
	public class Attracting : GameStateBase
	{
		readonly IVersus versus;
		readonly Settings.ISettings settings;

		/// <summary>
		/// Countdown in the same units as elapsedTime; it starts at zero, so the first update after
		/// entering starts a match immediately.
		/// </summary>
		float timeTilNext;

		/// <summary>
		/// Speed-up value read from settings at construction, because Enter overwrites the setting
		/// with 1; OnInput writes it back on leaving.
		/// </summary>
		int robotSpeedUp;

		public Attracting(IVersus versus, Settings.ISettings settings) : base(GameStateType.Attracting)
		{
			this.versus = versus;
			this.settings = settings;
			this.robotSpeedUp = settings.MatchSettings.RobotsOnlySpeedUp;
		}

		public override ForegroundType? ForegroundType { get { return versus.CurrentForeground; } }

		public bool IsPlaying { get { return versus.Match != null; } }

		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);

			settings.MatchSettings.RobotsOnlySpeedUp = 1;

			float noElapsedTime = 0f;
			OnUpdate(ref noElapsedTime);
		}

		public override void OnUpdate(ref float elapsedTime)
		{
			if (versus.Match != null)
			{
				versus.Match.Update(elapsedTime);
			}

			timeTilNext -= elapsedTime;

			if (timeTilNext <= 0)
			{
				if (versus.Match != null)
				{
					timeTilNext = settings.AttractSettings.DelayTime;

					versus.ClearMatch();
				}
				else
				{
					timeTilNext = settings.AttractSettings.MatchTime;

					StartNewGame();
				}
			}

			// Zeroes the caller's elapsed time through the ref parameter.
			elapsedTime = 0.0f;
		}

		public override bool OnInput(IController controller, ActionType inputType)
		{
			if (inputType.Matches(ActionType.SetReady | ActionType.MenuUp | ActionType.MenuDown | ActionType.CloseMenu))
			{
				versus.ClearMatch();

				settings.MatchSettings.RobotsOnlySpeedUp = robotSpeedUp;

				NavigateBack();

				return true;
			}

			return false;
		}

		private void StartNewGame()
		{
			var modeIndex = RandomHelper.SharedRandom.Next(settings.SinglePlayerModes.Length + 2 * (settings.MultiPlayerModes.Length + 2));

			if (modeIndex < settings.SinglePlayerModes.Length)
			{
				modeIndex = (int)settings.SinglePlayerModes[modeIndex];
			}
			else
			{
				modeIndex = modeIndex % (settings.MultiPlayerModes.Length + 2);

				modeIndex = Math.Min(modeIndex, settings.MultiPlayerModes.Length - 1);

				modeIndex = (int)settings.MultiPlayerModes[modeIndex];
			}

			settings.MatchModeSettings = settings.MatchModesAvailable[0];

			var maxPlayers = settings.MatchPlayerSettings.MaxPlayers;

			versus.SessionManager.CreateLocalSession(NullController.Instance);

			versus.CreateMatch();

			var numberBots = maxPlayers;

			// The bot count starts at MaxPlayers, and a player is removed only while more than two
			// remain, so at most MaxPlayers minus 2 are removed.
			foreach (var player in versus.Match.Players)
			{
				var rand = RandomHelper.SharedRandom.Next(8);

				if (rand == 0 && numberBots > 2)
				{
					player.RevertToNone(false);

					numberBots--;
				}
				else
				{
					// Clamps rand to 1 or 2: values 0, 1 and 2 give one advance, and 3 to 7 give
					// two, so every player that stays advances at least once.
					rand = Math.Max(Math.Min(rand - 1, 2), 1);

					while (rand > 0)
					{
						player.AdvanceToNextType();

						rand--;
					}
				}
			}

			versus.Match.StartRound();
		}
	}
}
