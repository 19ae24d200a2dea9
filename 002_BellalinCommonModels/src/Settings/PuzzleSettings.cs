/*
 * Tracks puzzle progress: the current puzzle id and the ids collected so far, a difficulty window
 * that steps upward and can be reset, and the selected world and level. Derived properties read
 * the selected entry of the world's Levels array to tell whether it is an Infinipuzzle, a boss
 * battle or skippable. They also expose its cutscenes and its MatchModeSettings from a parallel
 * array.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Settings
{
	public sealed class PuzzleSettings
	{
		/// <summary>
		/// The window starts at 0 to 0.15. Each increment raises the minimum by 0.055, capped at
		/// 0.85, and the maximum by 0.075, capped at 1.
		/// </summary>
		public static readonly float DefaultMaximumPuzzleDifficulty = 0.15f;
		public static readonly float MinimumPuzzleDifficultyIncrement = 0.055f;
		public static readonly float MaximumPuzzleDifficultyIncrement = 0.075f;
		public static readonly float MaximumMinimumPuzzleDifficultyWhenIncrementing = 0.85f;

		/// <summary>
		/// The defaults are PuzzleId -1, a window from 0 to 0.15, and the Multiplayer format.
		/// </summary>
		public PuzzleSettings()
			: this(-1, 0, DefaultMaximumPuzzleDifficulty, PuzzleFormat.Multiplayer)
		{
		}

		public PuzzleSettings(int puzzleId, float minimumPuzzleDifficulty, float maximumPuzzleDifficulty, PuzzleFormat puzzleFormat)
		{
			this.PuzzleId = puzzleId;
			this.AllPuzzleIds = new List<int>();
			this.MinimumPuzzleDifficulty = minimumPuzzleDifficulty;
			this.MaximumPuzzleDifficulty = maximumPuzzleDifficulty;
			this.PuzzleFormat = puzzleFormat;
			this.SelectedWorld = null;
			this.SelectedLevelIndex = 0;
			this.DifficultyIncrementsSinceReset = 0;
		}

		public int PuzzleId { get; set; }
		public List<int> AllPuzzleIds { get; private set; }
		public int PuzzleFloor { get; set; }
		public int PuzzlePosition
		{
			// Counts only ids beyond the first two. With PuzzleFloor 3 and five ids, the position
			// is 3 + 3 = 6; with zero to two ids it equals PuzzleFloor.
			get { return this.PuzzleFloor + Math.Max(0, this.AllPuzzleIds.Count - 2); }
		}
		public float MinimumPuzzleDifficulty { get; set; }
		public float MaximumPuzzleDifficulty { get; set; }
		public PuzzleFormat PuzzleFormat { get; set; }
		public World SelectedWorld { get; set; }
		public int SelectedLevelIndex { get; set; }
		public int SelectedLevelId
		{
			get
			{
				if (this.SelectedWorld == null) { return -1; }
				// Packs world and level into one number: world index 2 and level 5 give (2 + 1) *
				// 100 + 5 = 305. The result is -1 when no world is selected.
				return ((this.SelectedWorld.Index + 1) * 100) + this.SelectedLevelIndex;
			}
		}
		public int DifficultyIncrementsSinceReset { get; private set; }
		public RubberBandingType RubberBandingOverrideForPracticePuzzles { get; set; }

		public bool IsInfinipuzzle
		{
			get 
			{
				// Indexes Levels directly, so SelectedWorld must be set and SelectedLevelIndex
				// must be in range before this is read.
				return this.SelectedWorld.Levels[this.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleThreeSegment ||
					this.SelectedWorld.Levels[this.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleFourSegment ||
					this.SelectedWorld.Levels[this.SelectedLevelIndex].LevelType == LevelType.InfinipuzzleTwelveSegments;
			}
		}
		
		public bool IsBossBattle
		{
			get
			{
				// The checks run in order and stop at the first failure, so a missing world, a
				// missing Levels array or an index past the end yields false instead of an
				// exception.
				return this.SelectedWorld != null &&
					this.SelectedWorld.Levels != null &&
					this.SelectedWorld.Levels.Length > this.SelectedLevelIndex &&
					this.SelectedWorld.Levels[this.SelectedLevelIndex].LevelType == LevelType.BossBattle;
			}
		}
		
		public bool IsPracticePuzzle
		{ 
			get { return this.SelectedLevelIndex == 99; }
		}
		
		public bool CanSkipCurrentLevel
		{
			// An index past the end gives false instead of throwing, but SelectedWorld must be
			// non-null.
			get { return this.SelectedLevelIndex < this.SelectedWorld.Levels.Length && this.SelectedWorld.Levels[this.SelectedLevelIndex].LevelType == LevelType.Standard; }
		}
		
		public Cutscene[] SelectedLevelCutscenes
		{
			get { return this.SelectedWorld.Levels[this.SelectedLevelIndex].Cutscenes; }
		}
		
		public MatchModeSettings SelectedLevelSettings
		{
			// Reads LevelSpecificMatchModeSettings at the same index used for Levels, so the two
			// arrays are expected to line up.
			get { return this.SelectedWorld.LevelSpecificMatchModeSettings[this.SelectedLevelIndex]; }
		}
		
		public void IncrementPuzzleDifficulty()
		{
			// Starting from a reset, one call moves the window from 0–0.15 to 0.055–0.225. The
			// maximum reaches its cap of 1 on the twelfth call, and the minimum reaches 0.85 on
			// the sixteenth, since 16 × 0.055 = 0.88.
			this.MinimumPuzzleDifficulty += MinimumPuzzleDifficultyIncrement;
			this.MinimumPuzzleDifficulty = Math.Min(this.MinimumPuzzleDifficulty, MaximumMinimumPuzzleDifficultyWhenIncrementing);

			this.MaximumPuzzleDifficulty += MaximumPuzzleDifficultyIncrement;
			this.MaximumPuzzleDifficulty = Math.Min(this.MaximumPuzzleDifficulty, 1f);

			// Keeps counting after both caps are reached; only ResetPuzzleDifficulty clears it.
			++this.DifficultyIncrementsSinceReset;
		}

		public void ResetPuzzleDifficulty()
		{
			// Restores the class defaults, not whatever window the object was constructed with.
			this.MinimumPuzzleDifficulty = 0;
			this.MaximumPuzzleDifficulty = DefaultMaximumPuzzleDifficulty;
			this.DifficultyIncrementsSinceReset = 0;
		}
	};
}
