/*
 * Holds one player's lobby slot while a match is being configured, and gives the lobby the slot's
 * display text, selection rules and configuring state. The constructor records the player's game
 * performance and keeps the MatchModeSettings reference that settings held at that moment. State
 * moves between ShowingOptions, ShowingStats and ShowingAvatarSelection through MoveToStats,
 * RevertToNone, MoveToAvatarSelect and ExitAvatarSelect, and avatar selection remembers which
 * state to return to. Update advances particles and challenge progress. When the expo idle setting
 * is on, Update also turns an idle, unready human into a robot after 30 seconds.
 */
namespace Bellalin.Common.Models.Lobby {
	using System;
	using Bellalin.Common.Models.Boards;
	using Bellalin.Common.Models.Challenges;
	using Bellalin.Common.Models.Entitlements;
	using Bellalin.Common.Models.Games.Modes;
	using static Bellalin.Common.Models.Games.Versus;
	using Bellalin.Common.Models.Input;
	using Bellalin.Common.Models.Medals;
	using Bellalin.Common.Models.PlatformServices;
	using Bellalin.Common.Models.Players;
	using Bellalin.Common.Models.Players.Profiles;
	using Bellalin.Common.Models.Resources;
	using Bellalin.Common.Models.Settings;
	using Bellalin.Common.Models.Simulations;
	using Bellalin.Common.Models.Stats;

	public class SimulationToConfigure : IPlayerHost, ILobbySlot {
		/// <summary>
		/// Reference captured at construction. LobbyStats reads from it, while IsSinglePlayer,
		/// IsStoryMode and IsInfinipuzzle read settings.MatchModeSettings again on every access.
		/// </summary>
		private readonly MatchModeSettings initialMatchModeSettings;

		/// <summary>
		/// State to restore when leaving avatar selection; MoveToAvatarSelect writes it and
		/// ExitAvatarSelect reads it.
		/// </summary>
		private ConfiguringState previousState;
		/// <summary>
		/// Seconds spent idle on the options or stats screens; MarkPlayerActive sets it to zero and
		/// Update stops counting once it reaches 30.
		/// </summary>
		private float idleTime;

		public SimulationToConfigure(IPlayer player, ConfiguringState startingState, PedestalType pedestalType, bool isSoloWinner, bool isInLastPlace, IMedal[] medals,
			int numberOfPlayers, ISettings settings, AvatarSelector avatarSelector, float medalMultiplier) {
			this.settings = settings;
			this.initialMatchModeSettings = settings.MatchModeSettings;

			this.CurrentConfiguringState = startingState;
			this.Player = player;
			// Replaces whatever GamePerformance the player had with the pedestal and placing
			// passed in.
			this.Player.GamePerformance = new GamePerformance(pedestalType, isSoloWinner, isInLastPlace);
			this.Medals = medals;
			this.Stats = player.Stats;
			this.NumberOfPlayers = numberOfPlayers;
			this.Particles = new BoardParticleContainer();
			this.CanChangeAvatar = true;
			this.AvatarSelector = avatarSelector;
			// Starts the idle timer at zero so a fresh slot gets the full 30 seconds.
			this.MarkPlayerActive();
			this.MedalMultiplier = medalMultiplier;
		}

		public bool IsSelected { get; set; }
		public IPlayerProfile Profile { get { return this.Player.Profile; } }
		public bool CanSwap { get { return true; } }
		/// <summary>
		/// Only a local human may change selection, and only from the ShowingOptions or ShowingStats states.
		/// </summary>
		public bool CanChangeSelection { get { return this.Player.IsHuman && this.Player.PlayerType == PlayerType.Local && (this.CurrentConfiguringState == ConfiguringState.ShowingOptions || this.CurrentConfiguringState == ConfiguringState.ShowingStats); } }
		public ConfiguringState CurrentConfiguringState { get; private set; }
		public IMedal[] Medals { get; private set; }
		public IStatTracker Stats { get; private set; }
		public IPlayer Player { get; private set; }
		public int NumberOfPlayers { get; private set; }
		public float TimeToShake { get; set; }
		public IBoardParticleContainer Particles { get; private set; }
		public int HandicapLocks { get; set; }
		public float HelpXOffset { get { return 0.0f; } }
		public bool IsSinglePlayer { get { return !this.settings.MatchModeSettings.MatchPlayerSettings.IsMultiplayer; } }
		public PlatformType PlatformType { get { return this.Player.LocalController.PlatformInputType; } }
		public PlatformServicesType PlatformServicesType { get { return this.Player.Profile.PlatformServicesType; } }
		public PlayerType PlayerTypeForDisplay { get { return this.Player.PlayerTypeForDisplay; } }
		public OpenState OpenState { get { return this.Player.OpenState; } }
		public bool IsStoryMode { get { return this.settings.MatchModeSettings.ModeType.IsStoryMode(); } }
		public bool IsInfinipuzzle { get { return this.settings.MatchModeSettings.ModeType == ModeType.InfinitePuzzle; } }
		public StatType[] LobbyStats { get { return this.initialMatchModeSettings.LobbyStats; } }
		private ISettings settings;
		public ISettings Settings { get { return this.settings; } }
		public int Slot { get { return this.Player.Slot; } }
		public bool CanChangeAvatar { get; set; }
		public int CharacterIndex { get { return this.Player.CharacterIndex; } }

		/// <summary>
		/// Returns no arguments for the party-mode entitlement, for non-humans, and for nameless
		/// humans in story mode. A named human gets the name, plus the guest id when it is above
		/// zero; for example, guest id 2 gives { name, 2 }.
		/// </summary>
		public object[] PlayerNameArgs {
			get {
				if (this.Player.PlayerTypeForDisplay.IsHuman()) {
					if (this.Profile.Entitlement.Name == StringId.PartyModeSku) {
						return new object[] { };
					} else if (!string.IsNullOrEmpty(this.Player.Profile.Name)) {
						uint guestId = this.Player.Profile.GuestId;
						if (guestId > 0) {
							return new object[] { this.Player.Name, guestId };
						} else {
							return new object[] { this.Player.Name };
						}
					} else if (!this.IsStoryMode) {
						return new object[] { this.Player.Name };
					} else {
						return new object[] { };
					}
				} else {
					return new object[] { };
				}
			}
		}

		public StringId Title { get; private set; }
		public StringId Subtitle { get; private set; }
		public bool IsTitleDirty { get; set; }
		public bool ShowUpArrow { get; private set; }
		public bool ShowDownArrow { get; private set; }
		public bool ShouldHide { get; set; }
		public bool TreatLocalAsClosed { get { return !this.settings.GameServiceSettings.LocalMultiplayerAvailable; } }
		/// <summary>
		/// Humans with the party-mode entitlement show their avatar's name. Named humans show
		/// PlayerName, or GuestName when they have a guest id and no network profile. Nameless
		/// humans show the selected world's player in story mode when a world is selected,
		/// otherwise their avatar's name. Non-humans show the avatar name in story mode and
		/// otherwise a label chosen by OpenState.
		/// </summary>
		public StringId PlayerName {
			get {
				if (this.Player.PlayerTypeForDisplay.IsHuman()) {
					if (this.Profile.Entitlement.Name == StringId.PartyModeSku) {
						return ((AvatarType)this.Player.CharacterIndex).ToStringId();
					} else if (!string.IsNullOrEmpty(this.Player.Profile.Name)) {
						StringId result = StringId.PlayerName;
						uint guestId = this.Player.Profile.GuestId;
						if (guestId > 0 && !this.Profile.HasNetworkProfile) {
							result = StringId.GuestName;
						}

						return result;
					} else {
						return this.IsStoryMode && this.settings.PuzzleSettings.SelectedWorld != null ? this.settings.PuzzleSettings.SelectedWorld.Player.ToStringId() : ((AvatarType)this.Player.CharacterIndex).ToStringId();
					}
				} else if (this.IsStoryMode) {
					return ((AvatarType)this.Player.CharacterIndex).ToStringId();
				} else {
					switch (this.Player.OpenState) {
						case OpenState.OpenFriends:
							return StringId.OpenFriendsName;
						case OpenState.OpenLocal:
							// The open-local label switches to its disabled form when local
							// multiplayer is unavailable.
							return this.settings.GameServiceSettings.LocalMultiplayerAvailable ? StringId.OpenLocalName : StringId.OpenLocalNameDisabled;
						case OpenState.OpenPublic:
							return StringId.OpenPublicName;
						default:
							// Only the three open states have labels here, so any other OpenState
							// for a non-human outside story mode throws.
							throw new ArgumentOutOfRangeException("OpenState");
					}
				}
			}
		}
		public AvatarSelector AvatarSelector { get; private set; }
		public float MedalMultiplier { get; private set; }
		public bool SupportsLeaderboard { get { return this.Profile.Entitlement.CanViewLeaderboards == FeatureAvailability.Unlocked; } }
		public LobbySlotType SlotType { get { return LobbySlotType.Simulation; } }

		public IController Controller { get { return this.Player.LocalController; } }
		public IChallengeMaker ChallengeMaker { get { return this.Player.Challenges; } }

		public bool ShowProgress {
			get {
				// Progress needs a network profile and any avatar other than GrayBlob.
				return Player.Profile.HasNetworkProfile && !(Player.AvatarType == AvatarType.GrayBlob);
			}
		}

		public void MoveToStats() {
			this.CurrentConfiguringState = ConfiguringState.ShowingStats;
		}

		public void RevertToNone() {
			this.CurrentConfiguringState = ConfiguringState.ShowingOptions;
		}

		public void MoveToAvatarSelect() {
			// Must be saved before the state changes, or ExitAvatarSelect would return to avatar
			// selection itself.
			this.previousState = this.CurrentConfiguringState;
			this.CurrentConfiguringState = ConfiguringState.ShowingAvatarSelection;
			this.MarkPlayerActive();

			// Hides only the first dancing avatar whose Player is this slot's player.
			for (int i = 0; i < DancingAvatars.Count; i++) {
				if (DancingAvatars[i].Player == this.Player) {
					DancingAvatars[i].ShouldHide = true;
					break;
				}
			}
		}

		public void ExitAvatarSelect() {
			this.CurrentConfiguringState = this.previousState;
			// Resets the saved state to avatar selection, so a second ExitAvatarSelect without a
			// new MoveToAvatarSelect leaves the slot in avatar selection.
			this.previousState = ConfiguringState.ShowingAvatarSelection;
			this.MarkPlayerActive();
		}

		public void MarkPlayerActive() {
			this.idleTime = 0f;
		}

		public void Update(float elapsedTime) {
			this.Particles.Update(elapsedTime);
			this.Player.Challenges.Progress.Update(elapsedTime);

			if (this.settings.ExpoSettings.MakePlayerRobotWhenIdleTooLong) {
				var onStatsOrOptions = (this.CurrentConfiguringState == ConfiguringState.ShowingStats || this.CurrentConfiguringState == ConfiguringState.ShowingOptions);

				//Only human players outside story mode
				if (onStatsOrOptions && (!this.IsStoryMode && this.Player.IsHuman) && (this.Player.PlayerState != PlayerState.Ready)) {
					// The timer only counts while below 30, so the switch fires once per idle
					// stretch. For example, 29.9 plus 0.2 gives 30.1: the state falls back to
					// ShowingOptions, the player becomes a robot and the timer resets. After that
					// the check is skipped while the player no longer counts as human.
					if (this.idleTime < 30f) {
						this.idleTime += elapsedTime;

						if (this.idleTime >= 30f) {
							this.CurrentConfiguringState = ConfiguringState.ShowingOptions;
							this.Player.MakeRobot();
							this.MarkPlayerActive();
						}
					}
				}
			}
		}

		/// <summary>
		/// The slot consumes no input and always returns false.
		/// </summary>
		public bool OnInput(ActionType input) {
			return false;
		}

	}
}
