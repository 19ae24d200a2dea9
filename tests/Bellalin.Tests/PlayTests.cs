/*
 * Plays matches of several modes frame by frame and checks board changes, round and game outcomes,
 * and the stats they record. Start assembles a local session and a match from the program's
 * factories around a keyboard nobody presses, so every move comes from TakeAction calls. Run
 * advances session and match together in 0.05-second steps, RunUntil repeats that until a
 * condition holds, and Shoot moves the ship and fires. Story and infinipuzzle tests first build a
 * one-puzzle factory from strings made with Pack and Bits. The Collection attribute keeps these
 * tests from running in parallel with others of that collection, because some replace static state
 * such as AchievementTracker.Instance and Resources.RootFolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Xunit;
using static Bellalin.Tests.PuzzleDataTests;

namespace Bellalin.Tests
{
    /// <summary>
    /// Matches made by the program's MatchFactory for a local session, with the program's settings.
    /// Not beside the game the start tests run here: a completed quest records to the game's
    /// scoreboard service (Game.ScoreboardService), which the tests here set.
    /// </summary>
    [Collection("The game in this process")]
    public class PlayTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from fresh settings.
        /// Tests edit entries of MatchModesAvailable before Start selects one as MatchModeSettings.
        /// </summary>
        private readonly Settings settings = new Settings();
        private readonly Pad keyboard = new Pad();
        private readonly Events events = new Events();
        /// <summary>
        /// Set by Start. Both stay null in the tests that only work on a profile's stats, and
        /// Dispose checks for that.
        /// </summary>
        private LocalSession session;
        private IMatch match;

        /// <summary>
        /// A connected keyboard nobody presses.
        /// </summary>
        private sealed class Pad : LocalController
        {
            /// <summary>
            /// The keyboard id with every button up and every axis at zero, always reported
            /// connected, so the player moves only by the actions a test takes.
            /// </summary>
            public Pad() : base(ControllerId.Keyboard) { }
            public override PlatformType PlatformInputType { get { return PlatformType.Keyboard; } }
            protected override bool GetControllerConnected() { return true; }
            protected override bool GetButtonDown(InputType inputType) { return false; }
            protected override float GetAxisRaw(InputType inputType) { return 0f; }
        }

        private sealed class Sounds : ISoundPlayer
        {
            /// <summary>
            /// Reports each sound as played without playing anything.
            /// </summary>
            public bool Play(SoundEffect sound) { return true; }
            public bool Play(SoundEffect sound, SoundSource source) { return true; }
            public void Play(Music music) { }
            public void TogglePause(bool isPaused) { }
        }

        private sealed class Scores : IScoreboardService
        {
            /// <summary>
            /// Every call returns null; no test here reads a scoreboard result.
            /// </summary>
            public IScoreboardSetResult SaveHighScore(ScoreboardId modeType, IScore score) { return null; }
            public IScoreboardGetResult GetScores(IPlayerProfile profile, ScoreboardId scoreboardId, int pageOffset, int pageSize, ScoreboardType scoreboardType) { return null; }
            public IScoreboardGetResult FetchScores(ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageSize, IPlayerProfile profile) { return null; }
        }

        private sealed class Events : IEventTracker
        {
            /// <summary>
            /// Stays -1 until a story puzzle completes, then holds the reported level id, which the
            /// story test compares with the selected level.
            /// </summary>
            public int StoryLevelCompleted = -1;
            public void SetPrimaryUser(PlayerId playerId) { }
            public void BoardEmptied(PlayerId playerId, ModeType modeType) { }
            public void MultiplayerMatchEnd(PlayerId playerId, bool isWinner, ModeType modeType, int modifiers, int onlinePlayerCount, int nightmareBotCount) { }
            public void PracticePuzzleCompleted(PlayerId playerId, int levelId, int moves, int difficulty, float timeInSeconds) { }
            public void RankCompleted(PlayerId playerId, int completedRank) { }
            public void QuestCompleted(PlayerId playerId, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount) { }
            public void StoryPuzzleCompleted(PlayerId playerId, int levelId, int moves, float timeInSeconds, int completedQuestCount, int totalQuests, int completedLevelCount, int completedWorldsCount) { this.StoryLevelCompleted = levelId; }
            public void SkuUpgraded(PlayerId playerId, int oldSku, int newSku, Common.Models.Games.States.TrialExpired.UpsellReason upsellReason) { }
            public void FriendsKeyGenerated() { }
            public void FriendsKeyCopied() { }
        }

        [Fact]
        public void AMatchCountsDownBeforeItsRoundStarts()
        {
            this.Start(ModeType.Marathon, this.keyboard, null);
            // StartCountDown is used rather than StartRound. After two seconds the match is still
            // counting and the simulation is waiting; after five seconds in total, both are
            // playing.
            this.match.StartCountDown();

            this.Run(2f);
            Assert.Equal(MatchState.CountingDown, this.match.MatchState);
            Assert.Equal(SimulationState.WaitingToStart, this.match.Simulations[0].SimulationState);

            this.Run(3f);
            Assert.Equal(MatchState.Playing, this.match.MatchState);
            Assert.Equal(SimulationState.Playing, this.match.Simulations[0].SimulationState);
        }

        [Fact]
        public void ThreeShotsOfOneColourClearThoseBlocksAndScore()
        {
            this.Start(ModeType.Marathon, this.keyboard, null);
            // StartRound skips the countdown. The board then adds its starting rows over several
            // frames, which RunUntil waits out before the pattern is read.
            this.match.StartRound();
            ISimulation simulation = this.match.Simulations[0];
            IPlayer player = this.match.Players[0];
            this.RunUntil(() => !simulation.Board.HasPendingRowToAddForInitialConfiguration);
            // GetPotentialPattern names three blocks that would match; one shot into each of their
            // columns lands a matching triplet.
            List<IBlock> triplet = simulation.Pattern.GetPotentialPattern();
            Assert.Equal(3, triplet.Count);

            foreach (IBlock block in triplet)
            {
                this.Shoot(player, simulation, block.Column);
            }

            // Two seconds let the match resolve. Each pattern block must be gone from its column,
            // the round must count one match, and the primary stat must grow by at least three.
            this.Run(2f);
            Assert.All(triplet, block => Assert.DoesNotContain(block, simulation.Board.Columns[block.Column]));
            Assert.Equal(1, player.Stats.Get(StatType.MatchesInRound));
            Assert.True(simulation.PrimaryStat >= 3);
        }

        [Fact]
        public void WhenTheOthersLeaveTheLastPlayerWinsTheRoundAndWithItTheGame()
        {
            this.Start(ModeType.Elimination, this.keyboard, null);
            IPlayer host = this.session.Host;
            // Wins start one short of the game: if ScoreToWin were 3, wins would be set to 2, so
            // winning this round ends the game.
            host.Stats.Set(StatType.WinsInSession, this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin - 1);
            this.match.StartRound();
            this.Run(1f);

            // RevertToNone takes each robot out of the match and leaves the host as the last
            // player, which ends the round in the host's favour within the next second.
            foreach (IPlayer robot in this.match.Players.FindAll(player => player != host))
            {
                robot.RevertToNone(false);
            }

            this.Run(1f);
            // The game is over: the session is back in the lobby, the host's wins have reached
            // ScoreToWin, and the match's winner shows the host's avatar.
            Assert.Same(host, this.session.LastWinner);
            Assert.True(this.session.InLobby);
            Assert.Equal(MatchState.GameOverScreen, this.match.MatchState);
            Assert.Equal(this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin, host.Stats.Get(StatType.WinsInSession));
            Assert.Equal(host.AvatarType, this.match.Winner.AvatarType);
        }

        [Fact]
        public void AFreeplayGameGoesToThePlayerWhoseTripletReachesTheLimitAndCountsTheVictoryOverTheRobotAndItsLoss()
        {
            this.Start(ModeType.Freeplay, this.keyboard, null);
            IPlayer host = this.session.Host;
            List<IPlayer> robots = this.match.Players.FindAll(player => player != host);
            IPlayer robot = robots[0];
            // Only the first robot stays; the others are reverted, so the game is one against one.
            robots.Skip(1).ToList().ForEach(other => other.RevertToNone(false));
            // Both players start on a streak of two. Winning takes the host's streak and best to
            // three and resets the robot's streak to zero.
            host.Stats.Set(StatType.TotalMatchVictoriesConsecutiveFreeplay, 2);
            robot.Stats.Set(StatType.TotalMatchVictoriesConsecutiveFreeplay, 2);
            // Matches in session sit one short of ScoreToWin, so the single triplet below decides
            // the game.
            host.Stats.Set(StatType.MatchesInSession, this.settings.MatchModeSettings.MatchLimitSetting.ScoreToWin - 1);
            this.match.StartRound();
            ISimulation simulation = this.match.Simulations[0];
            this.RunUntil(() => !simulation.Board.HasPendingRowToAddForInitialConfiguration);
            foreach (IBlock block in simulation.Pattern.GetPotentialPattern())
            {
                this.Shoot(host, simulation, block.Column);
            }

            this.RunUntil(() => this.session.LastWinner != null);
            Assert.Same(host, this.session.LastWinner);
            Assert.Equal(MatchState.GameOverScreen, this.match.MatchState);
            // The remaining robot is the beginner, which is why the victory counts as one over the
            // beginner bot. The robot takes one loss and no victory.
            Assert.Equal(PlayerType.RobotBeginner, robot.PlayerType);
            Assert.Equal(1, host.Stats.Get(StatType.TotalMatchVictoriesFreeplay));
            Assert.Equal(3, host.Stats.Get(StatType.TotalMatchVictoriesConsecutiveFreeplay));
            Assert.Equal(3, host.Stats.Get(StatType.TotalMatchVictoriesConsecutiveBestFreeplay));
            Assert.Equal(1, host.Stats.Get(StatType.TotalMatchVictoriesOverBeginnerBotFreeplay));
            Assert.Equal(1, host.Stats.Get(StatType.TotalRoundVictoriesConsecutiveBattle));
            Assert.Equal(1, robot.Stats.Get(StatType.TotalMatchLossesFreeplay));
            Assert.Equal(0, robot.Stats.Get(StatType.TotalMatchVictoriesConsecutiveFreeplay));
            Assert.Equal(0, robot.Stats.Get(StatType.TotalMatchVictoriesFreeplay));
        }

        [Fact]
        public void ALostArcadeGameCountsAsALossAndARoundPlayedWithItsModifiers()
        {
            // Wildcards is enabled on the infinipuzzle mode's settings before Start selects them.
            // The round is therefore played with that modifier and records it as the favourite.
            this.settings.MatchModesAvailable[(int)ModeType.InfinitePuzzle].MatchLimitSetting.ConfigurationModifierSettings.SetModifier(ConfigurationModifier.Wildcards, ConfigurationModifierAvailability.Enabled);
            // Resources load from the test data folder; this static setting outlasts the test.
            UnityEngine.Resources.RootFolder = DataTests.ResourcesFolder;
            this.Start(ModeType.InfinitePuzzle, this.keyboard, DataTests.LoadPuzzles());
            this.match.StartRound();
            ISimulation simulation = this.match.Simulations[0];
            IPlayer player = this.match.Players[0];
            this.RunUntil(() => !simulation.Board.HasPendingRowToAddForInitialConfiguration);

            // A shot into each column in turn: a mismatch adds a row to every column, until the
            // board overflows.
            for (int shot = 0; shot < 500 && this.match.MatchState == MatchState.Playing; shot++)
            {
                // shot % 10 sends shots 0 to 4 right and shots 5 to 9 left, so the ship sweeps
                // back and forth across the board. The 500-shot cap bounds the loop in case the
                // board never overflows.
                player.TakeAction(0, shot % 10 < 5 ? ActionType.MoveShipRight : ActionType.MoveShipLeft, false);
                this.Run(0.3f);
                player.TakeAction(0, ActionType.Fire, false);
                this.Run(0.5f);
            }

            // Overflow ends the game with no winner. It counts one loss, one game played, and
            // Wildcards as the favourite modifier, stored as its int value.
            Assert.Equal(MatchState.GameOverScreen, this.match.MatchState);
            Assert.Null(this.session.LastWinner);
            Assert.Equal(1, player.Stats.Get(StatType.TotalMatchLossesInfinipuzzle));
            Assert.Equal(1, player.Stats.Get(StatType.TotalGamesPlayed));
            Assert.Equal((int)ConfigurationModifier.Wildcards, player.Stats.Get(StatType.InfinipuzzleFavoriteModifier));
        }

        [Fact]
        public void AGameWinPercentageIsTheShareOfGamesWon()
        {
            // Three wins and one loss give 3 / (3 + 1) = 75 percent.
            IStatTracker stats = ChallengesTests.NewProfile().Stats;
            stats.Set(StatType.TotalMatchVictoriesPuzzleRace, 3);
            stats.Set(StatType.TotalMatchLossesPuzzleRace, 1);
            Assert.Equal(75, stats.Get(StatType.PuzzleRaceGameWinPercentage));
        }

        [Fact]
        public void AnEliminationTripletStreakEndsWithItsRoundAndKeepsItsBest()
        {
            IStatTracker stats = ChallengesTests.NewProfile().Stats;
            stats.Set(StatType.EliminationTripletStreak, 4);
            // Resetting the round zeroes the current streak of 4, while the best streak keeps it.
            stats.ResetRoundStats();
            Assert.Equal(0, stats.Get(StatType.EliminationTripletStreak));
            Assert.Equal(4, stats.Get(StatType.BestEliminationTripletStreak));
        }

        [Fact]
        public void ARobotPlaysByItself()
        {
            // With NullController as host, the match's only player is a robot. The round runs
            // until the robot has made a match, which takes at least three missiles fired.
            this.Start(ModeType.Marathon, NullController.Instance, null);
            IPlayer robot = this.match.Players[0];
            Assert.True(robot.IsRobot);
            this.match.StartRound();

            this.RunUntil(() => robot.Stats.Get(StatType.MatchesInRound) > 0);
            Assert.True(robot.Stats.Get(StatType.MissilesFiredInSession) >= 3);
        }

        [Fact]
        public void AClearedStoryPuzzleIsMarkedOnTheProfileAndCountedAsAVictoryThatCompletesAQuest()
        {
            // One story puzzle: three reds in the first column, the others empty.
            string puzzle = "0" + Bits(0, 3) + Bits(0, 3) + Bits(0, 3) + Bits(0, 3);
            for (int column = 1; column < 5; column++)
            {
                puzzle += "1" + Bits(0, 6);
            }

            this.StartStoryPuzzle(puzzle);
            IPlayer player = this.match.Players[0];
            // The level index is moved to 1 after the match is made; the profile's selected level
            // follows it before the level is marked started.
            this.settings.PuzzleSettings.SelectedLevelIndex = 1;
            player.Profile.SelectedLevelId = this.settings.PuzzleSettings.SelectedLevelId;
            player.Profile.MarkCurrentLevelAsStarted();
            // Level 1-2's minimum-moves quest waits on a won story level.
            Challenge quest = ChallengeFactory.GetChallenge(ChallengeAndMedalId.C_MinMoves_0, new Challenge[1954], false);
            // The quest takes its starting value from the profile before it is made active in slot
            // 3, so the win counts against it.
            quest.CalculateStartingValue(quest, player.Profile);
            player.Challenges.ActiveChallenges[3] = quest;
            // A new achievement tracker and the scoreboard service replace static objects that the
            // completed quest reaches.
            AchievementTracker.Instance = new AchievementTracker(StoryTests.Fake.Of<IPlatformServices>());
            Game.ScoreboardService = new Scores();
            this.match.StartRound();
            this.RunUntil(() => !this.match.Simulations[0].Board.HasPendingRowToAddForInitialConfiguration);
            // Three shots into column 0 land on the three reds there.
            for (int shot = 0; shot < 3; shot++)
            {
                this.Shoot(player, this.match.Simulations[0], 0);
            }

            this.RunUntil(() => this.session.LastWinner != null);
            // The win marks the selected level cleared and reports that level id to Events. It
            // also counts one story victory, one solved puzzle and the completed quest.
            Assert.True(player.Profile.GetLevelStatus(this.settings.PuzzleSettings.SelectedLevelId).IsCleared());
            Assert.Equal(this.settings.PuzzleSettings.SelectedLevelId, this.events.StoryLevelCompleted);
            Assert.Same(player, this.session.LastWinner);
            Assert.Equal(1, player.Stats.Get(StatType.TotalMatchVictoriesStoryLevel));
            Assert.Equal(1, player.Stats.Get(StatType.TotalPuzzlesSolved));
            Assert.Contains(ChallengeAndMedalId.C_MinMoves_0, player.Challenges.CompletedChallengeIds);
        }

        [Fact]
        public void AStoryPuzzleLoadsWholeAndAMismatchOnItAddsARow()
        {
            // Six reds in the first column (taller than a random board's start), three blues in the second.
            string puzzle = "0" + Bits(3, 3) + Bits(0, 18) + "0" + Bits(0, 3) + Bits(1, 3) + Bits(1, 3) + Bits(1, 3);
            for (int column = 2; column < 5; column++)
            {
                puzzle += "1" + Bits(0, 6);
            }

            this.StartStoryPuzzle(puzzle);
            ISimulation simulation = this.match.Simulations[0];
            this.match.StartRound();
            this.RunUntil(() => !simulation.Board.HasPendingRowToAddForInitialConfiguration);
            // All six blocks of column 0 are present after the starting rows, which shows the
            // puzzle loads whole rather than trimmed to a start height.
            Assert.Equal(6, simulation.Board.Columns[0].Count);

            // One shot into column 0 and one into column 1 do not make a match. The mismatch
            // brings in a row, seen in column 4, which the puzzle left empty.
            this.Shoot(this.match.Players[0], simulation, 0);
            this.Shoot(this.match.Players[0], simulation, 1);
            this.Run(2f);
            Assert.True(simulation.HasMadeMismatch);
            Assert.NotEmpty(simulation.Board.Columns[4]);
        }

        [Fact]
        public void AnInfinipuzzleTallerThanTheRowsItStartsOnBringsItsLastRowInLater()
        {
            // Three reds over a blue in the first column, a blue alone at the foot of the others;
            // the board starts on the first three rows.
            string puzzle = "0" + Bits(1, 3) + Bits(0, 3) + Bits(0, 3) + Bits(0, 3) + Bits(1, 3);
            for (int column = 1; column < 5; column++)
            {
                puzzle += "0" + Bits(1, 3) + Bits(7, 3) + Bits(7, 3) + Bits(7, 3) + Bits(1, 3);
            }

            byte[] file = Pack("11111" + puzzle + "00000" + "00000");
            // The loader ignores the requested index and bit offset and always reads at offset 5
            // of this file, so every infinipuzzle request yields this puzzle.
            var puzzles = new PuzzleModeFactory((IPuzzleModeFactory f, int index, int bitOffset, int? removals, out PuzzleData data) => f.LoadPuzzleFromBinaryData(5, file, removals, out data), null);
            UnityEngine.Resources.RootFolder = DataTests.ResourcesFolder;
            // The index maps come from the game's infinipuzzle data asset, loaded from the
            // resources folder set just above.
            puzzles.AddPuzzleIndexMaps(PuzzleFormat.ArcadeInfinipuzzle, ((UnityEngine.TextAsset)UnityEngine.Resources.LoadAsync<UnityEngine.TextAsset>("PuzzleData/InfinipuzzleData").asset).bytes);
            puzzles.InitializePlayedPuzzlesCache();
            // Starting on three rows leaves the puzzle's last row to arrive later.
            this.settings.MatchModesAvailable[(int)ModeType.InfinitePuzzle].StartingNumberOfRows = 3;
            this.Start(ModeType.InfinitePuzzle, this.keyboard, puzzles);
            ISimulation simulation = this.match.Simulations[0];
            this.match.StartRound();
            this.RunUntil(() => !simulation.Board.HasPendingRowToAddForInitialConfiguration);

            // The reds, then the three rows of bonus wildcards that clearing the board brings.
            for (int shot = 0; shot < 18; shot++)
            {
                // After three shots at column 0, shot % 5 sends shots 3 to 17 to columns 3, 4, 0,
                // 1, 2 and round again, so each column gets three shots.
                this.Shoot(this.match.Players[0], simulation, shot < 3 ? 0 : shot % 5);
            }

            this.Run(2f);
            // Wildcards and blocks that can't be smashed are left out. The five blocks that remain
            // must all be blue, from the row that came in later.
            List<IBlock> colours = simulation.Board.Columns.SelectMany(column => column).Where(block => block.BlockType.IsSmashable() && block.BlockType != BlockType.Wildcard).ToList();
            Assert.Equal(5, colours.Count);
            Assert.All(colours, block => Assert.Equal(BlockType.Blue, block.BlockType));
        }

        [Fact]
        public void HeartbeatAddsARowEachTimeItsWaitRunsOutAndEachWaitIsShorter()
        {
            this.Start(ModeType.Heartbeat, this.keyboard, null);
            ISimulation simulation = this.match.Simulations[0];
            this.match.StartRound();
            // Arrival times are the moments the total block count changes. The count is sampled
            // every 0.05 seconds, for at most 20 seconds or until two arrivals are seen.
            var arrivals = new List<float>();
            int blocks = simulation.Board.Columns.Sum(column => column.Count);
            for (float time = 0.05f; arrivals.Count < 2 && time < 20f; time += 0.05f)
            {
                this.Run(0.05f);
                // The left operand reads the old count before the assignment stores the new one,
                // so the test is true exactly when the count changed in this step.
                if (blocks != (blocks = simulation.Board.Columns.Sum(column => column.Count)))
                {
                    arrivals.Add(time);
                }
            }

            Assert.Equal(2, arrivals.Count);
            // The first row must come at HeartbeatInitialTime, allowing 0.01 seconds early for
            // float drift and up to two 0.05-second steps late. The gap to the second row must be
            // shorter than that first wait.
            Assert.InRange(arrivals[0], this.settings.MatchModeSettings.HeartbeatInitialTime - 0.01f, this.settings.MatchModeSettings.HeartbeatInitialTime + 0.1f);
            Assert.True(arrivals[1] - arrivals[0] < arrivals[0], "second row " + (arrivals[1] - arrivals[0]) + " s after the first");
        }

        /// <summary>
        /// Ends the match as the program does when it leaves one, which frees what boards hold
        /// across matches (the final-shot slowdown).
        /// </summary>
        public void Dispose()
        {
            // Tests that never call Start have no match. For the others, the match is shut down
            // before its session is disposed.
            if (this.match != null)
            {
                this.match.Shutdown();
                this.session.Dispose();
            }
        }

        /// <summary>
        /// As the program starts a mode: the mode's settings, a local session for the host's
        /// controller, the match, then the game.
        /// </summary>
        private void Start(ModeType modeType, IController host, IPuzzleModeFactory puzzles)
        {
            // The pools are initialized on each start. MatchModeSettings then becomes the mode's
            // entry itself, so any changes made to that entry earlier in the test apply.
            PoolManager.Initialize(this.settings.GameServiceSettings);
            this.settings.MatchModeSettings = this.settings.MatchModesAvailable[(int)modeType];
            var sounds = new Sounds();
            var input = new InputManager(new List<IController> { this.keyboard });
            var profiles = new PlayerProfileFactory(null, this.settings, new NullPlayerRepository(), new ChallengesTests.FullEntitlementManager());
            var players = new PlayerFactory(new PlayerBrainFactory(input, this.settings), profiles);
            // The session belongs to the host's controller and receives the puzzle factory, which
            // is null in the tests whose modes are played without one.
            this.session = new LocalSession(host, input, new NotificationFactory(this.settings), new NotificationManager(), players, profiles, puzzles, this.settings);
            var matches = new MatchFactory(this.settings, new SimulationFactory(sounds, this.settings, puzzles), new Scores(), sounds, null, new NullRecordingRepository(), this.events);
            // The match is made from the session before StartGame, and its simulations get the
            // same puzzle factory.
            this.match = matches.CreateMatch(this.session);
            this.session.StartGame();
        }

        /// <summary>
        /// The first level of world 1 as the story plays it, on the one puzzle whose columns are
        /// given (no floating blockers).
        /// </summary>
        private void StartStoryPuzzle(string columns)
        {
            // The puzzle is wrapped as in the infinipuzzle test, but here the loader reads at the
            // bit offset the index map gives.
            byte[] file = Pack("11111" + columns + "00000" + "00000");
            var puzzles = new PuzzleModeFactory((IPuzzleModeFactory f, int index, int bitOffset, int? removals, out PuzzleData data) => f.LoadPuzzleFromBinaryData(bitOffset, file, removals, out data), null);
            puzzles.AddPuzzleIndexMaps(PuzzleFormat.StoryMain, Pack(Bits(1, 30) + Bits(2, 8) + Bits(5, 20)));
            puzzles.InitializePlayedPuzzlesCache();
            // World 1 is set on both the story mode's avatar selector and the puzzle settings,
            // with level 0 and puzzle 0 of the main story format.
            var world = new World1();
            ((PuzzleAvatarSelector)this.settings.MatchModesAvailable[(int)ModeType.StandardStoryPuzzle].AvatarSelector).CurrentWorld = world;
            this.settings.PuzzleSettings = new PuzzleSettings { SelectedWorld = world, SelectedLevelIndex = 0, PuzzleFormat = PuzzleFormat.StoryMain, PuzzleId = 0 };
            this.Start(ModeType.StandardStoryPuzzle, this.keyboard, puzzles);
        }

        private void Run(float seconds)
        {
            // Time advances in fixed 0.05-second steps, updating the session before the match in
            // each step. Run(0.05f) is one step and Run(1f) about twenty, since float drift in the
            // sum can add a step.
            for (float time = 0f; time < seconds; time += 0.05f)
            {
                this.session.Update(0.05f);
                this.match.Update(0.05f);
            }
        }

        private void RunUntil(Func<bool> isDone)
        {
            // At most 4000 steps, or 200 seconds of game time. On timeout it returns without
            // failing, leaving the next assertion to fail.
            for (int step = 0; step < 4000 && !isDone(); step++)
            {
                this.Run(0.05f);
            }
        }

        /// <summary>
        /// Steps the ship to the column, then fires and lets the missile land.
        /// </summary>
        private void Shoot(IPlayer player, ISimulation simulation, int column)
        {
            // The ship moves one column per action, with 0.3 seconds after each, so going from
            // column 0 to column 3 takes three moves.
            while (simulation.Ship.Column != column)
            {
                player.TakeAction(0, simulation.Ship.Column < column ? ActionType.MoveShipRight : ActionType.MoveShipLeft, false);
                this.Run(0.3f);
            }

            // TakeAction must return Fire for the shot; one more second then lets the missile land
            // before the next shot.
            Assert.Equal(ActionType.Fire, player.TakeAction(0, ActionType.Fire, false));
            this.Run(1f);
        }
    }
}
