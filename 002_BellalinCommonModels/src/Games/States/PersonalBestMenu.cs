/*
 * On entry, builds a score from the first match player's highscore stat and shows it in a
 * horizontal menu. The header carries the score value and the subheader names the mode from the
 * scoreboard id.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Commands;

namespace Bellalin.Common.Models.Games.States
{
	public sealed class PersonalBestMenu : UnlockedMenuBase
	{
		/// <summary>
		/// Static, so it is shared by all instances; it stores raw score values, so equal scores
		/// count once.
		/// </summary>
		private static readonly HashSet<int> VisitedScores = new HashSet<int>();
		
		public IScore Score { get; private set; }
		
		public PersonalBestMenu(
			IController hostController,
			ISoundPlayer soundPlayer,
			IVersus versus,
			ISettings settings,
			IPlatformServices platformServices,
			IRecordingRepository recordingRepository
			) : base(
				GameStateType.PersonalBestMenu,
				hostController,
				settings,
				soundPlayer,
				versus,
				StringId.NewHighScoreMedal,
				platformServices,
				recordingRepository)
		{
			IsHorizontal = true;
		}
		
		/// <summary>
		/// Only Heartbeat, Infinipuzzle and Marathon map to text; any other scoreboard throws when
		/// Enter builds the subheader.
		/// </summary>
		private StringId ModeName
		{
			get
			{
				switch (this.Score.ScoreboardId)
				{
				case ScoreboardId.Heartbeat:
					return StringId.PersonalBestInHeartbeat;
					
				case ScoreboardId.Infinipuzzle:
					return StringId.PersonalBestInInfinipuzzle;
					
				case ScoreboardId.Marathon:
					return StringId.PersonalBestInMarathon;
					
				default:
					throw new ArgumentOutOfRangeException("No StringId for: " + this.Score.ScoreboardId);
				}
			}
		}
		
		/// <summary>
		/// Always false; the argument is not read.
		/// </summary>
		public static bool CanUnlockPersonalBest(IVersus versus)
		{
			return false;
		}
		
		public void SetHighscore(IScore highscore)
		{
			Score = highscore;
		}
		
		public override void Enter(IGameState previousGameState)
		{
			// Reading Value on HighscoreStat or ScoreboardId throws InvalidOperationException if
			// either has no value.
			var statIndex = Versus.MatchSettings.HighscoreStat.Value;

			// Only the first player in the match is used.
			var player = Versus.Match.Players[0];
			
			var scoreValue = player.Stats.Get(statIndex);

			VisitedScores.Add(scoreValue);
			
			var newHighscore = new Score(
				Versus.MatchSettings.ScoreboardId.Value,
				player.Name,
				player.Challenges.Progress.Level,
				player.CharacterIndex,
				scoreValue,
				player.Profile.PlatformServicesType,
				player.Profile);

			SetHighscore(newHighscore);
			
			Header = new StringDescription(StringId.MostBlocksScoreType, Score.Value);
			Subheader = new StringDescription(ModeName);
			
			// Called last, so the base entry runs after Score, Header and Subheader are set.
			base.Enter(previousGameState);
		}
	}
}
