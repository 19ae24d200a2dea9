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
        /// <summary>
        /// Every mode's board is 5 columns by 12 rows, and NumberOfRows is also the row count
        /// CreateMode gives puzzle boards.
        /// </summary>
        private const int NumberOfColumns = 5;
        private const int NumberOfRows = 12;
        /// <summary>
        /// Sizes the multiplayer slot list and the boss battle, so the slot array in Multiplayer
        /// has to keep this many entries.
        /// </summary>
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
            // Enumerable.Range takes a start and a count, so this yields (int)TheKing + 1
            // consecutive values starting at GoblinKing. The enum's order decides which avatars
            // fall in.
            this.AvatarsAvailable = Enumerable.Range((int)AvatarType.GoblinKing, (int)AvatarType.TheKing + 1).Select(i => (AvatarType)i).ToArray();
            this.SinglePlayerModes = new[] { ModeType.Marathon, ModeType.Heartbeat, ModeType.InfinitePuzzle };
            this.MultiPlayerModes = new[] { ModeType.Freeplay, ModeType.Elimination, ModeType.PuzzleRace, ModeType.TugOfWar };
            // This is the same array instance as MultiPlayerModes, so writing an element of one
            // changes the other.
            this.OnlineMultiPlayerModes = this.MultiPlayerModes;
            // Indexed by PlayerType, so entries follow that enum's order, and the first two slots
            // have no computer opponent and stay null. From Beginner to Nightmare every wait
            // shrinks and random movement falls from 0.4 to 0.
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
            // Must run before the next line, which looks Marathon up by its ModeType index.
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
            // Rebuilding does not touch MatchModeSettings, which keeps the object it held before.
            var story = new PuzzleAvatarSelector();
            var anyAvatar = new PlayerAvatarSelector();
            var solo = new MatchPlayerSettings(1, 1, false);

            var freeplay = this.CreateMode(ModeType.Freeplay, StringId.Freeplay, StringId.TripletBasedWinLimit, StatType.MatchesInSession, null, null, StringId.OneMostMatchesScoreType, StringId.MostMatchesScoreType, null, new[] { "Freeplay", "Battle" }, PuzzleFormat.None,
                new MatchModeLimitSettings(new[] { 0, 10, 20, 30 }, null, StringId.WinLimit, StringId.WinLimitOption, 1, true, new ConfigurationModifierSettings(), false), this.Multiplayer(), anyAvatar);
            // Freeplay overrides CreateMode's single life with -1. It respawns after a flat 1.5 s
            // whatever the number of deaths, instead of CreateMode's 3 s.
            freeplay.NumberOfLives = -1;
            freeplay.TimeForRespawn = deaths => 1.5f;
            var elimination = this.CreateMode(ModeType.Elimination, StringId.Elimination, StringId.RoundBasedWinLimit, StatType.WinsInSession, null, null, StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType, null, new[] { "Elimination", "Battle" }, PuzzleFormat.None,
                new MatchModeLimitSettings(new[] { 1, 3, 5, 7 }, null, StringId.MatchLimit, StringId.MatchLimitOption, 1, true, new ConfigurationModifierSettings(), false), this.Multiplayer(), anyAvatar);
            var puzzleRace = this.CreateMode(ModeType.PuzzleRace, StringId.PuzzleRace, StringId.RoundBasedWinLimit, StatType.WinsInSession, null, null, StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType, null, new[] { "PuzzleRace" }, PuzzleFormat.Multiplayer,
                new MatchModeLimitSettings(new[] { 1, 3, 5, 7 }, null, StringId.MatchLimit, StringId.MatchLimitOption, 1, true, new ConfigurationModifierSettings(), true), this.Multiplayer(), anyAvatar);
            puzzleRace.LoadBoardFromPuzzleFactory = true;
            puzzleRace.CanResetPuzzle = true;
            // Puzzle race replaces CreateMode's Random targeter with Null, and tug of war below
            // sets NewPuzzleSegmentToLowestNumberOfBoards instead.
            puzzleRace.SimulationTargeterType = SimulationTargeterType.Null;
            var tugOfWar = this.CreateMode(ModeType.TugOfWar, StringId.TugOfWar, StringId.RoundBasedWinLimit, StatType.WinsInSession, null, null, StringId.OneFirstToNWinsScoreType, StringId.FirstToNWinsScoreType, null, new[] { "TugOfWar" }, PuzzleFormat.TugOfWar,
                new MatchModeLimitSettings(new[] { 1, 3, 5, 7 }, null, StringId.MatchLimit, StringId.MatchLimitOption, 1, false, new ConfigurationModifierSettings(), true), this.Multiplayer(), anyAvatar);
            tugOfWar.LoadBoardFromPuzzleFactory = true;
            tugOfWar.CanResetPuzzle = true;
            tugOfWar.NewRowAdditionStyle = NewRowAdditionStyle.TugOfWar;
            tugOfWar.SimulationTargeterType = SimulationTargeterType.NewPuzzleSegmentToLowestNumberOfBoards;

            var marathon = this.CreateMode(ModeType.Marathon, StringId.Marathon, StringId.Empty, StatType.MarathonScoreInRound, StatType.MarathonScoreInRound, StatType.BestMarathonScoreInRound, StringId.OneMostBlocksScoreType, StringId.MostBlocksScoreType, ScoreboardId.Marathon, new[] { "Marathon" }, PuzzleFormat.None, NoLimits(), solo, anyAvatar);
            var heartbeat = this.CreateMode(ModeType.Heartbeat, StringId.Heartbeat, StringId.Empty, StatType.HeartbeatScoreInRound, StatType.HeartbeatScoreInRound, StatType.BestHeartbeatScoreInRound, StringId.OneMostBlocksScoreType, StringId.MostBlocksScoreType, ScoreboardId.Heartbeat, new[] { "Heartbeat" }, PuzzleFormat.None, NoLimits(), solo, anyAvatar);
            heartbeat.HeartbeatInitialTime = 6f;
            heartbeat.HeartbeatAccelerationTime = 0.1f;
            var infinipuzzle = this.CreateMode(ModeType.InfinitePuzzle, StringId.Infinipuzzle, StringId.Empty, StatType.InfinipuzzleSegmentsCleared, StatType.InfinipuzzleSegmentsCleared, StatType.BestInfinipuzzleSegmentsCleared, StringId.NumberOfSegmentsScoreType, StringId.NumberOfSegmentsScoreType, ScoreboardId.Infinipuzzle, new[] { "Infinipuzzle" }, PuzzleFormat.ArcadeInfinipuzzle, NoLimits(), solo, anyAvatar);
            infinipuzzle.LoadBoardFromPuzzleFactory = true;
            infinipuzzle.ResetPuzzleFormatAtRoundSetup = true;
            infinipuzzle.GetNewPuzzleIDWhenBoardCleared = true;
            infinipuzzle.NewRowAdditionStyle = NewRowAdditionStyle.BurstOfSmallPuzzlesInfinite;
            infinipuzzle.IsConfigurationModifierConfigurableArcadeMode = true;
            infinipuzzle.OnlyAllowOneModifierAndAllBinary = true;

            // Story levels and boss battles share PuzzleFormat.StoryMain and differ only in player
            // settings and stat names.
            var storyPuzzle = this.CreateStoryMode(ModeType.StandardStoryPuzzle, PuzzleFormat.StoryMain, NoLimits(), story, "StoryLevel", "StoryModePuzzle");
            // Stat names are tried in order, and the first that matches a StatType wins for each
            // stat. So practice puzzles take StoryPracticePuzzles stats before StoryPracticePuzzle
            // and PracticePuzzle ones.
            var practicePuzzle = this.CreateStoryMode(ModeType.PracticePuzzle, PuzzleFormat.DifficultPracticePuzzles, NoLimits(), story, "StoryPracticePuzzles", "StoryPracticePuzzle", "PracticePuzzle");
            practicePuzzle.GetNewPuzzleIDWhenBoardCleared = true;
            var bossBattle = this.CreateStoryMode(ModeType.PuzzleBossBattle, PuzzleFormat.StoryMain, NoLimits(), story, "StoryModeBossBattle");
            // The boss battle replaces the one-player settings with NumberOfPlayers slots and no
            // starting bot list.
            bossBattle.MatchPlayerSettings = new MatchPlayerSettings(NumberOfPlayers, 1, false, false, null);
            var storyInfinipuzzle = this.CreateStoryMode(ModeType.InfinitePuzzleStory, PuzzleFormat.StoryInfinipuzzle,
                new MatchModeLimitSettings(new[] { 3, 4, 12 }, null, StringId.Empty, StringId.Empty, 0, false, new ConfigurationModifierSettings(), false), story, "StoryInfinipuzzle", "StoryModeInfinipuzzle");
            storyInfinipuzzle.NewRowAdditionStyle = NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit;

            // Position equals (int)ModeType: Freeplay is 0, Marathon 1 and so on. Lookups such as
            // the constructor's MatchModesAvailable[(int)ModeType.Marathon] depend on this order
            // matching the enum.
            this.MatchModesAvailable = new[] { freeplay, marathon, storyPuzzle, practicePuzzle, elimination, heartbeat, puzzleRace, infinipuzzle, bossBattle, tugOfWar, storyInfinipuzzle };
        }

        /// <summary>
        /// Acts only on the mode currently in MatchModeSettings and leaves other modes' modifiers
        /// as they are. After switching modes, another call is needed for the same effect.
        /// </summary>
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
            // These flags stay set on the ExpoSettings object, since nothing in this class clears
            // them. Only a new Settings starts again from the constructor values.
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
            // Only the exit option is hidden, and the multiplayer expo flags keep whatever value
            // they had.
            this.ExpoSettings.NeverShowExitOption = true;
        }

        /// <summary>
        /// A computer opponent: how long it waits before a round, after a move and after a shot,
        /// how often it moves at random, and neutral weights (1) for every modifier.
        /// </summary>
        private static AISettings CreateAISettings(float roundStartTime, float postMoveTime, float postFireTime, float randomMovementProbability, string name)
        {
            // This is a factory, not one array: every call builds a fresh 4 × 12 table of 1s. The
            // tables passed below never share storage, so tuning one leaves the others as they
            // are.
            Func<float[][]> weights = () => Enumerable.Range(0, 4).Select(patternCount => Enumerable.Repeat(1f, 12).ToArray()).ToArray();
            // Derived values for Medium (post-move 0.25, post-fire 0.15, random 0.2): 0.3 =
            // post-fire × 2, 1.0 = post-move × 4, 0.1 = random / 2. randomMovementProbability <
            // 0.3 is true for Medium, Hard and Nightmare, and false for Beginner (0.4) and Easy
            // (0.3, not below).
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
            // One entry per slot, NumberOfPlayers long; the first slot gets no bot.
            return new MatchPlayerSettings(NumberOfPlayers, 2, true, true, new PlayerType?[] { null, PlayerType.RobotBeginner, PlayerType.RobotBeginner, PlayerType.RobotBeginner });
        }

        private MatchModeSettings CreateStoryMode(ModeType modeType, PuzzleFormat puzzleFormat, MatchModeLimitSettings limits, IAvatarSelector avatarSelector, params string[] statNames)
        {
            // Story modes pass no primary, highscore or best stat, so CreateMode gives them
            // WinsInSession as their victory stat and no scoreboard.
            var mode = this.CreateMode(modeType, StringId.StoryModeName, StringId.Empty, null, null, null, StringId.OneLeastResetsScoreType, StringId.LeastResetsScoreType, null, statNames, puzzleFormat, limits, new MatchPlayerSettings(1, 1, false), avatarSelector);
            mode.LoadBoardFromPuzzleFactory = true;
            mode.CanResetPuzzle = true;
            mode.ShowHint = true;
            return mode;
        }

        /// <summary>
        /// One mode's rules: a board of 5 columns by 12 rows (a puzzle loads whole, cut only where
        /// the board ends; a random board starts on 4 rows) with unlimited mistakes, one life,
        /// and the stats named after the mode (statNames) where such stats exist. Single-player
        /// rounds open on the quest card, multiplayer ones on the countdown; only boards that are
        /// not puzzles get bonus blocks when cleared.
        /// </summary>
        private MatchModeSettings CreateMode(ModeType modeType, StringId modeName, StringId modeWinLimit, StatType? primaryStat, StatType? highscoreStat, StatType? bestHighscoreStat, StringId oneStatLabel, StringId statLabel, ScoreboardId? scoreboardId, string[] statNames, PuzzleFormat puzzleFormat,
            MatchModeLimitSettings limits, MatchPlayerSettings players, IAvatarSelector avatarSelector)
        {
            // Freeplay's victory stat is MatchesInSession and Marathon's MarathonScoreInRound;
            // only modes without a primary stat get WinsInSession.
            var victoryStat = primaryStat ?? StatType.WinsInSession;
            // Boards with PuzzleFormat.None get 4 and 6 where puzzle formats get NumberOfRows for
            // both, which lets a puzzle load whole. For example, Marathon gets 4 and 6,
            // Infinipuzzle 12 and 12. A scoreboard is used exactly when scoreboardId has a value.
            return new MatchModeSettings(modeType, modeName, modeWinLimit, players.IsMultiplayer, ClearEffect.RoundOver, BlockType.Purple, NumberOfColumns, NumberOfRows, 3, 3, puzzleFormat == PuzzleFormat.None ? 4 : NumberOfRows, puzzleFormat == PuzzleFormat.None ? 6 : NumberOfRows,
                1, -1, primaryStat, primaryStat, highscoreStat, bestHighscoreStat, new[] { victoryStat }, 0f, 0f, deaths => 3f,
                victoryStat, statLabel, oneStatLabel, statLabel, oneStatLabel, players.IsMultiplayer, players.IsMultiplayer, true, !players.IsMultiplayer, false, SimulationTargeterType.Random, false, scoreboardId.HasValue, scoreboardId,
                10, 0f, 0, true, true, true, limits, CreateStatSettings(players.IsMultiplayer, statNames), avatarSelector,
                NewRowAdditionStyle.Standard, 3, puzzleFormat, false, players, puzzleFormat == PuzzleFormat.None, 2,
                NumberOfRows, true, true, 0, false, true,
                false, false, false, false, false, false, true, true, 1f);
        }

        /// <summary>
        /// The per-mode stats follow the stat names: Marathon's triplet streak is
        /// MarathonTripletStreak, its playtime SecondsElapsedSinceFirstBlockShotInMarathon. A stat
        /// is named after the first of the mode's names that gives one (Freeplay's round streak is
        /// TotalRoundVictoriesConsecutiveBattle, a story level's victories
        /// TotalMatchVictoriesStoryLevel and its triplets StoryModePuzzleMatchMade); a stat the mode
        /// does not have stays Null. A multiplayer mode keeps its round results and its results
        /// against each kind of opponent, a single-player mode its game results only.
        /// </summary>
        private static MatchModeStatSettings CreateStatSettings(bool isMultiplayer, string[] names)
        {
            // Tries the format with each name in order and keeps the first that parses. This
            // Enum.TryParse overload is case-sensitive, so a name must match the StatType spelling
            // exactly. With Freeplay's names, "TotalRoundVictoriesConsecutive{0}" tries the
            // Freeplay form first, then the Battle one.
            Func<string, StatType> stat = format =>
            {
                foreach (string name in names)
                {
                    StatType statType;
                    if (Enum.TryParse(string.Format(format, name), out statType))
                    {
                        return statType;
                    }
                }

                // If no name gives a match, or names is empty, the stat is Null.
                return StatType.Null;
            };

            // Arguments are positional and many look alike, so a stat placed one slot off still
            // compiles and fills the wrong field. The single-player list puts Null in its fifth
            // and last slots.
            if (!isMultiplayer)
            {
                return new MatchModeStatSettings(stat("TotalMatchVictories{0}"), stat("TotalMatchLosses{0}"), stat("{0}ResetsInSession"), stat("TotalResets{0}"), StatType.Null,
                    stat("{0}ScoreInRound"), stat("{0}ScoreBeforeMismatch"), stat("{0}TripletStreak"), stat("{0}TripletStreakBeforeMismatch"), stat("{0}AllBlocksCleared"), stat("{0}AllBlocksClearedBeforeMismatch"), stat("Total{0}AllBlocksCleared"),
                    stat("{0}WildcardTriplets"), stat("{0}WildcardTripletsBeforeMismatch"), stat("{0}SegmentsCleared"), stat("Total{0}SegmentsCleared"), stat("SecondsElapsedSinceFirstBlockShotIn{0}"),
                    stat("{0}MatchMade"), stat("{0}MatchMissed"), stat("{0}BlockSmashed"), stat("{0}WildcardSmashed"), StatType.Null);
            }

            // The multiplayer list covers rounds and matches against each bot level and against
            // lower- and higher-ranked humans. Only match results have a draws stat. Nightmare
            // adds a three-bot victory stat, and lower-ranked humans a network-victory stat.
            return new MatchModeStatSettings(
                stat("TotalRoundVictories{0}"), stat("TotalRoundVictoriesConsecutive{0}"), stat("TotalRoundVictoriesConsecutiveBest{0}"), stat("TotalRoundLosses{0}"),
                stat("TotalMatchVictories{0}"), stat("TotalMatchVictoriesConsecutive{0}"), stat("TotalMatchVictoriesConsecutiveBest{0}"), stat("TotalMatchLosses{0}"),
                stat("TotalRoundVictoriesOverBeginnerBot{0}"), stat("TotalRoundVictoriesOverBeginnerBotConsecutive{0}"), stat("TotalRoundVictoriesOverBeginnerBotConsecutiveBest{0}"), stat("TotalRoundLossesToBeginnerBot{0}"),
                stat("TotalMatchVictoriesOverBeginnerBot{0}"), stat("TotalMatchVictoriesOverBeginnerBotConsecutive{0}"), stat("TotalMatchVictoriesOverBeginnerBotConsecutiveBest{0}"), stat("TotalMatchDrawsWithBeginnerBot{0}"), stat("TotalMatchLossesToBeginnerBot{0}"),
                stat("TotalRoundVictoriesOverEasyBot{0}"), stat("TotalRoundVictoriesOverEasyBotConsecutive{0}"), stat("TotalRoundVictoriesOverEasyBotConsecutiveBest{0}"), stat("TotalRoundLossesToEasyBot{0}"),
                stat("TotalMatchVictoriesOverEasyBot{0}"), stat("TotalMatchVictoriesOverEasyBotConsecutive{0}"), stat("TotalMatchVictoriesOverEasyBotConsecutiveBest{0}"), stat("TotalMatchDrawsWithEasyBot{0}"), stat("TotalMatchLossesToEasyBot{0}"),
                stat("TotalRoundVictoriesOverMediumBot{0}"), stat("TotalRoundVictoriesOverMediumBotConsecutive{0}"), stat("TotalRoundVictoriesOverMediumBotConsecutiveBest{0}"), stat("TotalRoundLossesToMediumBot{0}"),
                stat("TotalMatchVictoriesOverMediumBot{0}"), stat("TotalMatchVictoriesOverMediumBotConsecutive{0}"), stat("TotalMatchVictoriesOverMediumBotConsecutiveBest{0}"), stat("TotalMatchDrawsWithMediumBot{0}"), stat("TotalMatchLossesToMediumBot{0}"),
                stat("TotalRoundVictoriesOverHardBot{0}"), stat("TotalRoundVictoriesOverHardBotConsecutive{0}"), stat("TotalRoundVictoriesOverHardBotConsecutiveBest{0}"), stat("TotalRoundLossesToHardBot{0}"),
                stat("TotalMatchVictoriesOverHardBot{0}"), stat("TotalMatchVictoriesOverHardBotConsecutive{0}"), stat("TotalMatchVictoriesOverHardBotConsecutiveBest{0}"), stat("TotalMatchDrawsWithHardBot{0}"), stat("TotalMatchLossesToHardBot{0}"),
                stat("TotalRoundVictoriesOverNightmareBot{0}"), stat("TotalRoundVictoriesOverNightmareBotConsecutive{0}"), stat("TotalRoundVictoriesOverNightmareBotConsecutiveBest{0}"), stat("TotalRoundLossesToNightmareBot{0}"),
                stat("TotalMatchVictoriesOverNightmareBot{0}"), stat("TotalMatchVictoriesOverThreeNightmareBots{0}"), stat("TotalMatchVictoriesOverNightmareBotConsecutive{0}"), stat("TotalMatchVictoriesOverNightmareBotConsecutiveBest{0}"), stat("TotalMatchDrawsWithNightmareBot{0}"), stat("TotalMatchLossesToNightmareBot{0}"),
                stat("TotalRoundVictoriesOverLowerRankedHuman{0}"), stat("TotalRoundVictoriesOverLowerRankedHumanConsecutive{0}"), stat("TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest{0}"), stat("TotalRoundLossesToLowerRankedHuman{0}"),
                stat("TotalMatchVictoriesOverLowerRankedHuman{0}"), stat("TotalMatchVictoriesOverLowerRankedHumanConsecutive{0}"), stat("TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest{0}"), stat("TotalMatchVictoriesOverNetworkHuman{0}"), stat("TotalMatchDrawsWithLowerRankedHuman{0}"), stat("TotalMatchLossesToLowerRankedHuman{0}"),
                stat("TotalRoundVictoriesOverHigherRankedHuman{0}"), stat("TotalRoundVictoriesOverHigherRankedHumanConsecutive{0}"), stat("TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest{0}"), stat("TotalRoundLossesToHigherRankedHuman{0}"),
                stat("TotalMatchVictoriesOverHigherRankedHuman{0}"), stat("TotalMatchVictoriesOverHigherRankedHumanConsecutive{0}"), stat("TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest{0}"), stat("TotalMatchDrawsWithHigherRankedHuman{0}"), stat("TotalMatchLossesToHigherRankedHuman{0}"),
                stat("{0}ResetsInRound"), stat("{0}ResetsInSession"), stat("TotalResets{0}"), StatType.Null,
                stat("{0}ScoreInRound"), stat("{0}ScoreBeforeMismatch"), stat("{0}TripletStreak"), stat("{0}TripletStreakBeforeMismatch"), stat("{0}AllBlocksCleared"), stat("{0}AllBlocksClearedBeforeMismatch"), stat("Total{0}AllBlocksCleared"),
                stat("{0}WildcardTriplets"), stat("{0}WildcardTripletsBeforeMismatch"), stat("{0}SegmentsCleared"), stat("Total{0}SegmentsCleared"), stat("SecondsElapsedSinceFirstBlockShotIn{0}"),
                stat("{0}MatchMade"), stat("{0}MatchMissed"), stat("{0}BlockSmashed"), stat("{0}WildcardSmashed"));
        }
    }
}
