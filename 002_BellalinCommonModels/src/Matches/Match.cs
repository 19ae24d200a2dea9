using System;
using System.Collections.Generic;

using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches
{
    /// <summary>
    /// Runs one match: a simulation per player, the countdown, the rounds and who wins them. The
    /// players' actions are carried out on their simulations here, attacks go to the session as
    /// match actions, and the session's round changes drive the next round or the game-over
    /// screen. A cleared story puzzle is recorded on the winner's profile.
    /// </summary>
    public class Match : IMatch
    {
        /// <summary>
        /// The game runs at this speed while a winning final shot flies.
        /// </summary>
        private const float FinalShotGameSpeed = 0.5f;

        private readonly ISession session;
        private readonly ISettings settings;
        private readonly ISimulationFactory simulationFactory;
        private readonly ICountingDownFactory countingDownFactory;
        private readonly ScoreKeeper scoreKeeper;
        private readonly IEventTracker eventTracker;
        private readonly StateManager<IState> states;
        private readonly Winner winner;
        private readonly TugOfWarPuzzleManager tugOfWarPuzzleManager;
        /// <summary>
        /// Simulations added since they were last collected; each is handed out only once.
        /// </summary>
        private readonly List<ISimulation> newSimulations;

        /// <summary>
        /// The boards playing this round: those active when it started, plus anyone who joined
        /// during it.
        /// </summary>
        private List<ISimulation> roundSimulations;
        /// <summary>
        /// The first puzzle board cleared in this round; it wins the round ahead of any other
        /// check.
        /// </summary>
        private ISimulation emptiedSimulation;
        private float roundTime;
        private float timeTillNextRound;
        private bool isPaused;
        /// <summary>
        /// Counts updates; attacks are stamped with it.
        /// </summary>
        private uint tick;

        public Match(ISession session, ISettings settings, ISimulationFactory simulationFactory, ICountingDownFactory countingDownFactory, ScoreKeeper scoreKeeper, ISoundPlayer soundPlayer, IRecordingRepository recordingRepository, IEventTracker eventTracker)
        {
            this.session = session;
            this.settings = settings;
            this.simulationFactory = simulationFactory;
            this.countingDownFactory = countingDownFactory;
            this.scoreKeeper = scoreKeeper;
            this.eventTracker = eventTracker;
            this.states = new StateManager<IState>();
            this.winner = new Winner(soundPlayer);
            // The winner display starts from the session's active avatar.
            this.winner.MarkLastWinner(session.ActiveAvatar);
            this.tugOfWarPuzzleManager = new TugOfWarPuzzleManager();
            this.newSimulations = new List<ISimulation>();
            this.roundSimulations = new List<ISimulation>();
            this.Simulations = new List<ISimulation>();
            this.Players = new List<IPlayer>();
            this.MatchState = MatchState.Configuring;
            this.IsActive = true;

            // Both handlers are removed again in Shutdown.
            this.session.RoundChange += this.OnRoundChange;
            this.session.MatchAction += this.OnMatchAction;
        }

        public List<ISimulation> Simulations { get; private set; }

        public List<IPlayer> Players { get; private set; }

        public ConfigurationModifierSettings ConfigurationModifierSettings
        {
            get { return this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings; }
        }

        public StringId ModeName
        {
            get { return this.settings.MatchModeSettings.ModeName; }
        }

        public bool HasStarted { get; private set; }

        public bool IsActive { get; private set; }

        /// <summary>
        /// More than one player is a round away from winning the game.
        /// </summary>
        public bool IsSuddenDeath
        {
            get { return this.Simulations.FindAll(simulation => simulation.HasAlmostWonGame).Count > 1; }
        }

        public bool IsStoryMode
        {
            get { return this.settings.MatchModeSettings.ModeType.IsStoryMode(); }
        }

        public StatType? StatToShow
        {
            get { return this.settings.MatchModeSettings.DisplayStat; }
        }

        public MatchState MatchState { get; private set; }

        /// <summary>
        /// The time played this round, or the time left when rounds are timed.
        /// </summary>
        public float MatchTime
        {
            // Clamped to 0 so overtime never shows negative; for example, with 120 for the round
            // and 130 played, it shows 0.
            get { return this.TimeType == TimeType.TimeRemaining ? Math.Max(0f, this.settings.MatchModeSettings.MatchLimitSetting.TimeForRound - this.roundTime) : this.roundTime; }
        }

        public TimeType TimeType
        {
            get { return this.settings.MatchModeSettings.MatchLimitSetting.TimeType; }
        }

        public IWinner Winner
        {
            get { return this.winner; }
        }

        public bool RainbowIsActive
        {
            get { return this.Simulations.Exists(simulation => simulation.RainbowIsActive); }
        }

        /// <summary>
        /// Slowed while a final shot is locked in; a match of robots only runs at the robots'
        /// speed-up.
        /// </summary>
        public float GameSpeed
        {
            get
            {
                // The flag is shared by every simulation, so any locked final shot slows the whole
                // match.
                if (Simulation.FinalShotLocked)
                {
                    return FinalShotGameSpeed;
                }

                // Speeds up only when there is no human and at least one robot; an empty match
                // runs at 1.
                return this.Players.Exists(player => player.IsHuman) || !this.Players.Exists(player => player.IsRobot) ? 1f : this.settings.MatchSettings.RobotsOnlySpeedUp;
            }
        }

        public AvatarType? ActiveAvatar
        {
            get { return this.session.ActiveAvatar; }
        }

        public bool IsMultiplayer
        {
            get { return this.settings.MatchPlayerSettings.IsMultiplayer; }
        }

        public CountingDown CountingDown { get; private set; }

        public bool ShowSimulationsOnLeft
        {
            // False with no host.
            get { return this.session.Host != null && this.session.Host.Profile.ShowSimulationsOnLeft; }
        }

        private MatchModeSettings ModeSettings
        {
            get { return this.settings.MatchModeSettings; }
        }

        /// <summary>
        /// Gives the player a simulation in the slot; a null timeToEnter means the board is simply
        /// there, without sliding in. A network player's board stays hidden until its data
        /// arrives when the mode waits for it.
        /// </summary>
        public void AddPlayer(IPlayer player, int slot, float? timeToEnter)
        {
            // Only network players are delayed, and only in modes that wait for their data.
            bool delayedEnter = this.ModeSettings.WaitForHasData && player.PlayerType == PlayerType.Network;
            ISimulation simulation = this.simulationFactory.Create(player, slot, timeToEnter, delayedEnter, slot, false, 0);
            // All boards share one tug-of-war puzzle manager, which is reset each round setup.
            simulation.Board.BoardTugOfWarDetails.TugOfWarPuzzleManager = this.tugOfWarPuzzleManager;
            simulation.Emptied += this.OnSimulationEmptied;
            simulation.PatternComplete += this.OnPatternComplete;
            simulation.PuzzleSegmentRemoved += this.OnPuzzleSegmentRemoved;
            simulation.PuzzleBonus += this.OnPuzzleBonus;
            simulation.Spawning += this.OnSpawning;
            simulation.PrimaryStatChanged += this.OnPrimaryStatChanged;
            player.ActionTaken += this.OnActionTaken;
            player.ProfileChanged += this.OnPlayerProfileChanged;

            // Players and Simulations grow together, one simulation per player.
            this.Players.Add(player);
            this.Simulations.Add(simulation);
            this.newSimulations.Add(simulation);
        }

        public IEnumerable<ISimulation> GetNewSimulationsAdded()
        {
            // A copy is returned so the clear below does not empty what the caller gets.
            var added = new List<ISimulation>(this.newSimulations);
            this.newSimulations.Clear();
            return added;
        }

        public ISimulation GetSimulationFor(IController controller)
        {
            // The first simulation whose player uses the controller; null when there is none.
            return this.Simulations.Find(simulation => simulation.Player.LocalController.Equals(controller));
        }

        public void OnCountDownStarted()
        {
            foreach (ISimulation simulation in this.Simulations)
            {
                simulation.OnCountDownStarted();
            }
        }

        public void OnCountDownFinished()
        {
            this.StartRound();
        }

        public void StartCountDown()
        {
            // Boards are set up before the countdown so they are ready while it runs.
            this.SetupRound();
            this.MatchState = MatchState.CountingDown;
            this.CountingDown = this.countingDownFactory.Create(this, false);
            // A countdown started again (Playing re-entered after a pause or an upsell during the
            // countdown) replaces the running one.
            this.states.Clear();
            this.states.Enqueue(this.CountingDown);
        }

        public void StartRound()
        {
            // After a countdown the boards were already set up; a round started directly sets them
            // up here.
            if (this.MatchState != MatchState.CountingDown)
            {
                this.SetupRound();
            }

            // The rubber-banding leads are set from the scores before the boards start.
            this.UpdateScoresAboveLowest();
            StatType dateStarted = this.ModeSettings.MatchStatSettings.DateStarted;
            foreach (ISimulation simulation in this.Simulations)
            {
                // Only human and robot boards start; the others keep their state.
                if (simulation.Player.PlayerType.IsHumanOrRobot())
                {
                    simulation.Start(this.Players);

                    // A story level's world keeps the day it was first played.
                    if (dateStarted != StatType.Null)
                    {
                        // TrySetMin keeps the earliest date, so replays do not move it.
                        simulation.Player.Stats.TrySetMin(dateStarted, Constants.Today());
                    }
                }
            }

            // A snapshot of who plays this round; the last-standing check counts against it.
            this.roundSimulations = this.Simulations.FindAll(simulation => simulation.IsActivelyPlaying);
            this.emptiedSimulation = null;
            this.roundTime = 0f;
            this.HasStarted = true;
            this.MatchState = MatchState.Playing;
            this.session.LocalRoundStarted();
            // The score keeper starts after the state is Playing and the session has been told.
            this.scoreKeeper.StartRound(this.Players, this.ModeSettings.BestHighscoreStat, this.ModeSettings.HighscoreStat);
            if (this.session.SimulationTargeter != null)
            {
                this.session.SimulationTargeter.OnRoundStarted();
            }
        }

        public void SetupGameOverScreen()
        {
            // The state changes first; the score keeper stops with this round's time.
            this.MatchState = MatchState.GameOverScreen;
            this.scoreKeeper.StopRound(this.roundTime);
            int onlinePlayers = this.Players.FindAll(player => player.PlayerType == PlayerType.Network).Count;
            int nightmareBots = this.Players.FindAll(player => player.PlayerType == PlayerType.RobotNightmare).Count;
            foreach (ISimulation simulation in this.Simulations)
            {
                IPlayer player = simulation.Player;
                if (!player.PlayerType.IsHumanOrRobot())
                {
                    continue;
                }

                simulation.SimulationState = SimulationState.GameOverScreen;
                // Compared with the session's last winner; when that is null, nobody wins and
                // RecordGame records a draw.
                bool isWinner = player == this.session.LastWinner;
                this.RecordGame(player, isWinner);
                // Only local players in a multiplayer match are reported, and only when there is a
                // tracker.
                if (this.IsMultiplayer && player.PlayerType == PlayerType.Local && this.eventTracker != null)
                {
                    this.eventTracker.MultiplayerMatchEnd(player.Profile.PlayerId, isWinner, this.ModeSettings.ModeType, this.ConfigurationModifierSettings.GetPacketForPersistance(), onlinePlayers, nightmareBots);
                }
            }
        }

        /// <summary>
        /// Readies every board for the coming round.
        /// </summary>
        public void SetupRound()
        {
            if (this.ModeSettings.ClearWinnerOnRoundSetup)
            {
                this.winner.Clear();
            }

            if (this.ModeSettings.ResetPuzzleFormatAtRoundSetup)
            {
                this.settings.PuzzleSettings.PuzzleFormat = this.ModeSettings.PuzzleFormat;
            }

            // Reset after the puzzle format may have been restored, so it reads the format for
            // this round.
            this.tugOfWarPuzzleManager.Reset(this.settings.PuzzleSettings);
            this.session.LocalRoundSetup();
            foreach (ISimulation simulation in this.Simulations)
            {
                // Boards that cannot set up are left as they are.
                if (simulation.CanSetup)
                {
                    simulation.Setup();
                }
            }
        }

        /// <summary>
        /// Clears every board and starts the next round, with the same boards again when
        /// repeatRound is set.
        /// </summary>
        public void TransitionToNextRound(bool repeatRound)
        {
            foreach (ISimulation simulation in this.Simulations)
            {
                // Every board gets a new board and a restart, playing or not, before the round
                // stats reset.
                simulation.NewBoard(repeatRound);
                simulation.Restart(false, false, this.Players);
            }

            foreach (IPlayer player in this.Players)
            {
                player.Stats.ResetRoundStats();
            }

            // The countdown path sets the round up itself before starting it.
            if (this.ModeSettings.ShowCountdown)
            {
                this.StartCountDown();
            }
            else
            {
                this.StartRound();
            }
        }

        /// <summary>
        /// Boards of players still in the game fade out; the match stays active until they are
        /// gone.
        /// </summary>
        public void Shutdown()
        {
            // Destroying first, so Update stops updating players from now on.
            this.MatchState = MatchState.Destroying;
            this.states.Clear();
            this.session.RoundChange -= this.OnRoundChange;
            this.session.MatchAction -= this.OnMatchAction;
            foreach (IPlayer player in this.Players)
            {
                player.ActionTaken -= this.OnActionTaken;
                player.ProfileChanged -= this.OnPlayerProfileChanged;
            }

            foreach (ISimulation simulation in this.Simulations)
            {
                // Only active boards shut down; the flag tells whether the player was still in the
                // game.
                if (simulation.IsActive)
                {
                    simulation.Shutdown(simulation.Player.PlayerType.IsHumanOrRobot());
                }
            }

            // The score keeper is disposed here, once per match.
            this.scoreKeeper.Dispose();
            // Stays true while any board is still fading out; Update checks again each frame.
            this.IsActive = this.Simulations.Exists(simulation => simulation.IsActive);
        }

        public void TogglePaused(bool isPaused)
        {
            // Kept so the next normal Update resumes play.
            this.isPaused = isPaused;
            foreach (ISimulation simulation in this.Simulations)
            {
                simulation.TogglePaused(isPaused);
            }
        }

        /// <summary>
        /// A normal update after a pause resumes play.
        /// </summary>
        public void Update(float elapsedTime)
        {
            if (this.isPaused)
            {
                this.TogglePaused(false);
            }

            // States, the round clock, players and boards run on game time; the winner display and
            // the next-round wait use real time. For example, a 16 ms frame at speed 0.5 gives 8
            // ms.
            float gameTime = elapsedTime * this.GameSpeed;
            // Advances on every update, whatever the match state.
            this.tick++;
            this.states.Update(gameTime);
            if (this.MatchState == MatchState.Playing)
            {
                this.roundTime += gameTime;
            }

            if (this.session.SimulationTargeter != null)
            {
                this.session.SimulationTargeter.Update(gameTime);
            }

            // Once shut down, the players already belong to the next match.
            if (this.MatchState != MatchState.Destroying)
            {
                // A copy is iterated, so the list may change during the loop without breaking it.
                foreach (IPlayer player in this.Players.ToArray())
                {
                    player.Update(gameTime);
                }
            }

            foreach (ISimulation simulation in this.Simulations.ToArray())
            {
                simulation.Update(gameTime, this.Players);
            }

            this.winner.Update(elapsedTime);
            if (this.MatchState == MatchState.Playing)
            {
                this.CheckForRoundEnd();
            }
            else if (this.MatchState == MatchState.RoundOver)
            {
                // Real time, so a slowed game does not lengthen the pause between rounds.
                this.timeTillNextRound -= elapsedTime;
                if (this.timeTillNextRound <= 0f)
                {
                    this.TransitionToNextRound(false);
                }
            }
            else if (this.MatchState == MatchState.Destroying)
            {
                this.IsActive = this.Simulations.Exists(simulation => simulation.IsActive);
            }
        }

        public void UpdateWhenPaused(float elapsedTime)
        {
            foreach (ISimulation simulation in this.Simulations)
            {
                simulation.UpdateWhenPaused(elapsedTime);
            }
        }

        /// <summary>
        /// The round ends when a player reaches the score to win, clears a puzzle board, is the
        /// last one standing, or when nobody is left playing.
        /// </summary>
        private void CheckForRoundEnd()
        {
            List<ISimulation> playing = this.roundSimulations.FindAll(simulation => simulation.IsActivelyPlaying);
            // A cleared puzzle board wins before anyone who reached the winning score.
            ISimulation roundWinner = this.emptiedSimulation ?? this.roundSimulations.Find(simulation => simulation.HasWonGame);
            // Last one standing applies only when the round began with more than one board; a lone
            // board ends its round by winning or by stopping.
            if (roundWinner == null && playing.Count == 1 && this.roundSimulations.Count > 1)
            {
                roundWinner = playing[0];
            }

            // When everyone has stopped and nobody won, the round still ends, with no winner.
            if (roundWinner != null || playing.Count == 0)
            {
                this.EndRound(roundWinner);
            }
        }

        /// <summary>
        /// A single-player round always ends the game; a multiplayer one ends it once the round's
        /// winner has won the game.
        /// </summary>
        private void EndRound(ISimulation roundWinner)
        {
            // Leaving Playing stops Update from checking for the round's end again.
            this.MatchState = MatchState.RoundStopping;
            IPlayer winningPlayer = roundWinner == null ? null : roundWinner.Player;
            if (winningPlayer != null)
            {
                // Round results are recorded only when someone won the round.
                winningPlayer.Stats.Increment(StatType.WinsInSession);
                // TrySetMin keeps the first round won in the session.
                winningPlayer.Stats.TrySetMin(StatType.FirstRoundWonInSession, this.session.CurrentRound);
                foreach (ISimulation simulation in this.roundSimulations)
                {
                    this.RecordRound(simulation.Player, simulation == roundWinner);
                }
            }

            if (this.ModeSettings.ModeType == ModeType.InfinitePuzzle)
            {
                foreach (ISimulation simulation in this.roundSimulations)
                {
                    // In infinite puzzle, every board in the round counts its modifiers, whatever
                    // the result.
                    this.CountModifierPlays(simulation.Player.Stats, "TotalInfinipuzzleRoundPlaysUsing{0}");
                }
            }

            // For example, a multiplayer round won by a player short of the game's win ends only
            // the round.
            bool gameOver = !this.IsMultiplayer || (roundWinner != null && roundWinner.HasWonGame);
            foreach (ISimulation simulation in this.roundSimulations)
            {
                if (simulation == roundWinner)
                {
                    simulation.MarkAsVictor(this.ModeSettings.ShouldDance, gameOver);
                    // The winner's input stays off until the next round.
                    simulation.DisableInputUntilNextRound();
                    continue;
                }

                if (roundWinner != null)
                {
                    // Others are marked as losers only when someone won.
                    simulation.MarkAsLoser();
                }

                if (simulation.IsActivelyPlaying)
                {
                    // Boards still playing are stopped as lost, even in a round nobody won.
                    simulation.Stop(RestartReason.GameLost);
                }
            }

            // Only a human winner clears a story puzzle.
            if (winningPlayer != null && winningPlayer.IsHuman && this.IsStoryMode)
            {
                this.RecordPuzzleCleared(winningPlayer);
            }

            if (gameOver)
            {
                this.session.LocalGameEnded(winningPlayer);
            }
            else
            {
                // A random hand index from all HandType values; OnRoundChange casts it back as the
                // taunt.
                this.session.LocalRoundEnded(winningPlayer, (byte)RandomHelper.SharedRandom.Next(Enum.GetValues(typeof(HandType)).Length), false);
            }
        }

        /// <summary>
        /// Nothing else records a cleared story level: it is marked on the profile here and
        /// reported to the event tracker. A practice puzzle counts a victory of its world and
        /// stars, and is reported.
        /// </summary>
        private void RecordPuzzleCleared(IPlayer player)
        {
            int levelId = player.Profile.SelectedLevelId;
            int moves = player.Stats.Get(StatType.HorizontalMovementsInRound);
            if (this.ModeSettings.ModeType == ModeType.PracticePuzzle)
            {
                // A practice puzzle counts per world and difficulty, and never marks the level as
                // completed.
                player.Stats.Increment(StatTracker.WorldIndexToPracticePuzzleStat(this.settings.PuzzleSettings.SelectedWorld.Index, PracticePuzzleDifficultySelectionMenu.DifficultyIndex));
                if (this.eventTracker != null)
                {
                    this.eventTracker.PracticePuzzleCompleted(player.Profile.PlayerId, levelId, moves, PracticePuzzleDifficultySelectionMenu.DifficultyIndex, this.settings.RoundSettings.ElapsedTime);
                }

                return;
            }

            player.Profile.MarkCurrentLevelAsCompleted(levelId, this.settings.RoundSettings.ElapsedTimeAsStat);
            if (this.eventTracker != null)
            {
                int furthestLevel = player.Stats.Get(StatType.FurthestStoryLevelCompleted);
                this.eventTracker.StoryPuzzleCompleted(
                    player.Profile.PlayerId,
                    levelId,
                    moves,
                    this.settings.RoundSettings.ElapsedTime,
                    player.Challenges.NumberOfCompletedChallenges,
                    player.Challenges.TotalChallengeCount,
                    (int)(player.Stats.Get(StatType.PercentStoryModeComplete) / 1000f * 360),
                    furthestLevel / 100 + (furthestLevel % 100 == 29 ? 1 : 0));
            }
        }

        /// <summary>
        /// A round's result for one of its players: the round victory or loss, the winning streak
        /// of the game, the result against each opponent of the game, how far the player fell
        /// behind the leader and, in a puzzle race, the modifiers it was played with.
        /// </summary>
        private void RecordRound(IPlayer player, bool isWinner)
        {
            MatchModeStatSettings stats = this.ModeSettings.MatchStatSettings;
            RecordResult(player.Stats, isWinner, stats.TotalRoundVictories, stats.TotalRoundVictoriesConsecutive, stats.TotalRoundVictoriesConsecutiveBest, stats.TotalRoundLosses);
            // The session streaks follow the same rule, with no victory or loss counters.
            RecordResult(player.Stats, isWinner, StatType.Null, StatType.CurrentWinningStreakInSession, StatType.BestWinningStreakInSession, StatType.Null);
            int leadersWins = 0;
            foreach (IPlayer opponent in this.Players)
            {
                // The winner's WinsInSession was already raised in EndRound, so the leader
                // includes this round. For example, a leader with 3 and a player with 1 gives 2.
                leadersWins = Math.Max(leadersWins, opponent.Stats.Get(StatType.WinsInSession));
                if (opponent != player && opponent.PlayerType.IsHumanOrRobot())
                {
                    StatType[] against = this.GetStatsAgainst(player, opponent);
                    // The first four stats are the round ones.
                    RecordResult(player.Stats, isWinner, against[0], against[1], against[2], against[3]);
                }
            }

            // TrySetMax keeps the widest gap of the session.
            player.Stats.TrySetMax(StatType.PointsBehindLeader, leadersWins - player.Stats.Get(StatType.WinsInSession));
            if (this.ModeSettings.ModeType == ModeType.PuzzleRace)
            {
                this.CountModifierPlays(player.Stats, isWinner ? "TotalWinsPuzzleRaceRoundPlaysUsing{0}" : "TotalLossesPuzzleRaceRoundPlaysUsing{0}");
            }
        }

        /// <summary>
        /// Counts the stat of the name given for each modifier the round was played with.
        /// </summary>
        private void CountModifierPlays(IStatTracker stats, string name)
        {
            foreach (ConfigurationModifier modifier in Enum.GetValues(typeof(ConfigurationModifier)))
            {
                if (this.ConfigurationModifierSettings.HasModifierEnabled(modifier))
                {
                    stats.Increment(GetModifierStat(name, modifier));
                }
            }
        }

        /// <summary>
        /// A game's result for one of its players: a won game (a solved story or practice puzzle)
        /// is a victory, any other a loss, and a draw where nobody won. The modifiers, handicap and
        /// rubber banding it was played with are counted first, as the quests read them with the
        /// victory.
        /// </summary>
        private void RecordGame(IPlayer player, bool isWinner)
        {
            ConfigurationModifierSettings modifiers = this.ConfigurationModifierSettings;
            foreach (ConfigurationModifier modifier in Enum.GetValues(typeof(ConfigurationModifier)))
            {
                // Each modifier's consecutive count grows when the modifier was on and resets when
                // it was off.
                RecordResult(player.Stats, modifiers.HasModifierEnabled(modifier), StatType.Null, GetModifierStat("ConsecutiveMatchPlaysUsing{0}", modifier), StatType.Null, StatType.Null);
            }

            int randomModifiers = modifiers.GetNumberWithStatus(true, true, ConfigurationModifierAvailability.Random, ConfigurationModifier.None);
            // For example, 3 random modifiers raise the counts for 1 to 3 and reset 4 to 11. Every
            // name built here must exist in StatType, or Enum.Parse throws.
            for (int count = 1; count <= 11; count++)
            {
                string name = count < 11 ? "ConsecutiveMatchPlaysUsing{0}OrMoreRandomModifiers" : "ConsecutiveMatchPlaysUsing{0}RandomModifiers";
                RecordResult(player.Stats, randomModifiers >= count, StatType.Null, (StatType)Enum.Parse(typeof(StatType), string.Format(name, count)), StatType.Null, StatType.Null);
            }

            for (int level = 1; level <= 3; level++)
            {
                // Only handicap levels 1 to 3 have stats; any other handicap resets all three.
                RecordResult(player.Stats, player.Profile.Handicap == level, StatType.Null, (StatType)Enum.Parse(typeof(StatType), "ConsecutiveMatchPlaysUsingHandicapLevel" + level), StatType.Null, StatType.Null);
            }

            RecordResult(player.Stats, this.ModeSettings.MatchLimitSetting.IsRubberBandingEnabled, StatType.Null, StatType.ConsecutiveMatchPlaysWithRubberBandingEnabled, StatType.Null, StatType.Null);

            MatchModeStatSettings stats = this.ModeSettings.MatchStatSettings;
            RecordResult(player.Stats, isWinner, stats.TotalMatchVictories, stats.TotalMatchVictoriesConsecutive, stats.TotalMatchVictoriesConsecutiveBest, stats.TotalMatchLosses);
            bool isDraw = this.session.LastWinner == null;
            int nightmareBots = 0;
            foreach (IPlayer opponent in this.Players)
            {
                if (opponent != player && opponent.PlayerType.IsHumanOrRobot())
                {
                    StatType[] against = this.GetStatsAgainst(player, opponent);
                    // The last five stats are the game ones; a draw counts as a draw, not as a
                    // loss.
                    RecordResult(player.Stats, isWinner, against[4], against[5], against[6], isDraw ? against[7] : against[8]);
                    if (isWinner && opponent.PlayerType == PlayerType.Network)
                    {
                        player.Stats.Increment(stats.TotalMatchVictoriesOverNetworkHuman);
                    }

                    nightmareBots += opponent.PlayerType == PlayerType.RobotNightmare ? 1 : 0;
                }
            }

            // Exactly three nightmare opponents, and only for the winner.
            if (isWinner && nightmareBots == 3)
            {
                player.Stats.Increment(stats.TotalMatchVictoriesOverThreeNightmareBots);
            }
        }

        /// <summary>
        /// The player's stats against the opponent's kind: round victories, their consecutive and
        /// best counts, round losses, then game victories, their consecutive and best counts, game
        /// draws and game losses. A human opponent ranks higher with at least the player's
        /// experience.
        /// </summary>
        private StatType[] GetStatsAgainst(IPlayer player, IPlayer opponent)
        {
            MatchModeStatSettings s = this.ModeSettings.MatchStatSettings;
            switch (opponent.PlayerType)
            {
                case PlayerType.RobotBeginner:
                    return new[] { s.TotalRoundVictoriesOverBeginnerBot, s.TotalRoundVictoriesOverBeginnerBotConsecutive, s.TotalRoundVictoriesOverBeginnerBotConsecutiveBest, s.TotalRoundLossesToBeginnerBot, s.TotalMatchVictoriesOverBeginnerBot, s.TotalMatchVictoriesOverBeginnerBotConsecutive, s.TotalMatchVictoriesOverBeginnerBotConsecutiveBest, s.TotalMatchDrawsWithBeginnerBot, s.TotalMatchLossesToBeginnerBot };
                case PlayerType.RobotEasy:
                    return new[] { s.TotalRoundVictoriesOverEasyBot, s.TotalRoundVictoriesOverEasyBotConsecutive, s.TotalRoundVictoriesOverEasyBotConsecutiveBest, s.TotalRoundLossesToEasyBot, s.TotalMatchVictoriesOverEasyBot, s.TotalMatchVictoriesOverEasyBotConsecutive, s.TotalMatchVictoriesOverEasyBotConsecutiveBest, s.TotalMatchDrawsWithEasyBot, s.TotalMatchLossesToEasyBot };
                case PlayerType.RobotMedium:
                    return new[] { s.TotalRoundVictoriesOverMediumBot, s.TotalRoundVictoriesOverMediumBotConsecutive, s.TotalRoundVictoriesOverMediumBotConsecutiveBest, s.TotalRoundLossesToMediumBot, s.TotalMatchVictoriesOverMediumBot, s.TotalMatchVictoriesOverMediumBotConsecutive, s.TotalMatchVictoriesOverMediumBotConsecutiveBest, s.TotalMatchDrawsWithMediumBot, s.TotalMatchLossesToMediumBot };
                case PlayerType.RobotHard:
                    return new[] { s.TotalRoundVictoriesOverHardBot, s.TotalRoundVictoriesOverHardBotConsecutive, s.TotalRoundVictoriesOverHardBotConsecutiveBest, s.TotalRoundLossesToHardBot, s.TotalMatchVictoriesOverHardBot, s.TotalMatchVictoriesOverHardBotConsecutive, s.TotalMatchVictoriesOverHardBotConsecutiveBest, s.TotalMatchDrawsWithHardBot, s.TotalMatchLossesToHardBot };
                case PlayerType.RobotNightmare:
                    return new[] { s.TotalRoundVictoriesOverNightmareBot, s.TotalRoundVictoriesOverNightmareBotConsecutive, s.TotalRoundVictoriesOverNightmareBotConsecutiveBest, s.TotalRoundLossesToNightmareBot, s.TotalMatchVictoriesOverNightmareBot, s.TotalMatchVictoriesOverNightmareBotConsecutive, s.TotalMatchVictoriesOverNightmareBotConsecutiveBest, s.TotalMatchDrawsWithNightmareBot, s.TotalMatchLossesToNightmareBot };
            }

            // On equal experience, the opponent counts as higher ranked.
            if (opponent.Challenges.Progress.Experience >= player.Challenges.Progress.Experience)
            {
                return new[] { s.TotalRoundVictoriesOverHigherRankedHuman, s.TotalRoundVictoriesOverHigherRankedHumanConsecutive, s.TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest, s.TotalRoundLossesToHigherRankedHuman, s.TotalMatchVictoriesOverHigherRankedHuman, s.TotalMatchVictoriesOverHigherRankedHumanConsecutive, s.TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest, s.TotalMatchDrawsWithHigherRankedHuman, s.TotalMatchLossesToHigherRankedHuman };
            }

            return new[] { s.TotalRoundVictoriesOverLowerRankedHuman, s.TotalRoundVictoriesOverLowerRankedHumanConsecutive, s.TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest, s.TotalRoundLossesToLowerRankedHuman, s.TotalMatchVictoriesOverLowerRankedHuman, s.TotalMatchVictoriesOverLowerRankedHumanConsecutive, s.TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest, s.TotalMatchDrawsWithLowerRankedHuman, s.TotalMatchLossesToLowerRankedHuman };
        }

        /// <summary>
        /// A victory counts, adds to the consecutive count and raises its best; a loss counts and
        /// sets the consecutive count back to 0.
        /// </summary>
        private static void RecordResult(IStatTracker stats, bool isVictory, StatType victories, StatType consecutive, StatType best, StatType losses)
        {
            if (!isVictory)
            {
                stats.Increment(losses);
                stats.Reset(consecutive);
                return;
            }

            // For example, a consecutive count of 4 becomes 5, and a best of 4 rises to 5.
            stats.Increment(victories, consecutive);
            if (best != StatType.Null)
            {
                stats.TrySetMax(best, stats.Get(consecutive));
            }
        }

        /// <summary>
        /// The stat of the name given for a modifier, where no modifier is NoModifier.
        /// </summary>
        private static StatType GetModifierStat(string name, ConfigurationModifier modifier)
        {
            // Enum.Parse throws if the formatted name is not a StatType.
            return (StatType)Enum.Parse(typeof(StatType), string.Format(name, modifier == ConfigurationModifier.None ? "NoModifier" : modifier.ToString()));
        }

        /// <summary>
        /// With rubber banding on, each player's lead over the lowest primary score sets how much
        /// help the others get.
        /// </summary>
        private void UpdateScoresAboveLowest()
        {
            List<ISimulation> contenders = this.Simulations.FindAll(simulation => simulation.Player.PlayerType.IsHumanOrRobot());
            // For example, scores 10, 7 and 4 give leads of 6, 3 and 0; with rubber banding off,
            // every lead is 0.
            int lowest = int.MaxValue;
            foreach (ISimulation simulation in contenders)
            {
                lowest = Math.Min(lowest, simulation.PrimaryStat);
            }

            foreach (ISimulation simulation in contenders)
            {
                simulation.Player.Stats.Set(StatType.ScoreGreaterThanLowestScore, this.ModeSettings.MatchLimitSetting.IsRubberBandingEnabled ? simulation.PrimaryStat - lowest : 0);
            }
        }

        private ISimulation GetSimulationFor(IPlayer player)
        {
            // Null when the player has no simulation.
            return this.Simulations.Find(simulation => simulation.Player == player);
        }

        private void Attack(ISimulation attacker, TargetActivationType activation, MatchActionType matchActionType)
        {
            ISimulationTargeter targeter = this.session.SimulationTargeter;
            // An attack happens only when the targeter is set to fire on this kind of event.
            if (targeter == null || targeter.TargetActivationType != activation)
            {
                return;
            }

            ISimulation target = targeter.GetTargetForAttack(attacker, this.Simulations);
            if (target != null)
            {
                // The action is stamped with the current tick.
                this.session.EnqueueMatchAction(new MatchAction(matchActionType, this.tick, null, null, attacker.Player, target.Player, 1, 0));
            }
        }

        /// <summary>
        /// Carries out a move, snap, shot or reset on the player's simulation and reports what was
        /// done. A network action first lets the session apply what was due by its tick.
        /// </summary>
        private void OnActionTaken(object sender, ActionEventArgs e)
        {
            IPlayer player = (IPlayer)sender;
            ISimulation simulation = this.GetSimulationFor(player);
            // A player without a board or ship is ignored.
            if (simulation == null || simulation.Ship == null)
            {
                return;
            }

            // A test only checks what would happen: the session hears nothing, but ActionsHandled
            // is still set.
            if (!e.TestingOnly)
            {
                if (player.PlayerType == PlayerType.Network)
                {
                    // The session catches up to the sender's tick before the move is applied.
                    this.session.AdvanceTick(e.Tick, player.Profile.PlayerId);
                }

                this.session.OnActionStarted(player);
            }

            // The old column is kept so the session can report the movement.
            int oldPosition = simulation.Ship.Column;
            ActionType handled = ActionType.None;
            if (e.ActionType.Matches(ActionType.MoveShipLeft) && simulation.MoveLeft(e.TestingOnly, this.Players))
            {
                handled |= ActionType.MoveShipLeft;
            }

            if (e.ActionType.Matches(ActionType.MoveShipRight) && simulation.MoveRight(e.TestingOnly, this.Players))
            {
                handled |= ActionType.MoveShipRight;
            }

            if (e.ActionType.Matches(ActionType.SnapLeft) && simulation.SlideLeft(e.TestingOnly, this.Players))
            {
                handled |= ActionType.SnapLeft;
            }

            if (e.ActionType.Matches(ActionType.SnapRight) && simulation.SlideRight(e.TestingOnly, this.Players))
            {
                handled |= ActionType.SnapRight;
            }

            if (e.ActionType.Matches(ActionType.Fire))
            {
                ActionType missOrWhiff = e.ActionType & (ActionType.FireAndMiss | ActionType.FireAndWhiff);
                ActionType fired = simulation.FireWeapon(e.TestingOnly, missOrWhiff != ActionType.None);
                // The miss or whiff bits are kept only when something fired; for example, Fire
                // with FireAndMiss reports both.
                handled |= fired == ActionType.None ? ActionType.None : fired | missOrWhiff;
            }

            if (e.ActionType.Matches(ActionType.ResetPuzzle) && simulation.ResetPuzzle(e.TestingOnly, false))
            {
                handled |= ActionType.ResetPuzzle;
            }

            e.ActionsHandled = handled;
            if (!e.TestingOnly)
            {
                // The ship can be gone after the action; the old column is reported then.
                this.session.OnActionEnded(player, oldPosition, simulation.Ship == null ? oldPosition : simulation.Ship.Column, handled);
            }
        }

        /// <summary>
        /// A player who drops out mid-game leaves the round; one who joins waits for the next
        /// round, or comes straight in when the mode does not make joiners wait.
        /// </summary>
        private void OnPlayerProfileChanged(object sender, EventArgs e)
        {
            ISimulation simulation = this.GetSimulationFor((IPlayer)sender);
            if (simulation == null)
            {
                return;
            }

            // A player who is neither human nor robot has dropped out.
            if (!simulation.Player.PlayerType.IsHumanOrRobot())
            {
                if (simulation.IsActivelyPlaying)
                {
                    simulation.Stop(RestartReason.PlayerDropped);
                }

                simulation.WaitForNextRound();
            }
            else if (!simulation.IsActivelyPlaying && this.MatchState == MatchState.Playing)
            {
                simulation.Restart(this.ModeSettings.WaitToJoin, false, this.Players);
                if (!this.ModeSettings.WaitToJoin)
                {
                    simulation.Setup();
                    simulation.Start(this.Players);
                    // Joining the round list makes the joiner count in the round-end checks.
                    this.roundSimulations.Add(simulation);
                }
            }
        }

        private void OnRoundChange(object sender, RoundChangeEventArgs e)
        {
            // A game start needs none of the round-end work below.
            if (e.RoundChangeType == RoundChangeType.GameStart)
            {
                return;
            }

            if (this.session.SimulationTargeter != null)
            {
                this.session.SimulationTargeter.OnRoundCompleted();
            }

            if (e.Winner != null && this.IsMultiplayer)
            {
                // Slots below half the maximum celebrate on one side; for example, with 4 players,
                // slots 0 and 1.
                this.winner.Celebrate(e.Winner.AvatarType, (HandType)e.Taunt, e.Winner.Slot < this.settings.MatchPlayerSettings.MaxPlayers / 2);
            }

            if (e.RoundChangeType == RoundChangeType.GameOver)
            {
                this.SetupGameOverScreen();
            }
            else
            {
                this.MatchState = MatchState.RoundOver;
                // The next round starts once this runs out in Update.
                this.timeTillNextRound = this.settings.MatchSettings.TimeTillNextGame;
            }
        }

        /// <summary>
        /// Applies a match action from the session to the simulation it targets.
        /// </summary>
        private void OnMatchAction(object sender, MatchActionEventArgs e)
        {
            MatchAction action = e.MatchAction;
            ISimulation target = action.TargetPlayer == null ? null : this.GetSimulationFor(action.TargetPlayer);
            if (target == null)
            {
                return;
            }

            switch (action.MatchActionType)
            {
                case MatchActionType.AddRow:
                    if (this.ModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
                    {
                        // In tug of war, a row becomes a tug-of-war segment instead.
                        goto case MatchActionType.PuzzleOver;
                    }

                    // At least one row, even when the count is 0 or less; stops once the board
                    // takes no more. For example, 3 adds 3 rows.
                    for (int row = 0; row < Math.Max(1, action.AdditionalInfo1) && target.CanAddRows; row++)
                    {
                        if (target.SimulationState == SimulationState.Respawning)
                        {
                            // A respawning board queues the row for later.
                            target.AddPendingRow();
                        }
                        else
                        {
                            target.AddRow(null, byte.MaxValue);
                        }
                    }

                    break;
                case MatchActionType.PuzzleOver:
                case MatchActionType.AddPuzzleSegment:
                    if (target.IsActivelyPlaying && this.ModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
                    {
                        target.Player.Stats.Increment(StatType.RowsInRound);
                        target.Board.AddNextTugOfWarSegment(target);
                    }
                    else if (target.IsActivelyPlaying)
                    {
                        target.AddNextPuzzleSegment(this.ModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.BurstOfSmallPuzzlesUntilLimit);
                    }

                    break;
                case MatchActionType.HasData:
                    target.HasData(true, this.Players);
                    break;
                case MatchActionType.ShowSimulation:
                    target.Show();
                    break;
                case MatchActionType.BonusCheckpoint:
                    // Slot bytes in the low 16 bits, the virtual flag above them; the seed follows.
                    target.StartWithCheckpoint(((action.AdditionalInfo1 >> 16) & 1) != 0, (byte)action.AdditionalInfo1, (byte)(action.AdditionalInfo1 >> 8));
                    target.Player.RandomHelperFactory.SetIncrementingSeed(action.AdditionalInfo2);
                    break;
                case MatchActionType.GameState:
                    this.CompareGameState(target.Player, action);
                    break;
            }
        }

        /// <summary>
        /// Reports the first cell where the player's board here differs from the state sent over
        /// the network.
        /// </summary>
        private void CompareGameState(IPlayer player, MatchAction action)
        {
            byte[] localState = null;
            bool isActivelyPlaying;
            // localState starts null and is filled by the player.
            player.SerializeOutGameState(ref localState, out isActivelyPlaying);
            if (!isActivelyPlaying || action.GameState == null)
            {
                return;
            }

            if (localState.Length != action.GameState.Length)
            {
                this.session.PlayerOutOfSync(player, action.Tick, true, 0, (byte)localState.Length, (byte)action.GameState.Length);
                return;
            }

            for (int position = 0; position < localState.Length; position++)
            {
                if (localState[position] != action.GameState[position])
                {
                    // Only the first differing position is reported.
                    this.session.PlayerOutOfSync(player, action.Tick, false, (byte)position, localState[position], action.GameState[position]);
                    return;
                }
            }
        }

        /// <summary>
        /// A cleared puzzle board wins the round; any emptied board is reported.
        /// </summary>
        private void OnSimulationEmptied(object sender, EventArgs e)
        {
            ISimulation simulation = (ISimulation)sender;
            if (this.eventTracker != null)
            {
                this.eventTracker.BoardEmptied(simulation.Player.Profile.PlayerId, this.ModeSettings.ModeType);
            }

            // Only the first puzzle board emptied while playing is kept; later ones change
            // nothing.
            if (simulation.IsPuzzleMode && this.MatchState == MatchState.Playing && this.emptiedSimulation == null)
            {
                this.emptiedSimulation = simulation;
            }
        }

        private void OnPatternComplete(object sender, EventArgs e)
        {
            this.Attack((ISimulation)sender, TargetActivationType.OnTripletCompleted, MatchActionType.AddRow);
        }

        private void OnPuzzleSegmentRemoved(object sender, EventArgs e)
        {
            // A local session sends PuzzleOver; otherwise the attack is a row.
            this.Attack((ISimulation)sender, TargetActivationType.OnPuzzleSegmentRemoved, this.session.IsLocal ? MatchActionType.PuzzleOver : MatchActionType.AddRow);
        }

        /// <summary>
        /// A bonus row is a checkpoint: the pattern in hand is stored with an offset of one, 0
        /// meaning no block.
        /// </summary>
        private void OnPuzzleBonus(object sender, EventArgs e)
        {
            ISimulation simulation = (ISimulation)sender;
            this.session.OnPlayerCheckpoint(
                simulation.Player,
                simulation.DoesPatternBeginWithVirtualBlock,
                simulation.Pattern.Pattern.Count > 0 ? (byte)(simulation.Pattern.Pattern[0].BlockType + 1) : (byte)0,
                simulation.Pattern.Pattern.Count > 1 ? (byte)(simulation.Pattern.Pattern[1].BlockType + 1) : (byte)0);
        }

        private void OnSpawning(object sender, SpawningEventArgs e)
        {
            this.session.OnPlayerSpawning(((ISimulation)sender).Player, e.Start);
        }

        private void OnPrimaryStatChanged(object sender, EventArgs e)
        {
            // Any change to a primary score sets every lead again.
            this.UpdateScoresAboveLowest();
        }
    }
}
