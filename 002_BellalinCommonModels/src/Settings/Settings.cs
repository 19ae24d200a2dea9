using System;
using System.Globalization;
using System.Linq;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// The game's settings: the platform's service settings, the timings of ships, blocks,
    /// boards, matches and lobbies, the computer opponents (indexed by PlayerType) and one rule set
    /// per mode (indexed by ModeType). MatchModeSettings is the mode being played; its players are
    /// MatchPlayerSettings. Without service settings the placeholder ones are used.
    /// </summary>
    public sealed class Settings : ISettings
    {
        private const int NumberOfColumns = 5;
        private const int NumberOfRows = 12;
        private const int NumberOfPlayers = 4;

        public Settings()
            : this(GameServiceSettings.GetNullGameServiceSettings())
        {
        }

        public Settings(GameServiceSettings gameServiceSettings)
        {
            this.GameServiceSettings = gameServiceSettings;
            this.AttractSettings = new AttractSettings(60f, 90f, 5f);
            this.AudioSettings = new AudioSettings(false, gameServiceSettings.AllowRemotePlayerVoice, 8192, 11025);
            this.LocalPlayerSettings = new LocalPlayerSettings(30f, 10f);
            this.ShipSettings = new ShipSettings(0.1f, 0.2f, 0.15f, 0.5f, 0.5f, 0.3f, 4, 2f);
            this.BlockSettings = new BlockSettings(0.1f, 0.25f, 0.5f, 0.4f);
            this.MissileSettings = new MissileSettings(0.15f);
            this.BoardSettings = new BoardSettings(0.1f, 0.1f, 0f, 3f, 2f, 0.5f);
            this.ShockWaveSettings = new ShockWaveSettings(12, 0.9f, 4f, 0.9f, 2f, 0.9f, 10f, 1f);
            this.BoardPieceFactorySettings = new BoardPieceFactorySettings(10);
            this.ConfiguringSettings = new ConfiguringSettings(30f, 60f, 30f);
            this.MatchSettings = new MatchSettings(3, 20f, 2, 3f, 2f, 3, 2);
            this.NotificationSettings = new NotificationSettings(4f);
            this.SimulationSettings = new SimulationSettings(0.5f, 0.25f, 0.5f, 0.1f, 3, 3, 0.5f, 0.5f, 1f, 0.5f, 5f, 15f);
            this.ExpoSettings = new ExpoSettings(false, false, false, false, true, false, false, false, false, false, false, true, true, false, false, false, true, false, false, false, false, true, false, false, false, false, false);
            this.AvatarsAvailable = Enumerable.Range((int)AvatarType.GoblinKing, (int)AvatarType.TheKing + 1).Select(i => (AvatarType)i).ToArray();
            this.SinglePlayerModes = new[] { ModeType.Marathon, ModeType.Heartbeat, ModeType.InfinitePuzzle };
            this.MultiPlayerModes = new[] { ModeType.Freeplay, ModeType.Elimination, ModeType.PuzzleRace, ModeType.TugOfWar };
            this.OnlineMultiPlayerModes = this.MultiPlayerModes;
            this.AISettings = new[]
            {
                null,
                null,
                CreateAISettings(1.5f, 0.45f, 0.3f, 0.4f, "Beginner"),
                CreateAISettings(1.2f, 0.35f, 0.25f, 0.3f, "Easy"),
                CreateAISettings(1f, 0.25f, 0.15f, 0.2f, "Medium"),
                CreateAISettings(0.8f, 0.15f, 0.1f, 0.1f, "Hard"),
                CreateAISettings(0.6f, 0.08f, 0.05f, 0f, "Nightmare"),
            };
            this.CreateMatchModeSettings();
            this.MatchModeSettings = this.MatchModesAvailable[(int)ModeType.Marathon];
            this.PuzzleSettings = new PuzzleSettings();
            this.RoundSettings = new RoundSettings();
        }

        public AttractSettings AttractSettings { get; private set; }
        public AudioSettings AudioSettings { get; private set; }
        public LocalPlayerSettings LocalPlayerSettings { get; private set; }
        public AISettings[] AISettings { get; private set; }
        public AvatarType[] AvatarsAvailable { get; private set; }
        public ShipSettings ShipSettings { get; private set; }
        public BlockSettings BlockSettings { get; private set; }
        public MissileSettings MissileSettings { get; private set; }
        public BoardSettings BoardSettings { get; private set; }
        public ShockWaveSettings ShockWaveSettings { get; private set; }
        public BoardPieceFactorySettings BoardPieceFactorySettings { get; private set; }
        public ConfiguringSettings ConfiguringSettings { get; private set; }
        public MatchSettings MatchSettings { get; private set; }
        public ModeType[] SinglePlayerModes { get; private set; }
        public ModeType[] MultiPlayerModes { get; private set; }
        public ModeType[] OnlineMultiPlayerModes { get; private set; }
        public GameServiceSettings GameServiceSettings { get; private set; }
        public MatchModeSettings[] MatchModesAvailable { get; private set; }
        public MatchModeSettings MatchModeSettings { get; set; }
        public NotificationSettings NotificationSettings { get; private set; }
        public PuzzleSettings PuzzleSettings { get; set; }
        public RoundSettings RoundSettings { get; set; }
        public SimulationSettings SimulationSettings { get; private set; }
        public ExpoSettings ExpoSettings { get; private set; }

        public int[] AvatarsAvailableInts
        {
            get { return this.AvatarsAvailable.Select(a => (int)a).ToArray(); }
        }

        public MatchPlayerSettings MatchPlayerSettings
        {
            get { return this.MatchModeSettings.MatchPlayerSettings; }
        }

        public CultureInfo[] SupportedCultures
        {
            get { return Constants.SupportedCultures; }
        }

        /// <summary>
        /// Builds a fresh rule set for every mode, in ModeType order.
        /// </summary>
        public void CreateMatchModeSettings()
        {
            var story = new PuzzleAvatarSelector();
            var anyAvatar = new PlayerAvatarSelector();
            var solo = new MatchPlayerSettings(1, 1, false);

            var freeplay = this.CreateMode(ModeType.Freeplay, StringId.Freeplay, StringId.TripletBasedWinLimit, StatType.MatchesInSession, null, null, StringId.OneMostMatchesScoreType, StringId.MostMatchesScoreType, null, "Freeplay", PuzzleFormat.None,
                new MatchModeLimitSettings(new[] { 0, 10, 20, 30 }, null, StringId.WinLimit, StringId.WinLimitOption, 1, true, new ConfigurationModifierSettings(), false), this.Multiplayer(), anyAvatar);
            freeplay.NumberOfLives = -1;
            freeplay.TimeForRespawn = deaths => 1.5f;
            var elimination = this.CreateMode(ModeType.Elimination, StringId.Elimination, StringId.RoundBasedWinLimit, StatType.WinsInSession, null, null, StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType, null, "Elimination", PuzzleFormat.None,
                new MatchModeLimitSettings(new[] { 1, 3, 5, 7 }, null, StringId.MatchLimit, StringId.MatchLimitOption, 1, true, new ConfigurationModifierSettings(), false), this.Multiplayer(), anyAvatar);
            var puzzleRace = this.CreateMode(ModeType.PuzzleRace, StringId.PuzzleRace, StringId.RoundBasedWinLimit, StatType.WinsInSession, null, null, StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType, null, "PuzzleRace", PuzzleFormat.Multiplayer,
                new MatchModeLimitSettings(new[] { 1, 3, 5, 7 }, null, StringId.MatchLimit, StringId.MatchLimitOption, 1, true, new ConfigurationModifierSettings(), true), this.Multiplayer(), anyAvatar);
            puzzleRace.LoadBoardFromPuzzleFactory = true;
            puzzleRace.CanResetPuzzle = true;
            puzzleRace.SimulationTargeterType = SimulationTargeterType.Null;
            var tugOfWar = this.CreateMode(ModeType.TugOfWar, StringId.TugOfWar, StringId.RoundBasedWinLimit, StatType.WinsInSession, null, null, StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType, null, "TugOfWar", PuzzleFormat.TugOfWar,
                new MatchModeLimitSettings(new[] { 1, 3, 5, 7 }, null, StringId.MatchLimit, StringId.MatchLimitOption, 1, false, new ConfigurationModifierSettings(), true), this.Multiplayer(), anyAvatar);
            tugOfWar.LoadBoardFromPuzzleFactory = true;
            tugOfWar.CanResetPuzzle = true;
            tugOfWar.NewRowAdditionStyle = NewRowAdditionStyle.TugOfWar;
            tugOfWar.SimulationTargeterType = SimulationTargeterType.NewPuzzleSegmentToLowestNumberOfBoards;

            var marathon = this.CreateMode(ModeType.Marathon, StringId.Marathon, StringId.Empty, StatType.MarathonScoreInRound, StatType.MarathonScoreInRound, StatType.BestMarathonScoreInRound, StringId.OneMostBlocksScoreType, StringId.MostBlocksScoreType, ScoreboardId.Marathon, "Marathon", PuzzleFormat.None, NoLimits(), solo, anyAvatar);
            var heartbeat = this.CreateMode(ModeType.Heartbeat, StringId.Heartbeat, StringId.Empty, StatType.HeartbeatScoreInRound, StatType.HeartbeatScoreInRound, StatType.BestHeartbeatScoreInRound, StringId.OneMostBlocksScoreType, StringId.MostBlocksScoreType, ScoreboardId.Heartbeat, "Heartbeat", PuzzleFormat.None, NoLimits(), solo, anyAvatar);
            heartbeat.HeartbeatInitialTime = 6f;
            heartbeat.HeartbeatAccelerationTime = 0.1f;
            var infinipuzzle = this.CreateMode(ModeType.InfinitePuzzle, StringId.Infinipuzzle, StringId.Empty, StatType.InfinipuzzleSegmentsCleared, StatType.InfinipuzzleSegmentsCleared, StatType.BestInfinipuzzleSegmentsCleared, StringId.NumberOfSegmentsScoreType, StringId.NumberOfSegmentsScoreType, ScoreboardId.Infinipuzzle, "Infinipuzzle", PuzzleFormat.ArcadeInfinipuzzle, NoLimits(), solo, anyAvatar);
            infinipuzzle.LoadBoardFromPuzzleFactory = true;
            infinipuzzle.ResetPuzzleFormatAtRoundSetup = true;
            infinipuzzle.GetNewPuzzleIDWhenBoardCleared = true;
            infinipuzzle.NewRowAdditionStyle = NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite;
            infinipuzzle.IsConfigurationModifierConfigurableArcadeMode = true;
            infinipuzzle.OnlyAllowOneModifierAndAllBinary = true;

            var storyPuzzle = this.CreateStoryMode(ModeType.StandardStoryPuzzle, PuzzleFormat.StoryMain, NoLimits(), story);
            var practicePuzzle = this.CreateStoryMode(ModeType.PracticePuzzle, PuzzleFormat.DifficultPracticePuzzles, NoLimits(), story);
            practicePuzzle.GetNewPuzzleIDWhenBoardCleared = true;
            var bossBattle = this.CreateStoryMode(ModeType.PuzzleBossBattle, PuzzleFormat.StoryMain, NoLimits(), story);
            bossBattle.MatchPlayerSettings = new MatchPlayerSettings(NumberOfPlayers, 1, false, false, null);
            var storyInfinipuzzle = this.CreateStoryMode(ModeType.InfinitePuzzleStory, PuzzleFormat.StoryInfinipuzzle,
                new MatchModeLimitSettings(new[] { 3, 4, 12 }, null, StringId.Empty, StringId.Empty, 0, false, new ConfigurationModifierSettings(), false), story);
            storyInfinipuzzle.NewRowAdditionStyle = NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit;

            this.MatchModesAvailable = new[] { freeplay, marathon, storyPuzzle, practicePuzzle, elimination, heartbeat, puzzleRace, infinipuzzle, bossBattle, tugOfWar, storyInfinipuzzle };
        }

        public void DisableLockedModifiers(uint unlockedModifiers)
        {
            this.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings.DisableLockedModifiers(unlockedModifiers);
        }

        /// <summary>
        /// The multiplayer show floor: bots fill the puzzle race started from the title, idle or
        /// leaving players become bots, and every game is reset afterwards.
        /// </summary>
        public void SetToExpoMode()
        {
            this.GameServiceSettings.SetExpoSettings();
            this.ExpoSettings.StartPuzzleRaceGameModeFromTitleScreenWithAllBots = true;
            this.ExpoSettings.MakePlayerRobotWhenDroppingOut = true;
            this.ExpoSettings.MakePlayerRobotWhenIdleTooLong = true;
            this.ExpoSettings.ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame = true;
            this.ExpoSettings.NeverShowExitOption = true;
            this.ExpoSettings.NeverAllowEndlessRounds = true;
        }

        public void SetToSinglePlayerExpoMode()
        {
            this.GameServiceSettings.SetSinglePlayerExpoSettings();
            this.ExpoSettings.NeverShowExitOption = true;
        }

        /// <summary>
        /// A computer opponent: how long it waits before a round, after a move and after a shot,
        /// how often it moves at random, and neutral weights (1) for every modifier.
        /// </summary>
        private static AISettings CreateAISettings(float roundStartTime, float postMoveTime, float postFireTime, float randomMovementProbability, string name)
        {
            Func<float[][]> weights = () => Enumerable.Range(0, 4).Select(patternCount => Enumerable.Repeat(1f, 12).ToArray()).ToArray();
            return new AISettings(roundStartTime, postMoveTime, postFireTime, postFireTime * 2, postFireTime, postFireTime, postMoveTime, randomMovementProbability, postMoveTime, postMoveTime * 4, randomMovementProbability, randomMovementProbability / 2, randomMovementProbability < 0.3f, true, true,
                weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), weights(), 1f, name);
        }

        /// <summary>
        /// A mode's own limits where it has no options to choose from: no limit list, no label,
        /// no modifier.
        /// </summary>
        private static MatchModeLimitSettings NoLimits()
        {
            return new MatchModeLimitSettings(null, null, StringId.Empty, StringId.Empty, 0, false, new ConfigurationModifierSettings(), false);
        }

        /// <summary>
        /// Up to four players; empty slots start as beginner bots, all but the first.
        /// </summary>
        private MatchPlayerSettings Multiplayer()
        {
            return new MatchPlayerSettings(NumberOfPlayers, 2, true, true, new PlayerType?[] { null, PlayerType.RobotBeginner, PlayerType.RobotBeginner, PlayerType.RobotBeginner });
        }

        private MatchModeSettings CreateStoryMode(ModeType modeType, PuzzleFormat puzzleFormat, MatchModeLimitSettings limits, IAvatarSelector avatarSelector)
        {
            var mode = this.CreateMode(modeType, StringId.StoryModeName, StringId.Empty, null, null, null, StringId.OneLeastResetsScoreType, StringId.LeastResetsScoreType, null, "StoryModePuzzle", puzzleFormat, limits, new MatchPlayerSettings(1, 1, false), avatarSelector);
            mode.LoadBoardFromPuzzleFactory = true;
            mode.CanResetPuzzle = true;
            mode.ShowHint = true;
            return mode;
        }

        /// <summary>
        /// One mode's rules: a board of 5 columns by 12 rows (a puzzle loads whole, cut only where
        /// the board ends; a random board starts on 4 rows) with unlimited mistakes, one life,
        /// and the stats named after the mode (statPrefix) where such stats exist. Single-player
        /// rounds open on the quest card, multiplayer ones on the countdown; only boards that are
        /// not puzzles get bonus blocks when cleared.
        /// </summary>
        private MatchModeSettings CreateMode(ModeType modeType, StringId modeName, StringId modeWinLimit, StatType? primaryStat, StatType? highscoreStat, StatType? bestHighscoreStat, StringId oneStatLabel, StringId statLabel, ScoreboardId? scoreboardId, string statPrefix, PuzzleFormat puzzleFormat,
            MatchModeLimitSettings limits, MatchPlayerSettings players, IAvatarSelector avatarSelector)
        {
            var victoryStat = primaryStat ?? StatType.WinsInSession;
            return new MatchModeSettings(modeType, modeName, modeWinLimit, players.IsMultiplayer, ClearEffect.RoundOver, BlockType.Purple, NumberOfColumns, NumberOfRows, 3, 3, puzzleFormat == PuzzleFormat.None ? 4 : NumberOfRows, puzzleFormat == PuzzleFormat.None ? 6 : NumberOfRows,
                1, -1, primaryStat, primaryStat, highscoreStat, bestHighscoreStat, new[] { victoryStat }, 0f, 0f, deaths => 3f,
                victoryStat, statLabel, oneStatLabel, statLabel, oneStatLabel, players.IsMultiplayer, players.IsMultiplayer, true, !players.IsMultiplayer, false, SimulationTargeterType.Random, false, scoreboardId.HasValue, scoreboardId,
                10, 0f, 0, true, true, true, limits, CreateStatSettings(statPrefix), avatarSelector,
                NewRowAdditionStyle.Standard, 3, puzzleFormat, false, players, puzzleFormat == PuzzleFormat.None, 2,
                NumberOfRows, true, true, 0, false, true,
                false, false, false, false, false, false, true, true, 1f);
        }

        /// <summary>
        /// The per-mode stats follow the stat names: Marathon's triplet streak is
        /// MarathonTripletStreak, its playtime SecondsElapsedSinceFirstBlockShotInMarathon. A stat
        /// the mode does not have stays Null.
        /// </summary>
        private static MatchModeStatSettings CreateStatSettings(string mode)
        {
            Func<string, StatType> stat = name =>
            {
                StatType statType;
                return Enum.TryParse(name, out statType) ? statType : StatType.Null;
            };

            return new MatchModeStatSettings
            {
                TotalRoundVictories = stat("TotalRoundVictories" + mode),
                TotalRoundLosses = stat("TotalRoundLosses" + mode),
                TotalMatchVictories = stat("TotalMatchVictories" + mode),
                TotalMatchLosses = stat("TotalMatchLosses" + mode),
                ScoreInRound = stat(mode + "ScoreInRound"),
                ScoreBeforeMismatch = stat(mode + "ScoreBeforeMismatch"),
                TripletStreak = stat(mode + "TripletStreak"),
                TripletStreakBeforeMismatch = stat(mode + "TripletStreakBeforeMismatch"),
                AllBlocksCleared = stat(mode + "AllBlocksCleared"),
                AllBlocksClearedBeforeMismatch = stat(mode + "AllBlocksClearedBeforeMismatch"),
                TotalAllBlocksCleared = stat("Total" + mode + "AllBlocksCleared"),
                WildcardTriplets = stat(mode + "WildcardTriplets"),
                WildcardTripletsBeforeMismatch = stat(mode + "WildcardTripletsBeforeMismatch"),
                SegmentsClearedInRound = stat(mode + "SegmentsCleared"),
                TotalSegmentsCleared = stat("Total" + mode + "SegmentsCleared"),
                ResetsInRound = stat(mode + "ResetsInRound"),
                ResetsInSession = stat(mode + "ResetsInSession"),
                TotalResets = stat("TotalResets" + mode),
                TotalPlaytime = stat("SecondsElapsedSinceFirstBlockShotIn" + mode),
                TripletMade = stat(mode + "MatchMade"),
                TripletMissed = stat(mode + "MatchMissed"),
                BlockSmashed = stat(mode + "BlockSmashed"),
                WildcardSmashed = stat(mode + "WildcardSmashed"),
            };
        }
    }
}
