/*
 * Runs one player's board within a match. It owns the board, the player's ship, the pattern
 * currently being built and a queue of animated sub-states, and it moves the round through
 * SimulationState values: configuring, then waiting, then playing or respawning, then defeated or
 * removed. Callers are expected to call Setup before Start and then Update every frame; Restart,
 * Stop, Clear and Shutdown take the board back out of play. Input methods check the current state
 * and pattern first. A shot may be silently dropped, turned into a dud, or fired as a missile, and
 * its result passes through ExecuteMissileRemovedLogic and OnBlockDestroyed into stats, sounds,
 * particles, extra rows and events. The static FinalShotLocked/FinalShotSimulation pair is shared
 * by all instances, so a simulation only starts a slowed final shot when no other currently holds
 * it.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Collisions;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Simulations.Animations;
using Bellalin.Common.Models.Simulations.States;

namespace Bellalin.Common.Models.Simulations
{
	/// <summary>
	/// Also serves as the player's host: the constructor hands itself to Player.SetSimulation, so
	/// the player object and this simulation refer to each other for the rest of its life.
	/// </summary>
	internal class Simulation : ISimulation, IPlayerHost
	{
		/// <summary>
		/// Shared by every instance. Within this class it is raised only in LaunchMissile, together
		/// with FinalShotSimulation, when a slowed final shot fires and no simulation holds the
		/// lock yet. Only the holder clears it, in Start, Restart, Clear, Shutdown, or in Update
		/// once the tracked final block is gone.
		/// </summary>
		public static bool FinalShotLocked { get; set; }
		public static ISimulation FinalShotSimulation { get; set; }
		public SimulationState SimulationState { get; set; }
		public int PlacementNumber { get; set; }
		public bool IsActive { get; private set; }
		public IPlayer Player { get; private set; }
		public ModeType ModeType { get { return CurrentSettings.ModeType; } }

		/// <summary>
		/// Changing the index rebuilds the ship for human or robot players. The ship keeps its
		/// current column, or -1 is passed when there is no ship. Because AddShip also calls
		/// ResetPattern, a change in the middle of a round throws away the pattern being built.
		/// </summary>
		public int CharacterIndex
		{
			get
			{
				return board.CharacterIndex;
			}
			set
			{
				if (value != board.CharacterIndex)
				{
					board.CharacterIndex = value;
					if (Player.PlayerType.IsHumanOrRobot())
					{
						int column = Ship != null ? Ship.Column : -1;
						AddShip(column); // refresh ship to use correct one
					}
				}
			}
		}
		public int Slot { get; private set; }
		public float Y { get { return y; } set { y = value; } }
		public float Z { get { return z; } set { z = value; } }
		public float DropOutTime { get; set; }
		public float Opacity { get; set; }
		/// <summary>
		/// True in every state except the two leaving states; CanRemove applies exactly the same
		/// test.
		/// </summary>
		public bool UsingSlot { get { return SimulationState != SimulationState.WaitingToBeRemoved && SimulationState != SimulationState.WaitingToLeave; } }
		public bool IsSelected { get; set; }

		/// <summary>
		/// The sub-state at the front of the animation queue. Update treats null as the point where
		/// a queued clearing has finished, before a respawn can complete.
		/// </summary>
		public IState SubState
		{
			get
			{
				return stateManager.Current;
			}
		}

		/// <summary>
		/// Reports 0 when no pattern exists yet, for example before the first AddShip or
		/// ResetPattern.
		/// </summary>
		public int CurrentBlocksShotInSequence { get { return pattern != null ? pattern.CurrentBlocksShotInSequence : 0; } }
		public PatternMatch Pattern { get { return pattern; } }
		/// <summary>
		/// Unlike CurrentBlocksShotInSequence, this reads pattern directly, so it needs a pattern
		/// to have been created already.
		/// </summary>
		public bool DoesPatternBeginWithVirtualBlock { get { return pattern.Pattern.Count > 0 && pattern.Pattern[0].IsVirtualBlock; } }
		public IBoard Board { get { return board; } }
		public IShip Ship { get; private set; }
		public SimulationStalemate SimulationStalemate { get; private set; }

		/// <summary>
		/// While respawning, rows are not put on the board; they are counted in pendingRows through
		/// AddPendingRow, up to MaxPendingRowsDuringRespawn. Update adds them all once the respawn
		/// timer runs out.
		/// </summary>
		public bool CanAddRows
		{
			get
			{
				return (SimulationState == SimulationState.Playing && !board.IsFull) ||
						(SimulationState == SimulationState.Respawning && pendingRows < settings.SimulationSettings.MaxPendingRowsDuringRespawn);
			}
		}

		public bool RainbowIsActive { get; private set; }
		/// <summary>
		/// Truncates toward zero, so 2.7 seconds left shows as 2. ShowCountdown stays true at 0.4
		/// seconds, which then displays as 0.
		/// </summary>
		public int SecondsTillRespawn { get { return (int)timeTillRespawn; } }
		public bool ShowCountdown { get { return timeTillRespawn > 0; } }

		public bool IsActivelyPlaying
		{
			get
			{
				return SimulationState == SimulationState.Playing ||
					   SimulationState == SimulationState.Paused ||
					   SimulationState == SimulationState.Respawning;
			}
		}

		/// <summary>
		/// Defeated boards are left out, but a board on the game-over screen or one still waiting
		/// for data is ranked.
		/// </summary>
		public bool CanConsiderForRankings
		{
			get
			{
				return SimulationState == SimulationState.GameOverScreen ||
					   SimulationState == SimulationState.Playing ||
					   SimulationState == SimulationState.Paused ||
					   SimulationState == SimulationState.Respawning ||
					   SimulationState == SimulationState.WaitingForData;
			}
		}

		/// <summary>
		/// WaitingForPlayer only allows setup once a human or robot has taken the slot. Defeated
		/// and WaitingForData are included so a board can be prepared again for the next round.
		/// </summary>
		public bool CanSetup { get { return SimulationState == SimulationState.Configuring || SimulationState == SimulationState.WaitingToJoin || SimulationState == SimulationState.Defeated || SimulationState == SimulationState.WaitingForData || (SimulationState == SimulationState.WaitingForPlayer && Player.PlayerType.IsHumanOrRobot()); } }
		/// <summary>
		/// disableInput is raised by DisableInputUntilNextRound and lowered again only by Setup.
		/// </summary>
		public bool CanTakeInput { get { return !disableInput && (SimulationState == SimulationState.Playing || SimulationState == SimulationState.WaitingToJoin || SimulationState == SimulationState.WaitingToStart || SimulationState == SimulationState.WaitingForData); } }
		/// <summary>
		/// No shot is accepted while the board is still adding the rows of its initial
		/// configuration, or while this board's final shot is in flight.
		/// </summary>
		public bool CanFireWeapon { get { return SimulationState == SimulationState.Playing && !board.HasPendingRowToAddForInitialConfiguration && !FinalShotFired; } }
		public bool CanRemove { get { return SimulationState != SimulationState.WaitingToBeRemoved && SimulationState != SimulationState.WaitingToLeave; } }

		public bool IsAnimating
		{
			get
			{
				return board.IsAddingRows || SimulationState == SimulationState.Configuring || SimulationState == SimulationState.WaitingToStart;
			}
		}

		/// <summary>
		/// Scans the whole sub-state queue, not just its front. This differs from the private
		/// isClearing flag, which Clear sets and only Setup resets.
		/// </summary>
		public bool IsClearing
		{
			get
			{
				foreach (IState state in stateManager.Queue)
				{
					if (state is Clearing)
					{
						return true;
					}
				}

				return false;
			}
		}

		public bool AreHintsEnabled
		{
			get
			{
				return IsActivelyPlaying && CurrentSettings.ShowHint;
			}
		}

		public HelpState HelpState
		{
			get
			{
				return helpManager.CurrentHelpState;
			}
		}

		/// <summary>
		/// Needs a ship; the help text sits 1.5 units to the right of it, so a ship at X 2 places
		/// it at 3.5.
		/// </summary>
		public float HelpXOffset
		{
			get { return Ship.X + 1.5f; }
		}

		public bool IsPuzzleMode
		{
			get
			{
				return CurrentSettings.LoadBoardFromPuzzleFactory;
			}
		}

		public bool IsSinglePlayer
		{
			get { return !settings.MatchPlayerSettings.IsMultiplayer; }
		}

		public SpeechBubble SpeechBubble { get; private set; }
		/// <summary>
		/// Returns 0 when the mode defines no primary stat.
		/// </summary>
		public int PrimaryStat { get { return CurrentSettings.PrimaryStat.HasValue ? Player.Stats.Get(CurrentSettings.PrimaryStat.Value) : 0; } }
		public StatType[] LobbyStats { get { return CurrentSettings.LobbyStats; } }
		public IRequiredRowGuide RowGuide { get; private set; }
		public int ScoreToWin { get { return settings.MatchModeSettings.MatchLimitSetting.ScoreToWin; } }

		/// <summary>
		/// Picks the singular label when the shown score is exactly 1. The "unlimited" labels are
		/// used when ScoreToWin is 0 or less. For example, a score of 1 with ScoreToWin 5 gives
		/// OneStatLabel, and a score of 3 with no limit gives UnlimitedStatLabel.
		/// </summary>
		public StringId ScoreStringId
		{
			get
			{
				StatType statTypeToCheck = ActiveDisplayStat.HasValue ? ActiveDisplayStat.Value : CurrentSettings.VictoryStat;
				int score = Player.Stats.Get(statTypeToCheck);
				if (ScoreToWin > 0)
				{
					return score == 1 ? CurrentSettings.OneStatLabel : CurrentSettings.StatLabel;
				}
				else
				{
					return score == 1 ? CurrentSettings.OneUnlimitedStatLabel : CurrentSettings.UnlimitedStatLabel;
				}
			}
		}
        /// <summary>
        /// Only human or robot players can be flagged; it asks whether one more round would reach
        /// the win target (see WillWinGameWithAdditionalRounds).
        /// </summary>
        public bool HasAlmostWonGame { get { return Player.PlayerType.IsHumanOrRobot() && WillWinGameWithAdditionalRounds(1); } }
        public bool HasWonGame { get { return WillWinGameWithAdditionalRounds(0); } }
		/// <summary>
		/// On the game-over screen, the join text is hidden only when this slot's controller is the
		/// host.
		/// </summary>
		public bool ShowJoinText { get { return CanJoin && (SimulationState != SimulationState.GameOverScreen || !Player.LocalController.IsHost); } }
		public bool IsPaused { get; private set; }

		public bool IsHidden
		{
			get
			{
				return board.IsHidden;
			}
			private set
			{
				board.IsHidden = value;
			}
		}

		public bool IsRubberBanding
		{
			get
			{
				return currentRubberBandType != RubberBandingType.None;
			}
		}

		/// <summary>
		/// A board whose player is not human or robot is shown only while it leaves. ForceHide
		/// overrides every case.
		/// </summary>
		public bool ShowBoard { get { return (Player.PlayerType.IsHumanOrRobot() || SimulationState == SimulationState.WaitingToLeave) && !ForceHide; } }
		public bool ForceHide { get; set; }
		public ConfigurationModifierSettings ConfigurationModifierSettings { get { return CurrentSettings.MatchLimitSetting.ConfigurationModifierSettings; } }
		public bool HasSuccessfullyFiredSinceLastReset { get; private set; }
		public int NumberOfBlocksShotSinceLastClear { get; private set; }
		public ISoundPlayer SoundPlayer { get { return soundPlayer; } }
		public SimulationMessageQueue MessageQueue { get; private set; }
		public bool FinalShotFired { get; private set; }

		public bool HideScore
		{
			get
			{
				if (IsThumbnail)
				{
					return false;
				}
				// Never hidden for thumbnails. Otherwise hidden when the last row is occupied,
				// when blockers reach row 12 or beyond, after defeat, or while clearing. In
				// Freeplay, clearing during a respawn does not hide the score; in every other
				// mode, clearing always hides it.
				return MessageQueue.IsLastRowOccupied || board.LowestRowWithBlockers >= 12f || SimulationState == SimulationState.Defeated || (isClearing && (settings.MatchModeSettings.ModeType != ModeType.Freeplay || SimulationState != SimulationState.Respawning));
			}
		}

		public int NumberOfBlocks
		{
			get
			{
				// During a respawn the board is not counted. A fixed 15 per segment of the round
				// is reported instead, so 4 segments gives 60.
				if (SimulationState == SimulationState.Respawning)
				{
					int totalSegments = Player.Stats.Get(StatType.TotalSegmentsInRound);
					return 15 * totalSegments;
				}
				// Otherwise counts every smashable block in all columns; blockers and other
				// non-smashable types are skipped.
				int count = 0;
				for (int columnIndex = 0; columnIndex < Board.Columns.Length; columnIndex++)
				{
					for (int blockIndex = 0; blockIndex < Board.Columns[columnIndex].Count; blockIndex++)
					{
						if (Board.Columns[columnIndex][blockIndex].BlockType.IsSmashable())
						{
							count++;
						}
					}
				}
				return count;
			}
		}

		public bool IsThumbnail { get; set; }
		public int ThumbnailSlot { get; private set; }
		public StatType? ActiveDisplayStat { get; private set; }
		/// <summary>
		/// ActiveDisplayStat, set from the mode in OnStartOrRestart and possibly switched to move
		/// counting, wins over the mode's DisplayStat.
		/// </summary>
		public StatType? StatToShow { get { return ActiveDisplayStat.HasValue ? ActiveDisplayStat : settings.MatchModeSettings.DisplayStat; } }
		/// <summary>
		/// Extra text shown beside the stat: either a countdown written by Update or a move count
		/// written by SetAdditionalDisplayBasedOnHorizontalMovementsInRound; null hides it.
		/// </summary>
		public ContentString? AdditionalStatText { get; private set; }
		public bool HasMadeMismatch { get; set; }
		public bool IsLastRowOccupied { get; private set; }
		public bool IsStaggeredBlockLockEnabled { get { return ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock); } }
		public float ElapsedPlayTime { get { return timeSinceFirstBlockShotInMatch; } }
		public int PuzzleId { get { return IsPuzzleMode ? settings.PuzzleSettings.PuzzleId : -1; } }
		private MatchModeSettings CurrentSettings { get { return settings.MatchModeSettings; } }
		/// <summary>
		/// The slot has a local controller assigned, but its player is not human yet. Update
		/// compares this against lastCanJoin to refresh the join messages only when it changes.
		/// </summary>
		private bool CanJoin { get { return !Player.IsHuman && Player.LocalController.Id != ControllerId.None; } }
		public event EventHandler<EventArgs> PatternComplete;
		public event EventHandler<EventArgs> PuzzleBonus;
		public event EventHandler<EventArgs> PuzzleSegmentRemoved;
		public event EventHandler<EventArgs> Defeated;
		public event EventHandler<EventArgs> Emptied;
		public event EventHandler<EventArgs> PrimaryStatChanged;
		public event EventHandler<SpawningEventArgs> Spawning;
		public event EventHandler<EventArgs> PatternBroken;

		private readonly ISoundPlayer soundPlayer;
		private readonly ISettings settings;
		private readonly IBoard board;
		private readonly ICollider collider;
		/// <summary>
		/// Patterns handed over through CollectPattern. Each is removed when its Collected event
		/// fires, or flown away and dropped together in ClearPatterns.
		/// </summary>
		private readonly List<PatternMatch> collectingPatterns;
		/// <summary>
		/// Queue of animated sub-states (entering, clearing, hiding, shutting down, dancing).
		/// Update advances it only while ShowBoard is true.
		/// </summary>
		private readonly StateManager<IState> stateManager;
		/// <summary>
		/// Blocks currently sparkling as a hint. Inactive ones are pruned each Update, and all are
		/// cancelled by InterruptHint.
		/// </summary>
		private readonly List<IBlock> sparklingBlocks;
		/// <summary>
		/// Tracks tutorial help. It is reset whenever the board starts, restarts or stops, and
		/// updated only while Playing.
		/// </summary>
		private readonly HelpManager helpManager;

		/// <summary>
		/// Rows owed to the board while it respawns; flushed through AddRow after respawn, and
		/// zeroed by Stop and Clear.
		/// </summary>
		private int pendingRows;
		private PatternMatch pattern;
		/// <summary>
		/// Passed by reference into board.OnRemovingFromColumn. A Mismatch removal with this at
		/// zero or below defeats the player when NumberOfMistakesAllowed is not negative.
		/// </summary>
		private int mistakesRemaining;
		private float y;
		private float z;
		/// <summary>
		/// State to return to when unpausing. It is captured only on the first pause call, so
		/// repeated pause calls do not overwrite it with Paused.
		/// </summary>
		private SimulationState pastSimulationState;
		private bool lastCanJoin;
		private float timeTillRespawn;
		/// <summary>
		/// Current interval between timed rows; it shrinks after each timed row.
		/// timeTillHeartbeatRow is the countdown to the next one.
		/// </summary>
		private float heartbeatWait;
		private float timeTillHeartbeatRow;
		private float rainbowTimer;
		/// <summary>
		/// Seconds since the last successful shot. FireWeapon and ResetPuzzle compare it with the
		/// silent-ignore windows.
		/// </summary>
		private float timeSinceLastFire;
		private bool hasShotBlockSinceLastReset;
		/// <summary>
		/// When true, the next shot attempt cannot be silently ignored. An ignored attempt raises
		/// it so that an immediate retry goes through; a successful shot lowers it.
		/// </summary>
		private bool skipNextSilentShotIgnore;
		private bool skipNextSilentResetIgnore;
		/// <summary>
		/// Shots turned into duds in a row. Once it reaches BadBlockHitsBeforeResultingInFailure,
		/// ShouldBlockNextBadMove stops blocking and the bad shot is let through.
		/// </summary>
		private int numberOfConcurrentDuds;
		private RubberBandingType currentRubberBandType;
		private float timeSinceLastColorIdentifierParticleAdd;
		private float timeSinceNoMoveAvailableInPuzzleMode;
		/// <summary>
		/// Blocks to destroy before the almost-cleared check in OnBlockDestroyed runs again. It is
		/// decremented on every destroyed block and may go negative.
		/// </summary>
		private int blocksToShootBeforeRaisingGlassFromClearing;
		private float resetCooldown;
		/// <summary>
		/// Starts at 100 so HasRecentlyPaused is false until the first TogglePaused.
		/// </summary>
		private int updatesSinceLastPause;
		private bool hasStarted;
		/// <summary>
		/// Block type of a virtual block that began the last pattern.
		/// ShouldBlockShotAttemptAtColumn lets a shot through if it continues this type before any
		/// real block is shot.
		/// </summary>
		private BlockType? previousVirtualBlockType;
		/// <summary>
		/// Raised by LaunchMissile when no triplet can be started or completed. While it stays
		/// raised, Update grows timeSinceNoMoveAvailableInPuzzleMode until the reset prompt is due.
		/// </summary>
		private bool shouldShowResetUIAfterDelay;
		private bool showResetUIQuickly;
		private bool hasSetNewHighscore;
		private bool isClearing;
		private float timeSinceFirstBlockShotInMatch;
		/// <summary>
		/// Fractional seconds not yet added to the playtime stat; Update moves whole seconds out of
		/// it.
		/// </summary>
		private float playtimeTimer;
		private bool hasRemovedFromCenterColumn;
		private bool hasFiredSinceMatchStart;
		/// <summary>
		/// Set after a rainbow triplet when no row guide is visible. The next AddRow with no forced
		/// type then becomes a full row of wildcards.
		/// </summary>
		private bool forceNextRowOfRandomBlocksToBeWildcards;
		/// <summary>
		/// Set by StartWithCheckpoint and consumed by the next Start from WaitingToStart, which
		/// builds the checkpoint board from startingInfo instead of a fresh one.
		/// </summary>
		private bool startWithBonus;
		private bool disableInput;
		private StartingInfo startingInfo;
		/// <summary>
		/// Block hit by this board's slowed final shot. Once it is gone, inactive or null, Update
		/// releases the final-shot lock.
		/// </summary>
		private IBlock finalShotFiredBlock;

		public Simulation(
			ISoundPlayer soundPlayer,
			ISettings settings,
			IBoard board,
			ICollider collider,
			IPlayer player,
			float? animateEnter,
			bool delayedEnter,
			int slot,
			bool isThumbnail,
			int thumbnailSlot)
		{
			this.soundPlayer = soundPlayer;
			this.settings = settings;
			this.board = board;
			// The thumbnail flag is pushed to the board before anything else, so board setup done
			// later in this constructor already sees it.
			this.board.IsThumbnail = isThumbnail;
			this.collider = collider;
			this.collectingPatterns = new List<PatternMatch>();
			IsActive = true;
			this.stateManager = new StateManager<IState>();
			Player = player;
			// Links the player back to this simulation before any state is read; CanJoin, used
			// below for lastCanJoin, reads Player.
			Player.SetSimulation(this);
			DropOutTime = 0f;
			Opacity = 1f;
			SimulationState = SimulationState.Configuring;
			RainbowIsActive = false;
			SimulationStalemate = new SimulationStalemate(board, settings);
			lastCanJoin = CanJoin;
			this.mistakesRemaining = settings.MatchModeSettings.NumberOfMistakesAllowed;
			this.timeTillRespawn = 0f;
			// Capacity 3 matches the hint length usually produced by OfferHint; the list grows if
			// more are added.
			this.sparklingBlocks = new List<IBlock>(3);
			this.timeSinceLastFire = 0f;
			this.timeSinceLastColorIdentifierParticleAdd = 0f;
			this.timeSinceNoMoveAvailableInPuzzleMode = 0f;
			this.hasShotBlockSinceLastReset = false;
			// Both skip flags start raised, so the first shot and the first reset of a board are
			// never silently ignored.
			this.skipNextSilentShotIgnore = true;
			this.skipNextSilentResetIgnore = true;
			this.numberOfConcurrentDuds = 0;
			this.currentRubberBandType = RubberBandingType.None;
			this.blocksToShootBeforeRaisingGlassFromClearing = 0;
			this.updatesSinceLastPause = 100;
			// A delayed entry starts hidden, with particles and positional sound turned off; Show
			// turns them back on.
			this.IsHidden = delayedEnter;
			this.previousVirtualBlockType = null;
			this.shouldShowResetUIAfterDelay = false;
			this.showResetUIQuickly = false;
			IsThumbnail = isThumbnail;
			this.ThumbnailSlot = thumbnailSlot;
			this.timeSinceFirstBlockShotInMatch = 0f;
			this.playtimeTimer = 0f;
			this.hasFiredSinceMatchStart = false;

			if (delayedEnter)
			{
				board.ParticleContainer.IsEnabled = false;

				if (soundPlayer is SourcedSoundPlayer)
				{
					((SourcedSoundPlayer)soundPlayer).IsEnabled = false;
				}
			}

			// Animated entry starts the board off-screen at Y -18 and queues an entering animation
			// toward the ground. A delayed entry gets no animation here; it enters when Show
			// queues one with zero time. Boards that are not shown enter instantly.
			if (animateEnter.HasValue && !IsThumbnail)
			{
				Y = -18f;
				if (!delayedEnter)
				{
					float timeForEnter = animateEnter.Value;
					if (!ShowBoard)
					{
						timeForEnter = 0f;
					}
					stateManager.Enqueue(PoolManager.GetNewEntering(
						this,
						this.settings.BoardSettings.GroundY,
						timeForEnter,
						this.soundPlayer));
				}
			}
			else
			{
				// Without animation the board sits on the ground at once. A thumbnail starts fully
				// transparent and Update fades it in.
				Y = this.settings.BoardSettings.GroundY;
				if (IsThumbnail)
				{
					Opacity = 0f;
				}
			}

			// Only Marathon gets a real row guide. Other modes get a null guide whose calls still
			// run every frame in Update and OnBlockDestroyed.
			if (CurrentSettings.ModeType == ModeType.Marathon)
			{
				RowGuide = new RequiredRowGuide(CurrentSettings.RequiredNumberOfRows, this.board.NumberOfColumns, this.board.NumberOfRows, this, this.soundPlayer);
			}
			else
			{
				RowGuide = new Games.NullRequiredRowGuide();
			}

			Slot = slot;
			MessageQueue = new SimulationMessageQueue(CharacterIndex, Board);
			// The last argument is true for boards wider than five columns.
			helpManager = new HelpManager(this.soundPlayer, Player, MessageQueue, settings.MatchModeSettings.NumberOfColumns > 5);
			helpManager.Reset(Player.PlayerType == PlayerType.Local);
		}

		public void AddShip(int column)
		{
			// Destroys an existing active ship first, so the board never carries two. The loop
			// stops after the first match.
			for (int pieceIndex = 0; pieceIndex < board.Pieces.Count; ++pieceIndex)
			{
				IBoardPiece piece = board.Pieces[pieceIndex];
				if (piece.PieceType == PieceType.Ship && piece.IsActive)
				{
					board.DestroyShip();
					break;
				}
			}

			Ship = board.AddShip(column);
			// The aiming guide is hidden for touch or mouse control.
			Ship.HideGuide = Player.LocalController.Id == ControllerId.TouchOrMouse;
			// A fresh pattern is created because PatternMatch is built with the current ship.
			ResetPattern();
		}

		public void RemoveShip()
		{
			board.DestroyShip();
		}

		/// <summary>
		/// Input stays off until Setup runs again. The player is also cleared with RoundChange.
		/// </summary>
		public void DisableInputUntilNextRound()
		{
			disableInput = true;
			if (Player != null)
			{
				Player.Clear(PlayerClearReason.RoundChange);
			}
		}

		public void OnCountDownStarted()
		{
			// A human or robot that is already waiting to start, or waiting for data, keeps its
			// state. Every other board, and every board of a player that is not human or robot, is
			// moved to WaitingToJoin or WaitingForPlayer.
			if ((SimulationState.WaitingToStart != SimulationState && SimulationState.WaitingForData != SimulationState) || !Player.PlayerType.IsHumanOrRobot())
			{
				SimulationState = Player.PlayerType.IsHumanOrRobot() ? SimulationState.WaitingToJoin : SimulationState.WaitingForPlayer;
			}
		}

		public void Setup()
		{
			// Players that are not human or robot wait for a player. Others wait to start, which
			// is the state Start requires to begin play.
			if (Player == null || !Player.PlayerType.IsHumanOrRobot())
			{
				SimulationState = SimulationState.WaitingForPlayer;
			}
			else
			{
				SimulationState = SimulationState.WaitingToStart;
			}

			IShip ship = null;
			for (int pieceIndex = 0; pieceIndex < board.Pieces.Count; ++pieceIndex)
			{
				IBoardPiece piece = board.Pieces[pieceIndex];
				if (piece.PieceType == PieceType.Ship && piece.IsActive)
				{
					ship = piece as IShip;
					break;
				}
			}

			// Reuses an active ship already on the board. Otherwise it adds one at column -1,
			// unless the slot has no player.
			if (ship == null)
			{
				if (Player.PlayerType != PlayerType.None)
				{
					AddShip(-1);
				}
			}
			else
			{
				Ship = ship;
				Ship.ShipGuide.CancelFadeIn();
				ResetPattern();
			}

			// With DoubleShot each fire sends two shots. FireWeapon separately decides whether a
			// second missile launches.
			if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) && Ship != null)
			{
				Ship.NumberOfShotsPerFire = 2;
			}

			// Clears the clearing flag that HideScore reads and re-enables input that
			// DisableInputUntilNextRound turned off.
			isClearing = false;
			disableInput = false;
		}

		public void Start(List<IPlayer> allPlayersInMatch)
		{
			// Slots without a player never start.
			if (Player.PlayerType == PlayerType.None)
			{
				return;
			}

			if (Ship != null && Ship.ShipGuide != null)
			{
				Ship.ShipGuide.FadeIn();
			}

			IsLastRowOccupied = false;
			SetRubberBanding();
			board.IsInPuzzleMode = IsPuzzleMode;
			bool addOrRemoveSubscriptions = true;
			hasShotBlockSinceLastReset = false;

			// Only a board in WaitingToStart builds a starting board, subscribes to events and
			// enters Playing. In other states Start only resets per-round flags, help and
			// messages.
			if (SimulationState == SimulationState.WaitingToStart)
			{
				SimulationState = SimulationState.Playing;

				// Tug-of-war rebuilds the board from segments. The board's tug-of-war details are
				// told how many segments were already cleared, and then one segment is added per
				// segment of the round.
				if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
				{
					var segmentsClearedInRound = Player.Stats.Get(StatType.SegmentsClearedInRound);
					var totalSegmentsInRound = Player.Stats.Get(StatType.TotalSegmentsInRound);
					Board.BoardTugOfWarDetails.OnBoardClear(segmentsClearedInRound);
					for (int i = 0; i < totalSegmentsInRound; ++i)
					{
						board.AddNextTugOfWarSegment(this);
					}
				}
				else if (this.startWithBonus)
				{
					startWithBonus = false;

					board.AddBonus(3, 255, 2, settings.PuzzleSettings);
					previousVirtualBlockType = null;
					// startingInfo holds each block type plus one, with 0 meaning no block; a
					// stored 3 becomes BlockType 2.
					if (startingInfo.FirstPatternBlock > 0)
					{
						var firstPatternBlock = PoolManager.GetNewBlock(settings, Player.Profile, 0, -1, board, board.ParticleContainer, (BlockType)(startingInfo.FirstPatternBlock - 1), false, false, false, IsThumbnail, false);
						firstPatternBlock.Row = 0;
						firstPatternBlock.IsVirtualBlock = startingInfo.IsVirtualBlock;
						firstPatternBlock.Actualize(ActualizationType.TotalRefresh);
						if (pattern != null)
						{
							ClearPatterns();
						}

						// This pattern is built here on purpose, so the ClearPatterns step after
						// this block must skip it; the flag also calls SetShipGuideColor.
						addOrRemoveSubscriptions = false;
						pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
						board.AddDecorationBlock(firstPatternBlock);
						pattern.Add(false, firstPatternBlock, ref previousVirtualBlockType, null);
					}

					if (startingInfo.SecondPatternBlock > 0)
					{
						var secondPatternBlock = PoolManager.GetNewBlock(settings, Player.Profile, 1, -1, board, board.ParticleContainer, (BlockType)(startingInfo.SecondPatternBlock - 1), false, false, false, IsThumbnail, false);
						secondPatternBlock.Row = 0;
						secondPatternBlock.Actualize(ActualizationType.TotalRefresh);
						board.AddDecorationBlock(secondPatternBlock);
						pattern.Add(false, secondPatternBlock, ref previousVirtualBlockType, null);
					}

					if (!addOrRemoveSubscriptions)
					{
						SetShipGuideColor();
					}
				}
				else
				{
					// Sprouts use their own starting row count; the rubber-banding type set just
					// above also shapes the starting board.
					int numberOfRows = ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) ? CurrentSettings.StartingNumberOfRowsIfSprouts : CurrentSettings.StartingNumberOfRows;
					board.AddStartingBoard(CurrentSettings.StartingNumberOfColors, numberOfRows, currentRubberBandType, settings.PuzzleSettings, false);
				}

				// The play timer is still zero only before the first shot of the match, so this
				// tells a first start from a restart.
				if (timeSinceFirstBlockShotInMatch == 0f)
				{
					soundPlayer.Play(SoundEffect.BoardStart);
				}
				else
				{
					soundPlayer.Play(SoundEffect.BoardRestart);
				}

				// These subscriptions pair with the unsubscriptions in Stop. Start from
				// WaitingToStart and Stop need to alternate, because a second += without -= would
				// run each handler twice.
				board.RowAdded += OnRowAdded;
				board.PuzzleSegmentRemoved += OnBoardPuzzleSegmentRemoved;
				board.MissileRemoved += OnMissileRemoved;
				board.Emptied += OnBoardEmptied;
				board.ShotBlockerRemoved += OnShotBlockerRemoved;

				Player.Challenges.ChallengeCompleted += OnChallengeCompleted;
				Player.Stats.StatIncremented += OnStatChanged;

				// Each new board gets the mode's full number of allowed mistakes again.
				mistakesRemaining = CurrentSettings.NumberOfMistakesAllowed;
			}

			// Flies away any leftover pattern, and patterns still being collected, unless the
			// checkpoint branch just built the pattern.
			if (pattern != null && addOrRemoveSubscriptions)
			{
				ClearPatterns();
			}

			helpManager.Reset(Player.PlayerType == PlayerType.Local);
			if (settings.MatchModeSettings.ModeType.IsStoryMode() && settings.MatchModeSettings.ModeType != ModeType.PracticePuzzle)
			{
				// On the first start of a story level that was attempted before, past attempts are
				// replayed into the session reset stat. Three attempts means three increments;
				// hasStarted keeps this from repeating on respawns.
				if (!hasStarted && Player.Profile.GetCurrentLevelStatus().IsAttempted())
				{
					int numberOfAttempted = Player.Profile.GetCurrentLevelStatus().NumberOfAttempts();
					for (int i = 0; i < numberOfAttempted; i++)
					{
						Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ResetsInSession);
					}
				}
			}

			hasStarted = true;
			hasSetNewHighscore = false;
			MessageQueue.Reset();

			if (settings.ExpoSettings.ShowSimulationPickUpAndPlayMessage)
			{
				UpdatePickUpAndPlayMessage();
			}

			// Drops any reset prompt and releases the final-shot lock if this board held it, so a
			// new round starts unlocked.
			MessageQueue.MarkAsFinished(SimulationMessageType.ResetPuzzle);
			FinalShotFired = false;
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}
			finalShotFiredBlock = null;

			OnStartOrRestart(allPlayersInMatch);
		}

		public void ResetScore()
		{
			PlacementNumber = 0;
			// Clears placement and the stat that SetRubberBanding reads, so rubber banding starts
			// again from none.
			Player.Stats.Reset(StatType.ScoreGreaterThanLowestScore);
		}

		public void Restart(bool waitToJoin, bool waitForHasData, List<IPlayer> allPlayersInMatch)
		{
			// Any state other than WaitingForPlayer counts as in play and is stopped and cleared
			// before restarting.
			bool isPlaying = SimulationState != SimulationState.WaitingForPlayer;
			DropOutTime = 0;
			if(isPlaying)
			{
				Stop(RestartReason.Restarting);
			}
			
			// Joining boards wait for the round, data-backed boards wait for data, and everything
			// else goes back to configuring.
			SimulationState = waitToJoin ? SimulationState.WaitingToJoin : (waitForHasData ? SimulationState.WaitingForData : SimulationState.Configuring);
			SetAttackers();

			if(isPlaying)
			{
				// Queues the clearing animation for respawn and resets pattern, row, dud and
				// final-shot tracking.
				Clear(true);
			}

			MessageQueue.Reset();

			if (SimulationState == SimulationState.Respawning)
			{
				AddShip(-1);
			}
			else
			{
				// The ship is removed so Setup can add or reuse one later.
				RemoveShip();
			}

			helpManager.Reset(Player.PlayerType == PlayerType.Local);
			// Resets the silent-ignore timers and flags, so the first shot and reset after a
			// restart are never ignored.
			timeSinceLastFire = 0f;
			timeSinceNoMoveAvailableInPuzzleMode = 0f;
			timeSinceLastColorIdentifierParticleAdd = 0f;
			hasShotBlockSinceLastReset = false;
			skipNextSilentShotIgnore = true;
			skipNextSilentResetIgnore = true;
			blocksToShootBeforeRaisingGlassFromClearing = 0;

			FinalShotFired = false;
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}
			finalShotFiredBlock = null;

			OnStartOrRestart(allPlayersInMatch);

			// Waiting boards need their wait or join bubble refreshed for the new state.
			if (waitToJoin || waitForHasData)
			{
				UpdateTextState();
			}
		}

		public void Stop(RestartReason reason)
		{
			// Stop always leaves the board Defeated. Callers that continue, such as respawn or
			// restart, set their own state afterward.
			SimulationState = SimulationState.Defeated;
			board.RowAdded -= OnRowAdded;
			board.PuzzleSegmentRemoved -= OnBoardPuzzleSegmentRemoved;
			board.MissileRemoved -= OnMissileRemoved;
			board.Emptied -= OnBoardEmptied;
			board.ShotBlockerRemoved -= OnShotBlockerRemoved;
			// The board is stopped only after every handler is removed, so events it raises while
			// stopping do not reach this simulation.
			board.Stop(reason);
			Player.Clear(PlayerClearReason.ForRespawn);
			Player.Challenges.ChallengeCompleted -= OnChallengeCompleted;
			Player.Stats.StatIncremented -= OnStatChanged;
			sparklingBlocks.Clear();
			ClearPatterns();
			pendingRows = 0;
			helpManager.Reset(Player.PlayerType == PlayerType.Local);
			MessageQueue.MarkAsFinished(SimulationMessageType.ResetPuzzle);

			// A lost game or a puzzle reset counts as a finished attempt: travel distance and the
			// attempt are recorded, and consecutive-match streaks are reset.
			if (reason == RestartReason.GameLost || reason == RestartReason.PuzzleReset)
			{
				Player.Stats.Add(StatType.DistanceTraveled, board.HorizontalMovements);
				RecordNumberOfAttempts();
				Player.Stats.Reset(StatType.ConsecutiveMatchesInRound, StatType.CurrentConsecutiveMatchesInSession);
			}
		}

		public void Update(float elapsedTime, List<IPlayer> allPlayersInMatch)
		{
			// These two timers run in every state, including paused and waiting.
			timeSinceLastFire += elapsedTime;
			timeSinceLastColorIdentifierParticleAdd += elapsedTime;

			if (ShowBoard)
			{
				// Animated sub-states only advance while the board is shown, so a hidden board's
				// queued clearing waits.
				stateManager.Update(elapsedTime);

				if (IsThumbnail && SimulationState != SimulationState.WaitingToLeave)
				{
					if (Opacity < 1)
					{
						// Thumbnails fade in by one unit of opacity per second. From 0, frames of
						// 0.25 seconds reach full opacity after four frames.
						Opacity = Math.Min(Opacity + elapsedTime, 1);
					}
				}
			}

			// In a mode whose rows come by timer, a row is added each time the wait runs out, and
			// each next wait is shorter, though it stays above zero.
			if (SimulationState == SimulationState.Playing && CurrentSettings.HeartbeatInitialTime > 0)
			{
				this.timeTillHeartbeatRow -= elapsedTime;
				if (this.timeTillHeartbeatRow <= 0)
				{
					// With an initial time of 10 and an acceleration of 1, rows come after 10
					// seconds, then after 9, 8 and so on down to 1. The wait then stays at 1,
					// because the acceleration time is also the lower limit.
					this.heartbeatWait = Math.Max(this.heartbeatWait - CurrentSettings.HeartbeatAccelerationTime, CurrentSettings.HeartbeatAccelerationTime);
					this.timeTillHeartbeatRow = this.heartbeatWait;
					AddRow(null, 255);
				}
			}

			board.Update(this, elapsedTime);
			// A full board defeats the player in Playing, Paused or Respawning.
			// OnSimulationDefeated then stops the board, which leaves these states and keeps this
			// from firing again.
			if (board.IsFull && IsActivelyPlaying)
			{
				OnSimulationDefeated();
				Player.Rumble(RumbleLevel.WhoaNelly, 0.4f);
			}

			if (board.HasMissiles)
			{
				// Collisions are only checked while missiles are on the board.
				collider.Collide(board.Pieces);
			}

			if (resetCooldown > 0)
			{
				resetCooldown -= elapsedTime;
			}

			// The respawn timer runs only once the sub-state queue is empty, so the clearing
			// animation finishes first. Setup puts human and robot boards into WaitingToStart, so
			// Start moves them to Playing, which AddRow requires before the pending rows are
			// added.
			if (SubState == null && SimulationState == SimulationState.Respawning)
			{
				timeTillRespawn -= elapsedTime;
				if (timeTillRespawn <= 0)
				{
					timeTillRespawn = 0f;
					Setup();
					Start(allPlayersInMatch);
					if (Spawning != null)
					{
						Spawning(this, SpawningEventArgs.Spawned);
					}

					while (pendingRows > 0)
					{
						AddRow(null, 255);
						pendingRows--;
					}
				}
			}

			if (settings.MatchModeSettings.CheckForSimulationStalemate)
			{
				this.SimulationStalemate.Update(elapsedTime);
			}

			// The join prompt is refreshed only when CanJoin changes, not every frame.
			bool canJoin = CanJoin;
			if (canJoin != lastCanJoin)
			{
				lastCanJoin = canJoin;
				UpdateTextState();
			}

			// Rainbow state ends five seconds after OnBlockDestroyed sets the timer.
			if (rainbowTimer > 0)
			{
				rainbowTimer -= elapsedTime;
				if (rainbowTimer <= 0)
				{
					RainbowIsActive = false;
				}
			}

			// Walks backward so RemoveAt does not skip the entry that moves into the freed index.
			for (int blockIndex = sparklingBlocks.Count - 1; blockIndex >= 0; blockIndex--)
			{
				if (!sparklingBlocks[blockIndex].IsActive)
				{
					sparklingBlocks.RemoveAt(blockIndex);
				}
			}

			UpdateHelpState(elapsedTime);
			MessageQueue.Update(elapsedTime);
			RowGuide.Update(elapsedTime);

			// Counts time with no possible move while the flag from LaunchMissile stays raised;
			// any other frame resets it.
			if (shouldShowResetUIAfterDelay)
			{
				timeSinceNoMoveAvailableInPuzzleMode += elapsedTime;
			}
			else
			{
				timeSinceNoMoveAvailableInPuzzleMode = 0;
			}

			if (SimulationState != SimulationState.Paused)
			{
				updatesSinceLastPause++;
			}

			// Once enough time has passed, the reset prompt is shown while Playing, and only if it
			// is not already queued.
			if (ShouldDisplayResetUI())
			{
				if (SimulationState == SimulationState.Playing && !MessageQueue.Contains(SimulationMessageType.ResetPuzzle))
				{
					MessageQueue.Show(new SpeechBubble()
					{
						Name = SimulationMessageType.ResetPuzzle,
						Argument = StringId.ResetPuzzle,
						PlatformInputType = Player.LocalController.PlatformInputType,
						PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
					});
				}
			}

			// The drop-out bubble follows DropOutTime: it is shown while the time is positive and
			// finished once it is zero.
			if (DropOutTime > 0)
			{
				if (!MessageQueue.Contains(SimulationMessageType.DropOut))
				{
					MessageQueue.Show(new SpeechBubble()
					{
						Name = SimulationMessageType.DropOut,
						Argument = StringId.DropFromGame,
						PlatformInputType = Player.LocalController.PlatformInputType,
						PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
					});
				}
			}
			else
			{
				if (MessageQueue.Contains(SimulationMessageType.DropOut))
				{
					MessageQueue.MarkAsFinished(SimulationMessageType.DropOut);
				}
			}

			// Playtime only counts after the first successful shot of the match, while playing or
			// respawning, and stops while a final shot is in flight.
			if (hasFiredSinceMatchStart)
			{
				if (SimulationState == SimulationState.Playing || SimulationState == SimulationState.Respawning)
				{
					if (!FinalShotFired)
					{
						timeSinceFirstBlockShotInMatch += elapsedTime;
						playtimeTimer += elapsedTime;
						// Moves whole seconds into the playtime stat. After 2.5 seconds, two
						// separate frames each add 1 and 0.5 is kept.
						if (playtimeTimer >= 1f)
						{
							playtimeTimer -= 1f;
							Player.Stats.Add(CurrentSettings.MatchStatSettings.TotalPlaytime, 1);
						}

						// Stored in tenths of a second, truncated; 12.34 seconds becomes 123.
						int deciSecondsSinceFirstBlockShotInSession = (int)(timeSinceFirstBlockShotInMatch * 10f);
						Player.Stats.Set(StatType.DecisecondsElapsedSinceFirstBlockShotInSession, deciSecondsSinceFirstBlockShotInSession);
						if (settings.MatchModeSettings.ModeType == ModeType.Heartbeat)
						{
							Player.Stats.TrySetMax(StatType.BestDecisecondsElapsedSinceFirstBlockShotInHeartbeat, deciSecondsSinceFirstBlockShotInSession);
						}
						else if (settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
						{
							Player.Stats.TrySetMax(StatType.LongestDecisecondsElapsedSinceFirstBlockShotInTugOfWar, deciSecondsSinceFirstBlockShotInSession);
						}
					}
				}
			}

			// A negative enhancer value means the countdown is not active.
			int countdownTimerEnhancerValue = GetCountdownTimerEnhancerValue(allPlayersInMatch);
			if (countdownTimerEnhancerValue >= 0)
			{
				float timeLeft = countdownTimerEnhancerValue - timeSinceFirstBlockShotInMatch;
				if (timeLeft <= 0f)
				{
					AdditionalStatText = null;
				}
				else
				{
					// Shown as minutes, seconds and tenths. With a value of 60 and 12.34 seconds
					// played, 47.66 seconds remain and the text reads 0:47.6.
					TimeSpan timeSpan = TimeSpan.FromSeconds(timeLeft);
					AdditionalStatText = new ContentString(string.Format("{0}:{1:00}.{2:0}", timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds / 100));
				}
			}
			else
			{
				// Without a countdown, the extra text is cleared only when move counting is also
				// inactive. Otherwise SetAdditionalDisplayBasedOnHorizontalMovementsInRound keeps
				// it.
				int shotsLeftStatValue = GetHorizontalMovesEnhancerValue(allPlayersInMatch);
				if (shotsLeftStatValue < 0)
				{
					AdditionalStatText = null;
				}
			}

			if (FinalShotFired)
			{
				// The final-shot state ends when the tracked block is missing, dead or inactive,
				// and this board releases the shared lock only if it holds it.
				if (finalShotFiredBlock == null || !finalShotFiredBlock.IsAlive || !finalShotFiredBlock.IsActive)
				{
					FinalShotFired = false;
					finalShotFiredBlock = null;
					if (FinalShotSimulation == this)
					{
						FinalShotLocked = false;
						FinalShotSimulation = null;
					}
				}
			}
		}

		public void UpdateWhenPaused(float elapsedTime)
		{
			// Only the board updates while paused; timers, sub-states and collisions are left
			// untouched.
			this.board.UpdateWhenPaused(elapsedTime);
		}

		/// <summary>
		/// With testingOnly set, it only reports whether the move is possible; nothing changes.
		/// Needs a ship, refuses the leftmost column and WaitingForData, and records each real move
		/// in the round's horizontal movement stat.
		/// </summary>
		public bool MoveLeft(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool success = false;
			if (Ship.CanMove && Ship.Column > 0 && SimulationState != SimulationState.WaitingForData)
			{
				success = true;
				if (!testingOnly)
				{
					helpManager.HasMoved();
					Ship.Column--;
					SetHorizontalMovementsInRound(allPlayersInMatch);
					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return success;
		}

		public bool MoveRight(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool success = false;
			if (Ship.CanMove && Ship.Column < board.NumberOfColumns - 1 && SimulationState != SimulationState.WaitingForData)
			{
				success = true;
				if (!testingOnly)
				{
					helpManager.HasMoved();
					Ship.Column++;
					SetHorizontalMovementsInRound(allPlayersInMatch);
					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return success;
		}

		/// <summary>
		/// Same bounds test as MoveLeft, but Ship.SlideLeft decides how far the ship goes, and help
		/// records a snap instead of a move.
		/// </summary>
		public bool SlideLeft(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool success = false;
			if (Ship.CanMove && Ship.Column > 0 && SimulationState != SimulationState.WaitingForData)
			{
				success = true;
				if (!testingOnly)
				{
					helpManager.HasSnapped();
					Ship.SlideLeft();
					SetHorizontalMovementsInRound(allPlayersInMatch);
					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return success;
		}

		/// <summary>
		/// Mirror of SlideLeft; the last column is NumberOfColumns - 1.
		/// </summary>
		public bool SlideRight(bool testingOnly, List<IPlayer> allPlayersInMatch)
		{
			bool success = false;
			if (Ship.CanMove && Ship.Column < board.NumberOfColumns - 1 && SimulationState != SimulationState.WaitingForData)
			{
				success = true;
				if (!testingOnly)
				{
					helpManager.HasSnapped();
					Ship.SlideRight();
					SetHorizontalMovementsInRound(allPlayersInMatch);
					Ship.Actualize(ActualizationType.NonBlockMovement);
				}
			}

			return success;
		}

		/// <summary>
		/// Returns None when the shot is not allowed or is silently ignored, Fire together with
		/// FireAndMiss when it is turned into a dud, and Fire when a real missile is launched.
		/// expectedMissOrWhiff only matters for the second DoubleShot missile.
		/// </summary>
		public ActionType FireWeapon(bool testingOnly, bool expectedMissOrWhiff)
		{
			ActionType actionAllowed = ActionType.None;

			if (CanFireWeapon && Ship.CanFire && SimulationState == SimulationState.Playing)
			{
				if (!testingOnly)
				{
					helpManager.HasFired();
				}

				// Computed at most once per call and shared by both ShouldBlockShotAttemptAtColumn
				// checks below.
				bool? canFireAtColumnCache = null;

				// A test call while rows are being added reports None.
				if (!testingOnly || !board.IsAddingRows)
				{
					// A shot is silently ignored only when every one of these fails. That happens
					// for a local player firing again within ShotSilentIgnoreTime at a column that
					// ShouldBlockShotAttemptAtColumn would block, where the block row does not
					// excuse it, and with skipNextSilentShotIgnore lowered.
					if (skipNextSilentShotIgnore || timeSinceLastFire >= settings.SimulationSettings.ShotSilentIgnoreTime || Player.PlayerType != PlayerType.Local || ShouldSilentShotIgnoreBeSkippedAsAResultOfBlockRow(Ship.Column) || !ShouldBlockShotAttemptAtColumn(Ship.Column, ref canFireAtColumnCache))
					{
						bool shouldTeachPlayerAboutConnect4 = ShouldTeachPlayerAboutExactlyThreeBlockRule(Ship.Column);
						// A dud is fired when the three-block lesson applies, or when bad-move
						// blocking is on, the pattern has real blocks (or the mode guards the
						// first block), and this column is blocked.
						if (shouldTeachPlayerAboutConnect4 || ((pattern.GetNonVirtualBlockCount() > 0 || settings.MatchModeSettings.ShouldShotGuardFirstBlockInTriplet) && ShouldBlockNextBadMove() && ShouldBlockShotAttemptAtColumn(Ship.Column, ref canFireAtColumnCache)))
						{
							actionAllowed = ActionType.Fire | ActionType.FireAndMiss;
							if (!testingOnly)
							{
								var targetedBlock = pattern.GetTargetedBlock(Ship.Column);
								LaunchMissile(ShouldFireStandardMissileAtFullSpeed(false), targetedBlock, true, false);
								// Lesson duds do not count toward the dud limit that eventually
								// lets a bad shot through.
								if (!shouldTeachPlayerAboutConnect4)
								{
									numberOfConcurrentDuds++;
								}
							}
						}
						else
						{
							actionAllowed = ActionType.Fire;
							IBlock targetedBlock = pattern.GetTargetedBlock(Ship.Column);
							if (!testingOnly)
							{
								HasSuccessfullyFiredSinceLastReset = true;
								hasFiredSinceMatchStart = true;
								// For DoubleShot, smashable blocks before the divider are counted
								// before and after the first missile. For example, 10 before and 9
								// after satisfies 10 >= 9, so a second missile is launched at the
								// new target.
								int numberOfSmashableBlocksBelowDividerRow = -1;
								if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
								{
									numberOfSmashableBlocksBelowDividerRow = GetNumberOfSmashableBlocksBelowDividerRow();
								}

								// A shot at a destroyable block that does not match the pattern
								// loses. ShouldFireStandardMissileAtFullSpeed slows such shots in
								// puzzle modes.
								bool isFinalLosingShot = targetedBlock != null && targetedBlock.CanBeDestroyed && !pattern.Matches(targetedBlock);
								LaunchMissile(ShouldFireStandardMissileAtFullSpeed(isFinalLosingShot), targetedBlock, false, isFinalLosingShot);
								if (ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) && numberOfSmashableBlocksBelowDividerRow >= GetNumberOfSmashableBlocksBelowDividerRow())
								{
									targetedBlock = pattern.GetTargetedBlock(Ship.Column);
									if (targetedBlock != null && targetedBlock.CanBeDestroyed && targetedBlock.BlockType.IsSmashable())
									{
										// When a miss is expected, the target is cleared so
										// LaunchMissile returns without firing the second missile.
										if (expectedMissOrWhiff)
										{
											targetedBlock = null;
										}
										else
										{
											Player.Brain.OnBeforeDoubleShotSecondShotFired(this, Ship.Column);
										}
									}

									isFinalLosingShot = targetedBlock != null && targetedBlock.CanBeDestroyed && !pattern.Matches(targetedBlock);
									LaunchMissile(false, targetedBlock, false, isFinalLosingShot);
								}

								timeSinceLastFire = 0f;
								numberOfConcurrentDuds = 0;
								// Counts whether any shot came from the middle column; integer
								// division gives column 2 for five columns and column 3 for six.
								hasRemovedFromCenterColumn |= Ship.Column == board.NumberOfColumns / 2;
								skipNextSilentShotIgnore = false;
							}
						}
					}
					else if (!testingOnly)
					{
						// The ignored attempt raises the flag, so an immediate second press goes
						// through.
						skipNextSilentShotIgnore = true;
					}
				}
			}

			return actionAllowed;
		}

		public bool ResetPuzzle(bool testingOnly, bool resetEvenIfPaused)
		{
			// No reset is possible while a final shot is in flight.
			if (FinalShotFired)
			{
				return false;
			}

			if (SimulationState == SimulationState.Playing || (resetEvenIfPaused && SimulationState == SimulationState.Paused))
			{
				// A full reset needs the mode to allow it and the cooldown to have expired. Test
				// calls report true without checking the silent-ignore rule.
				if (settings.MatchModeSettings.CanResetPuzzle && resetCooldown <= 0)
				{
					if (!testingOnly)
					{
						// A local player pressing reset within ResetSilentIgnoreTime of a shot,
						// while a triplet can still be made, is ignored once and returns false;
						// the next press goes through.
						if (skipNextSilentResetIgnore || timeSinceLastFire >= settings.SimulationSettings.ResetSilentIgnoreTime || Player.PlayerType != PlayerType.Local || !CanStartOrCompleteTriplet(pattern.GetRepresentativeBlockTypeCollisionMask(), -1))
						{
							// A new board is requested before Stop, which records the attempt as a
							// PuzzleReset. The state is then set to Respawning so Update rebuilds
							// the board after the clearing animation and timer.
							Board.NewBoard(true);
							Stop(RestartReason.PuzzleReset);
							SimulationState = SimulationState.Respawning;
							SetAttackers();
							// Reset stats are counted before ResetStatsDueToResetPuzzle wipes the
							// round stats. The session and total counters are kept by that reset.
							Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ResetsInRound, settings.MatchModeSettings.MatchStatSettings.ResetsInSession, settings.MatchModeSettings.MatchStatSettings.TotalResets);
							if (!Player.Profile.GetCurrentLevelStatus().IsCleared())
							{
								Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.TotalResetsBeforeSolving);
							}
							MessageQueue.MarkAsFinished(SimulationMessageType.ResetPuzzle);
							ResetStatsDueToResetPuzzle();
							Clear(true);
							int deaths = Player.Stats.Get(StatType.DeathsInRound);
							// The respawn delay is scaled by rubber banding; a base time of 1.5
							// seconds with the medium delay gives 6 seconds.
							timeTillRespawn = CurrentSettings.TimeForRespawn(deaths) * RubberBandToDelay();
							RaiseStartingRespawn();
							// Only local players get a cooldown between resets.
							resetCooldown = Player.PlayerType == PlayerType.Local ? settings.SimulationSettings.ResetCooldownTime : 0f;
							settings.BlockSettings.FallTime = 0.1f;
							if (IsPuzzleMode)
							{
								soundPlayer.Play(SoundEffect.RestartDueToPlayer);
							}
						}
						else
						{
							skipNextSilentResetIgnore = true;
							return false;
						}
					}

					return true;
				}
				else if (settings.MatchModeSettings.CanPressResetToDiscardTriplet)
				{
					if (pattern.GetNonVirtualBlockCount() > 0)
					{
						// While bad moves are blocked and the triplet can still be completed, the
						// press counts as a dud, shows color hints if enough time has passed, and
						// returns false.
						if (ShouldBlockNextBadMove() && CanStartOrCompleteTriplet(pattern.GetRepresentativeBlockTypeCollisionMask(), -1))
						{
							if (!testingOnly)
							{
								numberOfConcurrentDuds++;
								if (timeSinceLastColorIdentifierParticleAdd >= settings.SimulationSettings.MinimumTimeBetweenColorIdentifierParticles)
								{
									AddColorIdentifierParticlesEverywherePossible();
								}
							}

							return false;
						}
						else
						{
							// Otherwise the pattern's blocks are destroyed and a new pattern
							// starts. OnPatternBroken then treats this as a mismatch, which drops
							// the glass and adds a row while Playing.
							if (!testingOnly)
							{
								if (pattern != null)
								{
									foreach (IBlock block in pattern.Pattern)
									{
										block.Destroy(false);
									}
								}

								pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
								soundPlayer.Play(SoundEffect.MatchError);
								SetShipGuideColor();
								OnPatternBroken();
							}

							return true;
						}
					}
					else if (pattern.Pattern.Count > 0)
					{
						if (!testingOnly)
						{
							if (pattern != null)
							{
								foreach (IBlock block in pattern.Pattern)
								{
									block.Destroy(false);
								}
							}

							pattern = new PatternMatch(board, true, Ship, SimulationStalemate, new RandomHelper());
							SetShipGuideColor();
							previousVirtualBlockType = null;
						}

						return true;
					}
				}
			}

			return false;
		}

		public void AddPendingRow()
		{
			if (SimulationState != SimulationState.Respawning)
			{
				// Pending rows are only meaningful during a respawn; any other state throws.
				throw new InvalidOperationException(string.Format("Cannot add row while simulation is not respawning, state: {0} slot: {1}", SimulationState, Slot));
			}
			pendingRows++;
		}

		public void AddRow(BlockType? blockTypeToUseInEveryColumn, byte maskToUseForEveryBlock)
		{
			// Callers must check the state first; Update, OnPatternBroken and OnBlockDestroyed
			// only call this while Playing.
			if (SimulationState != SimulationState.Playing)
			{
				throw new InvalidOperationException(string.Format("Cannot add row while simulation is not playing, state: {0} slot: {1}", SimulationState, Slot));
			}

			// A forced wildcard row only replaces a random row; a row with a requested type keeps
			// that type and the flag stays raised.
			if (forceNextRowOfRandomBlocksToBeWildcards && blockTypeToUseInEveryColumn == null)
			{
				blockTypeToUseInEveryColumn = BlockType.Wildcard;
				maskToUseForEveryBlock = 255;
				forceNextRowOfRandomBlocksToBeWildcards = false;
			}

			board.AddRow(blockTypeToUseInEveryColumn, maskToUseForEveryBlock, false, -1, currentRubberBandType);
			// The stat is counted at most once per added row, as soon as any column holds 13 or
			// more blocks.
			for (int index = 0; index < board.Columns.Length; index++)
			{
				if (board.Columns[index].Count >= 13)
				{
					Player.Stats.Increment(StatType.BlocksReachedBottomPlayableRow);
					break;
				}
			}
		}

		public void AddNextPuzzleSegment(bool onlyAddUntilLimit)
		{
			board.AddNextPuzzleSegment(this, onlyAddUntilLimit);
		}

		public void StartWithCheckpoint(bool isVirtual, byte firstPatternBlock, byte secondPatternBlock)
		{
			// Stored only; the next Start from WaitingToStart uses it and lowers the flag.
			startWithBonus = true;
			startingInfo = new StartingInfo(isVirtual, firstPatternBlock, secondPatternBlock);
		}

		public void Clear(bool clearForRespawn)
		{
			RowGuide.Reset(CurrentSettings.RequiredNumberOfRows);
			// Clearing runs as a queued animation. IsClearing reports it and Update waits for it
			// before finishing a respawn.
			stateManager.Enqueue(PoolManager.GetNewClearing(board, Player, SimulationStalemate, soundPlayer, clearForRespawn));
			isClearing = true;
			UpdateTextState();
			numberOfConcurrentDuds = 0;
			blocksToShootBeforeRaisingGlassFromClearing = 0;
			ClearPatterns();
			pendingRows = 0;
			HasSuccessfullyFiredSinceLastReset = false;
			NumberOfBlocksShotSinceLastClear = 0;
			previousVirtualBlockType = null;
			shouldShowResetUIAfterDelay = false;
			showResetUIQuickly = false;
			FinalShotFired = false;
			finalShotFiredBlock = null;
			// Releases the shared final-shot lock if this board holds it, as Start, Restart and
			// Shutdown also do.
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}
		}

		public void MarkAsLoser()
		{
			Player.Stats.Increment(StatType.LossesInSession);
		}

		public void WaitForHasData()
		{
			// Only boards with a human or robot player wait for data; others keep their state.
			if (Player.PlayerType.IsHumanOrRobot())
			{
				SimulationState = SimulationState.WaitingForData;
				UpdateTextState();
			}
		}

		public void WaitForNextRound()
		{
			SimulationState = Player.PlayerType.IsHumanOrRobot() ? SimulationState.WaitingToJoin : SimulationState.WaitingForPlayer;
			UpdateTextState();
		}

		public void HasData(bool startIfWaitingForData, List<IPlayer> allPlayersInMatch)
		{
			// Does nothing unless the board is waiting for data. Setup then moves it to
			// WaitingToStart for human or robot players, so an optional Start can enter Playing.
			if (SimulationState == SimulationState.WaitingForData)
			{
				Setup();
				UpdateTextState();
				if (startIfWaitingForData)
				{
					Start(allPlayersInMatch);
				}
			}
		}

		public void OfferHint()
		{
			List<IBlock> potentialPattern = pattern.GetPotentialPattern();
			int sparkleDelay = 0;
			// Each block sparkles one step later than the one before, and only the last is
			// flagged. Three blocks get delays 0, 1 and 2, with the flag on the third.
			for (int i = 0; i < potentialPattern.Count; i++)
			{
				IBlock block = potentialPattern[i];
				block.Sparkle(sparkleDelay, sparkleDelay == (potentialPattern.Count - 1));
				this.sparklingBlocks.Add(block);
				sparkleDelay++;
			}
		}

		public void MarkAsHidden(bool isHidden)
		{
			this.board.MarkAsHidden(isHidden);
		}

		public void Shutdown(bool animateLeave)
		{
			// The attempt is recorded before hasStarted is lowered, since RecordNumberOfAttempts
			// needs it.
			RecordNumberOfAttempts();
			if (hasStarted && settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
			{
				Player.Stats.TrySetMin(StatType.ShortestDecisecondsElapsedSinceFirstBlockShotInTugOfWar, (int)(timeSinceFirstBlockShotInMatch * 10f));
			}
			// Adds one more second when the accumulator still holds a whole second.
			if (playtimeTimer >= 1f)
			{
				Player.Stats.Add(CurrentSettings.MatchStatSettings.TotalPlaytime, 1);
			}
			hasStarted = false;
			// An animated leave is handled by the ShuttingDown sub-state. Otherwise the board
			// leaves at once: Defeated is raised unless it was already defeated, and MarkAsRemoved
			// then moves it on to WaitingToBeRemoved.
			if (animateLeave)
			{
				stateManager.Enqueue(new ShuttingDown(
					this,
					settings.SimulationSettings.TimeToFade,
					soundPlayer));
			}

			else
			{
				SimulationState previousState = SimulationState;
				SimulationState = SimulationState.WaitingToLeave;
				if (previousState != SimulationState.Defeated)
				{
					RaiseDefeated();
				}
				MarkAsRemoved();
			}


			FinalShotFired = false;
			if (FinalShotSimulation == this)
			{
				FinalShotLocked = false;
				FinalShotSimulation = null;
			}
			finalShotFiredBlock = null;
		}

		public void Hide()
		{
			// Only acts on a change, so repeated calls do not queue more fade animations.
			if (!IsHidden)
			{
				IsHidden = true;
				stateManager.Enqueue(new Hide(
					this,
					settings.SimulationSettings.TimeToFade,
					soundPlayer));
			}
		}

		public void Show()
		{
			// Restores full opacity, particles and positional sound, then queues an entering
			// animation with zero time.
			if (IsHidden)
			{
				IsHidden = false;
				Opacity = 1;
				board.ParticleContainer.IsEnabled = true;

				if (soundPlayer is SourcedSoundPlayer)
				{
					((SourcedSoundPlayer)soundPlayer).IsEnabled = true;
				}
				stateManager.Enqueue(PoolManager.GetNewEntering(
					this,
					settings.BoardSettings.GroundY,
					0,
					soundPlayer));
			}
		}

		public void TogglePaused(bool isPaused)
		{
			IsPaused = isPaused;
			// Rumble is paused and resumed along with the board.
			Player.PauseRumble(isPaused);
			if (isPaused)
			{
				if (SimulationState.Paused != SimulationState)
				{
					pastSimulationState = SimulationState;
					SimulationState = SimulationState.Paused;
				}
			}
			else
			{
				if (SimulationState == SimulationState.Paused)
				{
					SimulationState = pastSimulationState;
				}
			}
			// Reset on both pause and unpause. Update then counts only frames not spent Paused, so
			// HasRecentlyPaused stays true until the third update after unpausing.
			updatesSinceLastPause = 0;
		}

		public bool HasRecentlyPaused()
		{
			return updatesSinceLastPause <= 2;
		}

		public void MarkAsRemoved()
		{
			SimulationState = SimulationState.WaitingToBeRemoved;
			// IsActive stays false from here on; nothing in this class raises it again.
			IsActive = false;
		}

		public void MarkAsVictor(bool shouldDance, bool showCrown)
		{
			soundPlayer.Play(SoundEffect.Victory);
			soundPlayer.Play(Player.AvatarType.ToStinger());
			if (Ship != null)
			{
				if (shouldDance)
				{
					// In story and practice puzzles the ship dances and is destroyed, then a
					// dancing animation and a fade-out are queued in that order. In other modes it
					// only dances.
					if (settings.MatchModeSettings.ModeType == ModeType.StandardStoryPuzzle || settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle || settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzleStory)
					{
						Ship.Dance(Board.NumberOfColumns, Board.NumberOfRows);
						Ship.Destroy(false);
						this.stateManager.Enqueue(new Animations.Dancing(this.Ship));
						this.stateManager.Enqueue(new Hide(this, settings.SimulationSettings.TimeToFade, soundPlayer));
					}
					else
					{
						Ship.Dance(Board.NumberOfColumns, Board.NumberOfRows);
					}
				}
			}

			bool storyBeat = false;
			ModeType modeType = settings.MatchModeSettings.ModeType;
			if (modeType == ModeType.StandardStoryPuzzle || modeType == ModeType.InfinitePuzzleStory)
			{
				storyBeat = true;
			}

			if (IsPuzzleMode)
			{
				Player.Stats.TrySetMin(StatType.FastestTimeToCompletePuzzleInSession, settings.RoundSettings.ElapsedTimeAsStat);

				if (storyBeat)
				{
					// Level ids ending in 99, such as 199, and boss battles do not advance the
					// furthest story level.
					if (Player.Profile.SelectedLevelId % 100 != 99 && !settings.PuzzleSettings.IsBossBattle)
					{
						Player.Stats.TrySetMax(StatType.FurthestStoryLevelCompleted, Player.Profile.SelectedLevelId);
					}

					// One specific level also checks the board's move count: under 45 moves
					// completes an achievement and records 44 as the minimum.
					if (Player.Profile.SelectedLevelId == 207)
					{
						if (Board.IsNumberOfMovesUnder(45))
						{
							AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.MinimumMovesPuzzle);
							Player.Stats.TrySetMin(StatType.MinMoves28, 44);
						}
					}
				}
			}

			// A round with no mismatch and no reset in the session counts as flawless.
			if (Player.Stats.Get(StatType.MismatchesInRound) == 0 && Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ResetsInSession) == 0)
			{
				Player.Stats.Increment(StatType.FlawlessRoundInSession);
			}

			// Wins made while rubber banding was active are counted separately.
			if (currentRubberBandType != RubberBandingType.None)
			{
				Player.Stats.Increment(StatType.WinsWithRubberBandingAddedInSession);
			}
		}

		public void RaiseDefeated()
		{
			if (Defeated != null)
			{
				Defeated(this, EventArgs.Empty);
			}
		}

		public bool ShouldDisplayResetUI()
		{
			// The short wait applies when not even one block can be removed; otherwise the long
			// wait applies.
			if (showResetUIQuickly)
			{
				return timeSinceNoMoveAvailableInPuzzleMode >= settings.SimulationSettings.TimeToWaitBeforeShowingResetUIQuick;
			}

			return timeSinceNoMoveAvailableInPuzzleMode >= settings.SimulationSettings.TimeToWaitBeforeShowingResetUILong;
		}

		public float GetLowestRowOfColumnThatCanBeTouched(int columnIndex)
		{
			// Finds the largest row among alive, active, solid, smashable, non-floating blocks in
			// the column. It returns -1 when there is none, and two less when that block matches a
			// colored pattern, so a block at row 7 that matches gives 5.
			float lastRow = -1;
			IBlock lastRowsBlock = null;
			foreach (IBoardPiece piece in board.Pieces)
			{
				if (piece.PieceType == PieceType.Block && piece.IsActive && piece.IsAlive)
				{
					if (piece.Column == columnIndex && piece.Row > lastRow)
					{
						if (!piece.IsPassThrough)
						{
							IBlock block = piece as IBlock;
							if (!block.BlockType.IsFloatingBlocker() && block.BlockType.IsSmashable() && block.IsAlive)
							{
								lastRow = piece.Row;
								lastRowsBlock = block;
							}
						}
					}
				}
			}

			if (lastRowsBlock != null)
			{
				if (pattern.Color.HasValue && pattern.Matches(lastRowsBlock))
				{
					return lastRow - 2;
				}
			}

			return lastRow;
		}

		public void CollectPattern(PatternMatch patternMatch)
		{
			// The pattern stays tracked until its Collected event fires; ClearPatterns flies away
			// any that are still pending.
			patternMatch.Collected += OnPatternCollected;
			collectingPatterns.Add(patternMatch);
		}

		public bool CanStartOrCompleteTriplet(byte blockTypeCollisionMask, int specificColumn)
		{
			return board.CanStartOrCompleteTriplet(pattern, blockTypeCollisionMask, specificColumn);
		}

		public bool InvokeLeanBoardOnRemovingFromColumn(int columnIndex)
		{
			// Passes the live pattern field by reference, so any assignment the board makes
			// replaces this simulation's pattern. The other reference values are local and are
			// thrown away.
			int actionAllowed = 1;
			BlockType? blockTypeToMakePreviousColor = null;
			IBlock finalShotFiredBlock = null;
			return board.OnRemovingFromColumn(true, this, columnIndex, ref pattern, ref blockTypeToMakePreviousColor, ref actionAllowed, null, ref finalShotFiredBlock);
		}

		public void NewBoard(bool repeat)
		{
			// Only acts after Start has run and when repeat is requested.
			if (hasStarted && repeat)
			{
				board.NewBoard(repeat);
			}
		}

		public void ResetPattern()
		{
			// Any current and collecting patterns fly away before a fresh pattern is bound to the
			// current ship.
			if (pattern != null)
			{
				ClearPatterns();
			}
			this.pattern = new PatternMatch(this.board, true, this.Ship, this.SimulationStalemate, new RandomHelper());
		}

		public void SetAttackers(params IPlayer[] attackers)
		{
		}

		private void DropMarathonGlass()
		{
			RowGuide.PushDown();
		}

		private void RaiseMarathonGlass()
		{
			// Each raised glass queues three fireworks on the shared Versus counter, moves the
			// guide up and counts the raise. A separate count is kept when no mismatch has
			// happened yet.
			Versus.FireworksToLaunch += 3;
			RowGuide.PushUp();
			helpManager.HasRaisedMarathonGlass();
			if (!HasMadeMismatch)
			{
				Player.Stats.Increment(StatType.MarathonGlassRaisedBeforeMismatch);
			}
			Player.Stats.Increment(StatType.MarathonGlassRaised, StatType.TotalMarathonGlassRaised);
		}

		private bool ShouldSilentShotIgnoreBeSkippedAsAResultOfBlockRow(int columnIndex)
		{
			// A maximum greater than the board's row count turns this exception off.
			if (settings.MatchModeSettings.MaximumRowToSilentIgnoreShot > board.NumberOfRows)
			{
				return false;
			}

			var targetedBlockInColumn = pattern.GetTargetedBlock(columnIndex);
			// Returns true, so the shot is not ignored, when this column's target lies beyond the
			// maximum row and no other column's target lies further. When real pattern blocks
			// exist, another column at the same row that can continue a triplet also makes it
			// return false.
			if (targetedBlockInColumn != null && targetedBlockInColumn.Row > settings.MatchModeSettings.MaximumRowToSilentIgnoreShot)
			{
				for (int otherColumnIndex = 0; otherColumnIndex < board.Columns.Length; otherColumnIndex++)
				{
					if (otherColumnIndex != columnIndex)
					{
						var targetedBlock = pattern.GetTargetedBlock(otherColumnIndex);
						if (targetedBlock != null && targetedBlock.Row > targetedBlockInColumn.Row)
						{
							return false;
						}
					}
				}

				if (pattern.GetNonVirtualBlockCount() > 0)
				{
					for (int otherColumnIndex = 0; otherColumnIndex < board.Columns.Length; otherColumnIndex++)
					{
						if (otherColumnIndex != columnIndex)
						{
							var targetedBlock = pattern.GetTargetedBlock(otherColumnIndex);
							if (targetedBlock != null && targetedBlock.Row == targetedBlockInColumn.Row && CanStartOrCompleteTriplet(255, otherColumnIndex))
							{
								return false;
							}
						}
					}
				}

				return true;
			}

			return false;
		}

		private bool ShouldBlockShotAttemptAtColumn(int columnIndex, ref bool? lazyCache)
		{
			// The first call stores its answer in the caller's variable, and later calls in the
			// same FireWeapon reuse it.
			if (lazyCache != null)
			{
				return lazyCache.Value;
			}

			var block = pattern.GetTargetedBlock(columnIndex);
			if (block != null)
			{
				if (pattern.Color != null)
				{
					// A shot is never blocked when it matches a standard-color pattern, when it
					// continues the remembered virtual type before any real block is in the
					// pattern, or when it targets a blocker.
					if (pattern.Color.Value.IsStandardColor() && pattern.Matches(block))
					{
						lazyCache = false;
						return lazyCache.Value;
					}
				}

				if (previousVirtualBlockType != null && pattern.GetNonVirtualBlockCount() == 0 && BlockTypeCollisionMaskHelper.CollidesWith(block.BlockTypeCollisionMask, previousVirtualBlockType.Value))
				{
					lazyCache = false;
					return lazyCache.Value;
				}

				if (block.BlockType.IsBlocker())
				{
					lazyCache = false;
					return lazyCache.Value;
				}
			}

			// A pattern that begins with a virtual block accepts any color mask (255). A shot is
			// blocked only after a block has been shot since the last reset, when this column
			// cannot start or complete a triplet but some column can.
			var collisionMaskToCheck = DoesPatternBeginWithVirtualBlock ? (byte)255 : pattern.GetRepresentativeBlockTypeCollisionMask();
			lazyCache = hasShotBlockSinceLastReset && !CanStartOrCompleteTriplet(collisionMaskToCheck, columnIndex) && CanStartOrCompleteTriplet(collisionMaskToCheck, -1);
			return lazyCache.Value;
		}

		private void OnRowAdded(object sender, RowAddedEventArgs e)
		{
			// A new row moves blocks, so the ship recomputes its target before the occupied-row
			// flag is copied.
			Ship.RecalculateTargetedBlock();
			IsLastRowOccupied = e.IsLastRowOccupied;
		}

		private void OnBoardPuzzleSegmentRemoved(object sender, EventArgs e)
		{
			// The brain, when present, is cleared with SegmentCleared before listeners hear of the
			// removed segment.
			if (Player.Brain != null)
			{
				Player.Brain.Clear(PlayerClearReason.SegmentCleared);
			}

			if (PuzzleSegmentRemoved != null)
			{
				PuzzleSegmentRemoved(this, e);
			}
		}

		private void OnPatternBroken()
		{
			// Only while Playing: the glass drops, the round is marked as having a mismatch, and a
			// penalty row is added and the board shaken.
			if (SimulationState == SimulationState.Playing)
			{
				DropMarathonGlass();
				HasMadeMismatch = true;
				float decrement = settings.MatchModeSettings.HeartbeatAccelerationTime;
				settings.BlockSettings.FallTime = 0.1f;
				AddRow(null, 255);
				Board.Shake(1f);
				if (PatternBroken != null)
				{
					PatternBroken(this, new EventArgs());
				}
			}
		}

		private void OnSimulationDefeated()
		{
			// Deaths are counted before Stop and the lives check, so the new death is included.
			Player.Stats.Increment(StatType.DeathsInRound, StatType.DeathsInSession);
			Player.Stats.TrySetMax(StatType.LongestTimeToBeDefeated, settings.RoundSettings.ElapsedTimeAsStat);
			if (board.IsFull)
			{
				soundPlayer.Play(SoundEffect.BoardFullFailed);
			}
			else
			{
				soundPlayer.Play(SoundEffect.BoardPuzzleFailed);
			}
			RemoveShip();
			Stop(RestartReason.GameLost);
			numberOfConcurrentDuds = 0;
			int lifeCount = CurrentSettings.NumberOfLives;
			// A life count of -1 means unlimited. With 3 lives, the second death in a round
			// respawns, and the third leaves the board Defeated. Defeated is raised in both cases.
			if (lifeCount == -1 || Player.Stats.Get(StatType.DeathsInRound) < lifeCount)
			{
				SimulationState = SimulationState.Respawning;
				SetAttackers();
				Clear(true);
				int deaths = Player.Stats.Get(StatType.DeathsInRound);
				if (Defeated != null)
				{
					Defeated(this, EventArgs.Empty);
				}
				// Freeplay recomputes rubber banding before the respawn delay is scaled by it.
				if (settings.MatchModeSettings.ModeType == ModeType.Freeplay)
				{
					SetRubberBanding();
				}
				timeTillRespawn = CurrentSettings.TimeForRespawn(deaths) * RubberBandToDelay();
				RaiseStartingRespawn();
			}
			else
			{
				SimulationState = SimulationState.Defeated;
				if (Defeated != null)
				{
					Defeated(this, EventArgs.Empty);
				}
			}
		}

		private float RubberBandToDelay()
		{
			// Multiplies the respawn time: 2, 4 or 6 for the delay types and 1 for every other
			// type.
			switch (currentRubberBandType)
			{
				case RubberBandingType.DelayBeforeResetSmall:
					return 2;
				case RubberBandingType.DelayBeforeResetMedium:
					return 4;
				case RubberBandingType.DelayBeforeResetBig:
					return 6;
			}
			return 1;
		}

		private bool ShouldTeachPlayerAboutExactlyThreeBlockRule(int column)
		{
			// Never teaches in online sessions, to robots, or once the note has been shown. It
			// teaches only at the start of a pattern, when the target is a destroyable standard
			// color equal to the previous triplet's color.
			if (settings.MatchPlayerSettings.OnlineSession)
			{
				return false;
			}

			if (Player.IsRobot)
			{
				return false;
			}

			if (Player.HasShownMatchExactlyThreeNote)
			{
				return false;
			}

			if (pattern.CurrentBlocksShotInSequence != 0)
			{
				return false;
			}

			var block = pattern.GetTargetedBlock(column);
			if (block == null)
			{
				return false;
			}

			if (!block.CanBeDestroyed)
			{
				return false;
			}

			if (!block.BlockType.IsStandardColor())
			{
				return false;
			}

			if (board.PreviousTripletColor != block.BlockType)
			{
				return false;
			}

			// It only applies when this column cannot start or complete a triplet but another
			// column can. Help records the attempt as a side effect of the check.
			if (CanStartOrCompleteTriplet(255, column))
			{
				return false;
			}

			for (int columnIndex = 0; columnIndex < board.Columns.Length; ++columnIndex)
			{
				if (columnIndex != column && CanStartOrCompleteTriplet(255, columnIndex))
				{
					helpManager.HasAttemptedToConnectFour();
					return true;
				}
			}

			return false;
		}

		private bool ShouldBlockNextBadMove()
		{
			// Blocking stops once the number of duds in a row reaches the mode's limit; a
			// successful shot sets the count back to 0.
			return CurrentSettings.MatchLimitSetting.BlockBadMoves && numberOfConcurrentDuds < CurrentSettings.BadBlockHitsBeforeResultingInFailure;
		}

		private void OnMissileRemoved(object sender, MissileRemovedEventArgs e)
		{
			// A Dud missile always takes the dud path of ExecuteMissileRemovedLogic. The guide
			// color is refreshed afterward because the pattern may have changed.
			ExecuteMissileRemovedLogic(e.Missile is Dud, e.Missile.BoardPieceDestroyed, e.DestroyedBoardPiece, e.Missile.HitObstacle);
			SetShipGuideColor();
		}

		private void SetShipGuideColor()
		{
			Ship.ShipGuide.GuideColorMask = pattern.GetRepresentativeBlockTypeCollisionMask();
			// With exactly two blocks in the pattern, the secondary DoubleShot guide accepts every
			// color (255); otherwise it matches the primary guide.
			if (pattern.Pattern.Count == 2)
			{
				Ship.ShipGuide.DoubleShotSecondaryGuideColorMask = 255;
			}
			else
			{
				Ship.ShipGuide.DoubleShotSecondaryGuideColorMask = pattern.GetRepresentativeBlockTypeCollisionMask();
			}
		}

		private void LaunchMissile(bool fireAtFullSpeed, IBlock targetedBlock, bool isMisfire, bool isFinalLosingShot)
		{
			// A null target, ship or pattern makes this return before anything changes, including
			// the reset-prompt flag at the end.
			if (targetedBlock == null)
			{
				return;
			}

			if (Ship == null)
			{
				return;
			}

			if (pattern == null)
			{
				return;
			}

			// At full speed the result is applied at once, with no missile: either a dud or a
			// removal from the column. The board passes back the removed block through
			// finalShotFiredBlock.
			if (fireAtFullSpeed)
			{
				if (Player.Stats != null)
				{
					Player.Stats.Increment(StatType.MissilesFiredInSession, StatType.MissilesFired);
				}

				Ship.AnimationState = CharacterAnimationState.JustShot;
				if (isMisfire)
				{
					ExecuteMissileRemovedLogic(isMisfire, targetedBlock, false, targetedBlock.BlockType.IsBlocker());
				}
				else
				{
					IBlock finalShotFiredBlock = null;
					board.OnRemovingFromColumn(false, this, Ship.Column, ref pattern, ref previousVirtualBlockType, ref mistakesRemaining, null, ref finalShotFiredBlock);
					// When the mode slows winning shots and no smashable block is left, a visible
					// final shot is fired instead, claiming the shared lock if free, and the guide
					// is hidden.
					if (settings.MatchModeSettings.ShouldWinningShotSlowDownGame && !board.HasSmashableBlockInColumns())
					{
						if (!FinalShotLocked && settings.MatchModeSettings.MatchLimitSetting.SlowDownFinalShot)
						{
							FinalShotFired = true;
							this.finalShotFiredBlock = finalShotFiredBlock;
							Ship.HasFiredFinalShot = true;
							if (FinalShotSimulation == null)
							{
								FinalShotLocked = true;
								FinalShotSimulation = this;
							}
						}

						Ship.FireWeapon(targetedBlock, FinalShotFired);
						Ship.HideGuide = true;
					}
					else
					{
						// Otherwise the target is destroyed directly (or a blocker stutters), and
						// removal logic and guide color are handled here immediately.
						if (targetedBlock != null)
						{
							if (targetedBlock.CanBeDestroyed)
							{
								targetedBlock.Destroy(true);
							}
							else if (targetedBlock.BlockType.IsBlocker())
							{
								targetedBlock.Stutter();
							}
						}
						soundPlayer.Play(Ship.FireSound);
						ExecuteMissileRemovedLogic(isMisfire, targetedBlock, targetedBlock != null && targetedBlock.CanBeDestroyed, targetedBlock != null && targetedBlock.BlockType.IsBlocker());
						SetShipGuideColor();
					}
				}
			}
			else
			{
				// The slow path launches a visible missile; no removal logic runs here.
				// OnMissileRemoved handles the board's MissileRemoved event.
				if (isMisfire)
				{
					Ship.MisfireWeapon(pattern.GetTargetedBlock(Ship.Column));
				}
				else
				{
					IBlock finalShotFiredBlock = null;
					board.OnRemovingFromColumn(false, this, Ship.Column, ref pattern, ref previousVirtualBlockType, ref mistakesRemaining, null, ref finalShotFiredBlock);
					// In single player a losing shot also counts as the last block, so it too can
					// become a slowed final shot.
					bool isLastBlockInMatch = !(settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer) && isFinalLosingShot;
					if (isLastBlockInMatch || !board.HasSmashableBlockInColumns())
					{
						if (!FinalShotLocked && settings.MatchModeSettings.ShouldWinningShotSlowDownGame && settings.MatchModeSettings.MatchLimitSetting.SlowDownFinalShot)
						{
							FinalShotFired = true;
							this.finalShotFiredBlock = finalShotFiredBlock;
							Ship.HasFiredFinalShot = true;
							if (FinalShotSimulation == null)
							{
								FinalShotLocked = true;
								FinalShotSimulation = this;
							}
							Ship.HideGuide = true;
						}
					}

					Ship.FireWeapon(targetedBlock, FinalShotFired);
				}
			}

			// Recomputed after every launch; it decides whether Update starts counting toward the
			// reset prompt.
			shouldShowResetUIAfterDelay = ShouldShowResetUIAfterDelay();
		}

		private void OnStartOrRestart(List<IPlayer> allPlayersInMatch)
		{
			HasMadeMismatch = false;
			hasRemovedFromCenterColumn = false;
			ActiveDisplayStat = CurrentSettings.DisplayStat;
			AdditionalStatText = null;
			forceNextRowOfRandomBlocksToBeWildcards = false;
			// Both the heartbeat interval and its countdown go back to the mode's initial time.
			this.heartbeatWait = this.timeTillHeartbeatRow = CurrentSettings.HeartbeatInitialTime;

			SetAdditionalDisplayBasedOnHorizontalMovementsInRound(allPlayersInMatch);
		}

		private void SetHorizontalMovementsInRound(List<IPlayer> allPlayersInMatch)
		{
			// The board's total horizontal movements become the round stat, and the extra display
			// text is refreshed from it.
			Player.Stats.Set(StatType.HorizontalMovementsInRound, board.HorizontalMovements);
			SetAdditionalDisplayBasedOnHorizontalMovementsInRound(allPlayersInMatch);
		}

		/// <summary>
		/// A non-negative value turns on the countdown and gives its length in seconds. Mismatches
		/// or resets in the session are passed along as the flawed-run flag.
		/// </summary>
		private int GetCountdownTimerEnhancerValue(List<IPlayer> allPlayersInMatch)
		{
			return Player.Challenges.GetGameplayEnhancerValue(
				ChallengeGameplayEnhancerType.CountdownTimer,
				CurrentSettings.ModeType,
				Player.Profile.SelectedLevelId,
				HasMadeMismatch || Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ResetsInSession) > 0,
				settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled,
				ConfigurationModifierSettings,
				Player,
				allPlayersInMatch);
		}

		private int GetHorizontalMovesEnhancerValue(List<IPlayer> allPlayersInMatch)
		{
			// With achievements supported, one specific story level always returns 44, so its move
			// counter is on regardless of challenges.
			if (settings.GameServiceSettings.SupportsAchievements && ModeType == ModeType.StandardStoryPuzzle)
			{
				if (Player.Profile.SelectedLevelId == 207)
				{
					return 44;
				}
			}

			return Player.Challenges.GetGameplayEnhancerValue(
				ChallengeGameplayEnhancerType.HorizontalMovesCounter,
				CurrentSettings.ModeType,
				Player.Profile.SelectedLevelId,
				HasMadeMismatch || Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ResetsInSession) > 0,
				settings.MatchModeSettings.MatchLimitSetting.IsRubberBandingEnabled,
				ConfigurationModifierSettings,
				Player,
				allPlayersInMatch);
		}

		private void SetAdditionalDisplayBasedOnHorizontalMovementsInRound(List<IPlayer> allPlayersInMatch)
		{
			bool horizontalMovesActivated = GetHorizontalMovesEnhancerValue(allPlayersInMatch) >= 0;
			bool countdownActivated = GetCountdownTimerEnhancerValue(allPlayersInMatch) >= 0;
			// Moves are only shown when the countdown is off. If another stat is already
			// displayed, moves go into the extra text; otherwise moves become the displayed stat.
			if (horizontalMovesActivated && !countdownActivated)
			{
				if (ActiveDisplayStat != null)
				{
					if (ActiveDisplayStat.Value != StatType.HorizontalMovementsInRound)
					{
						AdditionalStatText = new ContentString(StringId.HorizontalMovementsScoreType, Player.Stats.Get(StatType.HorizontalMovementsInRound).ToString());
					}
				}
				else
				{
					ActiveDisplayStat = StatType.HorizontalMovementsInRound;
				}
			}
		}

		private void AddColorIdentifierParticlesEverywherePossible()
		{
			// The timestamp is reset first; callers compare it with
			// MinimumTimeBetweenColorIdentifierParticles to rate-limit this.
			timeSinceLastColorIdentifierParticleAdd = 0f;
			for (int c = 0; c < board.Columns.Length; c++)
			{
				// Only columns that can continue the current pattern get a particle, labelled with
				// its block's color.
				if (CanStartOrCompleteTriplet(pattern.GetRepresentativeBlockTypeCollisionMask(), c))
				{
					var block = pattern.GetTargetedBlock(c);
					StringId blockTypeString;
					byte colorMask;
					// A wildcard that collides with exactly one color takes the pattern's color
					// name when the pattern has one; other wildcards show the wildcard label with
					// their own mask.
					if (block.BlockType == BlockType.Wildcard)
					{
						if (BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(block.BlockTypeCollisionMask))
						{
							if (pattern.Color.HasValue)
							{
								blockTypeString = pattern.Color.Value.ToStringId();
								colorMask = pattern.GetRepresentativeBlockTypeCollisionMask();
							}
							else
							{
								blockTypeString = StringId.Wildcard;
								colorMask = block.BlockTypeCollisionMask;
							}
						}
						else
						{
							blockTypeString = StringId.Wildcard;
							colorMask = block.BlockTypeCollisionMask;
						}
					}
					else
					{
						blockTypeString = block.BlockType.ToStringId();
						colorMask = block.BlockTypeCollisionMask;
					}

					// Blocks above Y 10 still get a particle, but with an empty label.
					if (block.Y > 10)
					{
						blockTypeString = StringId.Empty;
					}
					board.ParticleContainer.AddColorIdentifierParticle(colorMask, block.X, block.Y, blockTypeString);
				}
			}
		}

		private void ExecuteMissileRemovedLogic(bool missileIsDud, IBoardPiece boardPieceDestroyed, bool successfullyDestroyedABoardPiece, bool hitObstacle)
		{
			// A dud shows a broken-pattern particle and an error sound. When a color is in play or
			// the mode guards the first block, and the rate limit allows, color hints are shown
			// and the blocked sound is used instead.
			if (missileIsDud)
			{
				board.ParticleContainer.AddPatternBrokenParticle(boardPieceDestroyed.X, boardPieceDestroyed.Y, 0);
				bool speak = false;
				if (pattern.Color != null || settings.MatchModeSettings.ShouldShotGuardFirstBlockInTriplet)
				{
					if (timeSinceLastColorIdentifierParticleAdd >= settings.SimulationSettings.MinimumTimeBetweenColorIdentifierParticles)
					{
						speak = true;
						AddColorIdentifierParticlesEverywherePossible();
					}
				}
				soundPlayer.Play(speak ? SoundEffect.MatchErrorBlocked : SoundEffect.MatchError);
				if (IsPuzzleMode)
				{
					soundPlayer.Play(SoundEffect.RestartDueToMismatch);
				}
				Player.Rumble(RumbleLevel.WhoaNelly, 0.4f);
			}
			else if (!successfullyDestroyedABoardPiece)
			{
				if (hitObstacle)
				{
					board.Shake(0.1f);
					soundPlayer.Play(SoundEffect.MissileBlocked);
				}
			}
			else
			{
				// A real destruction queues a stalemate check, and a destroyed block goes on to
				// OnBlockDestroyed.
				SimulationStalemate.QueueStalemateCheck();
				if (boardPieceDestroyed.PieceType == PieceType.Block)
				{
					OnBlockDestroyed((IBlock)boardPieceDestroyed);
				}
			}
		}

		private void OnShotBlockerRemoved(object sender, EventArgs e)
		{
			soundPlayer.Play(SoundEffect.ShotBlockerRemoved);
		}

		private void OnBlockDestroyed(IBlock destroyedBlock)
		{
			// Every destroyed block, including blockers, retargets the ship and marks a block shot
			// since the last reset. Only non-blockers count toward the shot total and reach
			// board.OnBlockShot.
			Ship.RecalculateTargetedBlock();
			hasShotBlockSinceLastReset = true;
			if (!destroyedBlock.BlockType.IsBlocker())
			{
				if (MessageQueue.Contains(SimulationMessageType.InfinipuzzleSegment))
				{
					MessageQueue.MarkAsFinished(SimulationMessageType.InfinipuzzleSegment);
				}

				++NumberOfBlocksShotSinceLastClear;
				board.OnBlockShot(this, destroyedBlock);
			}

			if (!hasRemovedFromCenterColumn)
			{
				Player.Stats.Increment(StatType.BlocksRemovedBeforeRemovingFromCenter);
			}

			if (!HasMadeMismatch)
			{
				Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.ScoreBeforeMismatch);
			}

			// Score stats are incremented before the mode achievements below read them, so a score
			// reaching exactly 333, 1234 or 500 is seen on this block.
			Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.BlockSmashed, StatType.BlocksInRound, StatType.BlocksSmashedInSession, settings.MatchModeSettings.MatchStatSettings.ScoreInRound);
			switch (settings.MatchModeSettings.ModeType)
			{
				case ModeType.Heartbeat:
					if (Player.Stats.Get(StatType.HeartbeatScoreInRound) == 333)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.Heartbeat333);
					}
					break;
				case ModeType.Marathon:
					if (Player.Stats.Get(StatType.MarathonScoreInRound) == 1234)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.Marathon1234);
					}
					break;
				case ModeType.InfinitePuzzle:
					if (Player.Stats.Get(StatType.InfinipuzzleScoreInRound) == 500)
					{
						AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.Infinipuzzle500);
					}
					if (ConfigurationModifierSettings.HasAnyModifierEnabled())
					{
						if (Player.Stats.Get(StatType.InfinipuzzleScoreInRound) == 333)
						{
							AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.InfinipuzzleModifier333);
						}
					}
					break;
			}

			// This array and statList below are parallel; index c pairs a modifier with its
			// best-round stat, so both need the same length and order (12 entries each). The pairs
			// only apply in InfinitePuzzle.
			ConfigurationModifier[] modifierList = new ConfigurationModifier[]
			{
				ConfigurationModifier.None,
				ConfigurationModifier.ColumnFlip,
				ConfigurationModifier.DoubleShot,
				ConfigurationModifier.FloatingBlockers,
				ConfigurationModifier.NoRepeatedColumns3,
				ConfigurationModifier.RepeatedColorLock,
				ConfigurationModifier.RowShift,
				ConfigurationModifier.SecondShotPassThrough,
				ConfigurationModifier.ShotBlockers,
				ConfigurationModifier.Sprouts,
				ConfigurationModifier.StaggeredBlockLock,
				ConfigurationModifier.Wildcards
			};

			StatType[] statList = new StatType[]
			{
				StatType.BestInfinipuzzleRoundUsingNoModifier,
				StatType.BestInfinipuzzleRoundUsingColumnFlip,
				StatType.BestInfinipuzzleRoundUsingDoubleShot,
				StatType.BestInfinipuzzleRoundUsingFloatingBlockers,
				StatType.BestInfinipuzzleRoundUsingNoRepeatedColumns3,
				StatType.BestInfinipuzzleRoundUsingRepeatedColorLock,
				StatType.BestInfinipuzzleRoundUsingRowShift,
				StatType.BestInfinipuzzleRoundUsingSecondShotPassThrough,
				StatType.BestInfinipuzzleRoundUsingShotBlockers,
				StatType.BestInfinipuzzleRoundUsingSprouts,
				StatType.BestInfinipuzzleRoundUsingStaggeredBlockLock,
				StatType.BestInfinipuzzleRoundUsingWildcards
			};

			int score = Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.ScoreInRound);
			for (int c = 0; c < modifierList.Length; c++)
			{
				ConfigurationModifier modifier = modifierList[c];
				StatType stat = statList[c];
				TrySetMaxModifierStat(Player, modifier, stat, ModeType.InfinitePuzzle, score);
			}

			if (destroyedBlock.BlockType == BlockType.Wildcard)
			{
				Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.WildcardSmashed);

				// In Heartbeat, a wildcard smashed with no missed triplet is also counted.
				if (settings.MatchModeSettings.ModeType == ModeType.Heartbeat)
				{
					if (Player.Stats.Get(settings.MatchModeSettings.MatchStatSettings.TripletMissed) == 0)
					{
						Player.Stats.Increment(StatType.HeartbeatWildcardSmashedWithoutMistake);
					}
				}
			}

			// The row guide may ask for a new row when a block is destroyed at certain rows.
			if (RowGuide.ShouldAddRow(destroyedBlock.Row))
			{
				AddRow(null, 255);
			}

			// The hint is cancelled when the destroyed block does not collide with the last
			// sparkling block.
			if (sparklingBlocks.Count > 0 && !BlockTypeCollisionMaskHelper.CollidesWith(sparklingBlocks[sparklingBlocks.Count - 1].BlockTypeCollisionMask, destroyedBlock))
			{
				InterruptHint();
			}

			bool boardClearedSoDropBonusRow = false;
			// A non-mismatch removal that leaves every column at or under
			// MaximumRowsInColumnsForBoardClearedBonus drops a bonus and counts a cleared board.
			if (settings.MatchModeSettings.AwardBonusBlocksWhenCleared && destroyedBlock.RemovalInformation.RemovalType != BlockRemovalType.Mismatch)
			{
				bool hasColumnWithMoreThanBoardClearedRows = false;
				for (int columnIndex = 0; columnIndex < board.Columns.Length; columnIndex++)
				{
					if (board.Columns[columnIndex].Count > settings.MatchModeSettings.MaximumRowsInColumnsForBoardClearedBonus)
					{
						hasColumnWithMoreThanBoardClearedRows = true;
						break;
					}
				}

				if (!hasColumnWithMoreThanBoardClearedRows)
				{
					settings.BlockSettings.FallTime = 0.1f;
					board.AddBonus(3, 255, 2, settings.PuzzleSettings);
					boardClearedSoDropBonusRow = true;
					if (!HasMadeMismatch)
					{
						Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.AllBlocksClearedBeforeMismatch);
					}

					Player.Stats.Increment(StatType.BoardEmptiedInSession, settings.MatchModeSettings.MatchStatSettings.AllBlocksCleared, settings.MatchModeSettings.MatchStatSettings.TotalAllBlocksCleared);
					switch (settings.MatchModeSettings.ModeType)
					{
						case ModeType.Marathon:
							{
								AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.MarathonClearBoard);
								break;
							}
						case ModeType.Heartbeat:
							{
								AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.HeartbeatClearBoard);
								break;
							}
					}
				}
			}

			// While the row guide is visible and the countdown allows, the board counts as almost
			// cleared when no active, alive block above row 0 lies outside the guide's rows, shot
			// blockers aside.
			if (RowGuide.IsVisible && blocksToShootBeforeRaisingGlassFromClearing <= 0)
			{
				bool boardAlmostClearedOrCleared = true;
				foreach (var piece in board.Pieces)
				{
					if (piece.PieceType == PieceType.Block && piece.IsActive && piece.IsAlive && piece.Row > 0 && !RowGuide.ShouldAddRow(piece.Row) && (piece as IBlock).BlockType != BlockType.ShotBlocker)
					{
						boardAlmostClearedOrCleared = false;
						break;
					}
				}

				if (boardAlmostClearedOrCleared)
				{
					if (destroyedBlock.RemovalInformation.RemovalType != BlockRemovalType.Mismatch)
					{
						// If the guide would add a row at row 1, the glass is raised. Otherwise
						// the board is counted as cleared and a bonus limited to the four standard
						// colors is added.
						if (RowGuide.ShouldAddRow(1))
						{
							RaiseMarathonGlass();
						}
						else
						{
							if (!HasMadeMismatch)
							{
								Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.AllBlocksClearedBeforeMismatch);
							}

							Player.Stats.Increment(StatType.BoardEmptiedInSession, settings.MatchModeSettings.MatchStatSettings.AllBlocksCleared, settings.MatchModeSettings.MatchStatSettings.TotalAllBlocksCleared);
							switch (settings.MatchModeSettings.ModeType)
							{
								case ModeType.Marathon:
									{
										AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.MarathonClearBoard);
										break;
									}
								case ModeType.Heartbeat:
									{
										AchievementTracker.Instance.CompleteAchievementDirect(Player.Profile, AchievementId.HeartbeatClearBoard);
										break;
									}
							}

							boardClearedSoDropBonusRow = true;
							byte acceptableColors = (byte)(BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Red) | BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Blue) | BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Yellow) | BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Green));
							board.AddBonus(5, acceptableColors, 4, settings.PuzzleSettings);
						}
					}

					// Set to 2 and decremented to 1 below in this same call. The next destroyed
					// block then skips the check, and the one after runs it again.
					blocksToShootBeforeRaisingGlassFromClearing = 2;
				}
			}

			blocksToShootBeforeRaisingGlassFromClearing--;

			SoundEffect blockDestroyedSound = SoundEffect.BlockDestroyed;
			switch (destroyedBlock.BlockType)
			{
				case BlockType.Red:
					blockDestroyedSound = SoundEffect.RedBlockDestroyed;
					break;
				case BlockType.Yellow:
					blockDestroyedSound = SoundEffect.YellowBlockDestroyed;
					break;
				case BlockType.Blue:
					blockDestroyedSound = SoundEffect.BlueBlockDestroyed;
					break;
				case BlockType.Green:
					blockDestroyedSound = SoundEffect.GreenBlockDestroyed;
					break;
				case BlockType.Purple:
					blockDestroyedSound = SoundEffect.PurpleBlockDestroyed;
					break;
				case BlockType.Wildcard:
					blockDestroyedSound = SoundEffect.WildcardBlockDestroyed;
					break;
			}

			// Floating blockers use the shot-blocker sound regardless of the color chosen above.
			if (destroyedBlock.BlockType.IsFloatingBlocker())
			{
				blockDestroyedSound = SoundEffect.ShotBlockerRemoved;
			}
			soundPlayer.Play(blockDestroyedSound);

			if (destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.SuccessfulRemovalAndEndOfTriplet || destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.SuccessfulRemovalButNotEndOfTriplet)
			{
				board.ParticleContainer.AddSequenceCountParticle(destroyedBlock.RemovalInformation.PatternColorMaskWhenRemoved, destroyedBlock.X, destroyedBlock.Y + 0.25f, destroyedBlock.ToSequenceStringId());
				if (destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.SuccessfulRemovalAndEndOfTriplet)
				{
					// A completed triplet whose color mask is not a single color, and that held no
					// bonus block, counts as a rainbow. It raises the glass, or forces the next
					// random row to wildcards, and turns rainbow on for five seconds.
					if (!BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(destroyedBlock.RemovalInformation.PatternColorMaskWhenRemoved) && !destroyedBlock.RemovalInformation.ContainsBonusBlock)
					{
						if (RowGuide.IsVisible)
						{
							RaiseMarathonGlass();
						}
						else
						{
							forceNextRowOfRandomBlocksToBeWildcards = true;
						}
						RainbowIsActive = true;
						rainbowTimer = 5;
						Versus.WildcardFireworksToLaunch += 3;
						if (!HasMadeMismatch)
						{
							Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.WildcardTripletsBeforeMismatch);
						}
						Player.Stats.Increment(settings.MatchModeSettings.MatchStatSettings.WildcardTriplets);
					}

					// A celebration particle is shown only once the run of consecutive matches
					// reaches the configured minimum.
					if (destroyedBlock.RemovalInformation.NumberOfConsecutiveMatchesInRoundWhenRemoved >= settings.SimulationSettings.MinNumberOfConsecutiveMatchesToCelebrate)
					{
						board.ParticleContainer.AddMatch3Particle(destroyedBlock.RemovalInformation.PatternColorMaskWhenRemoved, Ship.X, Ship.Y, StringId.Match3Particle, destroyedBlock.RemovalInformation.NumberOfConsecutiveMatchesInRoundWhenRemoved);
					}

					board.ParticleContainer.AddPatternCompleteParticle(destroyedBlock.X + 0.25f, destroyedBlock.Y + 0.5f, 0);
					soundPlayer.Play(SoundEffect.MatchSuccess);
					if (SimulationState == SimulationState.Playing && PatternComplete != null)
					{
						PatternComplete(this, EventArgs.Empty);
					}
					// Every block on the board is refreshed after a triplet is removed.
					for (int columnIndex = 0; columnIndex < board.Columns.Length; columnIndex++)
					{
						for (int blockIndex = 0; blockIndex < board.Columns[columnIndex].Count; blockIndex++)
						{
							board.Columns[columnIndex][blockIndex].Actualize(ActualizationType.TripletRemoved);
						}
					}
				}
			}
			else if (destroyedBlock.RemovalInformation.RemovalType == BlockRemovalType.Mismatch)
			{
				soundPlayer.Play(SoundEffect.MatchError);
				if (IsPuzzleMode)
				{
					soundPlayer.Play(SoundEffect.RestartDueToMismatch);
				}
				Player.Rumble(RumbleLevel.WhoaNelly, 0.4f);

				board.ShockWave.LaunchParticle(destroyedBlock.X, destroyedBlock.Y - 4.5f, 0, 0, true);
				board.ParticleContainer.AddPatternBrokenParticle(destroyedBlock.X, destroyedBlock.Y - 0.25f, 0);
				// Defeat applies when mistakes are limited and none remain. When defeat applies
				// but nothing subscribes to Defeated, neither branch runs.
				bool hasDefeatedPlayer = settings.MatchModeSettings.NumberOfMistakesAllowed >= 0 && !(mistakesRemaining > 0);
				if (hasDefeatedPlayer && Defeated != null)
				{
					OnSimulationDefeated();
				}
				else if (!hasDefeatedPlayer)
				{
					OnPatternBroken();
				}
			}

			// Any destruction before the prompt is due restarts the wait for the reset prompt.
			if (!ShouldDisplayResetUI())
			{
				timeSinceNoMoveAvailableInPuzzleMode = 0;
			}

			// The board is refreshed for any removal, then for the removed position, and the block
			// itself last.
			board.Actualize(ActualizationType.AnyBlockRemoved);
			board.Actualize(ActualizationType.AboveBlockRemoved, destroyedBlock.Column, destroyedBlock.Row);
			destroyedBlock.Actualize(ActualizationType.SelfBlockRemoved);

			// PuzzleBonus is raised after all refreshes, when either bonus path above dropped a
			// bonus.
			if (boardClearedSoDropBonusRow)
			{
				if (PuzzleBonus != null)
				{
					PuzzleBonus(this, EventArgs.Empty);
				}
			}
		}

		private bool ShouldFireStandardMissileAtFullSpeed(bool isFinalLosingShot)
		{
			if (isFinalLosingShot)
			{
				// Only a losing shot in a puzzle mode is slowed; every other shot resolves at
				// once.
				if (CurrentSettings.ModeType == ModeType.InfinitePuzzle || CurrentSettings.ModeType == ModeType.InfinitePuzzleStory || CurrentSettings.ModeType == ModeType.PracticePuzzle || CurrentSettings.ModeType == ModeType.StandardStoryPuzzle)
				{
					return false;
				}
			}

			return true;
		}

		private void OnPatternCollected(object sender, EventArgs e)
		{
			PatternMatch patternMatch = sender as PatternMatch;
			// Ignores senders no longer tracked, for example after ClearPatterns, so the handler
			// is removed only once.
			if (collectingPatterns.Contains(patternMatch))
			{
				collectingPatterns.Remove(patternMatch);
				patternMatch.Collected -= OnPatternCollected;
			}
		}

		private void OnBoardEmptied(object sender, EventArgs e)
		{
			if (Emptied != null)
			{
				Emptied(this, EventArgs.Empty);
			}
		}

		private void UpdatePickUpAndPlayMessage()
		{
			// The pick-up prompt replaces any wait-for-round bubble and is removed once the slot
			// can no longer be joined.
			if (CanJoin && !MessageQueue.Contains(SimulationMessageType.PickUpAndPlay))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.WaitForRound);
				MessageQueue.Show(new SpeechBubble()
				{
					Name = SimulationMessageType.PickUpAndPlay,
					Argument = StringId.PickUpAControllerToPlay,
					PlatformInputType = Player.LocalController.PlatformInputType,
					PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
				});
			}
			else if (!CanJoin && MessageQueue.Contains(SimulationMessageType.PickUpAndPlay))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.PickUpAndPlay);
			}
		}

		private void UpdateTextState()
		{
			if (settings.ExpoSettings.ShowSimulationPickUpAndPlayMessage)
			{
				UpdatePickUpAndPlayMessage();
			}

			// WaitingToJoin shows a waiting-to-join text; WaitingForData shows the player's name
			// instead. Leaving both states finishes the bubble.
			bool shouldShowWaitForRound = (SimulationState == SimulationState.WaitingToJoin || SimulationState == SimulationState.WaitingForData);
			if (shouldShowWaitForRound && !MessageQueue.Contains(SimulationMessageType.WaitForRound))
			{
                object argument = SimulationState == SimulationState.WaitingToJoin ? (object)StringId.WaitingToJoin : new StringDescription(StringId.PlayerName, Player.Name);
				MessageQueue.Show(new SpeechBubble()
				{
					Name = SimulationMessageType.WaitForRound,
					Argument = argument,
					PlatformInputType = Player.LocalController.PlatformInputType,
					PlatformSystemType = settings.GameServiceSettings.PlatformServicesType
				});
			}
			else if (!shouldShowWaitForRound && MessageQueue.Contains(SimulationMessageType.WaitForRound))
			{
				MessageQueue.MarkAsFinished(SimulationMessageType.WaitForRound);
			}
		}

		private void InterruptHint()
		{
			// Cancels every sparkle before emptying the list, so no block keeps sparkling without
			// being tracked.
			for (int i = 0; i < sparklingBlocks.Count; i++)
			{
				IBlock block = sparklingBlocks[i];
				block.CancelSparkle();
			}
			sparklingBlocks.Clear();
		}

		private void UpdateHelpState(float elapsedTime)
		{
			// Help advances only while Playing, so pauses and respawns do not count toward it.
			if (SimulationState == SimulationState.Playing)
			{
				helpManager.Update(elapsedTime, CurrentSettings);
			}
		}

		private void OnChallengeCompleted(object sender, ChallengeEventArgs e)
		{
			// Challenges completed outside Playing get no message.
			if (SimulationState == SimulationState.Playing)
			{
				MessageQueue.Show(new ChallengeCompletedMessage()
				{
					Name = SimulationMessageType.ChallengeCompleted,
					Argument = e.Challenge
				});
			}
		}

		private void OnStatChanged(object sender, StatEvent e)
		{
			if (e.Stat == CurrentSettings.PrimaryStat)
			{
				if (PrimaryStatChanged != null)
				{
					PrimaryStatChanged(this, EventArgs.Empty);
				}
			}

			// A personal best is announced once per start, when the highscore stat is at least 10
			// and above the best. hasSetNewHighscore is reset in Start.
			if (e.Stat == CurrentSettings.HighscoreStat)
			{
				StatType highscorePuzzleStat = CurrentSettings.HighscoreStat.GetValueOrDefault();
				StatType bestHighscorePuzzleStat = CurrentSettings.BestHighscoreStat.GetValueOrDefault();

				if (Player.Stats.Get(highscorePuzzleStat) >= 10 && Player.Stats.Get(highscorePuzzleStat) > Player.Stats.Get(bestHighscorePuzzleStat) && !hasSetNewHighscore)
				{
					MessageQueue.Show(new PersonalBestMessage()
					{
						Name = SimulationMessageType.PersonalBest
					});
					hasSetNewHighscore = true;
				}
			}
		}

		private void SetRubberBanding()
		{
			// Race and boss battles start extra blocks at 1 point above the lowest score when
			// ScoreToWin is from 1 to 4, and at 2 otherwise. With ScoreToWin 3, a lead of 1 gives
			// factor 1, 3 gives factor 3, and 5 or more gives factor 5.
			if (settings.MatchModeSettings.ModeType == ModeType.PuzzleRace || settings.MatchModeSettings.ModeType == ModeType.PuzzleBossBattle)
			{
				var lowestScores = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				var lowScoreToStart = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin < 5 && settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0 ? 1 : 2;
				if (lowestScores < lowScoreToStart)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (lowestScores < lowScoreToStart + 1)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor1;
				}
				else if (lowestScores < lowScoreToStart + 2)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor2;
				}
				else if (lowestScores < lowScoreToStart + 3)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor3;
				}
				else if (lowestScores < lowScoreToStart + 4)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor4;
				}
				else
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor5;
				}
			}
			else if (settings.MatchModeSettings.ModeType == ModeType.Freeplay)
			{
				var lowestScores = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				if (lowestScores < 5)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (lowestScores < 10)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetSmall;
				}
				else if (lowestScores < 15)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetMedium;
				}
				else
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetBig;
				}
			}
			else if (settings.MatchModeSettings.ModeType == ModeType.Elimination)
			{
				var lowestScores = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				var lowScoreToStart = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin < 5 && settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0 ? 1 : 2;
				if (lowestScores < lowScoreToStart)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (lowestScores < lowScoreToStart + 1)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor1;
				}
				else if (lowestScores < lowScoreToStart + 2)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor2;
				}
				else if (lowestScores < lowScoreToStart + 3)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor3;
				}
				else if (lowestScores < lowScoreToStart + 4)
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor4;
				}
				else
				{
					currentRubberBandType = RubberBandingType.ExtraBlocksFactor5;
				}
			}
			else if (settings.MatchModeSettings.ModeType == ModeType.PracticePuzzle)
			{
				// Practice puzzles take the override from the puzzle settings. Modes not listed
				// keep whatever type was set before.
				currentRubberBandType = settings.PuzzleSettings.RubberBandingOverrideForPracticePuzzles;
			}
			else if (settings.MatchModeSettings.ModeType == ModeType.TugOfWar)
			{
				var lowestScores = Player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
				var lowScoreToStart = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin < 5 && settings.MatchModeSettings.MatchLimitSetting.ScoreToWin > 0 ? 1 : 2;
				if (lowestScores < lowScoreToStart)
				{
					currentRubberBandType = RubberBandingType.None;
				}
				else if (lowestScores < lowScoreToStart + 1)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetSmall;
				}
				else if (lowestScores < lowScoreToStart + 2)
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetMedium;
				}
				else
				{
					currentRubberBandType = RubberBandingType.DelayBeforeResetBig;
				}
			}
		}

		private bool ShouldShowResetUIAfterDelay()
		{
			// No reset prompt when there is no pattern, mistakes are unlimited, heartbeat rows are
			// on, the board is not Playing, the player is a robot or network player, starting rows
			// are still arriving, or a triplet is still possible.
			if (pattern == null || CurrentSettings.NumberOfMistakesAllowed < 0 || CurrentSettings.HeartbeatInitialTime > 0 ||
				SimulationState != SimulationState.Playing || Player.PlayerType.IsRobot() || board.HasPendingRowToAddForInitialConfiguration ||
				board.CanStartOrCompleteTriplet(pattern) || Player.PlayerType == PlayerType.Network)
			{
				return false;
			}

			// Side effect: the quick wait is chosen only when not even one block can be removed.
			showResetUIQuickly = !CanRemoveOneBlock();
			return true;
		}

		private bool CanRemoveOneBlock()
		{
			for (int columnIndex = 0; columnIndex < board.Columns.Length; ++columnIndex)
			{
				// Looks at each column from the end of its list backward. The first solid block
				// decides: if it cannot be destroyed, the scan moves to the next column; with no
				// pattern color, or when it matches, a block can be removed.
				for (int blockIndex = board.Columns[columnIndex].Count - 1; blockIndex >= 0; --blockIndex)
				{
					if (!board.Columns[columnIndex][blockIndex].IsPassThrough)
					{
						if (!board.Columns[columnIndex][blockIndex].CanBeDestroyed)
						{
							break;
						}

						if (!pattern.Color.HasValue)
						{
							return true;
						}
						else if (!pattern.Matches(board.Columns[columnIndex][blockIndex]))
						{
							break;
						}

						return true;
					}
				}
			}

			return false;
		}

		private void ClearPatterns()
		{
			// Every pattern flies away; handlers on collecting patterns are removed first so
			// OnPatternCollected does not modify the list during the loop.
			if (pattern != null)
			{
				pattern.FlyAway();
			}

			for (int c = 0; c < collectingPatterns.Count; c++)
			{
				PatternMatch p = collectingPatterns[c];
				p.Collected -= OnPatternCollected;
				p.FlyAway();
			}
			collectingPatterns.Clear();
		}

        private bool WillWinGameWithAdditionalRounds(int additionalRounds)
		{
			int scoreToWin = settings.MatchModeSettings.MatchLimitSetting.ScoreToWin;
			if (scoreToWin > 0 && settings.MatchModeSettings.PrimaryStat != null)
			{
				StatType statType = settings.MatchModeSettings.PrimaryStat.Value;
                int score = Player.Stats.Get(statType);

                int multiplier = 1;

				// Points are scaled by 4 on both sides. Points 9 with a target of 3 reaches 12
				// with one more round (9 + 4 >= 12) but not with none. Other stats compare score +
				// rounds with the target.
				if (statType == StatType.PointsInSession)
				{
					multiplier = 4;
				}

                return score + (additionalRounds * multiplier) >= (scoreToWin * multiplier);
			}

			return false;
		}

		private void RaiseStartingRespawn()
		{
			if (Spawning != null)
			{
				Spawning(this, SpawningEventArgs.StartingRespawn);
			}
		}

		private int GetNumberOfSmashableBlocksBelowDividerRow()
		{
			int numberOfSmashableBlocks = 0;
			for (int columnIndex = 0; columnIndex < board.Columns.Length; ++columnIndex)
			{
				// Counts smashable blocks from the end of each column backward, stopping at the
				// first puzzle segment divider.
				for (int blockIndex = board.Columns[columnIndex].Count - 1; blockIndex >= 0; --blockIndex)
				{
					if (board.Columns[columnIndex][blockIndex].IsPuzzleSegmentDivider)
					{
						break;
					}

					if (board.Columns[columnIndex][blockIndex].BlockType.IsSmashable())
					{
						numberOfSmashableBlocks += 1;
					}
				}
			}

			return numberOfSmashableBlocks;
		}

		private void ResetStatsDueToResetPuzzle()
		{
			int currentRow = Player.Stats.Get(StatType.RowsInRound);
			int segmentsClearedInRound = Player.Stats.Get(StatType.SegmentsClearedInRound);
			// Tug-of-war keeps its row count and cleared segments through a reset, since the board
			// is rebuilt from segments.
			Player.Stats.ResetRoundStats();
			if (settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar)
			{
				Player.Stats.Set(StatType.RowsInRound, currentRow);
				Player.Stats.Set(StatType.SegmentsClearedInRound, segmentsClearedInRound);
			}
		}

		private void TrySetMaxModifierStat(IPlayer player, ConfigurationModifier configurationModifier, StatType statType, ModeType modeType, int score)
		{
			// Only InfinitePuzzle best-round stats are tracked, and only for modifiers that are
			// turned on.
			if (settings.MatchModeSettings.ModeType != modeType)
			{
				return;
			}

			if (ConfigurationModifierSettings.HasModifierEnabled(configurationModifier))
			{
				player.Stats.TrySetMax(statType, score);
			}
		}

		private void RecordNumberOfAttempts()
		{
			// Only single-player story boards that have started record an attempt, with the
			// round's elapsed time.
			if (settings.MatchModeSettings.ModeType.IsStoryMode() && IsSinglePlayer && hasStarted)
			{
				Player.Profile.MarkCurrentLevelAsAttempted(settings.RoundSettings.ElapsedTimeAsStat);
			}
		}
	}
}
