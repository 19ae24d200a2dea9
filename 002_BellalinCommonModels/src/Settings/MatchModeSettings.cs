/*
 * Holds one game mode's configuration as a flat set of values: board size and starting layout,
 * lives and mistakes, which stats are shown and recorded, timing, presentation toggles, puzzle
 * behaviour, and references to the limit, stat, player and avatar objects that carry further
 * settings. The class does no work of its own; other code reads its properties, and nearly all of
 * them have public setters, so a mode can be adjusted after it is built. SettingsWatcher polls
 * ModeType and MatchLimitSetting on the live settings to spot changes, and
 * PuzzleSettings.SelectedLevelSettings picks one instance per level from the selected world's
 * LevelSpecificMatchModeSettings.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings
{
	/// <summary>
	/// There are two ways to build one: the public constructor fills every property from its
	/// arguments, while the protected one, reachable only from derived types, sets six properties
	/// and leaves the rest at their type defaults.
	/// </summary>
	public class MatchModeSettings
	{
		/// <summary>
		/// Every argument is stored unchecked in the property of matching name, so nulls and
		/// out-of-range numbers go in as given. Reference arguments such as the lobbyStats array,
		/// matchPlayerSettings and the timeForRespawn delegate are kept as the same references, so
		/// a caller that later changes those objects changes this mode too.
		/// </summary>
		public MatchModeSettings(ModeType modeType, StringId modeName, StringId modeWinLimit, bool showModeNameInConfiguring, ClearEffect clearEffect, BlockType maximumColorToAdd, int numberOfColumns, int numberOfRows, int requiredNumberOfRows, int startingNumberOfColors, int startingNumberOfRows, int startingNumberOfRowsIfSprouts,
			int numberOfLives, int numberOfMistakesAllowed, StatType? displayStat, StatType? primaryStat, StatType? highscoreStat, StatType? bestHighscoreStat, StatType[] lobbyStats, float heartbeatAccelerationTime, float heartbeatInitialTime, Func<int, float> timeForRespawn,
			StatType victoryStat, StringId statLabel, StringId oneStatLabel, StringId unlimitedStatLabel, StringId oneUnlimitedStatLabel, bool waitForHasData, bool waitToJoin, bool showCountdown, bool showCountdownForChallenges, bool showHint, SimulationTargeterType simulationTargeterType, bool loadBoardFromPuzzleFactory, bool showScoreboard, ScoreboardId? scoreboardId,
			int rowsAddedBeforeFirstNewColor, float randomPurpleBlockSpawnProbability, int randomPurpleBlockSpawnMinRowsAdded, bool shouldDance, bool clearWinnerOnRoundSetup, bool shakeWhenAlmostFull, MatchModeLimitSettings matchModeLimitSettings, MatchModeStatSettings matchModeStatSettings, IAvatarSelector avatarSelector,
			NewRowAdditionStyle newRowAdditionStyle, int badBlockHitsBeforeResultingInFailure, PuzzleFormat puzzleFormat, bool resetPuzzleFormatAtRoundSetup, MatchPlayerSettings matchPlayerSettings, bool awardBonusBlocksWhenCleared, int maximumRowsInColumnsForBoardClearedBonus,
			int maximumRowToSilentIgnoreShot, bool shouldWinningShotSlowDownGame, bool shouldShotGuardFirstBlockInTriplet, int rowShiftIndex, bool canResetPuzzle, bool canPressResetToDiscardTriplet,
			bool getNewPuzzleIDWhenBoardCleared, bool showMarkerBeforeSegments, bool showMarkerAfterInterval, bool usesSegmentsWithOddRowCount, bool isConfigurationModifierConfigurableArcadeMode, bool onlyAllowOneModifierAndAllBinary, bool allowShotBlockerModifierSelection, bool checkForSimulationStalemate, float puzzleAIWeightMultiplier)
		{
			this.ModeType = modeType;
			this.ModeName = modeName;
			this.ModeWinLimit = modeWinLimit;
			this.ShowModeNameInConfiguring = showModeNameInConfiguring;
			this.ClearEffect = clearEffect;
			this.MaximumColorToAdd = maximumColorToAdd;
			this.NumberOfColumns = numberOfColumns;
			this.NumberOfRows = numberOfRows;
			this.RequiredNumberOfRows = requiredNumberOfRows;
			this.StartingNumberOfColors = startingNumberOfColors;
			this.StartingNumberOfRows = startingNumberOfRows;
			this.StartingNumberOfRowsIfSprouts = startingNumberOfRowsIfSprouts;
			this.NumberOfLives = numberOfLives;
			this.NumberOfMistakesAllowed = numberOfMistakesAllowed;
			this.DisplayStat = displayStat;
			this.PrimaryStat = primaryStat;
			this.HighscoreStat = highscoreStat;
			this.BestHighscoreStat = bestHighscoreStat;
			this.LobbyStats = lobbyStats;
			this.HeartbeatAccelerationTime = heartbeatAccelerationTime;
			this.HeartbeatInitialTime = heartbeatInitialTime;
			this.TimeForRespawn = timeForRespawn;
			this.VictoryStat = victoryStat;
			this.StatLabel = statLabel;
			this.OneStatLabel = oneStatLabel;
			this.UnlimitedStatLabel = unlimitedStatLabel;
			this.OneUnlimitedStatLabel = oneUnlimitedStatLabel;
			this.WaitForHasData = waitForHasData;
			this.WaitToJoin = waitToJoin;
			this.ShowCountdown = showCountdown;
			this.ShowCountdownForChallenges = showCountdownForChallenges;
			this.ShowHint = showHint;
			this.SimulationTargeterType = simulationTargeterType;
			this.LoadBoardFromPuzzleFactory = loadBoardFromPuzzleFactory;
			this.ShowScoreboard = showScoreboard;
			this.RowsAddedBeforeFirstNewColor = rowsAddedBeforeFirstNewColor;
			// Stored as given; nothing here clamps it to a probability range.
			this.RandomPurpleBlockSpawnProbability = randomPurpleBlockSpawnProbability;
			this.RandomPurpleBlockSpawnMinRowsAdded = randomPurpleBlockSpawnMinRowsAdded;
			this.ShouldDance = shouldDance;
			this.ClearWinnerOnRoundSetup = clearWinnerOnRoundSetup;
			this.ShakeWhenAlmostFull = shakeWhenAlmostFull;
			// The names differ here: matchModeLimitSettings lands in MatchLimitSetting and
			// matchModeStatSettings in MatchStatSettings, which matters when searching for where
			// these are read.
			this.MatchLimitSetting = matchModeLimitSettings;
			this.MatchStatSettings = matchModeStatSettings;
			this.AvatarSelector = avatarSelector;
			this.NewRowAdditionStyle = newRowAdditionStyle;
			this.BadBlockHitsBeforeResultingInFailure = badBlockHitsBeforeResultingInFailure;
			this.PuzzleFormat = puzzleFormat;
			this.ResetPuzzleFormatAtRoundSetup = resetPuzzleFormatAtRoundSetup;
			this.MatchPlayerSettings = matchPlayerSettings;
			this.AwardBonusBlocksWhenCleared = awardBonusBlocksWhenCleared;
			this.MaximumRowsInColumnsForBoardClearedBonus = maximumRowsInColumnsForBoardClearedBonus;
			this.MaximumRowToSilentIgnoreShot = maximumRowToSilentIgnoreShot;
			this.ShouldWinningShotSlowDownGame = shouldWinningShotSlowDownGame;
			this.ShouldShotGuardFirstBlockInTriplet = shouldShotGuardFirstBlockInTriplet;
			this.RowShiftIndex = rowShiftIndex;
			this.CanResetPuzzle = canResetPuzzle;
			this.CanPressResetToDiscardTriplet = canPressResetToDiscardTriplet;
			this.GetNewPuzzleIDWhenBoardCleared = getNewPuzzleIDWhenBoardCleared;
			this.ShowMarkerBeforeSegments = showMarkerBeforeSegments;
			this.ShowMarkerAfterInterval = showMarkerAfterInterval;
			this.UsesSegmentsWithOddRowCount = usesSegmentsWithOddRowCount;
			this.IsConfigurationModifierConfigurableArcadeMode = isConfigurationModifierConfigurableArcadeMode;
			this.OnlyAllowOneModifierAndAllBinary = onlyAllowOneModifierAndAllBinary;
			this.AllowShotBlockerModifierSelection = allowShotBlockerModifierSelection;
			this.CheckForSimulationStalemate = checkForSimulationStalemate;
			this.PuzzleAIWeightMultiplier = puzzleAIWeightMultiplier;
			// This is assigned last even though scoreboardId sits between showScoreboard and
			// rowsAddedBeforeFirstNewColor in the parameter list; the order has no effect because
			// every setter here only stores its value.
			this.ScoreboardId = scoreboardId;
		}

		/// <summary>
		/// The rules a story level sets for itself: its mode, where its puzzles come from, its
		/// limits and twists, the stats it feeds, and for a boss battle its players and their
		/// avatars. The level is played in its mode's settings with these put in.
		/// </summary>
		protected MatchModeSettings(ModeType modeType, PuzzleFormat puzzleFormat, MatchModeLimitSettings matchModeLimitSettings, MatchModeStatSettings matchModeStatSettings,
			MatchPlayerSettings matchPlayerSettings = null, IAvatarSelector avatarSelector = null)
		{
			// Only these six properties are set. Everything else keeps its default: numbers are 0,
			// flags are false, the nullable stats and ScoreboardId are null, and references such
			// as LobbyStats and TimeForRespawn are null, so readers of a level built this way must
			// expect those.
			this.ModeType = modeType;
			this.PuzzleFormat = puzzleFormat;
			this.MatchLimitSetting = matchModeLimitSettings;
			this.MatchStatSettings = matchModeStatSettings;
			// matchPlayerSettings and avatarSelector are optional and stay null when omitted.
			this.MatchPlayerSettings = matchPlayerSettings;
			this.AvatarSelector = avatarSelector;
		}

		public ModeType ModeType { get; set; }
		public StringId ModeName { get; set; }
		public StringId ModeWinLimit { get; set; }
		public bool ShowModeNameInConfiguring { get; set; }
		public ClearEffect ClearEffect { get; set; }
		public BlockType MaximumColorToAdd { get; set; }
		public int NumberOfColumns { get; set; }
		public int NumberOfRows { get; set; }
		public int RequiredNumberOfRows { get; set; }
		public int StartingNumberOfColors { get; set; }
		public int StartingNumberOfRows { get; set; }
		public int StartingNumberOfRowsIfSprouts { get; set; }
		public int NumberOfLives { get; set; }
		public int NumberOfMistakesAllowed { get; set; }
		/// <summary>
		/// DisplayStat through BestHighscoreStat are the only properties with private setters, so
		/// only the constructors can set them; an object built through the protected constructor
		/// keeps all four null, even in a derived class.
		/// </summary>
		public StatType? DisplayStat { get; private set; }
		public StatType? PrimaryStat { get; private set; }
		public StatType? HighscoreStat { get; private set; }
		public StatType? BestHighscoreStat { get; private set; }
		/// <summary>
		/// The array is held by reference, so changes to its elements by whoever built it also show
		/// up here.
		/// </summary>
		public StatType[] LobbyStats { get; set; }
		public float HeartbeatAccelerationTime { get; set; }
		public float HeartbeatInitialTime { get; set; }
		/// <summary>
		/// A delegate from an int to a float, supplied with the mode; it is null when the protected
		/// constructor was used.
		/// </summary>
		public Func<int, float> TimeForRespawn { get; set; }
		public StatType VictoryStat { get; set; }
		public StringId StatLabel { get; set; }
		public StringId OneStatLabel { get; set; }
		public StringId UnlimitedStatLabel { get; set; }
		public StringId OneUnlimitedStatLabel { get; set; }
		public bool WaitForHasData { get; set; }
		public bool WaitToJoin { get; set; }
		public bool ShowCountdown { get; set; }
		public bool ShowCountdownForChallenges { get; set; }
		public bool ShowHint { get; set; }
		public SimulationTargeterType SimulationTargeterType { get; set; }
		public bool LoadBoardFromPuzzleFactory { get; set; }
		public bool ShowScoreboard { get; set; }
		public int RowsAddedBeforeFirstNewColor { get; set; }
		public float RandomPurpleBlockSpawnProbability { get; set; }
		public int RandomPurpleBlockSpawnMinRowsAdded { get; set; }
		public bool ShouldDance { get; set; }
		public bool ClearWinnerOnRoundSetup { get; set; }
		public bool ShakeWhenAlmostFull { get; set; }
		/// <summary>
		/// The property name is singular though it holds a MatchModeLimitSettings. SettingsWatcher
		/// builds its own copy from this and later passes it to UpdateTo to decide whether changes
		/// need sending.
		/// </summary>
		public MatchModeLimitSettings MatchLimitSetting { get; set; }
		public MatchModeStatSettings MatchStatSettings { get; set; }
		public IAvatarSelector AvatarSelector { get; set; }
		public NewRowAdditionStyle NewRowAdditionStyle { get; set; }
		public int BadBlockHitsBeforeResultingInFailure { get; set; }
		public PuzzleFormat PuzzleFormat { get; set; }
		public bool ResetPuzzleFormatAtRoundSetup { get; set; }
		public MatchPlayerSettings MatchPlayerSettings { get; set; }
		public bool AwardBonusBlocksWhenCleared { get; set; }
		public int MaximumRowsInColumnsForBoardClearedBonus { get; set; }
		public int MaximumRowToSilentIgnoreShot { get; set; }
		public bool ShouldWinningShotSlowDownGame { get; set; }
		public bool ShouldShotGuardFirstBlockInTriplet { get; set; }
		public int RowShiftIndex { get; set; }
		public bool CanResetPuzzle { get; set; }
		public bool CanPressResetToDiscardTriplet { get; set; }
		public bool GetNewPuzzleIDWhenBoardCleared { get; set; }
		public bool ShowMarkerBeforeSegments { get; set; }
		public bool ShowMarkerAfterInterval { get; set; }
		public bool UsesSegmentsWithOddRowCount { get; set; }
		public bool IsConfigurationModifierConfigurableArcadeMode { get; set; }
		public bool OnlyAllowOneModifierAndAllBinary { get; set; }
		public bool AllowShotBlockerModifierSelection { get; set; }
		public bool CheckForSimulationStalemate { get; set; }
		public float PuzzleAIWeightMultiplier { get; set; }
		public ScoreboardId? ScoreboardId { get; set; }
	}
}
