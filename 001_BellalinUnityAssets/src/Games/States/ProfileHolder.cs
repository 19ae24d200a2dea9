/*
 * Adapts one player profile to the lobby-slot interface: fixed answers make it a local, used
 * simulation slot at index 0 that never swaps and ignores updates and input, while name,
 * character, challenges and progress come from the profile.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Unity.Assets.Games.States
{
	/// <summary>
	/// A lobby slot that holds only a local player's profile, so the unlock screens can show the
	/// player's profile card. It has no controller, place or menu of its own.
	/// </summary>
	public class ProfileHolder : ILobbySlot
	{
		public ProfileHolder(IPlayerProfile profile)
		{
			// The profile must not be null, because ChallengeMaker, ShowProgress, CharacterIndex
			// and PlayerNameArgs read it on every access.
			this.Profile = profile;
		}

		public IPlayerProfile Profile { get; private set; }
		public LobbySlotType SlotType => LobbySlotType.Simulation;
		public IController Controller => NullController.Instance;
		public IChallengeMaker ChallengeMaker => this.Profile.Challenges;
		public bool CanSwap => false;
		public bool IsSelected { get; set; }
		public int Slot => 0;
		public bool ShowProgress => this.Profile.HasNetworkProfile;
		public PlayerType PlayerTypeForDisplay => PlayerType.Local;
		public OpenState OpenState => OpenState.Used;
		public bool IsStoryMode => false;
		/// <summary>
		/// The shown name is the PlayerName string formatted with the profile's name as its one
		/// argument, and PlayerNameArgs builds a new array on each read.
		/// </summary>
		public StringId PlayerName => StringId.PlayerName;
		public int CharacterIndex => this.Profile.CharacterIndex;
		public object[] PlayerNameArgs => new object[] { this.Profile.Name };
		public StringId Title => StringId.Null;
		public StringId Subtitle => StringId.Null;
		public bool IsTitleDirty { get; set; }
		public bool ShowUpArrow => false;
		public bool ShowDownArrow => false;
		public bool ShouldHide { get; set; }
		public bool TreatLocalAsClosed => false;
		public bool SupportsLeaderboard => false;

		public void Update(float elapsedTime)
		{
		}

		/// <summary>
		/// Returning false reports every input as unhandled by this slot.
		/// </summary>
		public bool OnInput(ActionType input)
		{
			return false;
		}
	}
}
