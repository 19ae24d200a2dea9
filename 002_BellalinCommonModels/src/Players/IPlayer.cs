/*
 * Declares the player contract and the enums it uses. A player is made local, network or robot
 * through MakeLocal, MakeNetwork or MakeRobot, stepped between types by AdvanceToNextType and
 * AdvanceToPreviousType or RevertToNone, and confirmed or unconfirmed. It is driven by Update and
 * TakeAction and bound to a simulation through SetSimulation. The enums describe voice, clear
 * reasons, player types, readiness and slot openness.
 */
namespace Bellalin.Common.Models.Players
{
	using Bellalin.Common.Models.Challenges;
	using Bellalin.Common.Models.Input;
	using Bellalin.Common.Models.Players.Brains;
	using Bellalin.Common.Models.Players.History;
	using Bellalin.Common.Models.Players.Profiles;
	using Bellalin.Common.Models.Simulations;
	using Bellalin.Common.Models.Stats;
	using Bellalin.Common.Models.Utilities;
	using System;
	public interface IPlayer : IDisposable
	{
		string Name
		{
			get;
		}
		int CharacterIndex
		{
			get;
			set;
		}
		AvatarType AvatarType
		{
			get;
			set;
		}
		bool IsHuman
		{
			get;
		}
		bool IsRobot
		{
			get;
		}
		OpenState OpenState
		{
			get;
			set;
		}
		PlayerType PlayerTypeForDisplay
		{
			get;
		}
		PlayerType PlayerType
		{
			get;
		}
		PlayerState PlayerState
		{
			get;
		}
		IController LocalController
		{
			get;
		}
		bool IsControllerDisconnected
		{
			get;
			set;
		}
		IPlayerProfile Profile
		{
			get;
		}
		IRandomHelperFactory RandomHelperFactory
		{
			get;
		}
		IStatTracker Stats
		{
			get;
		}
		IChallengeMaker Challenges
		{
			get;
		}
		bool HasMoved
		{
			get;
			set;
		}
		bool HasFired
		{
			get;
			set;
		}
		bool HasSnapped
		{
			get;
			set;
		}
		bool HasRaisedMarathonGlass
		{
			get;
			set;
		}
		bool HasShownMatchExactlyThreeNote
		{
			get;
			set;
		}
		VoiceState VoiceState
		{
			get;
			set;
		}
		IPlayerBrain Brain
		{
			get;
		}
		IAvatarSelector AvatarSelector
		{
			get;
			set;
		}
		GamePerformance GamePerformance
		{
			get;
			set;
		}
		int Slot
		{
			get;
			set;
		}
		bool HasShownOutOfGames
		{
			get;
			set;
		}
		bool HasShownAlmostOutOfGames
		{
			get;
			set;
		}
		event EventHandler<ActionEventArgs> ActionTaken;
		event EventHandler<EventArgs> ProfileChanged;
		void UpdateControllerHint(IController controller, bool hintOnly = true);
		/// <summary>
		/// position is a nullable int defaulting to null, the same type as the position passed to
		/// IPlayerBrain.SetSimulation.
		/// </summary>
		void MakeLocal(IPlayerProfile profile, IController controller, int? position = null);
		void MakeNetwork(IPlayerProfile profile, IController controller, int? position = null);
		void MakeRobot();
		void Confirm();
		void Unconfirm();
		void RevertToNone(bool makeClosed);
		void AdvanceToNextType();
		void AdvanceToPreviousType();
		/// <summary>
		/// Takes the tick the action belongs to and returns an ActionType, which callers receive
		/// separately from the one they passed in.
		/// </summary>
		ActionType TakeAction(uint tick, ActionType action, bool testingOnly);
		void Clear(PlayerClearReason clearReason);
		void Update(float elapsedTime);
		void SetSimulation(ISimulation simulation);
		void Rumble(RumbleLevel level, float howLong);
		void PauseRumble(bool isPaused);
		/// <summary>
		/// gameState is passed by ref, so an implementation may replace the caller's array, not
		/// only fill it; isActivelyPlaying must be assigned before the method returns.
		/// </summary>
		void SerializeOutGameState(ref byte[] gameState, out bool isActivelyPlaying);
	}
	/// <summary>
	/// NotSupported is 0, so an unset VoiceState reads as NotSupported.
	/// </summary>
	public enum VoiceState
	{
		NotSupported,
		Muted,
		Quiet,
		Talking,
	}
	public enum PlayerClearReason
	{
		ForRespawn,
		RoundChange,
		SegmentCleared,
		Reset,
	}
	/// <summary>
	/// Robot types run without gaps from RobotBeginner (2) to RobotNightmare (6), so a difficulty
	/// range can be tested by numeric comparison.
	/// </summary>
	public enum PlayerType
	{
		None,
		Local,
		RobotBeginner,
		RobotEasy,
		RobotMedium,
		RobotHard,
		RobotNightmare,
		Network,
		Service,
		Closed,
	}
	public enum PlayerState
	{
		None,
		Ready,
		Waiting,
	}
	/// <summary>
	/// OpenFriends is 0 and thus the default; Closed is the last value, 7.
	/// </summary>
	public enum OpenState
	{
		OpenFriends,
		OpenFriendsIfNotBot,
		OpenLocal,
		OpenPublic,
		OpenPublicIfNotBot,
		Used,
		None,
		Closed,
	}
}
