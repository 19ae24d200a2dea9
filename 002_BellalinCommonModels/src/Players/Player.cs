namespace Bellalin.Common.Models.Players
{
	using Bellalin.Common.Models.Challenges;
	using Bellalin.Common.Models.Input;
	using Bellalin.Common.Models.Players.Brains;
	using Bellalin.Common.Models.Players.Profiles;
	using Bellalin.Common.Models.Simulations;
	using Bellalin.Common.Models.Stats;
	using Bellalin.Common.Models.Utilities;
	using System;
	/// <summary>
	/// One seat in a session. Each change of type takes a profile for the new type (from the
	/// factory when none is given) and, while a simulation is attached, a new brain. Actions the
	/// brain takes are raised through ActionTaken for the match to carry out.
	/// </summary>
	public class Player : IPlayer
	{
		private static readonly PlayerType[] TypeCycle = { PlayerType.None, PlayerType.RobotBeginner, PlayerType.RobotEasy, PlayerType.RobotMedium, PlayerType.RobotHard, PlayerType.RobotNightmare };

		private readonly Func<IPlayer, bool, IPlayerBrain> createBrain;
		private readonly IPlayerProfileFactory profileFactory;
		private ISimulation simulation;
		private int? position;

		public Player(Func<IPlayer, bool, IPlayerBrain> createBrain, IPlayerProfileFactory profileFactory, IPlayerProfile profile, PlayerType playerType, IController controller, int? position)
		{
			this.createBrain = createBrain;
			this.profileFactory = profileFactory;
			this.RandomHelperFactory = new RandomHelperFactory();
			this.AvatarSelector = new PlayerAvatarSelector();
			this.GamePerformance = new GamePerformance();
			this.OpenState = OpenState.OpenLocal;
			this.ChangeType(playerType, profile, controller, position);
		}

		public event EventHandler<ActionEventArgs> ActionTaken;
		public event EventHandler<EventArgs> ProfileChanged;

		public string Name
		{
			get { return this.Profile.Name; }
		}

		/// <summary>
		/// Kept on the profile, so a signed-in player's choice is remembered.
		/// </summary>
		public int CharacterIndex
		{
			get { return this.Profile.CharacterIndex; }
			set { this.Profile.CharacterIndex = value; }
		}

		public AvatarType AvatarType
		{
			get { return (AvatarType)this.CharacterIndex; }
			set { this.CharacterIndex = (int)value; }
		}

		public bool IsHuman
		{
			get { return this.PlayerType.IsHuman(); }
		}

		public bool IsRobot
		{
			get { return this.PlayerType.IsRobot(); }
		}

		public OpenState OpenState { get; set; }

		/// <summary>
		/// A network seat whose profile belongs to a robot on the host's machine shows as that
		/// robot.
		/// </summary>
		public PlayerType PlayerTypeForDisplay
		{
			get { return this.PlayerType == PlayerType.Network && this.Profile.PlayerId.PlayerType.IsRobot() ? this.Profile.PlayerId.PlayerType : this.PlayerType; }
		}

		public PlayerType PlayerType { get; private set; }

		public PlayerState PlayerState { get; private set; }

		public IController LocalController { get; private set; }

		public bool IsControllerDisconnected { get; set; }

		public IPlayerProfile Profile { get; private set; }

		public IRandomHelperFactory RandomHelperFactory { get; private set; }

		public IStatTracker Stats
		{
			get { return this.Profile.Stats; }
		}

		public IChallengeMaker Challenges
		{
			get { return this.Profile.Challenges; }
		}

		public bool HasMoved
		{
			get { return this.Profile.HasMoved; }
			set { this.Profile.HasMoved = value; }
		}

		public bool HasFired
		{
			get { return this.Profile.HasFired; }
			set { this.Profile.HasFired = value; }
		}

		public bool HasSnapped
		{
			get { return this.Profile.HasSnapped; }
			set { this.Profile.HasSnapped = value; }
		}

		public bool HasRaisedMarathonGlass
		{
			get { return this.Profile.HasRaisedMarathonGlass; }
			set { this.Profile.HasRaisedMarathonGlass = value; }
		}

		public bool HasShownMatchExactlyThreeNote
		{
			get { return this.Profile.HasShownMatchExactlyThreeNote; }
			set { this.Profile.HasShownMatchExactlyThreeNote = value; }
		}

		public VoiceState VoiceState
		{
			get { return this.Profile.VoiceState; }
			set { this.Profile.VoiceState = value; }
		}

		public IPlayerBrain Brain { get; private set; }

		public IAvatarSelector AvatarSelector { get; set; }

		public GamePerformance GamePerformance { get; set; }

		public int Slot { get; set; }

		public bool HasShownOutOfGames { get; set; }

		public bool HasShownAlmostOutOfGames { get; set; }

		/// <summary>
		/// A hint only shows a free controller on a seat no human holds; otherwise the controller
		/// becomes the player's own.
		/// </summary>
		public void UpdateControllerHint(IController controller, bool hintOnly)
		{
			if (!hintOnly || !this.IsHuman)
			{
				this.LocalController = controller;
			}

			if (!hintOnly)
			{
				this.IsControllerDisconnected = false;
			}
		}

		public void MakeLocal(IPlayerProfile profile, IController controller, int? position)
		{
			this.ChangeType(PlayerType.Local, profile, controller, position);
		}

		public void MakeNetwork(IPlayerProfile profile, IController controller, int? position)
		{
			this.ChangeType(PlayerType.Network, profile, controller, position);
		}

		/// <summary>
		/// The controller stays with the seat, so its owner can take the seat back by joining.
		/// </summary>
		public void MakeRobot()
		{
			if (!this.IsRobot)
			{
				this.ChangeType(PlayerType.RobotBeginner, null, this.LocalController, null);
			}
		}

		public void Confirm()
		{
			if (this.PlayerType.IsHumanOrRobot())
			{
				this.PlayerState = PlayerState.Ready;
			}
		}

		public void Unconfirm()
		{
			if (this.PlayerType.IsHumanOrRobot())
			{
				this.PlayerState = PlayerState.Waiting;
			}
		}

		public void RevertToNone(bool makeClosed)
		{
			this.ChangeType(makeClosed ? PlayerType.Closed : PlayerType.None, null, this.LocalController, null);
		}

		/// <summary>
		/// Steps an open or robot seat through None and the robot levels, wrapping round; human
		/// seats do not change.
		/// </summary>
		public void AdvanceToNextType()
		{
			this.StepType(1);
		}

		public void AdvanceToPreviousType()
		{
			this.StepType(TypeCycle.Length - 1);
		}

		public ActionType TakeAction(uint tick, ActionType action, bool testingOnly)
		{
			ActionEventArgs args = new ActionEventArgs(tick, action, testingOnly);
			if (this.ActionTaken != null)
			{
				this.ActionTaken(this, args);
			}

			return args.ActionsHandled;
		}

		public void Clear(PlayerClearReason clearReason)
		{
			if (this.Brain != null)
			{
				this.Brain.Clear(clearReason);
			}
		}

		public void Update(float elapsedTime)
		{
			if (this.Brain != null)
			{
				this.Brain.Think(elapsedTime);
			}
		}

		/// <summary>
		/// A null simulation takes the player out of play and drops its brain.
		/// </summary>
		public void SetSimulation(ISimulation simulation)
		{
			this.simulation = simulation;
			this.UpdateBrain();
		}

		public void Rumble(RumbleLevel level, float howLong)
		{
			if (this.PlayerType == PlayerType.Local && this.Profile.ShouldVibrate && this.LocalController.Rumbler != null)
			{
				this.LocalController.Rumbler.Rumble(level, howLong);
			}
		}

		public void PauseRumble(bool isPaused)
		{
			if (this.LocalController.Rumbler != null)
			{
				this.LocalController.Rumbler.PauseRumble(isPaused);
			}
		}

		/// <summary>
		/// One byte per cell, column by column from the top of each column: 0 for empty, else the
		/// block type plus one. Nothing is written while the player is not playing.
		/// </summary>
		public void SerializeOutGameState(ref byte[] gameState, out bool isActivelyPlaying)
		{
			isActivelyPlaying = this.simulation != null && this.simulation.IsActivelyPlaying;
			if (!isActivelyPlaying)
			{
				return;
			}

			var board = this.simulation.Board;
			if (gameState == null || gameState.Length != board.NumberOfColumns * board.NumberOfRows)
			{
				gameState = new byte[board.NumberOfColumns * board.NumberOfRows];
			}

			Array.Clear(gameState, 0, gameState.Length);
			for (int column = 0; column < board.NumberOfColumns; column++)
			{
				for (int row = 0; row < board.Columns[column].Count && row < board.NumberOfRows; row++)
				{
					gameState[column * board.NumberOfRows + row] = (byte)(board.Columns[column][row].BlockType + 1);
				}
			}
		}

		public void Dispose()
		{
			if (this.Brain != null)
			{
				this.Brain.Dispose();
				this.Brain = null;
			}
		}

		private void StepType(int step)
		{
			int index = Array.IndexOf(TypeCycle, this.PlayerType);
			if (index >= 0)
			{
				this.ChangeType(TypeCycle[(index + step) % TypeCycle.Length], null, this.LocalController, null);
			}
		}

		/// <summary>
		/// A profile made here for the new type keeps the seat's character.
		/// </summary>
		private void ChangeType(PlayerType playerType, IPlayerProfile profile, IController controller, int? position)
		{
			IPlayerProfile previousProfile = this.Profile;
			this.PlayerType = playerType;
			this.LocalController = controller;
			this.Profile = profile ?? this.profileFactory.CreateProfile(playerType);
			if (profile == null && previousProfile != null)
			{
				this.CharacterIndex = previousProfile.CharacterIndex;
			}

			this.PlayerState = playerType.IsHuman() ? PlayerState.Waiting : playerType.IsRobot() ? PlayerState.Ready : PlayerState.None;
			this.position = position;
			this.UpdateBrain();
			if (this.ProfileChanged != null)
			{
				this.ProfileChanged(this, EventArgs.Empty);
			}
		}

		private void UpdateBrain()
		{
			if (this.Brain != null)
			{
				this.Brain.Dispose();
				this.Brain = null;
			}

			if (this.simulation != null)
			{
				this.Brain = this.createBrain(this, this.simulation.IsPuzzleMode);
				this.Brain.SetSimulation(this.simulation, this.position);
				this.position = null;
			}
		}
	}
}
