/*
 * Runs one online multiplayer session for the game: the constructor asks the session service to
 * create or join a session, HandleMessage reacts to everything the transport delivers, and Update
 * pushes local state to each remote machine every frame. Players sit in per-slot lists (players,
 * localPlayerStates, closedSlots) that share one index, while profiles holds every known network
 * profile, including local players and guests. Reliable changes are numbered with localStateTick
 * and resent until each remote acknowledges them, either as rebuilt state messages or through
 * per-profile message queues. The host assigns slots, rounds, seeds, puzzle segments and row
 * additions, and every other machine forwards its requests to the host and applies what the host
 * sends back.
 */
namespace Bellalin.Common.Models.Sessions {
	using Entitlements;
	using Input;
	using Matches;
	using Matches.Targeters;
	using Network;
	using Network.Graphics;
	using Network.Messages;
	using Network.Voice;
	using Notifications;
	using PlatformServices;
	using Players;
	using Players.History;
	using Players.Profiles;
	using Resources;
	using Settings;
	using Simulations;
	using Stats;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Tracing;
	using Games.Modes;
	using Games.Modes.Puzzle;
	using Utilities;

	/// <summary>
	/// Disposable session: Dispose clears every profile, detaches from the transport, disposes the
	/// players and leaves the session, while the finalizer only disconnects and leaves. Most
	/// handlers first check that the sender is the current host before they apply anything.
	/// </summary>
	public class NetworkSession : ISession, IDisposable {
		public static readonly string LobbyDataMaxPlayers = "p";

		public static readonly string LobbyDataModeType = "t";

		public static readonly string LobbyDataRank = "r";

		public static readonly string LobbyDataSessionPrivacy = "j";

		public static readonly string LobbyDataTreatBotSlotsAsClosed = "b";

		public static readonly string LobbyDataVersion = "v";


		/// <summary>
		/// Version string sent in the create-session settings built by the constructor.
		/// UpdateNetworkSessionSettingsFromLocal sends the version field received from the network
		/// instead.
		/// </summary>
		public static readonly string MatchmakingVersion = "U";

		/// <summary>
		/// Order matters: every stats array in this class is laid out per player in this order.
		/// GetStatsToSend and ApplyRemoteStats use blocks of these 25 values, while Update and
		/// OnInputWindowMessage use blocks of 26, with the player's incrementing seed appended
		/// after the 25 stats.
		/// </summary>
		public static readonly StatType[] SynchronizedStats = new StatType[] {
			StatType.PointsInSession,
			StatType.WinsInSession,
			StatType.ScoreGreaterThanLowestScore,
			StatType.PuzzleRaceResetsInSession,
			StatType.TugOfWarResetsInSession,
			StatType.FastestTimeToCompletePuzzleInSession,
			StatType.AccuracyInSession,
			StatType.DeathsInSession,
			StatType.BlocksSmashedInSession,
			StatType.MatchesInSession,
			StatType.MissilesFiredInSession,
			StatType.FlawlessRoundInSession,
			StatType.BestWinningStreakInSession,
			StatType.CurrentWinningStreakInSession,
			StatType.FirstRoundWonInSession,
			StatType.LastRoundWonInSession,
			StatType.PointsBehindLeader,
			StatType.RoundsPlayedWithRubberBandingAddedInSession,
			StatType.WinsWithRubberBandingAddedInSession,
			StatType.LossesInSession,
			StatType.ConsecutiveMatchesInSession,
			StatType.DeathsInRound,
			StatType.MatchesInRound,
			StatType.RowsInRound,
			StatType.SegmentsClearedInRound
		};

		/// <summary>
		/// Seconds between timed network sends, measured against the elapsedTime total kept by
		/// Update. A timed send happens only when the voice timer is due in the same frame, unless
		/// new input forces one.
		/// </summary>
		public static readonly float NetworkTickTime = 0.05f;

		/// <summary>
		/// Seconds between microphone reads. Update sets sendVoice when at least this much time has
		/// passed since lastVoiceTime.
		/// </summary>
		public static readonly float VoiceTickTime = 0.05f;

		/// <summary>
		/// At most one game-state snapshot per second, taken from one local slot at a time in
		/// round-robin order.
		/// </summary>
		public static readonly float GameStateTime = 1.0f;

		/// <summary>
		/// Seconds Update waits for a valid SessionId before cancelling the session with
		/// SessionState.Error.
		/// </summary>
		static readonly float MaxTimeForSessionConnectedMessage = 180.0f;

		/// <summary>
		/// Seconds allowed after the session id arrives for the session to reach a connected state.
		/// OnNetworkSessionConnected resets connectingTime to zero, so this limit is measured
		/// separately from the one above.
		/// </summary>
		static readonly float MaxTimeForInitialStateFromAllClients = 30.0f;

		/// <summary>
		/// Scratch list for EnsureUniqueCharacters. It is static, so every instance shares it, and
		/// it is cleared at the start of each use.
		/// </summary>
		static readonly List<int> AvailableCharactersCache = new List<int>();

		/// <summary>
		/// HandleStateAck counts repeated acks that carry nothing new; once the count passes 3 it
		/// forces a state ack-ack and resets the count.
		/// </summary>
		static readonly int MaxUnsolicitedAckAckCount = 3;

		/// <summary>
		/// ClearStaleUnsolicitedMessages does nothing until at least 8 unsolicited messages are
		/// stored.
		/// </summary>
		static readonly int MaxUnsolicitedMessageCount = 8;

		/// <summary>
		/// Age in seconds (3 minutes) after which a stored unsolicited message is dropped.
		/// </summary>
		static readonly float UnsolicitedMessageExpiryTime = 3 * 60;


		/// <summary>
		/// Profile of the current host. It stays null until the first connected message names a
		/// host, and IsLocalPlayerHost is derived from it.
		/// </summary>
		protected INetworkProfile HostProfile { get; set; }

		/// <summary>
		/// Host id named by the network before its profile was known. OnNetworkPlayerConnected
		/// applies it once that player's profile is added.
		/// </summary>
		protected PlayerId HostProfileDesired { get; set; }
		
		/// <summary>
		/// First local profile found in the connected message. Most outgoing messages use its
		/// PlayerId as the sender.
		/// </summary>
		protected INetworkProfile LocalProfile { get; set; }

		/// <summary>
		/// One IPlayer per slot, where list index equals slot. UpdatePlayersFromProfiles appends
		/// MaxPlayers entries once, and localPlayerStates and closedSlots use the same index, so
		/// SwapPlayers must move all three together.
		/// </summary>
		readonly List<IPlayer> players;

		/// <summary>
		/// Every known network profile: local, remote and guests. Update sends only to entries that
		/// are remote Network-type profiles acting as their own machine parent.
		/// </summary>
		readonly List<INetworkProfile> profiles;

		protected ISettings Settings { get; private set; }

		/// <summary>
		/// Local joiners waiting for a slot: controller, local profile and the network profile that
		/// introduces them. Entries leave the list when a slot is assigned, when a removal arrives,
		/// or when the host rejects them.
		/// </summary>
		readonly List<Utilities.Tuple<IController, IPlayerProfile, INetworkProfile>> pendingLocalPlayers;

		/// <summary>
		/// Controllers waiting on the platform sign-in UI. OnGuestSignInComplete removes them.
		/// </summary>
		readonly List<IController> pendingSignInPlayers;

		/// <summary>
		/// Swap requests sent to the host and not yet confirmed, as player id plus a right-or-left
		/// flag. They are replayed or resent after a host change and cleared at game start.
		/// </summary>
		readonly List<Utilities.Tuple<PlayerId, bool>> pendingSwappingPlayers;

		/// <summary>
		/// Controller given to the primary local profile when slots are built.
		/// </summary>
		IController hostController;

		IPlayer hostPlayer;

		readonly IInputManager inputManager;

		readonly IMicrophone microphone;

		readonly IPlatformOverlay platformOverlay;

		readonly IPlayerFactory playerFactory;

		readonly IPlayerProfileFactory profileFactory;

		readonly PlayerControllerHintWatcher playerControllerHintWatcher;

		readonly IPuzzleModeFactory puzzleModeFactory;

		readonly RandomHelper randomHelper;

		readonly SettingsWatcher settingsWatcher;


		readonly INetworkConnectionManager connectionManager;


		/// <summary>
		/// One SessionPlayerState per slot, parallel to players. Its profile is null for slots
		/// without a local profile.
		/// </summary>
		List<SessionPlayerState> localPlayerStates;

		readonly INetworkMessageFactory networkMessageFactory;


		/// <summary>
		/// Match actions for network players, each held until AdvanceTick reaches its tick for its
		/// target player.
		/// </summary>
		List<MatchActionNetworkMessage> matchActionsPending;

		readonly NetworkSimulationTargeter networkSimulationTargeter;

		readonly INetworkTransport networkTransport;

		readonly INotificationFactory notificationFactory;

		readonly INotificationManager notificationManager;

		readonly IPictureFactory pictureFactory;

		readonly IVoiceChannelFactory voiceChannelFactory;

		SessionPrivacy sessionPrivacy;

		SessionState sessionState;

		/// <summary>
		/// Messages from senders whose profile is not known yet. RunUnsolicitedMessagesForPlayer
		/// replays them once that player connects.
		/// </summary>
		List<NetworkMessage> unsolicitedMessages;

		/// <summary>
		/// Per-slot closed flags. The list is null until UpdatePlayersFromProfiles builds the slots
		/// or the host sends a settings change; Update passes entries by ref so local states can
		/// flip them.
		/// </summary>
		bool[] closedSlots;

		/// <summary>
		/// Current round number. It is 0 until the host sets 1 on connecting, then it rises by one
		/// on each round change.
		/// </summary>
		int roundId;

		int gameStartRoundId;

		public event EventHandler<MatchActionEventArgs> MatchAction;

		public event EventHandler<RoundChangeEventArgs> RoundChange;

		public event EventHandler<EventArgs> SessionStateChanged;

		/// <summary>
		/// Last localTick at which a local player state reported new input. It is sent in input
		/// windows and reset with the round.
		/// </summary>
		uint dirtyTick;

		/// <summary>
		/// Per-frame counter fed to SessionPlayerState.UpdateTick; UpdateRoundId resets it to 0.
		/// </summary>
		uint localTick;

		/// <summary>
		/// localStateTick value when round data last changed. A remote whose StateAckTick is below
		/// it gets a fresh lobby or game state message.
		/// </summary>
		uint localRoundTick;

		/// <summary>
		/// localStateTick value when slot settings last changed. Remotes that have not acked it get
		/// a SettingsChange message.
		/// </summary>
		uint localSettingsTick;

		/// <summary>
		/// localStateTick value when slot assignments last changed. Only slotted remotes get the
		/// SlotChange message it triggers.
		/// </summary>
		uint localSlotTick;

		/// <summary>
		/// Latest localStateTick value from a state change that must be rebuilt into messages.
		/// SendMessageReliable raises localStateTick without touching this value, so queued
		/// messages alone do not trigger state rebuilding.
		/// </summary>
		uint localStateOnlyTick;

		/// <summary>
		/// Shared counter for all reliable changes, both rebuilt state and queued messages.
		/// HandleStateAck rejects acks greater than this value.
		/// </summary>
		uint localStateTick;

		PlayerId lastWinner;

		byte lastTaunt;

		/// <summary>
		/// State to enter once UpdatePlayersFromProfiles can build the slots. Null means no target
		/// is known yet, and slot building waits.
		/// </summary>
		SessionState? desiredGameSessionState;

		/// <summary>
		/// Round to jump to when joining a game already in progress. It is consumed once the slots
		/// are built.
		/// </summary>
		int? desiredRoundId;

		/// <summary>
		/// Puzzle position taken from the host's in-progress message, used for tug-of-war stats of
		/// local joiners.
		/// </summary>
		int joinInProgressPuzzlePosition;

		/// <summary>
		/// Round-state message kept after joining mid-game or after game over. Its stats, settings
		/// and seeds are applied later by LocalRoundStarted, LocalGameEnded or UpdateToLobby.
		/// </summary>
		RoundStateNetworkMessage inProgressSettings;

		bool treatBotSlotsAsClosed;

		string version;

		/// <summary>
		/// Microphone output buffer, sized by MaxCompressedDataSize. It is reused for every send
		/// and for loopback playback.
		/// </summary>
		byte[] compressedVoiceData;

		/// <summary>
		/// Decode buffer of VoiceSampleRate * 2 bytes, shared by all incoming voice data.
		/// </summary>
		readonly byte[] uncompressedVoiceData;

		float elapsedTime;

		float lastNetworkTime;

		float lastGameStateTime;

		float lastVoiceTime;

		int lastGameStatePlayer;

		/// <summary>
		/// Forces a network send on the next Update regardless of timers. Any handler that queues
		/// or changes state sets it.
		/// </summary>
		bool newInputSinceLastNetworkMessage;

		/// <summary>
		/// Local player whose action is running between OnActionStarted and OnActionEnded.
		/// Checkpoints, spawns and round changes seen during that action are deferred.
		/// </summary>
		IPlayer inActionPlayer;

		/// <summary>
		/// Round change deferred by UpdateRoundAndBroadcast while an action was running; it holds
		/// the gameTimeEnded flag, and OnActionEnded runs it.
		/// </summary>
		bool? delayedRoundChangeGameTimeEnded;

		/// <summary>
		/// Set once the round is set up locally or joined mid-game. OnActionEnded ignores actions
		/// before that, and new network controllers start paused until then.
		/// </summary>
		bool roundActuallySetup;

		/// <summary>
		/// Set once the round has started; game-state snapshots and remote game states are used
		/// only after that.
		/// </summary>
		bool roundActuallyStarted;

		/// <summary>
		/// True from the create or join request until a connected or failed reply.
		/// LeaveNetworkSession then leaves using connectPlayerInProgress and an empty session id.
		/// </summary>
		bool connectSessionInProgress;

		PlayerId connectPlayerInProgress;

		/// <summary>
		/// Scratch lists reused for every remote in every Update; each is cleared before use.
		/// </summary>
		readonly List<HistoryAck> reusableHistoryAcks;

		readonly List<HistoryWindow> reusableHistoryWindows;

		readonly List<NetworkMessage> reusableStateMessages;

		readonly List<RowRequest> reusableRowRequests;

		readonly List<INetworkProfile> reusableProfiles;

		bool hasSessionConnectedMessage;

		readonly EntitlementManager entitlementManager;
		
		bool supportsLocalPlayers;

		/// <summary>
		/// Becomes true once the local profile has a slot. Non-host slot building waits for it.
		/// </summary>
		bool localPlayerSeen;

		/// <summary>
		/// Set when a rank changes or a ranked profile leaves. UpdateRanks sends the rank list when
		/// this machine hosts.
		/// </summary>
		bool ranksChanged;

		/// <summary>
		/// Time spent waiting, first for a session id and then for a connected state, compared
		/// against the two timeouts above.
		/// </summary>
		float connectingTime;

		public AvatarType? ActiveAvatar { get; private set; }

		/// <summary>
		/// True only when every human or robot slot is Ready and their count lies within
		/// MinPlayers..MaxPlayers. For example, with a minimum of 2, one ready player alone gives
		/// false.
		/// </summary>
		public bool AllPlayersReady {
			get {
				int numberOfPlayers = 0;
				bool allReady = AreAllPlayersReady(out numberOfPlayers);
				return numberOfPlayers >= Settings.MatchPlayerSettings.MinPlayers && numberOfPlayers <= Settings.MatchPlayerSettings.MaxPlayers && allReady;
			}
		}

		public int CurrentRound {
			get {
				return roundId;
			}
		}

		public int HandicapFloor { get; private set; }

		public bool HasGameStarted { get; private set; }

		public IPlayer Host {
			get {
				return hostPlayer;
			}
			set {
				// Setting a new host sends a host-change request to the service and applies it
				// locally at once through OnNetworkHostUpdated. Assigning the player who already
				// hosts does nothing.
				if (hostPlayer.Profile.PlayerId != value.Profile.PlayerId) {
					PlayerId newHostId = value.Profile.PlayerId;
					UpdateNetworkHost(newHostId);
					OnNetworkHostUpdated(newHostId);
				}
			}
		}

		public IPlayer LastWinner {
			get {
				IPlayer winner = null;
				// Resolved through GetPlayer each time, so it is null once the winner no longer
				// holds a slot.
				if (lastWinner != PlayerId.Empty) {
					winner = GetPlayer(lastWinner);
				}
				return winner;
			}
		}

		public bool InLobby {
			get {
				// Counts Connecting and InPostGame as lobby, so slot and swap logic written for
				// the lobby also runs before connection and after a game.
				return SessionState == SessionState.Connecting || SessionState == SessionState.InLobby || SessionState == SessionState.InPostGame;
			}
		}

		public bool InMenu {
			get {
				if (LocalProfile == null) {
					return false;
				}
				return LocalProfile.InMenu;
			}
			set {
				// The setter writes straight to LocalProfile, so it needs a connected session; the
				// getter returns false before that.
				LocalProfile.InMenu = value;
			}
		}

		public bool IsLocal {
			get {
				return false;
			}
		}

		public SessionPrivacy SessionPrivacy {
			get {
				return sessionPrivacy;
			}
			set {
				// Only the host can change privacy. It sends the new session settings and
				// recomputes every slot's OpenState, and assignments from other machines are
				// silently ignored.
				if (sessionPrivacy != value && IsLocalPlayerHost) {
					sessionPrivacy = value;
					UpdateNetworkSessionSettingsFromLocal();
					UpdateOpenStates();
				}
			}
		}

		public SessionState SessionState {
			get {
				return sessionState;
			}
			private set {
				// Raises SessionStateChanged only on a real change, synchronously, from whichever
				// handler changed the state.
				if (sessionState != value) {
					sessionState = value;
					if (SessionStateChanged != null) {
						SessionStateChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		public int ErrorCode { get; private set; }

		public string ErrorMessage { get; set; }

		public bool FinishedEarly { get; private set; }

		/// <summary>
		/// True as soon as any slot holds a Network-type player.
		/// </summary>
		public bool ShouldPromptBeforeLeaving {
			get {
				for (int index = 0; index < players.Count; ++index) {
					if (players[index].PlayerType == PlayerType.Network) {
						return true;
					}
				}
				return false;
			}
		}

		public bool ShowStatsPostGame { get; private set; }

		public bool TreatBotSlotsAsClosed {
			get {
				return treatBotSlotsAsClosed;
			}
			set {
				// Host only. MaxNetworkPlayers is recalculated first, without sending a
				// member-change message, so the session-data message that follows carries the new
				// count.
				if (treatBotSlotsAsClosed != value && IsLocalPlayerHost) {
					treatBotSlotsAsClosed = value;
					UpdateNetworkMaxPlayersFromLocal(true, false);
					UpdateNetworkSessionSettingsFromLocal();
					UpdateOpenStates();
				}
			}
		}

		public List<IPlayer> Players {
			get {
				return players;
			}
		}

		public ISimulationTargeter SimulationTargeter {
			get {
				return networkSimulationTargeter;
			}
		}

		public int MaxNetworkPlayers { get; private set; }

		public int MaxPlayers { get; private set; }

		/// <summary>
		/// Counts by the profile id's player type, so a local slot holding a Network-type account
		/// is counted here too.
		/// </summary>
		public int NumberOfNetworkPlayers {
			get {
				int count = 0;
				for (int index = 0; index < players.Count; ++index) {
					if (players[index].Profile != null && players[index].Profile.PlayerId.PlayerType == PlayerType.Network) {
						++count;
					}
				}
				return count;
			}
		}

		public int NumberOfRankedPlayers {
			get {
				int count = 0;
				for (int index = 0; index < players.Count; ++index) {
					// Counts slots whose profile has a network profile. UpdateRanks sizes its
					// arrays with this value.
					if (players[index].Profile != null && players[index].Profile.HasNetworkProfile) {
						++count;
					}
				}
				return count;
			}
		}

		/// <summary>
		/// Free network capacity: for example, 4 allowed network players and 3 network-type
		/// profiles give 1.
		/// </summary>
		public int NumberOfOpenSlots {
			get {
				int networkPlayers = NumberOfNetworkPlayers;
				return MaxNetworkPlayers - networkPlayers;
			}
		}

		public bool IsLocalPlayerHost {
			get {
				return HostProfile != null && HostProfile.IsLocal;
			}
		}

		/// <summary>
		/// Excludes Connecting, unlike InLobby.
		/// </summary>
		public bool IsSessionConnected {
			get {
				return SessionState == SessionState.InGame || SessionState == SessionState.InLobby || SessionState == SessionState.InPostGame;
			}
		}

		public SessionId SessionId { get; private set; }

		public NetworkSession(
			SessionId sessionId,
			SessionPrivacy sessionPrivacy,
			ISettings settings,
			IController hostController,
			IInputManager inputManager,
			INotificationFactory notificationFactory,
			INotificationManager notificationManager,
			IPlatformOverlay platformOverlay,
			IPlayerFactory playerFactory,
			IPlayerProfileFactory profileFactory,
			IMicrophone microphone,
			INetworkConnectionManager connectionManager,
			INetworkMessageFactory networkMessageFactory,
			INetworkTransport networkTransport,
			IPictureFactory pictureFactory,
			IPuzzleModeFactory puzzleModeFactory,
			IVoiceChannelFactory voiceChannelFactory,
			EntitlementManager entitlementManager) {
			// Voice buffer sized before anything else is set up.
			compressedVoiceData = new byte[(int)settings.AudioSettings.MaxCompressedDataSize];

			this.connectionManager = connectionManager;

			this.hostController = hostController;

			this.inputManager = inputManager;

			SessionId = SessionId.Empty;

			localPlayerStates = new List<SessionPlayerState>();

			matchActionsPending = new List<MatchActionNetworkMessage>();

			MaxPlayers = settings.MatchPlayerSettings.MaxPlayers;

			this.microphone = microphone;

			this.networkMessageFactory = networkMessageFactory;

			networkSimulationTargeter = new NetworkSimulationTargeter();
			// The targeter follows the current mode. It is rebuilt whenever the mode type changes.
			networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(settings);

			this.networkTransport = networkTransport;
			// Subscribed before the join or create request goes out so the connected reply reaches
			// HandleMessage. CleanUpManagedResources removes the handler.
			this.networkTransport.MessageReceived += OnMessageReceived;
			
			this.notificationFactory = notificationFactory;

			this.notificationManager = notificationManager;

			supportsLocalPlayers = settings.GameServiceSettings.LocalMultiplayerAvailable;
			pendingLocalPlayers = new List<Utilities.Tuple<IController, IPlayerProfile, INetworkProfile>>();
			pendingSignInPlayers = new List<IController>();
			pendingSwappingPlayers = new List<Utilities.Tuple<PlayerId, bool>>();

			this.pictureFactory = pictureFactory;
			
			this.platformOverlay = platformOverlay;

			players = new List<IPlayer>();

			profiles = new List<INetworkProfile>();

			// The hint watcher gets the live players list, so it sees the slots that
			// UpdatePlayersFromProfiles adds later.
			playerControllerHintWatcher = new PlayerControllerHintWatcher(inputManager, players, settings.MatchPlayerSettings.JoinInProgressSupported(profileFactory.ProfileManager.PrimaryProfile) && supportsLocalPlayers);

			this.playerFactory = playerFactory;

			this.profileFactory = profileFactory;

			this.puzzleModeFactory = puzzleModeFactory;

			randomHelper = new RandomHelper();

			reusableHistoryAcks = new List<HistoryAck>();

			reusableHistoryWindows = new List<HistoryWindow>();

			reusableProfiles = new List<INetworkProfile>();

			reusableRowRequests = new List<RowRequest>();

			reusableStateMessages = new List<NetworkMessage>();

			this.sessionPrivacy = sessionPrivacy;

			// Every session starts Connecting; only network replies move it on.
			sessionState = SessionState.Connecting;

			Settings = settings;

			settingsWatcher = new SettingsWatcher(settings);

			treatBotSlotsAsClosed = false;

			// Sized from the sample rate; PlayVoiceData decodes each packet into this one buffer.
			uncompressedVoiceData = new byte[settings.AudioSettings.VoiceSampleRate * 2];

			// Initial capacity matches MaxUnsolicitedMessageCount, the count at which pruning
			// starts.
			unsolicitedMessages = new List<NetworkMessage>(8);

			this.voiceChannelFactory = voiceChannelFactory;

			this.entitlementManager = entitlementManager;

			// The primary profile's level goes out as its rank in the request.
			IPlayerProfile localProfile = profileFactory.ProfileManager.PrimaryProfile;
			PlayerId[] playerIds = { localProfile.PlayerId };
			int[] ranks = { localProfile.Challenges.Progress.Level };
			// A valid session id means join; otherwise a new session is created with this
			// machine's maximum, mode, privacy and MatchmakingVersion. The SessionId property
			// stays Empty until the connected reply arrives, even for a join.
			NetworkMessage message = sessionId.IsValid() ?
				this.networkMessageFactory.CreateNetworkJoinSession(sessionId, playerIds, ranks) :
				this.networkMessageFactory.CreateNetworkCreateSession(playerIds, ranks, new NetworkSessionSettings(
					MaxPlayers,
					Settings.MatchModeSettings.ModeType,
					sessionPrivacy,
					treatBotSlotsAsClosed,
					MatchmakingVersion,
					false));
			
			// Recorded so LeaveNetworkSession can leave with this player if the session is
			// abandoned before the reply.
			connectSessionInProgress = true;
			connectPlayerInProgress = localProfile.PlayerId;
			this.networkTransport.SendServiceMessage(message);
		}

		~NetworkSession() {
			// Only native cleanup runs here: disconnect all connections and leave the session.
			CleanUpNativeResources();
		}
		
		/// <summary>
		/// Returns true only when the host seats a new local player at once. Requests are refused
		/// for network or absent controllers, when local multiplayer is off, when the controller
		/// already drives a local player, or when no slot is free. A controller already waiting for
		/// sign-in or for a slot is ignored. With multiple platform profiles the sign-in UI opens
		/// and OnGuestSignInComplete continues later; otherwise a guest profile named after
		/// LocalProfile is created.
		/// </summary>
		public bool AddLocalPlayer(IController controller) {
			if (controller.Id != ControllerId.Network && controller.Id != ControllerId.None && supportsLocalPlayers) {
				IPlayer existingControllerPlayer = null;
				for (int playerIndex = 0; playerIndex < Players.Count; ++playerIndex) {
					if (Players[playerIndex].LocalController.Equals(controller)) {
						existingControllerPlayer = Players[playerIndex];
						break;
					}
				}
				if (existingControllerPlayer == null || existingControllerPlayer.PlayerType != PlayerType.Local) {
					// FindEmptySlot(true) also counts closed and robot slots as free, so a local
					// player can take over those.
					int slot = FindEmptySlot(true);
					if (slot == -1) {
						return false;
					}

					bool isPendingSignIn = false;
					for (int signInIndex = 0; signInIndex < pendingSignInPlayers.Count; ++signInIndex) {
						if (pendingSignInPlayers[signInIndex].Equals(controller)) {
							isPendingSignIn = true;
							break;
						}
					}
					for (int addIndex = 0; !isPendingSignIn && addIndex < pendingLocalPlayers.Count; ++addIndex) {
						if (pendingLocalPlayers[addIndex].One.Equals(controller)) {
							isPendingSignIn = true;
							break;
						}
					}
					if (!isPendingSignIn) {
						if (Settings.GameServiceSettings.MultipleProfilesAvailable) {
							pendingSignInPlayers.Add(controller);
							controller.IsJoining = true;
							platformOverlay.ShowSignInUX(controller, profileFactory.ProfileManager.PrimaryProfile, true, this.OnGuestSignInComplete);
						} else {
							IPlayerProfile newProfile = profileFactory.CreateProfile(PlayerType.Local);
							newProfile.UpdateName(LocalProfile.Name);
							// Guest numbering: GetNextGuestId counts Local-type profiles in the
							// slots and adds one, and each pending joiner adds one more. For
							// example, one seated guest and one pending joiner give 2 + 1 = 3.
							newProfile.GuestId = GetNextGuestId(LocalProfile.PlayerId) + (uint)pendingLocalPlayers.Count;
							return AddLocalPlayerProfile(controller, newProfile);
						}					
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Root mean square of the ranks, rounded up: ranks 3 and 4 give (9 + 16) / 2 = 12.5, whose
		/// square root is about 3.54, so the result is 4. Only the ranks array is read, and it
		/// returns 1 when it is empty or the squares sum to zero or less.
		/// </summary>
		public static int CalculateAverageRank(PlayerId[] players, int[] ranks) {
			int squared = 0;
			for (int i = 0; i < ranks.Length; ++i) {
				squared += ranks[i] * ranks[i];
			}
			if (squared <= 0 || ranks.Length == 0) {
				return 1;
			}
			return (int)Math.Ceiling(Math.Sqrt(squared / (float)ranks.Length));
		}

		public void Dispose() {
			// Managed cleanup runs first, while profiles and players still exist, and then the
			// native side disconnects and leaves the session.
			CleanUpManagedResources();
			CleanUpNativeResources();
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The host seats the player at once: the first free slot, with the slot's current
		/// character, and then a member-change message with the new network capacity. Any other
		/// machine queues the player as pending, at most once per controller, and raises
		/// localStateTick. The profile's IntroductionTick is set to that value so Update introduces
		/// it to every remote until they ack. It then returns false and waits for the host's slot
		/// change or introduction.
		/// </summary>
		bool AddLocalPlayerProfile(IController controller, IPlayerProfile newProfile) {
			if (IsLocalPlayerHost) {
				int slot = FindEmptySlot(true);
				if (slot == -1) {
					return false;
				}
				newProfile.CharacterIndex = players[slot].CharacterIndex;
				AssignLocalProfileToPlayer(slot, newProfile, controller, false);
				UpdateNetworkMaxPlayersFromLocal(true, true);
				playerControllerHintWatcher.UpdateControllerHints();
				return true;
			}
			bool isPendingAdd = false;
			for (int index = 0; index < pendingLocalPlayers.Count; ++index) {
				if (pendingLocalPlayers[index].One.Equals(controller)) {
					isPendingAdd = true;
					break;
				}
			}
			if (!isPendingAdd) {
				++localStateTick;
				localStateOnlyTick = localStateTick;
				INetworkProfile networkProfile = null;
				// A profile that is already a network profile is reused. Otherwise a
				// NetworkProfile wraps its id and stats with an empty name.
				if (newProfile.HasNetworkProfile && newProfile is INetworkProfile) {
					networkProfile = newProfile as INetworkProfile;
				} else {
					networkProfile = new NetworkProfile(
						newProfile.PlayerId,
						string.Empty,
						newProfile.Stats,
						entitlementManager);
				}
				networkProfile.IntroductionTick = localStateTick;
				controller.IsJoining = true;
				pendingLocalPlayers.Add(new Utilities.Tuple<IController, IPlayerProfile, INetworkProfile>(controller, newProfile, networkProfile));
				newInputSinceLastNetworkMessage = true;
			}
			return false;
		}

		/// <summary>
		/// Sign-in finished or cancelled: the controller always leaves the pending sign-in list. A
		/// signed-in profile is kept only while connected. Local-type profiles, or any profile when
		/// guest network profiles are smuggled, follow the local guest path. Any other account
		/// joins the session service itself, and AddProfile later matches the pending entry by
		/// player id.
		/// </summary>
		void OnGuestSignInComplete(IController controller, IPlayerProfile newProfile) {
			if (controller != null && pendingSignInPlayers.Contains(controller)) {
				controller.IsJoining = false;
				pendingSignInPlayers.Remove(controller);
			}

			if (IsSessionConnected && newProfile != null) {
				INetworkProfile networkProfile = newProfile as INetworkProfile;
				if (networkProfile != null) {
					EnsureProfilePropertiesAreCleared(networkProfile);
				}
				if (newProfile.PlayerId.PlayerType == PlayerType.Local || Settings.GameServiceSettings.SmuggleGuestNetworkProfiles) {
					AddLocalPlayerProfile(controller, newProfile);
				} else {
					controller.IsJoining = true;
					pendingLocalPlayers.Add(new Utilities.Tuple<IController, IPlayerProfile, INetworkProfile>(controller, newProfile, networkProfile));
					NetworkMessage message = networkMessageFactory.CreateNetworkJoinSession(SessionId, new PlayerId[] { newProfile.PlayerId }, new int[] { newProfile.Challenges.Progress.Level });
					networkTransport.SendServiceMessage(message);
				}
			}
		}

		/// <summary>
		/// Host only. With calculate set, the network capacity is MaxPlayers minus the slots
		/// IsPlayerSlotClosed reports; if the value is unchanged the method returns before sending.
		/// For example, 4 slots with one Local-type guest and one closed slot give 2. With
		/// calculate false it sends the current value unchanged.
		/// </summary>
		public void UpdateNetworkMaxPlayersFromLocal(bool calculate, bool fireMessage) {
			if (!IsLocalPlayerHost) {
				return;
			}
			if (calculate) {
				int closedPlayerCount = 0;
				foreach (IPlayer player in players) {
					if (IsPlayerSlotClosed(player)) {
						closedPlayerCount++;
					}
				}
				// Clamped at zero, so more closed slots than MaxPlayers cannot produce a negative
				// capacity.
				int newMaxNetworkPlayers = Math.Max(0, MaxPlayers - closedPlayerCount);
				if (newMaxNetworkPlayers == MaxNetworkPlayers) {
					return;
				}
				MaxNetworkPlayers = newMaxNetworkPlayers;
			}
			if (fireMessage) {
				NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionMemberChange(MaxNetworkPlayers);
				this.networkTransport.SendServiceMessage(message);
			}
		}

		public void AdvanceTick(uint tick, PlayerId playerId) {
			// Releases every pending action for playerId whose tick has been reached, in list
			// order. The index advances only when nothing was removed.
			for (int messageIndex = 0; messageIndex < matchActionsPending.Count;) {
				MatchActionNetworkMessage message = matchActionsPending[messageIndex];
				if (message.Tick <= tick && message.TargetPlayer == playerId) {
					OnMatchActionMessage(message);
					matchActionsPending.RemoveAt(messageIndex);
				} else {
					++messageIndex;
				}
			}
		}

		/// <summary>
		/// Host only, during a game. AddRow works out the target's next row as RowsInRound + 2 and
		/// picks the puzzle id for it: with floor 3 and 4 stored ids, row 7 needs a new segment,
		/// while row 5 reuses the id at index 2. For network targets AddRow only adds to RowsToAdd,
		/// which Update later sends as row requests; other actions go reliably to the target's
		/// machine parent. Local targets are applied at once through OnMatchActionMessage, which
		/// accepts them because the local profile is the host.
		/// </summary>
		public void EnqueueMatchAction(MatchAction matchAction) {
			if (IsLocalPlayerHost && SessionState == SessionState.InGame) {
				int nextRow = matchAction.AdditionalInfo1;
				int newPuzzleId = matchAction.AdditionalInfo2;
				if (matchAction.MatchActionType == MatchActionType.AddRow) {
					int nextRowForPlayer = matchAction.TargetPlayer.Stats.Get(StatType.RowsInRound) + 2;

					nextRow = nextRowForPlayer;
					if (nextRow == Settings.PuzzleSettings.PuzzleFloor + Settings.PuzzleSettings.AllPuzzleIds.Count) {
						newPuzzleId = AddPuzzleSegment();
					} else {
						newPuzzleId = Settings.PuzzleSettings.AllPuzzleIds[nextRow - Settings.PuzzleSettings.PuzzleFloor];
					}

					// Drops segments every player has passed, after any new one was added.
					UpdatePuzzleFloor();
				}

				NetworkMessage message = this.networkMessageFactory.CreateMatchAction(
					LocalProfile.PlayerId,
					matchAction.SourcePlayer.Profile.PlayerId,
					matchAction.TargetPlayer.Profile.PlayerId,
					0,
					matchAction.Tick,
					matchAction.MatchActionType,
					null,
					null,
					roundId,
					nextRow,
					newPuzzleId);

				if (matchAction.TargetPlayer.PlayerType == PlayerType.Network) {
					if (matchAction.MatchActionType == MatchActionType.AddRow) {
						(matchAction.TargetPlayer.Profile as INetworkProfile).HistoryAckManager.RowsToAdd += (uint)matchAction.AdditionalInfo1;
					} else {
						PlayerId machineParent = (matchAction.TargetPlayer.Profile as INetworkProfile).MachineParentId;
						SendMessageReliable(message, machineParent);
					}
				} else {
					OnMatchActionMessage(message as MatchActionNetworkMessage);
				}					
			}
		}

		/// <summary>
		/// Skipped while a join-in-progress message is waiting. LocalRoundStarted clears that
		/// message and calls this again, so network players stay paused until the remote stats and
		/// settings are in place.
		/// </summary>
		public void LocalRoundSetup() {
			if (inProgressSettings == null) {
				roundActuallySetup = true;
				foreach (IPlayer player in Players) {
					if (player.PlayerType == PlayerType.Network) {
						INetworkController networkController = player.LocalController as INetworkController;
						networkController.PauseInput = false;
					}
				}
			}
		}

		/// <summary>
		/// For a mid-game joiner the host's stats replace local stats here, with local players
		/// reset. The host's round settings and the tug-of-war puzzle position follow, and only
		/// then is the held message dropped and input unpaused.
		/// </summary>
		public void LocalRoundStarted() {
			Settings.RoundSettings.ElapsedTime = 0.0f;
			HasGameStarted = true;
			ShowStatsPostGame = true;
			roundActuallyStarted = true;
			if (inProgressSettings != null) {
				ApplyRemoteStats(inProgressSettings.Scores, true);
				if (inProgressSettings.RoundSettings != null) {
					Settings.RoundSettings = inProgressSettings.RoundSettings;
				}

				UpdateLocalStatsForJoinInProgress(false);

				inProgressSettings = null;
				LocalRoundSetup();
			}
		}

		/// <summary>
		/// Host only. A round change already deferred by an active action makes a second call
		/// throw. When game time ended and someone listens to RoundChange, GameOver is raised
		/// locally without a broadcast; otherwise the winner is recorded and the round advanced, or
		/// the lobby state sent when time ended.
		/// </summary>
		public void LocalRoundEnded(IPlayer winner, byte taunt, bool gameTimeEnded) {
			if (IsLocalPlayerHost) {
				if (delayedRoundChangeGameTimeEnded.HasValue) {
					throw new InvalidOperationException("Should not be stopping the local round twice");
				}
				if (gameTimeEnded && RoundChange != null) {
					RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameOver, winner, taunt, roundId));
				} else {
					UpdateWinner(winner);
					lastTaunt = taunt;
					UpdateRoundAndBroadcast(gameTimeEnded);
				}
			}
		}

		/// <summary>
		/// The host ends the game with lobby state and no taunt, unless it is already in post-game.
		/// Other machines apply the held host stats without clearing local ones.
		/// </summary>
		public void LocalGameEnded(IPlayer winner) {
			if (IsLocalPlayerHost && SessionState != SessionState.InPostGame) {
				if (delayedRoundChangeGameTimeEnded.HasValue) {
					throw new InvalidOperationException("Should not be stopping the local round twice");
				}
				UpdateWinner(winner);
				lastTaunt = 0;
				UpdateRoundAndBroadcast(true);
			} else {
				if (inProgressSettings != null) {
					ApplyRemoteStats(inProgressSettings.Scores, false);
					inProgressSettings = null;
				}
			}
		}

		/// <summary>
		/// On the host, a swap target is searched only in the lobby. A found target (a 1-based
		/// slot) is broadcast and applied locally, and MatchAction is raised even when nothing
		/// moved, with a null second player. Other machines record the request as pending and send
		/// it to the host, with the direction encoded as SwapSimulations or SwapSimulationsLeft;
		/// the host answers with a SwapSimulations carrying the target slot.
		/// </summary>
		public void MoveSimulation(IPlayer player, bool moveRight) {
			if (IsLocalPlayerHost) {
				IPlayer playerToSwap2 = null;
				int targetSlotToSwap = 0;

				if (InLobby) {
					targetSlotToSwap = FindSwapTarget(player.Profile.PlayerId, moveRight);
				}

				if (targetSlotToSwap > 0) {
					NetworkMessage message = this.networkMessageFactory.CreateMatchAction(
						HostProfile.PlayerId,
						player.Profile.PlayerId,
						PlayerId.Empty,
						targetSlotToSwap,
						0,
						MatchActionType.SwapSimulations,
						null,
						null,
						roundId,
						0,
						0);
					BroadcastMessage(message);

					playerToSwap2 = SwapPlayers(player.Profile.PlayerId, targetSlotToSwap);
				}

				if (MatchAction != null) {
					MatchAction matchAction = new MatchAction(
						MatchActionType.SwapSimulations,
						0,
						null,
						null,
						player,
						playerToSwap2,
						0,
						0);
					MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
				}
			} else {
				pendingSwappingPlayers.Add(new Utilities.Tuple<PlayerId, bool>(player.Profile.PlayerId, moveRight));
				NetworkMessage message = this.networkMessageFactory.CreateMatchAction(
						LocalProfile.PlayerId,
						player.Profile.PlayerId,
						PlayerId.Empty,
						0,
						0,
						moveRight ? MatchActionType.SwapSimulations : MatchActionType.SwapSimulationsLeft,
						null,
						null,
						roundId,
						0,
						0);
				SendMessageReliable(message, HostProfile);
			}
		}

		/// <summary>
		/// Walks the slots circularly from the player's slot, in the chosen direction, to the first
		/// slot whose display type is neither human nor robot. It returns that index plus one, so 0
		/// means no target. With 4 slots, the player in slot 1 moving right, slot 2 human and slot
		/// 3 empty, the result is 4. A full circle with no free slot, or a missing player, returns
		/// 0.
		/// </summary>
		int FindSwapTarget(PlayerId playerToSwap1, bool moveRight) {
			int targetSlot = 0;

			int playerBuffer = 0;
			int indexToSwap = 0;
			int currentSlot = 0;
			bool playerFound = false;
			for (; playerBuffer < players.Count; ++playerBuffer) {
				if (players[playerBuffer].Profile.PlayerId == playerToSwap1) {
					playerFound = true;
					break;
				}
			}
			if (playerFound) {
				int delta = moveRight ? 1 : -1;
				currentSlot = playerBuffer;
				PlayerType playerType;
				do {
					// Adding players.Count before the modulo keeps the index non-negative when
					// moving left from slot 0.
					currentSlot = (currentSlot + delta + players.Count) % players.Count;
					if (currentSlot == playerBuffer) {
						return targetSlot;
					}
					playerType = players[currentSlot].PlayerTypeForDisplay;
				} while (playerType.IsHumanOrRobot());
				targetSlot = currentSlot + 1;
			}
			return targetSlot;
		}

		/// <summary>
		/// targetSlotToSwap is 1-based, as FindSwapTarget returns it. It returns null without
		/// changes when either player is missing or the target slot holds a human or robot. Player,
		/// local state and closed flag are exchanged together so all three per-slot lists stay
		/// aligned, and the Slot stored on each affected profile is then rewritten.
		/// </summary>
		IPlayer SwapPlayers(PlayerId playerId1, int targetSlotToSwap) {
			IPlayer playerToSwap1 = GetPlayer(playerId1);
			IPlayer playerToSwap2 = targetSlotToSwap <= players.Count ? players[targetSlotToSwap - 1] : null;
			if (playerToSwap1 == null || playerToSwap2 == null || playerToSwap2.PlayerType.IsHumanOrRobot()) {
				return null;
			}

			int index1 = players.IndexOf(playerToSwap1);
			int index2 = players.IndexOf(playerToSwap2);

			bool isClosed = closedSlots[index2];
			SessionPlayerState newState = localPlayerStates[index2];
			closedSlots[index2] = closedSlots[index1];
			localPlayerStates[index2] = localPlayerStates[index1];
			players[index2] = playerToSwap1;
			closedSlots[index1] = isClosed;
			localPlayerStates[index1] = newState;
			players[index1] = playerToSwap2;
			
			if (localPlayerStates[index2].Profile != null) {
				localPlayerStates[index2].Profile.Slot = index2;
			}
			if (localPlayerStates[index1].Profile != null) {
				localPlayerStates[index1].Profile.Slot = index1;
			}
			if (playerToSwap1.Profile != null) {
				playerToSwap1.Profile.Slot = index2;
			}
			if (playerToSwap2.Profile != null) {
				playerToSwap2.Profile.Slot = index1;
			}

			return playerToSwap2;
		}

		/// <summary>
		/// Records pending history for the acting local player; in tug-of-war mode the puzzle
		/// settings go along with it. It also marks the player as in action so checkpoints, spawns
		/// and round changes wait.
		/// </summary>
		public void OnActionStarted(IPlayer player) {
			inActionPlayer = player;
			foreach (SessionPlayerState playerState in localPlayerStates) {
				INetworkProfile profile = playerState.Profile;
				if (profile != null && profile.PlayerId == player.Profile.PlayerId) {
					PuzzleSettings tugOfWar = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar ?
						Settings.PuzzleSettings :
						null;
					playerState.RecordPendingHistory(tugOfWar);
					break;
				}
			}
		}

		/// <summary>
		/// Applies the finished action to the acting local player's state. Nothing is recorded
		/// before roundActuallySetup. Checkpoints and spawns deferred during the action are applied
		/// here, and a spawn moves the player to the middle column: 7 columns give 3.
		/// </summary>
		public void OnActionEnded(IPlayer player, int oldPosition, int newPosition, ActionType actionsHandled) {
			inActionPlayer = null;
			if (actionsHandled != ActionType.None) {
				foreach (SessionPlayerState playerState in localPlayerStates) {
					INetworkProfile profile = playerState.Profile;
					if (profile != null && profile.PlayerId == player.Profile.PlayerId) {
						if (!roundActuallySetup) {
							break;
						}
						playerState.OnLocalPlayerActionTaken(oldPosition, newPosition, actionsHandled);
						if (playerState.IsDelayedCheckpoint) {
							playerState.IsDelayedCheckpoint = false;
							playerState.SetCheckpoint();
						}
						if (playerState.IsDelayedSpawning) {
							playerState.IsDelayedSpawning = false;
							playerState.IsSpawning = true;
							playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);
						}
						break;
					}
				}
			}

			// inActionPlayer was cleared above, so the deferred round change runs now instead of
			// being deferred again.
			if (delayedRoundChangeGameTimeEnded.HasValue) {
				bool gameEnded = delayedRoundChangeGameTimeEnded.Value;
				delayedRoundChangeGameTimeEnded = null;
				UpdateRoundAndBroadcast(gameEnded);
			}
		}

		/// <summary>
		/// Only local players record checkpoints. In tug-of-war mode a checkpoint reached during
		/// the player's own action is deferred until OnActionEnded; otherwise it is applied at
		/// once. The player's current seed is stored with it.
		/// </summary>
		public void OnPlayerCheckpoint(IPlayer player, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot) {
			if (player.PlayerType != PlayerType.Network) {
				foreach (SessionPlayerState playerState in localPlayerStates) {
					INetworkProfile profile = playerState.Profile;
					if (profile != null && profile.PlayerId == player.Profile.PlayerId) {
						bool ordered = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar;
						playerState.SetCheckpointInfo(!ordered, isPatternVirtual, firstPatternSlot, secondPatternSlot, player.RandomHelperFactory.GetIncrementingSeed(false));
						if (inActionPlayer != null && inActionPlayer.Profile.PlayerId == profile.PlayerId) {
							if (ordered) {
								playerState.IsDelayedCheckpoint = true;
							} else {
								playerState.IsDelayedCheckpoint = false;
								playerState.SetCheckpoint();
							}
						} else {
							playerState.IsDelayedCheckpoint = false;
							playerState.SetCheckpoint();
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Network players only get their input paused for the length of the spawn. For local
		/// players a spawn that starts during their own action is deferred; otherwise the spawn
		/// flag is set and the position reset to the middle column.
		/// </summary>
		public void OnPlayerSpawning(IPlayer player, bool spawningStarted) {
			if (player.PlayerType == PlayerType.Network) {
				INetworkController controller = player.LocalController as INetworkController;
				controller.PauseInput = spawningStarted;
			} else {
				foreach (SessionPlayerState playerState in localPlayerStates) {
					INetworkProfile profile = playerState.Profile;
					if (profile != null && profile.PlayerId == player.Profile.PlayerId) {
						if (inActionPlayer != null && inActionPlayer.Profile.PlayerId == profile.PlayerId && spawningStarted) {
							playerState.IsDelayedSpawning = true;
						} else {
							playerState.IsDelayedSpawning = false;
							playerState.IsSpawning = spawningStarted;
							playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Reports the mismatch straight to that player's profile queue, not to its machine parent,
		/// and marks the local copy of its history as out of sync.
		/// </summary>
		public void PlayerOutOfSync(IPlayer player, uint tick, bool isLengthProblem, byte position, byte localValue, byte networkValue) {
			NetworkMessage message = networkMessageFactory.CreatePlayerOutOfSync(LocalProfile.PlayerId, player.Profile.PlayerId, tick, roundId, isLengthProblem, position, localValue, networkValue);
			SendMessageReliable(message, player.Profile as INetworkProfile);

			INetworkProfile networkProfile = player.Profile as INetworkProfile;
			networkProfile.PlayerHistory.IsOutOfSync = true;
		}

		/// <summary>
		/// A host outside the lobby broadcasts a game stop; any machine in post-game returns to the
		/// lobby locally. Post-game stats are hidden in every case.
		/// </summary>
		public void ReturnToLobby() {
			if (IsLocalPlayerHost && !InLobby) {
				BroadcastGameStop();
			} else if (SessionState == SessionState.InPostGame) {
				UpdateToLobby();
			}
			ShowStatsPostGame = false;
		}
		
		/// <summary>
		/// Host only. Guests are removed through their parent id, and RemoveProfile on each machine
		/// also removes the profiles that depend on that parent.
		/// </summary>
		public void RemoveNetworkPlayer(IPlayer player) {
			if (IsLocalPlayerHost) {
				PlayerId playerId = player.Profile.PlayerId;
				if (playerId.HasParent) {
					playerId = playerId.ParentPlayer;
				}

				NetworkMessage message = networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, playerId);
				BroadcastMessage(message);			
			}
		}

		/// <summary>
		/// Host only and only from lobby-like states; the host applies the start itself and remotes
		/// receive it through the round tick.
		/// </summary>
		public void StartGame() {
			if (IsLocalPlayerHost && InLobby) {
				BroadcastGameStart();
			}
		}

		/// <summary>
		/// Called each frame. It times the connection and collects changes from local states,
		/// queues, mute states and settings; it then picks per remote machine which window to send.
		/// The order of the steps matters: flags set by local state updates decide whether this
		/// frame sends.
		/// </summary>
		public void Update(float elapsedTime) {
			// Until the session id arrives only the timeout runs; after 180 seconds the session is
			// cancelled.
			if (!SessionId.IsValid()) {
				connectingTime += elapsedTime;
				if (connectingTime > MaxTimeForSessionConnectedMessage) {
					CancelNetworkSessionWithError(SessionState.Error);
				}
				return;
			}

			bool sessionConnected = IsSessionConnected;
			uint compressedVoiceDataSize = 0;
			++localTick;
			Settings.RoundSettings.ElapsedTime += elapsedTime;
			this.elapsedTime += elapsedTime;
			// The voice timer is checked every frame; the network timer further down sends only in
			// frames where this is also due.
			bool sendVoice = this.elapsedTime - lastVoiceTime >= VoiceTickTime;
			if (sendVoice) {
				lastVoiceTime = this.elapsedTime;
			}

			bool slotsChanged = false;
			if (sessionConnected) {
				int slot = 0;
				// Each local slot's state reports new input, refreshes its profile and may flip
				// its closed flag. closedSlots is passed by ref and already exists, because slots
				// are built before a connected state is entered.
				foreach (SessionPlayerState playerState in localPlayerStates) {
					if (playerState.UpdateTick(localTick)) {
						dirtyTick = localTick;
						newInputSinceLastNetworkMessage = true;
					}
					UpdateLocalProfile(playerState, false);
					slotsChanged |= playerState.UpdateSettings(ref closedSlots[slot]);
					++slot;
				}
				// A changed closed flag changes network capacity, so the member-change message
				// goes out in the same frame.
				if (slotsChanged) {
					UpdateNetworkMaxPlayersFromLocal(true, true);
				}
				UpdateRanks();
				foreach (INetworkProfile profile in profiles) {
					if (profile.MessageQueue.IsDirty) {
						newInputSinceLastNetworkMessage = true;
						profile.MessageQueue.IsDirty = false;
					}
					// Only the muted flag is compared, so a switch between Quiet and Talking sends
					// nothing. Mute requests reach the service only for Network-type accounts.
					if ((profile.VoiceState == VoiceState.Muted) != (profile.NetworkVoiceState == VoiceState.Muted)) {
						profile.NetworkVoiceState = profile.VoiceState;
						if (profile.PlayerId.PlayerType == PlayerType.Network) {
							NetworkMessage muteMessage = networkMessageFactory.CreateChatMutePlayer(profile.PlayerId, profile.VoiceState == VoiceState.Muted);
							networkTransport.SendServiceMessage(muteMessage);
						}
					}
				}
			}

			// The host starts automatically once AllPlayersReady holds. Otherwise, settings or
			// slot changes raise the state, settings and state-only ticks so every remote gets a
			// SettingsChange.
			if (SessionState == SessionState.InLobby && IsLocalPlayerHost && AllPlayersReady) {
				BroadcastGameStart();
			} else if ((settingsWatcher.NeedToSendSettingsChanges() | slotsChanged) && IsLocalPlayerHost) {
				++localStateTick;
				localStateOnlyTick = localStateTick;
				localSettingsTick = localStateTick;
				newInputSinceLastNetworkMessage = true;
				if (slotsChanged) {
					playerControllerHintWatcher.UpdateControllerHints();
				}
				if (settingsWatcher.ModeTypeChanged) {
					networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);
					UpdateNetworkSessionSettingsFromLocal();
				}
			}

			// New input always sends. Otherwise a due network timer sends only together with a due
			// voice timer; with both at 0.05 seconds this lines up with each voice read.
			bool sendNetwork = this.elapsedTime - lastNetworkTime >= NetworkTickTime;
			if (newInputSinceLastNetworkMessage) {
				sendNetwork = true;
			} else if (sendNetwork && !sendVoice) {
				sendNetwork = false;
			}

			int gameStatePlayer = -1;
			byte[] gameStateToSend = null;
			PlayerId gameStatePlayerId = PlayerId.Empty;
			if (sendNetwork) {
				newInputSinceLastNetworkMessage = false;
				lastNetworkTime = this.elapsedTime;
				// At most once per GameStateTime a slot index is chosen in rotation, for example
				// 0, 1, 2, 3, 0 with four slots. The first local state that accepts that index
				// supplies the snapshot.
				if (SessionState == SessionState.InGame && roundActuallyStarted) {
					if (this.elapsedTime - lastGameStateTime >= GameStateTime) {
						lastGameStateTime = this.elapsedTime;
						gameStatePlayer = lastGameStatePlayer;
						lastGameStatePlayer = (lastGameStatePlayer + 1) % localPlayerStates.Count;
						foreach (SessionPlayerState playerState in localPlayerStates) {
							if (playerState.UpdateGameState(gameStatePlayer)) {
								gameStateToSend = playerState.GameStateToSend;
								gameStatePlayerId = playerState.Profile.PlayerId;
								break;
							}
						}
					}
				}
			}

			if (sendNetwork || sendVoice) {
				if (sendVoice && sessionConnected) {
					compressedVoiceDataSize = microphone.GetLocalVoiceData(compressedVoiceData);
				}
				foreach (INetworkProfile remoteProfile in profiles) {
					// Only remote Network-type profiles that are their own machine parent receive
					// windows, so each remote machine gets one window covering its guests.
					if (!remoteProfile.IsLocal && remoteProfile.PlayerId.PlayerType == PlayerType.Network && remoteProfile.PlayerId == remoteProfile.MachineParentId) {
						reusableHistoryAcks.Clear();
						List<HistoryAck> historyAcks = reusableHistoryAcks;
						reusableHistoryWindows.Clear();
						List<HistoryWindow> historyWindows = reusableHistoryWindows;
						int[] scores = null;
						reusableStateMessages.Clear();
						List<NetworkMessage> stateMessages = reusableStateMessages;
						reusableRowRequests.Clear();
						List<RowRequest> rowRequests = reusableRowRequests;
						bool stateAckNeeded = false;
						bool hasQueuedMessages = !remoteProfile.MessageQueue.IsEmpty;
						IHistoryAckManager ackManager = remoteProfile.HistoryAckManager;
						// A state ack-ack goes out when requested or when the remote has sent
						// state this machine has not yet confirmed.
						if (ackManager.IsStateAckAckNeeded || ackManager.StateAckAck < ackManager.StateHistoryTick) {
							ackManager.IsStateAckAckNeeded = false;
							stateAckNeeded = true;
						}

						// The remote has not acked the latest state change, so state messages are
						// rebuilt from scratch. They cover introductions for local profiles, local
						// guests and pending joiners, and on the host also slot, settings and
						// round data, each gated by its own tick.
						if (ackManager.StateAckTick < localStateOnlyTick) {
							foreach (INetworkProfile introducedProfile in profiles) {
								if (introducedProfile.IsLocal && ackManager.StateAckTick < introducedProfile.IntroductionTick) {
									stateMessages.Add(CreateIntroductionForProfile(introducedProfile));
								}
							}
							foreach (SessionPlayerState playerState in localPlayerStates) {
								if (playerState.Profile != null && playerState.Profile.PlayerId.HasParent && ackManager.StateAckTick < playerState.Profile.IntroductionTick) {
									stateMessages.Add(CreateIntroductionForProfile(playerState.Profile));
								}
							}
							foreach (Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> pendingEntry in pendingLocalPlayers) {
								INetworkProfile pendingProfile = pendingEntry.Three;
								if (ackManager.StateAckTick < pendingProfile.IntroductionTick && !profiles.Contains(pendingProfile)) {
									stateMessages.Add(CreateIntroductionForProfile(pendingProfile));
								}
							}
							if (IsLocalPlayerHost) {
								// Slot data goes only to remotes that already have a slot.
								if (ackManager.StateAckTick < localSlotTick && MultiplayerProfileState.Slot == (remoteProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
									PlayerId[] slotPlayers = new PlayerId[players.Count];
									int[] characters = new int[players.Count];
									int[] roundsJoined = new int[players.Count];
									for (int slot = 0; slot < slotPlayers.Length; ++slot) {
										characters[slot] = players[slot].CharacterIndex;
										if (players[slot].Profile != null) {
											slotPlayers[slot] = players[slot].Profile.PlayerId;
											roundsJoined[slot] = players[slot].Profile.FirstPlayedRoundId;
										} else {
											slotPlayers[slot] = PlayerId.Empty;
											roundsJoined[slot] = 0;
										}
									}
									stateMessages.Add(networkMessageFactory.CreateSlotChange(LocalProfile.PlayerId, slotPlayers, characters, roundsJoined));
								}
								if (ackManager.StateAckTick < localSettingsTick) {
									bool[] closed = new bool[players.Count];
									for (int slot = 0; slot < closed.Length; ++slot) {
										closed[slot] = players[slot].PlayerType == PlayerType.Closed;
									}
									stateMessages.Add(networkMessageFactory.CreateSettingsChange(LocalProfile.PlayerId, closed, Settings.MatchModeSettings.ModeType, Settings.MatchModeSettings.MatchLimitSetting));
								}
								if (ackManager.StateAckTick < localRoundTick) {
									if (InLobby) {
										// Lobby state includes stats only for a remote that joined
										// in an earlier round than the current one.
										stateMessages.Add(CreateLobbyStateMessage(remoteProfile.FirstPlayedRoundId != 0 && remoteProfile.FirstPlayedRoundId != CurrentRound));
									} else {
										stateMessages.Add(CreateGameStateMessage());
									}
								}
							}
						}

						// Input history is sent only when no state messages are pending, the
						// remote has a slot, and a game is running; state always takes priority.
						if (stateMessages.Count == 0 && MultiplayerProfileState.Slot == (remoteProfile.MultiplayerProfileState & MultiplayerProfileState.Slot) && SessionState == SessionState.InGame) {
							if (ackManager.AckAck < ackManager.HistoryTick) {
								foreach (INetworkProfile historyProfile in profiles) {
									// Covers the remote itself, its guests and any profile on its
									// machine.
									if (remoteProfile.PlayerId == historyProfile.PlayerId || historyProfile.PlayerId.IsChildOf(remoteProfile.PlayerId) || remoteProfile.PlayerId == historyProfile.MachineParentId) {
										HistoryAck historyAck = new HistoryAck(historyProfile.PlayerId);
										IPlayerHistory playerHistory = historyProfile.PlayerHistory;
										// Acks the last used history entry; an empty history acks
										// position 0.
										historyAck.HistoryPosition = playerHistory.HistoryDataUsed > 0 ? playerHistory.HistoryDataUsed - 1 : 0;
										historyAck.HistoryEntry = playerHistory.HistoryData[(int)historyAck.HistoryPosition];
										historyAcks.Add(historyAck);
									}
								}
							}
							// Only the host sends row requests. RowsToAdd is a running total that
							// the receiver compares against its last total.
							if (IsLocalPlayerHost) {
								foreach (INetworkProfile rowProfile in profiles) {
									if (remoteProfile.PlayerId == rowProfile.PlayerId || rowProfile.PlayerId.IsChildOf(remoteProfile.PlayerId) || remoteProfile.PlayerId == rowProfile.MachineParentId) {
										if (rowProfile.HistoryAckManager.RowsToAdd != 0) {
											RowRequest rowRequest = new RowRequest(rowProfile.PlayerId);
											rowRequest.RowsToAdd = rowProfile.HistoryAckManager.RowsToAdd;
											rowRequests.Add(rowRequest);
										}
									}
								}
							}
							bool includesPlayerStart = false;
							foreach (SessionPlayerState playerState in localPlayerStates) {
								HistoryWindow historyWindow = playerState.GetHistoryWindowForProfile(remoteProfile, ref includesPlayerStart);
								if (historyWindow.HistoryData != null) {
									historyWindows.Add(historyWindow);
								}
							}
							// Stats ride along only when a window includes a player start and the
							// remote still needs stats. The layout per local slot with a profile
							// is the 25 synchronized stats followed by the slot's seed, so two
							// windows give 52 ints.
							if (includesPlayerStart && ackManager.NeedsStats) {
								scores = new int[(SynchronizedStats.Length + 1) * historyWindows.Count];
								int scoreIndex = 0;
								for (int stateIndex = 0; stateIndex < localPlayerStates.Count; ++stateIndex) {
									INetworkProfile statsProfile = localPlayerStates[stateIndex].Profile;
									if (statsProfile != null) {
										IStatTracker stats = statsProfile.Stats;
										StatType[] syncedStats = SynchronizedStats;
										for (int statIndex = 0; statIndex < syncedStats.Length; ++statIndex) {
											scores[scoreIndex++] = stats.Get(syncedStats[statIndex]);
										}
										scores[scoreIndex++] = players[stateIndex].RandomHelperFactory.GetIncrementingSeed(false);
									}
								}
							}
						}

						// Tells the remote how far this machine's state has advanced, so it knows
						// what to ack.
						if (remoteProfile.LocalStateHistoryTick < localStateOnlyTick) {
							remoteProfile.LocalStateHistoryTick = localStateOnlyTick;
						}

						// One message per remote per frame, in priority order: state window, input
						// window, a bare state window for acks or queued messages, then voice
						// only.
						if (stateMessages.Count != 0) {
							NetworkMessage stateWindow = networkMessageFactory.CreateStateWindow(LocalProfile.PlayerId, ackManager.StateAckTick, ackManager.StateHistoryTick, remoteProfile.LocalStateHistoryTick, roundId, stateMessages, remoteProfile.MessageQueue, compressedVoiceDataSize, compressedVoiceData);
							networkTransport.SendDirectMessage(stateWindow, remoteProfile.PlayerId);
						} else if (historyAcks.Count > 0 || historyWindows.Count > 0 || rowRequests.Count > 0 || ackManager.IsAckAckNeeded || gameStateToSend != null) {
							ackManager.IsAckAckNeeded = false;
							NetworkMessage inputWindow = networkMessageFactory.CreateInputWindow(
								LocalProfile.PlayerId,
								LocalProfile.PlayerId,
								roundId,
								ackManager.AckTick,
								ackManager.HistoryTick,
								dirtyTick,
								historyAcks.ToArray(),
								historyWindows.ToArray(),
								rowRequests.ToArray(),
								remoteProfile.MessageQueue,
								compressedVoiceDataSize,
								compressedVoiceData,
								gameStatePlayerId,
								gameStateToSend,
								scores,
								ackManager.StateAckTick,
								ackManager.StateHistoryTick,
								remoteProfile.LocalStateHistoryTick);
							if (inputWindow != null) {
								networkTransport.SendDirectMessage(inputWindow, remoteProfile.PlayerId);
							}
						} else if (stateAckNeeded || hasQueuedMessages) {
							NetworkMessage stateWindow = networkMessageFactory.CreateStateWindow(LocalProfile.PlayerId, ackManager.StateAckTick, ackManager.StateHistoryTick, remoteProfile.LocalStateHistoryTick, roundId, null, remoteProfile.MessageQueue, compressedVoiceDataSize, compressedVoiceData);
							networkTransport.SendDirectMessage(stateWindow, remoteProfile.PlayerId);
						} else if (compressedVoiceDataSize > 0) {
							NetworkMessage voiceMessage = networkMessageFactory.CreateVoiceData(LocalProfile.PlayerId, compressedVoiceDataSize, compressedVoiceData);
							if (voiceMessage != null) {
								networkTransport.SendDirectMessage(voiceMessage, remoteProfile.PlayerId);
							}
						}
					}
				}
			}

			// Unsolicited messages are pruned only once connected; before that the second timeout
			// runs.
			if (sessionConnected) {
				ClearStaleUnsolicitedMessages();
			} else {
				connectingTime += elapsedTime;
				if (connectingTime > MaxTimeForInitialStateFromAllClients) {
					CancelNetworkSessionWithError(SessionState.Error);
				}
			}

			// With loopback enabled the local microphone data plays back through the local
			// profile's channel.
			if (sessionConnected && compressedVoiceDataSize > 0 && Settings.AudioSettings.LoopbackEnabled) {
				PlayVoiceData(LocalProfile, compressedVoiceDataSize, compressedVoiceData);
			}
			// Runs every frame, connected or not.
			UpdateVoiceState();
		}
		
		/// <summary>
		/// Counts human and robot slots, stopping at the first one not Ready, so numberOfPlayers is
		/// a partial count when the result is false. For example, slots ready, not ready, ready
		/// give false with a count of 2.
		/// </summary>
		bool AreAllPlayersReady(out int numberOfPlayers) {
			numberOfPlayers = 0;
			bool allReady = true;
			foreach (IPlayer player in Players) {
				if (player.PlayerType.IsHumanOrRobot()) {
					numberOfPlayers = numberOfPlayers + 1;

					if (player.PlayerState != PlayerState.Ready) {
						allReady = false;
						break;
					}
				}
			}
			return allReady;
		}
		
		/// <summary>
		/// Desired state and round are set before leaving, so a later UpdatePlayersFromProfiles
		/// cannot move the session out of the error state.
		/// </summary>
		void CancelNetworkSessionWithError(SessionState error) {
			desiredGameSessionState = error;
			desiredRoundId = null;
			SessionState = error;
			LeaveNetworkSession();
		}

		/// <summary>
		/// Returns the profile for playerId, creating it if needed; on a known profile only the
		/// machine id is refreshed. A pending local joiner's profile is reused. The host gives it a
		/// slot, or, when every slot is taken, rejects it, tells the service it left, shows a
		/// banner and returns null. Joiners get a new IntroductionTick so Update introduces them.
		/// Guests get no voice, local guests take their parent's name and guest numbers are
		/// recounted. During a game new profiles are marked as needing stats, and the machine
		/// parent is set last.
		/// </summary>
		INetworkProfile AddProfile(PlayerId playerId, UInt64 machineId, bool treatLocalAsGuest) {
			INetworkProfile profile = GetProfile(playerId) as INetworkProfile;
			if (profile != null) {
				profile.MachineId = machineId;
			} else {
				bool ensureUniqueGuests = false;
				foreach (Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> pendingEntry in pendingLocalPlayers) {
					if (pendingEntry.Two.PlayerId == playerId) {
						profile = pendingEntry.Three;
						break;
					}
				}
				if (profile == null) {
					profile = profileFactory.CreateNetworkProfile(playerId);
					EnsureProfilePropertiesAreCleared(profile);
				} else {
					if (IsLocalPlayerHost) {
						int slot = FindEmptySlot(true);
						if (slot == -1) {
							NetworkMessage removeMessage = this.networkMessageFactory.CreateNetworkLeaveSession(SessionId, new PlayerId[] { playerId });
							this.networkTransport.SendServiceMessage(removeMessage);
							Notification banner = this.notificationFactory.CreatePlayerRejectedNotification();
							notificationManager.AddNotification(banner);
							Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> removeEntry = null;
							for (int index = 0; index < pendingLocalPlayers.Count; ++index) {
								if (pendingLocalPlayers[index].Two.PlayerId == playerId) {
									removeEntry = pendingLocalPlayers[index];
									break;
								}
							}
							if (removeEntry != null) {
								removeEntry.One.IsJoining = false;
								pendingLocalPlayers.Remove(removeEntry);
							}
							return null;
						}
						// The joiner's character comes from the slot it replaces, and its first
						// round from GetRoundForJoiningPlayer.
						profile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
						profile.Slot = slot;
						profile.FirstPlayedRoundId = GetRoundForJoiningPlayer();
						profile.CharacterIndex = players[slot].CharacterIndex;
						profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
					}
					++localStateTick;
					localStateOnlyTick = localStateTick;
					profile.IntroductionTick = localStateTick;
					newInputSinceLastNetworkMessage = true;
				}
				profile.MachineId = machineId;
				profile.IsReady = false;
				profile.MultiplayerProfileState |= MultiplayerProfileState.InSession;

				if (playerId.HasParent) {
					profile.VoiceState = VoiceState.NotSupported;
					profile.NetworkVoiceState = VoiceState.NotSupported;
					if (playerId.PlayerType == PlayerType.Local && treatLocalAsGuest) {
						IPlayerProfile parent = GetProfile(playerId.ParentPlayer);
						if (parent != null) {
							profile.UpdateName(parent.Name);
							ensureUniqueGuests = true;
						}
					}
				} else {
					profile.VoiceState = VoiceState.Quiet;
					profile.NetworkVoiceState = VoiceState.Quiet;
				}

				if (SessionState == SessionState.InGame) {
					profile.HistoryAckManager.NeedsStats = true;
					profile.PlayerHistory.ResetPuzzleResetsBoard = Settings.MatchModeSettings.CanResetPuzzle;
				}

				// Added before UpdateGuestIds, which only numbers profiles already in the list.
				profiles.Add(profile);
				if (ensureUniqueGuests) {
					UpdateGuestIds(profile.PlayerId.ParentPlayer);
				}
			}
			// Runs for known and new profiles alike, because the machine id may have changed.
			UpdateMachineParentId(profile, true);
			
			return profile;
		}

		/// <summary>
		/// Resets a profile to its state before joining any session: no slot, ticks or acks,
		/// history, queued messages, or round and match stats. Any voice channel is disposed. Local
		/// profiles are marked as muting, so UpdateLocalProfile starts the microphone again unless
		/// the profile is muted.
		/// </summary>
		void EnsureProfilePropertiesAreCleared(INetworkProfile profile) {
			profile.MultiplayerProfileState = MultiplayerProfileState.None;
			profile.Slot = 0;
			profile.InMenu = false;
			profile.LastRank = 0;
			if (profile.VoiceChannel != null) {
				profile.VoiceChannel.Dispose();
				profile.VoiceChannel = null;
			}
			if (profile.IsLocal) {
				profile.IsMutingLocalMachine = true;
			}
			profile.HistoryAckManager.ClearAcks();
			profile.HistoryAckManager.IsStateAckAckNeeded = false;
			profile.HistoryAckManager.RowsFromPlayer = PlayerId.Empty;
			profile.HistoryAckManager.RowsTick = 0;
			profile.HistoryAckManager.RowsToAdd = 0;
			profile.HistoryAckManager.StateAckAck = 0;
			profile.HistoryAckManager.StateAckTick = 0;
			profile.HistoryAckManager.StateHistoryTick = 0;
			profile.HistoryAckManager.UnsolicitedAckAcks = 0;
			profile.IntroductionTick = 0;
			profile.FirstPlayedRoundId = 0;
			profile.LastTick = 0;
			profile.LocalStateHistoryTick = 0;
			profile.MessageQueue.ClearAllMessages();
			profile.PlayerHistory.RoundId = 0;
			profile.PlayerHistory.ClearHistory();
			profile.Stats.ResetRoundStats();
			profile.Stats.ResetMatchStats();
		}

		/// <summary>
		/// Decides whether a slot counts against network capacity. Local slots are closed unless
		/// the profile id is Network-type. Network slots are closed for Local or Closed ids, and
		/// for robots when bot slots count as closed. Closed slots always count. Any other slot
		/// counts only if it is a robot and bot slots count as closed.
		/// </summary>
		bool IsPlayerSlotClosed(IPlayer player) {			
			bool closed = false;
			PlayerType type = player.PlayerType;
			PlayerType playerType = player.Profile != null ?
				player.Profile.PlayerId.PlayerType :
				PlayerType.None;
			switch (type) {
				case PlayerType.Local:
					if (playerType != PlayerType.Network) {
						closed = true;
					}
					break;
				case PlayerType.Network:
					if (playerType != PlayerType.Local && playerType != PlayerType.Closed && (!treatBotSlotsAsClosed || !playerType.IsRobot())) {
					} else {
						closed = true;
					}
					break;
				case PlayerType.Closed:
					closed = true;
					break;
				default:
					if (treatBotSlotsAsClosed && type.IsRobot()) {
						closed = true;
					}
					break;
			}
			return closed;
		}

		/// <summary>
		/// The version is stored before the check, so a mismatch cancels with ErrorWrongVersion.
		/// The mode is adopted only while still connecting and not joining in progress. Non-host
		/// machines copy maximum players, privacy and the bot-slot flag, and OpenState is
		/// recomputed only if privacy or the flag changed.
		/// </summary>
		void UpdateLocalSettingsFromNetwork(NetworkSessionSettings networkSessionSettings, bool showNotifications) {
			version = networkSessionSettings.Version;

			if (networkSessionSettings.VersionMismatch) {
				CancelNetworkSessionWithError(SessionState.ErrorWrongVersion);
				return;
			}
			
			ModeType modeType = networkSessionSettings.ModeType;
			if (SessionState == SessionState.Connecting && !desiredRoundId.HasValue && IsModeTypeAvailable(modeType)) {
				Settings.MatchModeSettings = Settings.MatchModesAvailable[(int)modeType];
				Settings.MatchPlayerSettings.OnlineSession = true;
				Settings.PuzzleSettings = new PuzzleSettings();
				networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);
			}

			int newMaxPlayers = networkSessionSettings.MaxTotalPlayers;
			if (!IsLocalPlayerHost) {
				MaxPlayers = newMaxPlayers;
			}

			bool updateOpenState = false;

			SessionPrivacy newPrivacy = networkSessionSettings.SessionPrivacy;
			if (!IsLocalPlayerHost) {
				updateOpenState = sessionPrivacy != newPrivacy;
				sessionPrivacy = newPrivacy;
			}

			bool newTreatBotSlotsAsClosed = networkSessionSettings.TreatBotSlotsAsClosed;
			if (!IsLocalPlayerHost) {
				bool updateTreatAsClosedSlots = treatBotSlotsAsClosed != newTreatBotSlotsAsClosed;
				treatBotSlotsAsClosed = newTreatBotSlotsAsClosed;
				updateOpenState |= updateTreatAsClosedSlots;
			}

			if (updateOpenState) {
				UpdateOpenStates();
			}
		}

		/// <summary>
		/// When a profile is added, it takes the machine parent of the first other profile with the
		/// same machine id, or itself if none exists. After a removal, profiles that pointed at the
		/// removed one are recomputed; RemoveProfile has already taken it out of the list, so they
		/// pick a remaining profile or themselves.
		/// </summary>
		void UpdateMachineParentId(INetworkProfile profile, bool addedProfile) {
			if (addedProfile) {
				profile.MachineParentId = profile.PlayerId;
				foreach (INetworkProfile possibleBaseProfile in profiles) {
					if (possibleBaseProfile.MachineId == profile.MachineId && possibleBaseProfile.PlayerId != profile.PlayerId) {
						profile.MachineParentId = possibleBaseProfile.MachineParentId;
						break;
					}
				}
			} else {
				foreach (INetworkProfile possibleGuestProfile in profiles) {
					if (possibleGuestProfile.MachineParentId == profile.PlayerId) {
						UpdateMachineParentId(possibleGuestProfile, true);
					}
				}
			}
		}

		void UpdateNetworkHost(PlayerId playerId) {
			NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionHostChange(playerId);
			this.networkTransport.SendServiceMessage(message);
		}

		/// <summary>
		/// Applies the connected reply. A wrong version stops here. Every listed player gets a
		/// profile, and the first local one becomes LocalProfile. Capacity is capped by MaxPlayers
		/// and the host is resolved. A host starts at round 1, seats its local profiles in list
		/// order and targets the lobby. On first connect every state tick is raised so
		/// introductions, settings and round data go out.
		/// </summary>
		void UpdateFromNetwork(NetworkSessionNetworkMessage message) {
			UpdateLocalSettingsFromNetwork(message.Settings, false);
			if (SessionState == SessionState.ErrorWrongVersion) {
				return;
			}
			int playerCount = message.Players.Length;
			for (int playerIndex = 0; playerIndex < playerCount; ++playerIndex) {
				PlayerId playerId = message.Players[playerIndex];
				UInt64 machineId = message.MachineIds[playerIndex];
				INetworkProfile profile = AddProfile(playerId, machineId, false);
				if (profile.IsLocal) {
					if (LocalProfile == null) {
						this.LocalProfile = profile;
					}
					profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
				}
			}

			this.MaxNetworkPlayers = Math.Min(message.MaxNetworkPlayers, this.MaxPlayers);
			this.HostProfile = GetProfile(message.Host) as INetworkProfile;

			networkSimulationTargeter.IsLocalPlayerHost = IsLocalPlayerHost;

			if (IsLocalPlayerHost) {
				roundId = 1;
				int slot = 0;
				foreach (INetworkProfile networkProfile in profiles) {
					if (networkProfile.IsLocal) {
						networkProfile.Slot = slot++;
						networkProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
						networkProfile.FirstPlayedRoundId = roundId;
						localPlayerSeen = true;
					}
				}
				desiredGameSessionState = SessionState.InLobby;
				Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);
				Settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
			}
			// An avatar the local profile has not unlocked is replaced with a random unlocked one.
			if (!LocalProfile.UnlockableSettings.IsAvatarUnlocked((AvatarType)LocalProfile.CharacterIndex)) {
				LocalProfile.CharacterIndex = LocalProfile.UnlockableSettings.GetRandomUnlockedAvatar();
			}

			if (SessionState == SessionState.Connecting) {
				++localStateTick;
				localStateOnlyTick = localStateTick;
				localSettingsTick = localStateTick;
				localRoundTick = localStateTick;
				LocalProfile.IntroductionTick = localStateTick;
				newInputSinceLastNetworkMessage = true;
			}

			// The host ignores the slot requirement because it just assigned its own slots; other
			// machines wait for every profile to have a slot.
			UpdatePlayersFromProfiles(IsLocalPlayerHost);
		}

		/// <summary>
		/// Public sessions open slots to the public, or to friends when bot slots count as closed.
		/// Friends-only sessions give None, or Closed when bot slots count as closed. Any other
		/// privacy gives OpenLocal when local multiplayer is supported, otherwise None. Every slot
		/// gets the same value.
		/// </summary>
		void UpdateOpenStates() {
			OpenState state = supportsLocalPlayers ? OpenState.OpenLocal : OpenState.None;
			switch (sessionPrivacy) {
				case SessionPrivacy.Public:
					state = treatBotSlotsAsClosed ? OpenState.OpenFriends : OpenState.OpenPublic;
					break;
				case SessionPrivacy.FriendsOnly:
					state = treatBotSlotsAsClosed ? OpenState.Closed : OpenState.None;
					break;
			}

			foreach (IPlayer player in players) {
				player.OpenState = state;
			}
		}

		void CleanUpNativeResources() {
			this.connectionManager.DisconnectAllConnections();
			LeaveNetworkSession();
		}
		
		/// <summary>
		/// Runs only while a session id is held or a connect is pending, and clears both, so
		/// repeating the call does nothing. It leaves with every local profile plus pending joiners
		/// using Network-type accounts. During a pending connect with nobody else, the connecting
		/// player is used, with an empty session id.
		/// </summary>
		void LeaveNetworkSession() {
			if (SessionId.IsValid() || connectSessionInProgress) {
				List<PlayerId> playerIds = new List<PlayerId>();
				foreach (INetworkProfile networkProfile in profiles) {
					if (networkProfile.IsLocal) {
						playerIds.Add(networkProfile.PlayerId);
					}
				}

				foreach (Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> entry in pendingLocalPlayers) {
					if (entry.Two.PlayerId.PlayerType == PlayerType.Network) {
						playerIds.Add(entry.Two.PlayerId);
					}
				}
				if (connectSessionInProgress && playerIds.Count == 0) {
					playerIds.Add(connectPlayerInProgress);
				}

				SessionId sessionId = connectSessionInProgress ? SessionId.Empty : SessionId;
				SessionId = SessionId.Empty;
				connectSessionInProgress = false;
				hasSessionConnectedMessage = false;

				NetworkMessage message = this.networkMessageFactory.CreateNetworkLeaveSession(sessionId, playerIds.ToArray());
				this.networkTransport.SendServiceMessage(message);
			}
		}

		/// <summary>
		/// Sent with an empty player id; the service applies it to the session settings.
		/// </summary>
		void UpdateNetworkSessionSettingsFromLocal() {
			NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionDataChange(
				PlayerId.Empty, 
				MaxNetworkPlayers,
				new NetworkSessionSettings(
					MaxPlayers,
					Settings.MatchModeSettings.ModeType,
					sessionPrivacy,
					treatBotSlotsAsClosed,
					version,
					false));

			this.networkTransport.SendServiceMessage(message);
		}

		/// <summary>
		/// Profiles are cleared first, which also disposes their voice channels. The message
		/// handler is detached before players are disposed, and every controller still marked as
		/// joining is released.
		/// </summary>
		void CleanUpManagedResources() {
			profiles.ForEach(delegate(INetworkProfile profile) {
				EnsureProfilePropertiesAreCleared(profile);
			});

			this.playerControllerHintWatcher.Dispose();

			networkSimulationTargeter.SimulationTargeter = null;

			this.networkTransport.MessageReceived -= OnMessageReceived;
			
			this.inputManager.ResetControllers();

			foreach (IPlayer player in players) {
				player.Dispose();
			}
			foreach (IController controller in pendingSignInPlayers) {
				controller.IsJoining = false;
			}
			foreach (Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> entry in pendingLocalPlayers) {
				entry.One.IsJoining = false;
			}
			localPlayerStates.Clear();

			microphone.StopListening();
		}

		void OnMessageReceived(object sender, NetworkMessageEventArgs args) {
			HandleMessage(args.Message);
		}

		/// <summary>
		/// Messages are handled only while connecting or connected. Until a session id exists, only
		/// connected and disconnected replies are accepted and everything else is dropped. Handlers
		/// that need a known sender run their own checks.
		/// </summary>
		void HandleMessage(NetworkMessage networkMessage) {
			if (SessionState == SessionState.Connecting || IsSessionConnected) {
				if (SessionId.IsValid()) {
					switch (networkMessage.MessageType) {
						case NetworkMessageType.GameState:
						RoundStateNetworkMessage stateMessage = networkMessage as RoundStateNetworkMessage;
						OnGameStateMessage(stateMessage);
						break;
						case NetworkMessageType.InputWindow:
						case NetworkMessageType.InputWindowWithVoiceData:
						case NetworkMessageType.InputWindowWithGameState:
						case NetworkMessageType.InputWindowWithVoiceDataAndGameState:
						case NetworkMessageType.InputWindowWithStats:
						InputWindowNetworkMessage inputWindowMessage = networkMessage as InputWindowNetworkMessage;
						OnInputWindowMessage(inputWindowMessage);
						break;
						case NetworkMessageType.Introduction:
						case NetworkMessageType.IntroductionWithData:
						IntroductionNetworkMessage introductionMessage = networkMessage as IntroductionNetworkMessage;
						OnIntroductionMessage(introductionMessage);
						break;
						case NetworkMessageType.LobbyState:
						RoundStateNetworkMessage lobbyMessage = networkMessage as RoundStateNetworkMessage;
						OnLobbyState(lobbyMessage);
						break;
						case NetworkMessageType.MatchAction:
						MatchActionNetworkMessage matchActionMessage = networkMessage as MatchActionNetworkMessage;
						OnMatchActionMessage(matchActionMessage);
						break;
						case NetworkMessageType.NetworkChatPlayerIsTalking:
						case NetworkMessageType.NetworkChatPlayerIsQuiet:
						case NetworkMessageType.NetworkChatPlayerIsMuted:
						ChatNetworkMessage chatMessage = networkMessage as ChatNetworkMessage;
						OnNetworkChatVoiceState(chatMessage);
						break;
						case NetworkMessageType.NetworkPlayerConnected:
						NetworkPlayerNetworkMessage playerConnectedBroadcastMessage = networkMessage as NetworkPlayerNetworkMessage;
						OnNetworkPlayerConnected(playerConnectedBroadcastMessage.Sender, playerConnectedBroadcastMessage.MachineId);
						break;
						case NetworkMessageType.NetworkPlayerDataChange:
						NetworkPlayerNetworkMessage playerChangedBroadcastMessage = networkMessage as NetworkPlayerNetworkMessage;
						OnNetworkProfileUpdated(playerChangedBroadcastMessage);
						break;
						case NetworkMessageType.NetworkPlayerDisconnected:
						NetworkPlayerNetworkMessage playerDisconnectedMessage = networkMessage as NetworkPlayerNetworkMessage;
						OnNetworkPlayerDisconnected(playerDisconnectedMessage.Sender, playerDisconnectedMessage.Host);
						break;
						case NetworkMessageType.NetworkSessionDataChange:
						NetworkSessionNetworkMessage sessionDataMessage = networkMessage as NetworkSessionNetworkMessage;
						OnNetworkSessionDataUpdated(sessionDataMessage);
						break;
						case NetworkMessageType.NetworkSessionHostChange:
						NetworkPlayerNetworkMessage sessionHostMessage = networkMessage as NetworkPlayerNetworkMessage;
						OnNetworkHostUpdated(sessionHostMessage.Host);
						break;
						// Out-of-sync reports from remotes are accepted and ignored.
						case NetworkMessageType.PlayerOutOfSync:
						break;
						case NetworkMessageType.RemoveProfile:
						RemoveProfileNetworkMessage removeProfileMessage = networkMessage as RemoveProfileNetworkMessage;
						OnRemoveProfileMessage(removeProfileMessage);
						break;
						case NetworkMessageType.SettingsChange:
						RoundStateNetworkMessage settingsChangeMessage = networkMessage as RoundStateNetworkMessage;
						OnSettingsChangeMessage(settingsChangeMessage);
						break;
						case NetworkMessageType.SlotChange:
						SlotChangeNetworkMessage slotChangeMessage = networkMessage as SlotChangeNetworkMessage;
						OnSlotChangeMessage(slotChangeMessage);
						break;
						case NetworkMessageType.StateWindow:
						case NetworkMessageType.StateWindowWithVoiceData:
						StateWindowNetworkMessage stateWindowMessage = networkMessage as StateWindowNetworkMessage;
						OnStateWindowMessage(stateWindowMessage);
						break;
						case NetworkMessageType.VoiceData:
						VoiceDataNetworkMessage voiceMessage = networkMessage as VoiceDataNetworkMessage;
						OnVoiceDataMessage(voiceMessage);
						break;
						case NetworkMessageType.NetworkSessionDisconnected:
						NetworkSessionNetworkMessage sessionFailedMessage = networkMessage as NetworkSessionNetworkMessage;
						OnNetworkSessionFailed(sessionFailedMessage.Error, sessionFailedMessage.ErrorCode);
						break;
					}
				} else {
					switch (networkMessage.MessageType) {
						case NetworkMessageType.NetworkSessionConnected:
						NetworkSessionNetworkMessage sessionMessage = networkMessage as NetworkSessionNetworkMessage;
						OnNetworkSessionConnected(sessionMessage);
						break;
						case NetworkMessageType.NetworkSessionDisconnected:
						NetworkSessionNetworkMessage sessionFailedMessage = networkMessage as NetworkSessionNetworkMessage;
						OnNetworkSessionFailed(sessionFailedMessage.Error, sessionFailedMessage.ErrorCode);
						break;
					}
				}
			}
		}

		/// <summary>
		/// One message type, three meanings, chosen by local state: a join-in-progress snapshot
		/// before connecting, a game start from the lobby, or a round change during a game. Only
		/// the host's copy counts.
		/// </summary>
		void OnGameStateMessage(RoundStateNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				if (!IsSessionConnected) {
					OnGameInProgressMessage(message);
					return;
				}
				if (InLobby) {
					OnGameStartMessage(message);
					return;
				}
				if (SessionState == SessionState.InGame) {
					OnRoundChangeMessage(message);
				}
			}
		}

		/// <summary>
		/// Stores the host's in-progress game so the slots can be built straight into the running
		/// round. A mode this machine does not have is ignored. Settings are cleared to defaults
		/// when the mode changes and no puzzle settings arrive. The message is kept in
		/// inProgressSettings, to be applied when the local round starts.
		/// </summary>
		void OnGameInProgressMessage(RoundStateNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				if (!IsModeTypeAvailable(message.ModeType)) {
					return;
				}
				ActiveAvatar = message.ActiveAvatar;
				lastWinner = message.LastWinner;
				lastTaunt = message.Taunt;

				bool clearSettings = false;
				if (Settings.MatchModeSettings.ModeType != message.ModeType) {
					Settings.MatchModeSettings = Settings.MatchModesAvailable[(int)message.ModeType];
					Settings.MatchPlayerSettings.OnlineSession = true;
					networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);
					clearSettings = true;
				}
				if (message.MatchModeLimitSettings != null) {
					Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, null);
				}
				if (message.PuzzleSettings != null) {
					Settings.PuzzleSettings = message.PuzzleSettings;
					joinInProgressPuzzlePosition = Settings.PuzzleSettings.PuzzlePosition;
				} else if (clearSettings) {
					Settings.PuzzleSettings = new PuzzleSettings();
				}
				gameStartRoundId = message.GameStartRoundId;
				HandicapFloor = message.HandicapFloor;

				desiredGameSessionState = SessionState.InGame;
				desiredRoundId = message.RoundId;

				HasGameStarted = true;
				roundActuallySetup = true;
				roundActuallyStarted = true;
				ShowStatsPostGame = true;
				inProgressSettings = message;

				UpdatePlayersFromProfiles(false);
			}
		}

		/// <summary>
		/// Host-only start. Swap requests still pending are raised as MatchAction events and
		/// dropped, seeds are set per slot, every player's stats are reset, and the round id moves
		/// to the start round before InGame is entered. The game-start event goes to the service
		/// before RoundChange fires.
		/// </summary>
		void OnGameStartMessage(RoundStateNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				foreach (Utilities.Tuple<PlayerId, bool> entry in pendingSwappingPlayers) {
					if (MatchAction != null) {
						IPlayer player = GetPlayer(entry.One);
						if (player != null) {
							MatchAction matchAction = new MatchAction(
								entry.Two ? MatchActionType.SwapSimulations : MatchActionType.SwapSimulationsLeft,
								0,
								null,
								null,
								player,
								null,
								0,
								0);
							MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
						}
					}
				}
				pendingSwappingPlayers.Clear();

				// Bounded by both the seed list and the slot count.
				for (int statsIndex = 0; statsIndex < message.Seeds.Count && statsIndex < players.Count; ++statsIndex) {
					players[statsIndex].RandomHelperFactory.SetIncrementingSeed(message.Seeds[statsIndex]);
				}
				foreach (IPlayer player in players) {
					player.Stats.ResetMatchStats();
					player.Stats.ResetRoundStats();
				}
				gameStartRoundId = message.RoundId;
				HandicapFloor = message.HandicapFloor;
				
				UpdateRoundId(RoundChangeReason.GameStart, message.RoundId);

				if (message.MatchModeLimitSettings != null) {
					Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, null);
				}
				if (message.PuzzleSettings != null) {
					Settings.PuzzleSettings = message.PuzzleSettings;
				}
				desiredGameSessionState = SessionState.InGame;
				desiredRoundId = null;

				SessionState = SessionState.InGame;
				FinishedEarly = false;

				NetworkMessage sessionMessage = this.networkMessageFactory.CreateEventGameStart(Settings.MatchModeSettings.ModeType);
				this.networkTransport.SendServiceMessage(sessionMessage); 

				if (RoundChange != null) {
					RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameStart, null, 0, message.RoundId));
				}
			}
		}

		/// <summary>
		/// Robots keep their ready state; humans are unconfirmed together with the ready flag of
		/// their profile and local state.
		/// </summary>
		void ClearAllPlayerReady() {
			for (int index = 0; index < players.Count; ++index) {
				IPlayer player = players[index];
				if (!player.PlayerTypeForDisplay.IsRobot()) {
					player.Unconfirm();
					INetworkProfile networkProfile = player.Profile as INetworkProfile;
					if (networkProfile != null) {
						networkProfile.IsReady = false;
					}
					if (localPlayerStates[index].Profile != null) {
						localPlayerStates[index].Profile.IsReady = false;
						localPlayerStates[index].UpdateIsReady();
					}
				}
			}
		}

		/// <summary>
		/// Held host stats are applied first without clearing local ones. Readiness is then
		/// cleared, and the slots are refreshed for the lobby.
		/// </summary>
		void UpdateToLobby() {
			if (inProgressSettings != null) {
				ApplyRemoteStats(inProgressSettings.Scores, false);
				inProgressSettings = null;
			}
			SessionState = SessionState.InLobby;
			desiredGameSessionState = SessionState.InLobby;
			desiredRoundId = null;
			ClearAllPlayerReady();
			UpdatePlayersFromProfiles(false);
		}

		/// <summary>
		/// Turns one remote history action into scheduled controller actions, each at the next
		/// history tick. Match actions created alongside wait in matchActionsPending until
		/// AdvanceTick reaches their tick. Order matters: bonus checkpoint, player start, first
		/// playing action, the action itself, then segment, row or defeat handling.
		/// </summary>
		void OnHistoryAction(INetworkProfile profile, HistoryAction message) {
			IPlayer player = GetPlayer(profile);
			if (player != null) {
				INetworkController controller = player.LocalController as INetworkController;
				if (controller != null) {
					if (HistoryType.BonusCheckpoint == message.HistoryType) {
						uint tick = ++profile.PlayerHistory.HistoryTick;
						NetworkMessage checkpointMessage = networkMessageFactory.CreateMatchAction(
							HostProfile.PlayerId,
							PlayerId.Empty,
							profile.PlayerId,
							0,
							tick,
							MatchActionType.BonusCheckpoint,
							null,
							null,
							roundId,
							message.AdditionalInfo1,
							message.AdditionalInfo2);

						MatchActionNetworkMessage matchActionMessage = checkpointMessage as MatchActionNetworkMessage;

						matchActionsPending.Add(matchActionMessage);
						// Without a player start, the bonus checkpoint waits until the board is
						// empty.
						controller.ScheduleAction(tick, ActionType.None, message.PlayerStarted ? InputConstraint.None : InputConstraint.BoardEmpty);
					}
					if (message.PlayerStarted) {
						uint tick = ++profile.PlayerHistory.HistoryTick;
						NetworkMessage startMessage = networkMessageFactory.CreateMatchAction(
							HostProfile.PlayerId,
							PlayerId.Empty,
							profile.PlayerId,
							0,
							tick,
							MatchActionType.HasData,
							null,
							null,
							roundId,
							0,
							0);

						MatchActionNetworkMessage matchActionMessage = startMessage as MatchActionNetworkMessage;

						matchActionsPending.Add(matchActionMessage);
						controller.ScheduleAction(tick, ActionType.None, InputConstraint.BoardEmpty);
					}
					if (message.FirstPlayingAction) {
						uint tick = ++profile.PlayerHistory.HistoryTick;
						controller.ScheduleAction(tick, ActionType.None, InputConstraint.NotAnimating);
					}
					if (message.Action != ActionType.None) {
						uint tick = ++profile.PlayerHistory.HistoryTick;
						controller.ScheduleAction(tick, message.Action, InputConstraint.None);
					}

					switch (message.HistoryType) {
						case HistoryType.AddPuzzleSegment: {
							uint tick = ++profile.PlayerHistory.HistoryTick;
							NetworkMessage addMessage = networkMessageFactory.CreateMatchAction(
								HostProfile.PlayerId,
								PlayerId.Empty,
								profile.PlayerId,
								0,
								tick,
								MatchActionType.AddPuzzleSegment,
								null,
								null,
								roundId,
								message.AdditionalInfo1,
								message.AdditionalInfo2);

							MatchActionNetworkMessage matchActionMessage = addMessage as MatchActionNetworkMessage;

							matchActionsPending.Add(matchActionMessage);
							controller.ScheduleAction(tick, ActionType.None, InputConstraint.None);

							break;
						}
						case HistoryType.AddRows: {
							// A zero row count schedules nothing.
							if (message.AdditionalInfo1 > 0) {
								uint tick = ++profile.PlayerHistory.HistoryTick;
								NetworkMessage rowsMessage = networkMessageFactory.CreateMatchAction(
									HostProfile.PlayerId,
									PlayerId.Empty,
									profile.PlayerId,
									0,
									tick,
									MatchActionType.AddRow,
									null,
									null,
									roundId,
									message.AdditionalInfo1,
									message.AdditionalInfo2);

								MatchActionNetworkMessage matchActionMessage = rowsMessage as MatchActionNetworkMessage;

								matchActionsPending.Add(matchActionMessage);
								controller.ScheduleAction(tick, ActionType.None, InputConstraint.None);
							}

							break;
						}
						case HistoryType.PlayerDefeated: {
							// Only tug-of-war records the defeated player's score.
							if (Settings.MatchModeSettings.ModeType == ModeType.TugOfWar) {
								int score = message.AdditionalInfo1;
								player.Stats.Set(StatType.ScoreGreaterThanLowestScore, score);
							}

							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles one input window from a remote. First come voice, state acks and newer queued
		/// reliable messages. Then, for the current round during a game, come history acks, remote
		/// history, stats with seeds, game-state snapshots and player starts, and finally the
		/// host's row requests for local players.
		/// </summary>
		void OnInputWindowMessage(InputWindowNetworkMessage message) {
			IPlayerProfile playerOfHistory = GetProfile(message.Player);
			IPlayerProfile playerSent = message.Player == message.Sender ? playerOfHistory : GetProfile(message.Sender);
			if (playerSent != null) {
				if (message.MessageType == NetworkMessageType.InputWindowWithVoiceData || message.MessageType == NetworkMessageType.InputWindowWithVoiceDataAndGameState) {
					PlayVoiceData(playerSent, message.CompressedDataSize, message.CompressedData);
				}
				INetworkProfile networkPlayerSent = playerSent as INetworkProfile;
				// Input windows always count as carrying other changes, so they never advance the
				// unsolicited ack counter.
				HandleStateAck(networkPlayerSent, message.StateAckAck, message.StateAckTick, true);
				if (message.StateHistoryTick > networkPlayerSent.HistoryAckManager.StateHistoryTick) {
					newInputSinceLastNetworkMessage = true;
					uint oldStateHistoryTick = networkPlayerSent.HistoryAckManager.StateHistoryTick;
					networkPlayerSent.HistoryAckManager.StateHistoryTick = message.StateHistoryTick;
					if (message.MessageQueue != null && !message.MessageQueue.IsEmpty) {
						// Applies queued reliable messages newer than the previously seen tick, in
						// the order the queue returns them.
						foreach (NetworkMessage messageEntry in message.MessageQueue.ApplyMessages(oldStateHistoryTick)) {
							HandleMessage(messageEntry);
						}
					}
				}
				if (playerOfHistory != null && message.RoundId == roundId && SessionState == SessionState.InGame) {
					IPlayer playerOfActions = GetPlayer(playerOfHistory);
					if (playerOfActions != null) {
						INetworkProfile networkPlayerOfHistory = playerOfHistory as INetworkProfile;
						// An unchanged ack tick with acks but no windows asks this machine for an
						// ack-ack.
						if (message.AckTick == networkPlayerOfHistory.HistoryAckManager.AckTick && message.HistoryWindows == null && message.HistoryAcks != null) {
							networkPlayerOfHistory.HistoryAckManager.IsAckAckNeeded = true;
						}
						if (message.AckTick > networkPlayerOfHistory.HistoryAckManager.AckTick) {
							networkPlayerOfHistory.HistoryAckManager.UpdateAcks(message.HistoryAcks);
							networkPlayerOfHistory.HistoryAckManager.AckTick = message.AckTick;
						}
						if (message.AckAck > networkPlayerOfHistory.HistoryAckManager.AckAck) {
							networkPlayerOfHistory.HistoryAckManager.AckAck = message.AckAck;
						}
						// An equal history tick still applies game state and LastTick, but remote
						// history data is applied only when the tick is strictly newer.
						if (message.HistoryTick >= networkPlayerOfHistory.HistoryAckManager.HistoryTick) {
							int historyIndex = 0;
							foreach (HistoryWindow historyEntry in message.HistoryWindows) {
								INetworkProfile profileForHistoryEntry = historyEntry.Player == playerOfHistory.PlayerId ? networkPlayerOfHistory : GetProfile(historyEntry.Player) as INetworkProfile;
								if (profileForHistoryEntry != null) {
									bool playerStarted = false;
									if (message.HistoryTick > networkPlayerOfHistory.HistoryAckManager.HistoryTick) {
										bool useBonusActions = false;
										bool applyBonusCheckpoint = false;
										IEnumerable<HistoryAction> newActions = profileForHistoryEntry.PlayerHistory.ApplyRemoteData(historyEntry.HistoryData, historyEntry.HistoryPositionStart, historyEntry.HistoryDataLength);										
										foreach (HistoryAction historyAction in newActions) {
											if (historyAction.PlayerStarted) {
												playerStarted = true;
												applyBonusCheckpoint = historyAction.HistoryType == HistoryType.BonusCheckpoint;

												useBonusActions = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar;

												// A per-window block longer than 25 carries a seed
												// after the stats. For example, 2 windows and 52
												// scores give 26-int blocks, so window 1 reads its
												// seed at index 26 + 25 = 51.
												if (message.Scores != null && message.Scores.Length / message.HistoryWindows.Length > SynchronizedStats.Length) {
													int seed;
													int statsValueStart = 0;
													int scoreCount = message.Scores.Length;
													if (message.HistoryWindows.Length > 1) {
														scoreCount = message.Scores.Length / message.HistoryWindows.Length;
														statsValueStart = historyIndex * scoreCount;
														seed = message.Scores[SynchronizedStats.Length + statsValueStart];
													} else {
														seed = message.Scores[SynchronizedStats.Length];
													}
													IPlayer player = GetPlayer(profileForHistoryEntry);
													player.RandomHelperFactory.SetIncrementingSeed(seed);
													int seedIndex = players.IndexOf(player);
													if (inProgressSettings != null && inProgressSettings.Seeds != null && seedIndex >= 0 && seedIndex < inProgressSettings.Seeds.Count) {
														inProgressSettings.Seeds[seedIndex] = seed;
													}

													StatType[] syncedStats = SynchronizedStats;
													int statIndex = 0;
													IStatTracker stats = player.Stats;
													for (int statsIndex = 0; statsIndex < syncedStats.Length && statsIndex < scoreCount; ++statsIndex) {
														stats.Set(syncedStats[statsIndex], message.Scores[statsValueStart + statIndex++]);
													}
												}
											}
											// A bonus checkpoint start consumes the first Fire:
											// the action is replayed without Fire as a bonus
											// checkpoint.
											if (applyBonusCheckpoint && ActionTypeHelpers.Matches(historyAction.Action, ActionType.Fire)) {
												applyBonusCheckpoint = false; 
												HistoryAction bonusAction = new HistoryAction(
													historyAction.HistoryType,
													historyAction.Action & ~ActionType.Fire,
													historyAction.PlayerStarted,
													historyAction.FirstPlayingAction,
													0,
													0);	
												OnHistoryAction(profileForHistoryEntry, bonusAction);
											} else if (useBonusActions && HistoryType.AddPuzzleSegment == historyAction.HistoryType) {
												int nextRow = Settings.PuzzleSettings.PuzzleFloor + Settings.PuzzleSettings.AllPuzzleIds.Count;
												bool isRowAdd = historyAction.AdditionalInfo1 == nextRow;
												if (isRowAdd) {
													Settings.PuzzleSettings.AllPuzzleIds.Add(historyAction.AdditionalInfo2);
												}

												HistoryAction rowAction = new HistoryAction(
													HistoryType.None,
													historyAction.Action,
													historyAction.PlayerStarted,
													historyAction.FirstPlayingAction,
													0,
													0);
												OnHistoryAction(profileForHistoryEntry, rowAction);
											} else {
												// Without stats, tug-of-war initial info sets the
												// segment and row counts directly.
												if (useBonusActions && historyAction.HistoryType == HistoryType.InitialInfo && message.Scores == null) {
													profileForHistoryEntry.Stats.Set(StatType.SegmentsClearedInRound, historyAction.AdditionalInfo1);
													profileForHistoryEntry.Stats.Set(StatType.RowsInRound, historyAction.AdditionalInfo1);
												}

												OnHistoryAction(profileForHistoryEntry, historyAction);
											}
										}
									}
									if (message.GameStatePlayer == historyEntry.Player || playerStarted) {
										IPlayer playerToUpdate = GetPlayer(profileForHistoryEntry);
										if (playerToUpdate != null) {
											INetworkController controller = playerToUpdate.LocalController as INetworkController;
											if (controller != null) {
												if (message.GameStatePlayer == historyEntry.Player) {
													bool isEmptyState = true;
													// An all-zero snapshot is ignored.
													for (int index = 0; index < message.GameState.Length; ++index) {
														if (message.GameState[index] != 0) {
															isEmptyState = false;
															break;
														}
													}

													if (roundActuallyStarted && !isEmptyState) {
														uint tick = ++profileForHistoryEntry.PlayerHistory.HistoryTick;
														NetworkMessage actionMessage = networkMessageFactory.CreateMatchAction(
															HostProfile.PlayerId,
															PlayerId.Empty,
															profileForHistoryEntry.PlayerId,
															0,
															tick,
															MatchActionType.GameState,
															message.GameState,
															null,
															roundId,
															0,
															0);
										
														MatchActionNetworkMessage matchActionMessage = actionMessage as MatchActionNetworkMessage;
										
														matchActionsPending.Add(matchActionMessage);
														controller.ScheduleAction(tick, ActionType.None, InputConstraint.NotAnimatingBoard);
													}
												}
												if (playerStarted) {
													uint tick = ++profileForHistoryEntry.PlayerHistory.HistoryTick;
													int[] scores = null;
													if (message.Scores != null) {
														// With several windows each player start gets its
														// own slice of scores; with one window the whole
														// array is used.
														if (message.HistoryWindows.Length > 1) {
															int perEntryScoreCount = message.Scores.Length / message.HistoryWindows.Length;
															scores = new int[perEntryScoreCount];
															for (int index = 0; index < perEntryScoreCount; ++index) {
																scores[index] = message.Scores[index + historyIndex * perEntryScoreCount];
															}
														} else {
															scores = message.Scores;
														}
													}
													NetworkMessage simulationMessage = networkMessageFactory.CreateMatchAction(
														HostProfile.PlayerId,
														PlayerId.Empty,
														profileForHistoryEntry.PlayerId,
														0,
														tick,
														MatchActionType.ShowSimulation,
														null,
														scores,
														roundId,
														0,
														0);
													
													MatchActionNetworkMessage matchActionMessage = simulationMessage as MatchActionNetworkMessage;
													
													matchActionsPending.Add(matchActionMessage);
													controller.ScheduleAction(tick, ActionType.None, InputConstraint.NotAnimatingBoard);
												}
											}
										}
									}
									profileForHistoryEntry.LastTick = message.HistoryTick;
								}
								++historyIndex;
							}
							networkPlayerOfHistory.HistoryAckManager.HistoryTick = message.HistoryTick;
						}
						// Row requests are accepted only from the host. RowsToAdd is a running
						// total per sender, and only the increase over RowsTick becomes an AddRow.
						// For example, RowsTick 3 and a request of 5 add 2 rows, and a new sender
						// restarts the count.
						if (playerSent.PlayerId == HostProfile.PlayerId) {
							foreach (RowRequest rowRequest in message.RowRequests) {
								foreach (SessionPlayerState localPlayerState in localPlayerStates) {
									if (localPlayerState.Profile != null && localPlayerState.Profile.PlayerId == rowRequest.PlayerId) {
										INetworkProfile networkProfileOfPlayerReceivingRow = localPlayerState.Profile;
										if (networkProfileOfPlayerReceivingRow.HistoryAckManager.RowsFromPlayer != playerSent.PlayerId) {
											networkProfileOfPlayerReceivingRow.HistoryAckManager.RowsFromPlayer = playerSent.PlayerId;
											networkProfileOfPlayerReceivingRow.HistoryAckManager.RowsTick = 0;
										}
										IPlayer playerReceivingRow = GetPlayer(rowRequest.PlayerId);
										if (playerReceivingRow == null) {
											break;
										}
										int delta = (int)(rowRequest.RowsToAdd - networkProfileOfPlayerReceivingRow.HistoryAckManager.RowsTick);
										networkProfileOfPlayerReceivingRow.HistoryAckManager.RowsTick = rowRequest.RowsToAdd;
										if (MatchAction != null && delta > 0) {
											MatchAction matchAction = new MatchAction(
												MatchActionType.AddRow,
												0,
												null,
												null,
												null,
												playerReceivingRow,
												delta,
												0);
											MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
										}
										break;
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies an introduction. Out-of-range slots are rejected. A player unknown to this
		/// machine but introduced by its parent is a guest: the host seats or rejects it, and other
		/// machines add it or, if it is their own pending joiner, seat it in the given slot. Remote
		/// profiles then take character, experience, handicap, readiness and platform type. The
		/// host can override a local character and gives unslotted profiles a slot, or sends a
		/// removal when none is free.
		/// </summary>
		void OnIntroductionMessage(IntroductionNetworkMessage message) {
			if (message.HasSlot && (message.Slot < 0 || message.Slot >= MaxPlayers)) {
				return;
			}
			INetworkProfile senderProfile = GetProfile(message.Sender) as INetworkProfile;
			bool goalTrackedRowsIntroduced = false;
			if (senderProfile != null) {
				INetworkProfile playerProfile = senderProfile;
				if (message.Player != message.Sender) {
					playerProfile = GetProfile(message.Player) as INetworkProfile;
					if (playerProfile == null) {
						if (message.Player.HasParent) {
							PlayerId host = message.Player.ParentPlayer;
							INetworkProfile guestHostProfile = GetProfile(host) as INetworkProfile;
							if (guestHostProfile != null) {
								if (IsLocalPlayerHost) {
									int slot = FindEmptySlot(true);
									if (-1 != slot) {
										playerProfile = AddProfile(message.Player, guestHostProfile.MachineId, message.AdditionalData == null);
										// MaxNetworkPlayers is lowered by hand only when the taken
										// slot was not closed; the member-change message then
										// sends it without recalculating.
										if (!IsPlayerSlotClosed(players[slot])) {
											--MaxNetworkPlayers;
										}
										UpdateNetworkMaxPlayersFromLocal(false, true);
										playerProfile.CharacterIndex = players[slot].CharacterIndex;
										playerProfile.Slot = players[slot].Slot;
										// Guests seated by this branch start playing in the next
										// round.
										playerProfile.FirstPlayedRoundId = roundId + 1;
										playerProfile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
										goalTrackedRowsIntroduced = true;
									} else {
										NetworkMessage message2 = networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, message.Player);
										SendMessageReliable(message2, host);
									}
								} else if (host == LocalProfile.PlayerId) {
									Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> tuple = null;
									for (int index = 0; index < pendingLocalPlayers.Count; ++index) {
										if (pendingLocalPlayers[index].Two.PlayerId == message.Player) {
											tuple = pendingLocalPlayers[index];
											break;
										}
									}
									if (tuple != null && message.Slot >= 0 && message.Slot < players.Count) {
										tuple.One.IsJoining = false;
										pendingLocalPlayers.Remove(tuple);
										players[message.Slot].CharacterIndex = message.Character;
										this.AssignLocalProfileToPlayer(message.Slot, tuple.Two, tuple.One, true);
										playerProfile = localPlayerStates[message.Slot].Profile;
										playerProfile.CharacterIndex = message.Character;
										playerProfile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
									}									
								} else {
									playerProfile = AddProfile(message.Player, guestHostProfile.MachineId, message.AdditionalData == null);
								}
								if (playerProfile != null && message.AdditionalData != null) {
									this.profileFactory.UpdateProfileAdditionalData(playerProfile, message.AdditionalData, true);
								}
							}
						}
					}
				}
				if (playerProfile != null) {
					if (message.AdditionalData != null) {
						this.profileFactory.UpdateProfileAdditionalData(playerProfile, message.AdditionalData, false);
					}
					int oldCharacter = playerProfile.CharacterIndex;
					if (!playerProfile.IsLocal && !goalTrackedRowsIntroduced) {
						playerProfile.UnlockableSettings.UnlockedAvatars = message.UnlockedAvatars;
						// The character is taken only when the message assigns a slot or the
						// profile has none yet.
						if (message.HasSlot || MultiplayerProfileState.Slot != (playerProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
							playerProfile.CharacterIndex = message.Character;
							playerProfile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
						}
						playerProfile.Challenges.Progress.SetExperienceAuthority(message.Experience);
						playerProfile.Handicap = message.Handicap;
						playerProfile.IsReady = message.IsReady;
						playerProfile.SetPlatformServicesType(message.PlatformServicesType);
					} else if (message.Sender == HostProfile.PlayerId && playerProfile.CharacterIndex != message.Character) {
						playerProfile.CharacterIndex = message.Character;
						playerProfile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;

					}
					if (message.HasSlot) {
						playerProfile.Slot = message.Slot;
						playerProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
						EnsureUniqueCharacters(playerProfile, oldCharacter, false);
						if (message.RoundJoined != 0 && playerProfile.FirstPlayedRoundId != message.RoundJoined) {
							playerProfile.FirstPlayedRoundId = message.RoundJoined;
						}
					} else if (IsLocalPlayerHost && MultiplayerProfileState.Slot != (playerProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
						// Guests, and profiles on a machine whose parent is another profile, may
						// also take closed or robot slots.
						playerProfile.Slot = FindEmptySlot(message.Player.HasParent || playerProfile.MachineParentId != playerProfile.PlayerId);
						if (playerProfile.Slot != -1) {
							playerProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
							EnsureUniqueCharacters(playerProfile, oldCharacter, false);
							playerProfile.FirstPlayedRoundId = GetRoundForJoiningPlayer();

							++localStateTick;
							localStateOnlyTick = localStateTick;
							localSlotTick = localStateTick;
							playerProfile.IntroductionTick = localStateTick;
							// A new primary player joining mid-game advances the seed of its slot.
							if (!message.Player.HasParent && !InLobby) {
								for (int index = 0; index < players.Count; ++index) {
									if (playerProfile.Slot == index) {
										players[index].RandomHelperFactory.GetIncrementingSeed(true);
									}
								}
							}
							newInputSinceLastNetworkMessage = true;
						} else {
							// No slot: a guest is removed here and its parent told; a primary
							// player is told directly.
							PlayerId host = message.Player;
							if (host.HasParent) {
								host = host.ParentPlayer;
								RemoveProfile(message.Player);
							}
							NetworkMessage removeMessage = networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, message.Player);
							SendMessageReliable(removeMessage, host);
							return;
						}
					}
					UpdatePlayersFromProfiles(false);
				}
			}
		}

		/// <summary>
		/// Host-only lobby state. During or after a game, a named winner means game over: post-game
		/// state, held stats, then GameOver to listeners. With no winner, or nobody listening to
		/// RoundChange, the game counts as aborted, finished early, and returns to the lobby. The
		/// game-stop event goes to the service in both cases. While connecting it only sets the
		/// lobby as target.
		/// </summary>
		void OnLobbyState(RoundStateNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				ActiveAvatar = message.ActiveAvatar;
				lastWinner = message.LastWinner;
				lastTaunt = message.Taunt;
				
				if (SessionState == SessionState.InGame || SessionState == SessionState.InPostGame) {
					bool abortedGame = false;
					if (message.LastWinner != PlayerId.Empty) {
						SessionState = SessionState.InPostGame;
						desiredGameSessionState = SessionState.InPostGame;
						desiredRoundId = null;

						HasGameStarted = false;
						roundActuallySetup = false;
						inProgressSettings = message;
						UpdatePlayersFromProfiles(false);

						if (RoundChange != null) {
							IPlayer winnerPlayer = GetPlayer(message.LastWinner);
							RoundChange(this, new RoundChangeEventArgs(RoundChangeType.GameOver, winnerPlayer, message.Taunt, message.RoundId));
						} else {
							abortedGame = true;
							FinishedEarly = true;
						}
					} else {
						abortedGame = true;
						FinishedEarly = true;
					}

					if (abortedGame) {
						HasGameStarted = false;
						roundActuallySetup = false;
						inProgressSettings = message;
						UpdateRoundId(RoundChangeReason.GameStop, message.RoundId);
						UpdateToLobby();
					}
					NetworkMessage sessionMessage = this.networkMessageFactory.CreateEventGameStop(message.LastWinner);
					this.networkTransport.SendServiceMessage(sessionMessage);
				} else if (SessionState == SessionState.Connecting) {
					desiredGameSessionState = SessionState.InLobby;
					desiredRoundId = null;
					UpdatePlayersFromProfiles(false);
				}
			}
		}

		/// <summary>
		/// Only the host's match actions are applied. A swap with a target slot moves the players
		/// here and clears the matching pending request. Out-of-order puzzle segments are checked
		/// before MatchAction is raised. When this machine hosts, swap requests from others are
		/// resolved: a found target is broadcast and applied, otherwise the sender gets a
		/// SwapSimulations with target 0.
		/// </summary>
		void OnMatchActionMessage(MatchActionNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				IPlayer targetPlayer = null; 
				if (message.MatchActionType == MatchActionType.SwapSimulations) {
					if (message.TargetSlot > 0) {
						targetPlayer = SwapPlayers(message.SourcePlayer, message.TargetSlot);
					}

					Utilities.Tuple<PlayerId, bool> playerToRemove = null;
					for (int index = 0; index < pendingSwappingPlayers.Count; ++index) {
						if (pendingSwappingPlayers[index].One.Equals(message.SourcePlayer)) {
							playerToRemove = pendingSwappingPlayers[index];
							break;
						}
					}
					if (playerToRemove != null) {
						pendingSwappingPlayers.Remove(playerToRemove);
					}
				} else {
					targetPlayer = GetPlayer(message.TargetPlayer);
				}

				// A segment equal to the next row is appended, one further ahead is dropped with
				// no event, and an older one only triggers a floor update.
				if (message.MatchActionType == MatchActionType.AddPuzzleSegment && message.AdditionalInfo1 != 0 && SessionState == SessionState.InGame) {
					if (message.AdditionalInfo1 == Settings.PuzzleSettings.PuzzleFloor + Settings.PuzzleSettings.AllPuzzleIds.Count) {
						Settings.PuzzleSettings.AllPuzzleIds.Add(message.AdditionalInfo2);
					} else if (message.AdditionalInfo1 > Settings.PuzzleSettings.PuzzleFloor + Settings.PuzzleSettings.AllPuzzleIds.Count) {
						return;
					}
					
					UpdatePuzzleFloor();
				}

				if (MatchAction != null) {
					IPlayer sourcePlayer = message.SourcePlayer == PlayerId.Empty ? null : GetPlayer(message.SourcePlayer);
					// Raised only when at least one of the two players could be resolved.
					if (sourcePlayer != null || targetPlayer != null) {
						MatchAction matchAction = new MatchAction(
							message.MatchActionType,
							message.Tick,
							message.GameState,
							message.Scores,
							sourcePlayer,
							targetPlayer,
							message.AdditionalInfo1,
							message.AdditionalInfo2);
						MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
					}
				}
			} else if (sender != null && IsLocalPlayerHost) {
				if (message.MatchActionType == MatchActionType.SwapSimulations || message.MatchActionType == MatchActionType.SwapSimulationsLeft) {
					int targetSlot = 0;
					if (InLobby) {
						targetSlot = FindSwapTarget(message.SourcePlayer, message.MatchActionType == MatchActionType.SwapSimulations);
					}

					NetworkMessage swapMessage = networkMessageFactory.CreateMatchAction(
						HostProfile.PlayerId,
						message.SourcePlayer,
						PlayerId.Empty,
						targetSlot,
						message.Tick,
						MatchActionType.SwapSimulations,
						null,
						null,
						roundId,
						0,
						0);
					if (targetSlot > 0) {
						BroadcastMessage(swapMessage);

						IPlayer playerToSwap2 = SwapPlayers(message.SourcePlayer, targetSlot);

						if (MatchAction != null) {
							MatchAction matchAction = new MatchAction(
								MatchActionType.SwapSimulations,
								0,
								null,
								null,
								GetPlayer(message.SourcePlayer),
								playerToSwap2,
								0,
								0);
							MatchAction(this, new MatchActionEventArgs(matchAction, roundId));
						}
					} else {
						SendMessageReliable(swapMessage, sender as INetworkProfile);
					}
				}
			}
		}

		/// <summary>
		/// The state applies to both the local and network voice state. Other message types throw,
		/// though HandleMessage only sends the three chat types here.
		/// </summary>
		void OnNetworkChatVoiceState(ChatNetworkMessage message) {
			INetworkProfile playerProfile = GetProfile(message.Player) as INetworkProfile;
			if (playerProfile != null) {
				VoiceState newState;
				switch (message.MessageType) {
					case NetworkMessageType.NetworkChatPlayerIsMuted:
					newState = VoiceState.Muted;
					break;
					case NetworkMessageType.NetworkChatPlayerIsQuiet:
					newState = VoiceState.Quiet;
					break;
					case NetworkMessageType.NetworkChatPlayerIsTalking:
					newState = VoiceState.Talking;
					break;
					default:
					throw new System.ArgumentException("Unexpected VoiceState message type");
				}
				playerProfile.VoiceState = newState;
				playerProfile.NetworkVoiceState = newState;
			}
		}

		/// <summary>
		/// The connected reply carries the session id, and connectingTime restarts for the second
		/// timeout.
		/// </summary>
		void OnNetworkSessionConnected(NetworkSessionNetworkMessage message) {
			hasSessionConnectedMessage = true;
			connectingTime = 0.0f;
			SessionId = message.SessionId;
			connectSessionInProgress = false;

			UpdateFromNetwork(message);
		}

		/// <summary>
		/// Known error states are kept and every other value becomes Error, with the error code
		/// stored. The session id and connect flags are cleared without sending a leave.
		/// </summary>
		void OnNetworkSessionFailed(SessionState error, int errorCode) {
			SessionState newState = SessionState.Error;
			switch (error) {
				case SessionState.ErrorWrongVersion:
				case SessionState.ErrorFull:
				case SessionState.ErrorDoesNotExist:
				case SessionState.ErrorBooted:
				case SessionState.ErrorLeftSignIn:
				case SessionState.ErrorLeftNetwork:
				newState = error;
				break;
			}
			this.ErrorCode = errorCode;
			SessionState = newState;
			SessionId = SessionId.Empty;
			connectSessionInProgress = false;
			hasSessionConnectedMessage = false;
		}

		void OnNetworkSessionDataUpdated(NetworkSessionNetworkMessage message) {
			UpdateLocalSettingsFromNetwork(message.Settings, true);

			int newMaxNetworkPlayers = message.MaxNetworkPlayers;
			if (newMaxNetworkPlayers != MaxNetworkPlayers) {
				// Capped by MaxPlayers as in UpdateFromNetwork.
				MaxNetworkPlayers = Math.Min(newMaxNetworkPlayers, MaxPlayers);
			}

			if (SessionState == SessionState.Connecting || IsSessionConnected) {
				OnNetworkHostUpdated(message.Host);
			} 
		}

		/// <summary>
		/// A host not yet known is stored as desired and applied when it connects. Otherwise the
		/// host changes here, readiness is checked again, and other machines see a banner. In the
		/// lobby, a new local host applies its pending swap requests directly, while other machines
		/// resend theirs to the new host. Outside connected states, a host change cancels the
		/// session.
		/// </summary>
		void OnNetworkHostUpdated (PlayerId playerId) {
			if (playerId != HostProfile.PlayerId) {
				INetworkProfile newHostProfile = GetProfile(playerId) as INetworkProfile;
				if (newHostProfile == null) {
					HostProfileDesired = playerId;
					return;
				}
				bool notify = !IsLocalPlayerHost;

				HostProfileDesired = PlayerId.Empty;
				HostProfile = newHostProfile;
				hostPlayer = GetPlayer(HostProfile);
				networkSimulationTargeter.IsLocalPlayerHost = IsLocalPlayerHost;
				UpdateHostReadiness();

				if (notify && hostPlayer != null) {
					Notification hostChangedBanner = notificationFactory.CreateHostChangedNotification(hostPlayer);
					notificationManager.AddNotification(hostChangedBanner);
				}
				if (SessionState == SessionState.InLobby) {
					if (IsLocalPlayerHost) {
						Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);
						foreach (Utilities.Tuple<PlayerId, bool> entry in pendingSwappingPlayers) {
							IPlayer player = GetPlayer(entry.One);
							if (player != null) {
								MoveSimulation(player, entry.Two);
							}
						}
						pendingSwappingPlayers.Clear();
					} else {
						foreach (Utilities.Tuple<PlayerId, bool> entry in pendingSwappingPlayers) {
							NetworkMessage swapMessage = networkMessageFactory.CreateMatchAction(
							LocalProfile.PlayerId,
								entry.One,
								PlayerId.Empty,
								0,
								0,
								entry.Two ? MatchActionType.SwapSimulations : MatchActionType.SwapSimulationsLeft,
								null,
								null,
								roundId,
								0,
								0);
							SendMessageReliable(swapMessage, HostProfile);
						}
					}
				} else if (!IsSessionConnected) {
					CancelNetworkSessionWithError(SessionState.Error);
				}
			}
		}

		/// <summary>
		/// Adds the profile, completes a waiting host change, refreshes the slots, then replays
		/// messages that arrived from this player before its profile existed.
		/// </summary>
		void OnNetworkPlayerConnected(PlayerId playerId, UInt64 machineId) {
			INetworkProfile profile = AddProfile(playerId, machineId, false);
			if (HostProfileDesired == playerId) {
				HostProfileDesired = PlayerId.Empty;
				OnNetworkHostUpdated(playerId);
			}

			UpdatePlayersFromProfiles(false);

			RunUnsolicitedMessagesForPlayer(profile.PlayerId);
		}

		/// <summary>
		/// A new name also renames the sender's non-robot guests; picture data is rebuilt into a
		/// picture.
		/// </summary>
		void OnNetworkProfileUpdated(NetworkPlayerNetworkMessage message) {
			INetworkProfile profile = GetProfile(message.Sender) as INetworkProfile;
			if (profile != null) {
				if (!string.IsNullOrEmpty(message.PlayerName)) {
					profile.UpdateName(message.PlayerName);
					foreach (INetworkProfile possibleGuestProfile in profiles) {
						if (possibleGuestProfile.PlayerId.IsChildOf(message.Sender) && !possibleGuestProfile.PlayerId.PlayerType.IsRobot()) {
							possibleGuestProfile.UpdateName(message.PlayerName);
						}
					}
				}
				if (message.Rgba != null) {
					profile.Picture = this.pictureFactory.CreatePicture(message.Width, message.Height, message.Rgba);
				}
			}
		}

		/// <summary>
		/// The profile and its dependants are removed first. If the host left, the named successor
		/// takes over, or is stored as desired when not yet known. A new host that is local gives
		/// its local profile a slot if it has none, and either finishes a half-built session (when
		/// it is the only profile) or cancels it; in the lobby it republishes settings. The game
		/// returns to the lobby if too few players remain.
		/// </summary>
		void OnNetworkPlayerDisconnected(PlayerId playerId, PlayerId host) {
			connectionManager.DisconnectUser(playerId);

			RemoveProfile(playerId);

			if (playerId == HostProfile.PlayerId) {
				PlayerId newHostId = host;
				INetworkProfile newHostProfile = GetProfile(newHostId) as INetworkProfile;
				if (newHostProfile == null) {
					HostProfileDesired = newHostId;
				} else {
					HostProfileDesired = PlayerId.Empty;
					HostProfile = newHostProfile;
					networkSimulationTargeter.IsLocalPlayerHost = IsLocalPlayerHost;
					IPlayer newHostPlayer = GetPlayer(HostProfile);
					if (newHostPlayer != null) {
						hostPlayer = newHostPlayer;
					}
					UpdateHostReadiness();
				
					if (MultiplayerProfileState.Slot != (LocalProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
						if (IsLocalPlayerHost) {
							localPlayerSeen = true;
							LocalProfile.Slot = FindEmptySlot(true);
							LocalProfile.FirstPlayedRoundId = roundId;
							LocalProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
							EnsureUniqueCharacters(LocalProfile, -1, false);
						}
						++localStateTick;
						localStateOnlyTick = localStateTick;
						LocalProfile.IntroductionTick = localStateTick;
					}

					UpdateNetworkMaxPlayersFromLocal(true, true);
					if (IsLocalPlayerHost && !IsSessionConnected) {
						if (profiles.Count == 1) {
							LocalProfile.Slot = 0;
							LocalProfile.FirstPlayedRoundId = 1;
							LocalProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
							desiredGameSessionState = SessionState.InLobby;
							desiredRoundId = null;
							roundId = 1;
							Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);
							Settings.MatchModeSettings.MatchLimitSetting.EnsureLegalOnlineSettings();
						} else {
							CancelNetworkSessionWithError(SessionState.Error);
							return;
						}
					} else if (IsLocalPlayerHost && InLobby) {
						Settings.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);

						++localStateTick;
						localStateOnlyTick = localStateTick;
						localSettingsTick = localStateTick;
						newInputSinceLastNetworkMessage = true;
					}
				}
			}
			UpdatePlayersFromProfiles(false);
			ReturnToLobbyIfOnlyPlayer();
		}

		/// <summary>
		/// Removal requests from unknown senders are stored until they connect. They are accepted
		/// from the host, or from the player, its parent or its machine parent. A pending joiner is
		/// dropped with a rejection banner. The host removing this machine's local profile means it
		/// was booted. Other host removals only show a booted banner and wait for the player's own
		/// removal. Self-removals delete the profile and renumber guests.
		/// </summary>
		void OnRemoveProfileMessage(RemoveProfileNetworkMessage message) {
			IPlayerProfile senderProfile = GetProfile(message.Sender);
			if (senderProfile == null) {
				RememberUnsolicitedMessage(message);
				return;
			}
			bool hostDirected = HostProfile.PlayerId == senderProfile.PlayerId;
			bool ofPlayer = message.Player.IsChildOf(senderProfile.PlayerId) || message.Player == senderProfile.PlayerId;
			if (!hostDirected && !ofPlayer) {
				INetworkProfile profile = GetProfile(message.Player) as INetworkProfile;
				if (profile != null && profile.MachineParentId == message.Sender) {
					ofPlayer = true;
				}
			}

			if (hostDirected || ofPlayer) {
				Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> removeEntry = null;
				for (int index = 0; index < pendingLocalPlayers.Count; ++index) {
					if (pendingLocalPlayers[index].Two.PlayerId == message.Player) {
						removeEntry = pendingLocalPlayers[index];
						break;
					}
				}
				if (removeEntry != null) {
					removeEntry.One.IsJoining = false;
					pendingLocalPlayers.Remove(removeEntry);
					Notification banner = this.notificationFactory.CreatePlayerRejectedNotification();
					notificationManager.AddNotification(banner);
				}
				if (hostDirected && LocalProfile.PlayerId == message.Player) {
					CancelNetworkSessionWithError(SessionState.ErrorBooted);
				} else if (hostDirected && !ofPlayer) {
					IPlayer player = GetPlayer(message.Player);
					if (player != null) {
						Notification banner = this.notificationFactory.CreatePlayerBootedNotification(player);
						notificationManager.AddNotification(banner);
					}
				} else {
					RemoveProfile(message.Player);
					if (message.Player.HasParent) {
						UpdateGuestIds(message.Player.ParentPlayer);
					}
					UpdatePlayersFromProfiles(false);
					ReturnToLobbyIfOnlyPlayer();
				}
			}
		}

		/// <summary>
		/// Host-only round change: handicap floor, round id and settings are applied. A mid-game
		/// joiner replaces its held message and bumps its seeds, wrapping int.MaxValue to 1 (the
		/// list belongs to the message). Slot seeds are then matched to the host's, and RoundOver
		/// is raised.
		/// </summary>
		void OnRoundChangeMessage(RoundStateNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				HandicapFloor = message.HandicapFloor;
				UpdateRoundId(RoundChangeReason.RoundChange, message.RoundId);
				if (message.MatchModeLimitSettings != null) {
					Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, null);
				}
				if (message.PuzzleSettings != null) {
					Settings.PuzzleSettings = message.PuzzleSettings;
				}
				if (inProgressSettings != null) {
					inProgressSettings = message;
					if (message.Seeds != null) {
						for (int index = 0; index < message.Seeds.Count; ++index) {
							if (int.MaxValue == message.Seeds[index]) {
								message.Seeds[index] = 1;
							} else {
								++message.Seeds[index];
							}
						}
					}
				}
				if (message.Seeds != null) {
					for (int statsIndex = 0; statsIndex < message.Seeds.Count && statsIndex < players.Count; ++statsIndex) {
						int localHandicap = players[statsIndex].RandomHelperFactory.GetIncrementingSeed(false);
						int seed = message.Seeds[statsIndex];
						if (localHandicap != seed) {
							players[statsIndex].RandomHelperFactory.SetIncrementingSeed(seed);
						}
					}
				}

				ActiveAvatar = message.ActiveAvatar;
				lastWinner = message.LastWinner;
				lastTaunt = message.Taunt;
				if (RoundChange != null) {
					IPlayer winnerPlayer = GetPlayer(message.LastWinner);
					RoundChange(this, new RoundChangeEventArgs(RoundChangeType.RoundOver, winnerPlayer, message.Taunt, message.RoundId));
				}
			}
		}

		/// <summary>
		/// Host-only settings. Closed slots are accepted only when there is one per slot. A mode
		/// change adopts that mode's settings and resets puzzle settings when none are sent; limit
		/// settings go through an empty change callback.
		/// </summary>
		void OnSettingsChangeMessage(RoundStateNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null && HostProfile.PlayerId == sender.PlayerId) {
				if (!IsModeTypeAvailable(message.ModeType)) {
					return;
				}
				if (message.ClosedSlots != null && message.ClosedSlots.Length >= MaxPlayers) {
					closedSlots = message.ClosedSlots;
				}
				bool clearSettings = false;
				if (Settings.MatchModeSettings.ModeType != message.ModeType) {
					Settings.MatchModeSettings = Settings.MatchModesAvailable[(int)message.ModeType];
					Settings.MatchPlayerSettings.OnlineSession = true;
					networkSimulationTargeter.SimulationTargeter = SimulationTargeterFactory.GetSimulationTargeter(Settings);
					clearSettings = true;
				}
				if (message.MatchModeLimitSettings != null) {
					Settings.MatchModeSettings.MatchLimitSetting.UpdateTo(message.MatchModeLimitSettings, delegate(StringId settingName, object settingValue) {
					});
				}
				if (message.PuzzleSettings != null) {
					Settings.PuzzleSettings = message.PuzzleSettings;
				} else if (clearSettings) {
					Settings.PuzzleSettings = new PuzzleSettings();
				}

				if (IsSessionConnected) {
					UpdatePlayersFromProfiles(false);
				}
			}
		}

		/// <summary>
		/// Host-only slot assignment, up to the shortest of the arrays and MaxPlayers. It seats the
		/// local profile or a pending joiner: guests get a local player at once, primary accounts
		/// only their profile. Robot and empty slots take the host's characters. If the local
		/// profile was just seated, any other profile still recorded in its slot is removed. Until
		/// the local profile appears, its introduction is repeated.
		/// </summary>
		void OnSlotChangeMessage(SlotChangeNetworkMessage message) {
			if (message.Sender == HostProfile.PlayerId) {
				bool updateProfiles = false;
				bool wasIntroduced = false;
				int slotCount = Math.Min(Math.Min(message.PlayerIds.Length, MaxPlayers), Math.Min(message.Characters.Length, message.RoundJoined.Length));
				for (int index = 0; index < slotCount; ++index) {
					PlayerId id = message.PlayerIds[index];
					INetworkProfile profileToChange = LocalProfile;
					bool introduceProfile = false;
					if (profileToChange.PlayerId == id) {
						localPlayerSeen = true;
						if (MultiplayerProfileState.Slot != (profileToChange.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
							introduceProfile = true;
							updateProfiles = true;
						}
					} else {
						Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> introducedEntry = null;
						for (int suppliedIndex = 0; suppliedIndex < pendingLocalPlayers.Count; ++suppliedIndex) {
							if (pendingLocalPlayers[suppliedIndex].Two.PlayerId == id) {
								introducedEntry = pendingLocalPlayers[suppliedIndex];
								break;
							}
						}
						if (introducedEntry != null && index < players.Count) {
							if (id.HasParent) {
								introducedEntry.One.IsJoining = false;
								pendingLocalPlayers.Remove(introducedEntry);

								players[index].CharacterIndex = message.Characters[index];
								this.AssignLocalProfileToPlayer(index, introducedEntry.Two, introducedEntry.One, true);
								profileToChange = localPlayerStates[index].Profile;
							} else {
								profileToChange = introducedEntry.Three;
								players[index].CharacterIndex = message.Characters[index];
							}
							introduceProfile = true;
						} else {
							if (players.Count > index) {
								IPlayer player = players[index];
								if (player.Profile != null && player.Profile.PlayerId == id && !player.PlayerTypeForDisplay.IsHuman() && player.CharacterIndex != message.Characters[index]) {
									player.CharacterIndex = message.Characters[index];
								}
							}
						}
					}
					if (introduceProfile) {
						profileToChange.CharacterIndex = message.Characters[index];
						profileToChange.Slot = index;
						profileToChange.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex | MultiplayerProfileState.Slot;
						profileToChange.FirstPlayedRoundId = message.RoundJoined[index];
						wasIntroduced = true;

						++localStateTick;
						localStateOnlyTick = localStateTick;
						profileToChange.IntroductionTick = localStateTick;
						newInputSinceLastNetworkMessage = true;
					}
				}
				if (updateProfiles) {
					for (int suppliedIndex = 0; suppliedIndex < profiles.Count; ++suppliedIndex) {
						PlayerId id = profiles[suppliedIndex].PlayerId;
						if (id != LocalProfile.PlayerId && MultiplayerProfileState.Slot == (profiles[suppliedIndex].MultiplayerProfileState & MultiplayerProfileState.Slot) && profiles[suppliedIndex].Slot == LocalProfile.Slot) {
							RemoveProfile(id);
							break;
						}
					}
				}
				if (wasIntroduced) {
					UpdatePlayersFromProfiles(false);
				}
				if (!localPlayerSeen) {
					++localStateTick;
					localStateOnlyTick = localStateTick;
					LocalProfile.IntroductionTick = localStateTick;
				}
			}
		}
		
		/// <summary>
		/// Acks are monotonic. A state ack newer than the last but not beyond localStateTick clears
		/// queued messages up to it and asks for an ack-ack. For example, with last ack 4,
		/// localStateTick 7 and a message ack of 6, messages up to tick 6 are dropped. A repeated
		/// ack with nothing new counts as unsolicited, and the fourth in a row forces an ack-ack.
		/// </summary>
		void HandleStateAck(INetworkProfile networkProfile, uint stateAckAck, uint stateAckTick, bool hasOtherChanges) {
			if (stateAckAck > networkProfile.HistoryAckManager.StateAckAck) {
				networkProfile.HistoryAckManager.StateAckAck = stateAckAck;
			}
			if (stateAckTick > networkProfile.HistoryAckManager.StateAckTick && stateAckTick <= localStateTick) {
				networkProfile.HistoryAckManager.IsStateAckAckNeeded = true;
				networkProfile.HistoryAckManager.StateAckTick = stateAckTick;
				networkProfile.MessageQueue.ClearMessagesEqualToOrOlderThan(stateAckTick);
				newInputSinceLastNetworkMessage = true;
			} else if (stateAckTick == networkProfile.HistoryAckManager.StateAckTick && !hasOtherChanges && !networkProfile.HistoryAckManager.IsStateAckAckNeeded) {
				if (++networkProfile.HistoryAckManager.UnsolicitedAckAcks > MaxUnsolicitedAckAckCount) {
					networkProfile.HistoryAckManager.IsStateAckAckNeeded = true;
					networkProfile.HistoryAckManager.UnsolicitedAckAcks = 0;
				}
			}
		}

		/// <summary>
		/// State windows deliver rebuilt state messages before queued reliable messages, and only
		/// if the sender's state tick advanced.
		/// </summary>
		void OnStateWindowMessage(StateWindowNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null) {
				if (message.MessageType == NetworkMessageType.StateWindowWithVoiceData) {
					PlayVoiceData(sender, message.CompressedDataSize, message.CompressedData);
				}
				INetworkProfile networkSender = sender as INetworkProfile;
				HandleStateAck(networkSender, message.StateAckAck, message.StateAckTick, message.StateHistoryTick > networkSender.HistoryAckManager.StateHistoryTick);
				if (message.StateHistoryTick > networkSender.HistoryAckManager.StateHistoryTick) {
					newInputSinceLastNetworkMessage = true;
					uint oldStateHistoryTick = networkSender.HistoryAckManager.StateHistoryTick;
					networkSender.HistoryAckManager.StateHistoryTick = message.StateHistoryTick;
					if (message.StateMessages != null) {
						foreach (NetworkMessage networkMessage in message.StateMessages) {
							HandleMessage(networkMessage);
						}
					}
					if (message.MessageQueue != null && !message.MessageQueue.IsEmpty) {
						foreach (NetworkMessage networkMessage in message.MessageQueue.ApplyMessages(oldStateHistoryTick)) {
							HandleMessage(networkMessage);
						}
					}
				}
			}
		}
		
		void OnVoiceDataMessage(VoiceDataNetworkMessage message) {
			IPlayerProfile sender = GetProfile(message.Sender);
			if (sender != null) {
				PlayVoiceData(sender, message.CompressedDataSize, message.CompressedData);
			}
		}

		/// <summary>
		/// Host only; unspecified characters are left alone. Characters held by other humans are
		/// removed from the available set, and with preserveBots so are robot characters. A profile
		/// whose character is taken gets a random unlocked free one, avoiding its previous
		/// character when possible. A robot that now shares the character gets another one from the
		/// host's unlocked list.
		/// </summary>
		void EnsureUniqueCharacters(INetworkProfile changedProfile, int previousCharacter, bool preserveBots) {
			if (!IsLocalPlayerHost) {
				return;
			}
			if (changedProfile.CharacterIndex == (int)AvatarType.NotSpecified) {
				return;
			}

			AvailableCharactersCache.Clear();
			AvailableCharactersCache.AddRange(Settings.AvatarsAvailableInts);

			int index = 0;
			foreach (IPlayer player in Players) {
				if (player.PlayerTypeForDisplay.IsHuman()) {
					if (player.Profile.PlayerId != changedProfile.PlayerId) {
						if (AvailableCharactersCache.Contains(player.CharacterIndex)) {
							AvailableCharactersCache.Remove(player.CharacterIndex);
						}
					}
				}
				++index;
			}
			if (preserveBots) {
				index = 0;
				foreach (IPlayer player in Players) {
					if (!player.PlayerTypeForDisplay.IsHuman()) {
						if (index != changedProfile.Slot) {
							if (AvailableCharactersCache.Contains(player.CharacterIndex)) {
								AvailableCharactersCache.Remove(player.CharacterIndex);
							}
						}
					}
					++index;
				}
			}
			
			//randomly assign index if not in list
			if (!AvailableCharactersCache.Contains(changedProfile.CharacterIndex)) {
				List<int> randomCharacters = changedProfile.UnlockableSettings.GetFilteredAvailableAvatarList(AvailableCharactersCache);
				if (randomCharacters.Count > 1 && randomCharacters.Contains(previousCharacter)) {
					randomCharacters.Remove(previousCharacter);
				}
				RandomHelper.SharedRandom.Shuffle(randomCharacters);
				changedProfile.CharacterIndex = randomCharacters[0];
				AvailableCharactersCache.Remove(changedProfile.CharacterIndex);
			} else {
				AvailableCharactersCache.Remove(changedProfile.CharacterIndex);
			}
			index = 0;
			IPlayer copyCatBotPlayer = null;
			foreach (IPlayer player in Players) {
				if (!player.PlayerTypeForDisplay.IsHuman() && index != changedProfile.Slot) {
					if (player.CharacterIndex == changedProfile.CharacterIndex) {
						copyCatBotPlayer = player;
					} else if (AvailableCharactersCache.Contains(player.CharacterIndex)) {
						AvailableCharactersCache.Remove(player.CharacterIndex);
					}
				}
				++index;
			}
			if (copyCatBotPlayer != null) {
				List<int> localCharacters = hostPlayer.Profile.UnlockableSettings.GetFilteredAvailableAvatarList(AvailableCharactersCache);
				RandomHelper.SharedRandom.Shuffle(localCharacters);
				copyCatBotPlayer.CharacterIndex = localCharacters[0];
			}
		}

		/// <summary>
		/// A mode index is valid only inside the list of available modes.
		/// </summary>
		bool IsModeTypeAvailable(ModeType modeType) {
			int modeIndex = (int)modeType;
			return modeIndex >= 0 && modeIndex < Settings.MatchModesAvailable.Count();
		}

		/// <summary>
		/// Joiners play from the next round when in the lobby or when the mode waits after a
		/// started round; otherwise from the current round.
		/// </summary>
		int GetRoundForJoiningPlayer() {
			if (InLobby || (roundActuallyStarted && Settings.MatchModeSettings.WaitToJoin)) {
				return roundId + 1;
			}
			return roundId;
		}

		/// <summary>
		/// Muted profiles and empty packets are skipped. A voice channel is created on the first
		/// decoded packet, and decoding marks the profile as talking.
		/// </summary>
		void PlayVoiceData(IPlayerProfile profile, uint compressedDataSize, byte[] compressedData) {
			INetworkProfile networkProfile = profile as INetworkProfile;
			if (networkProfile.VoiceState != VoiceState.Muted && compressedDataSize > 0) {
				uint uncompressedDataSize = this.microphone.TranslateRemoteVoiceData(compressedData, compressedDataSize, uncompressedVoiceData);
				if (uncompressedDataSize > 0) {
					if (networkProfile.VoiceChannel == null) {
						networkProfile.VoiceChannel = this.voiceChannelFactory.CreateVoiceChannel(Settings.AudioSettings.VoiceSampleRate);
					}
					networkProfile.NetworkVoiceState = VoiceState.Talking;
					networkProfile.VoiceState = VoiceState.Talking;
					networkProfile.VoiceChannel.PlayVoiceData(uncompressedVoiceData, uncompressedDataSize);
				}
			}
		}

		/// <summary>
		/// Orders guests by their secondary id for UpdateGuestIds.
		/// </summary>
		static int SecondaryIdComparison(INetworkProfile x, INetworkProfile y) {
			return x.PlayerId.SecondaryId - y.PlayerId.SecondaryId;
		}

		/// <summary>
		/// Taken out of profiles before the machine parents are recomputed, so dependants cannot
		/// point back at it. Its pending actions go, its slot reverts (a Closed placeholder is
		/// found by slot), its controller disconnects, it leaves chat and is cleared. Guests and
		/// Local-type profiles on its machine are collected first, then removed recursively,
		/// because RemoveProfile changes the list.
		/// </summary>
		void RemoveProfile(PlayerId playerId) {
			INetworkProfile profile = GetProfile(playerId) as INetworkProfile;
			if (profile != null) {
				MultiplayerProfileState oldState = profile.MultiplayerProfileState;
				profile.MultiplayerProfileState = MultiplayerProfileState.None;
				profiles.Remove(profile);

				UpdateMachineParentId(profile, false);

				RemoveMatchActionsForPlayer(playerId);

				IPlayer player = GetPlayer(profile);
				if (player == null && playerId.PlayerType == PlayerType.Closed && (oldState & MultiplayerProfileState.InPlayer) == MultiplayerProfileState.InPlayer) {
					player = players[profile.Slot];
				}
				if (profile.HasNetworkProfile && profile.LastRank != 0) {
					ranksChanged = true;
				}
				if (player != null) {
					INetworkController networkController = player.LocalController as INetworkController;
					if (networkController != null) {
						networkController.Disconnect();
						inputManager.RemoveController(networkController);
					}
					player.RevertToNone(false);
					UpdateHostReadiness();
					UpdateNetworkMaxPlayersFromLocal(true, true);
				}

				RemovePlayerFromChat(profile);

				EnsureProfilePropertiesAreCleared(profile);

				List<INetworkProfile> additionalRemoves = new List<INetworkProfile>();
				foreach (INetworkProfile possibleDependantProfiles in profiles) {
					if (possibleDependantProfiles.PlayerId.IsChildOf(playerId) ||
						possibleDependantProfiles.PlayerId.PlayerType == PlayerType.Local && playerId == possibleDependantProfiles.MachineParentId) {
						additionalRemoves.Add(possibleDependantProfiles);
					}
				}

				foreach (INetworkProfile possibleDependantProfile in additionalRemoves) {
					RemoveProfile(possibleDependantProfile.PlayerId);
				}
			}
		}

		/// <summary>
		/// The host applies its own start through OnGameStartMessage; remotes get the same data as
		/// game state once the round tick goes out.
		/// </summary>
		void BroadcastGameStart() {

			UpdateSeedsForRoundStart();
			
			UpdateRoundSettings();

			++localStateTick;
			localStateOnlyTick = localStateTick;
			localRoundTick = localStateTick;
			newInputSinceLastNetworkMessage = true;
			RoundStateNetworkMessage gameMessage = CreateGameStateMessage();
			OnGameStartMessage(gameMessage);
		}

		/// <summary>
		/// Clears winner and taunt so OnLobbyState treats the stop as an aborted game.
		/// </summary>
		void BroadcastGameStop() {
			UpdateRoundSettings();

			lastWinner = PlayerId.Empty;
			lastTaunt = 0;
			++localStateTick;
			localStateOnlyTick = localStateTick;
			localRoundTick = localStateTick;
			newInputSinceLastNetworkMessage = true;
			RoundStateNetworkMessage stopMessage = CreateLobbyStateMessage(true);
			OnLobbyState(stopMessage);
		}

		void BroadcastRemoveProfile(INetworkProfile profile) {
			NetworkMessage message = this.networkMessageFactory.CreateRemoveProfile(LocalProfile.PlayerId, profile.PlayerId);
			BroadcastMessage(message);
		}

		/// <summary>
		/// Seeds are listed per slot. Participants has MaxPlayers entries; slots whose players join
		/// in a later round stay Empty. For example, FirstPlayedRoundId 5 in round 4 is not a
		/// participant. Puzzle settings are sent only for modes that load boards from the puzzle
		/// factory.
		/// </summary>
		RoundStateNetworkMessage CreateGameStateMessage() {
			int[] statsToSend = GetStatsToSend();
			List<int> seeds = new List<int>(MaxPlayers);
			for (int index = 0; index < players.Count; ++index) {
				seeds.Add(players[index].RandomHelperFactory.GetIncrementingSeed(false));
			}
			
			PlayerId[] participants = new PlayerId[MaxPlayers];
			for (int index = 0; index < players.Count; ++index) {
				IPlayerProfile profile = players[index].Profile;
				if (profile.FirstPlayedRoundId != 0 && profile.FirstPlayedRoundId <= roundId && profile.PlayerId.PlayerType.IsHumanOrRobot()) {
					participants[index] = profile.PlayerId;
				} else {
					participants[index] = PlayerId.Empty;
				}
			}
			return this.networkMessageFactory.CreateGameState(
				LocalProfile.PlayerId,
				ActiveAvatar,
				lastWinner,
				lastTaunt,
				participants,
				HandicapFloor,
				seeds,
				statsToSend,
				Settings.MatchModeSettings.ModeType,
				Settings.MatchModeSettings.MatchLimitSetting,
				Settings.MatchModeSettings.LoadBoardFromPuzzleFactory ? Settings.PuzzleSettings : null,
				Settings.RoundSettings,
				roundId,
				gameStartRoundId) as RoundStateNetworkMessage;
		}

		RoundStateNetworkMessage CreateLobbyStateMessage(bool includeStatsInLobbyState) {
			int[] statsToSend = includeStatsInLobbyState ? GetStatsToSend() : null;
			return this.networkMessageFactory.CreateLobbyState(
				LocalProfile.PlayerId,
				ActiveAvatar,
				lastWinner,
				statsToSend,
				roundId) as RoundStateNetworkMessage;
		}

		/// <summary>
		/// A profile is ready only when not in a menu.
		/// </summary>
		NetworkMessage CreateIntroductionForProfile(INetworkProfile profile) {
			return this.networkMessageFactory.CreateIntroduction(
				LocalProfile.PlayerId,
				profile.PlayerId,
				profile.CharacterIndex,
				(profile.MultiplayerProfileState & MultiplayerProfileState.Slot) == MultiplayerProfileState.Slot,
				profile.IsReady && !profile.InMenu,
				profile.FirstPlayedRoundId,
				profile.PlatformServicesType,
				profile.Slot,
				profile.Challenges.Progress.ExperienceImmediate,
				profile.Handicap,
				profile.UnlockableSettings.UnlockedAvatars,
				profile.AdditionalData);
		}

		/// <summary>
		/// Once at least 8 are stored, messages older than the expiry time are removed in place.
		/// </summary>
		void ClearStaleUnsolicitedMessages() {
			int count = unsolicitedMessages.Count;
			if (count >= MaxUnsolicitedMessageCount) {
				DateTime now = DateTime.Now;
				int index = 0;
				while (index < count) {
					if ((now - unsolicitedMessages[index].LocalTimeReceived).TotalSeconds >= UnsolicitedMessageExpiryTime) {
						unsolicitedMessages.RemoveAt(index);
						--count;
					} else {
						++index;
					}
				}
			}
		}

		/// <summary>
		/// Replays in arrival order; handlers may store messages again.
		/// </summary>
		void RunUnsolicitedMessagesForPlayer(PlayerId playerId) {
			int index = 0;
			int count = unsolicitedMessages.Count;
			while (index < count) {
				if (playerId == unsolicitedMessages[index].Sender) {
					HandleMessage(unsolicitedMessages[index]);
					unsolicitedMessages.RemoveAt(index);
					--count;
				} else {
					++index;
				}
			}
		}
		
		void RememberUnsolicitedMessage(NetworkMessage message) {
			unsolicitedMessages.Add(message);
		}

		void RemoveMatchActionsForPlayer(PlayerId playerId) {
			int index = 0;
			int count = matchActionsPending.Count;
			while (index < count) {
				if (playerId == matchActionsPending[index].TargetPlayer) {
					matchActionsPending.RemoveAt(index);
					--count;
				} else {
					++index;
				}
			}
		}

		/// <summary>
		/// Drops actions from rounds before the current one after a round change.
		/// </summary>
		void RemoveMatchActionsForPreviousRounds() {
			int index = 0;
			int count = matchActionsPending.Count;
			while (index < count) {
				if (matchActionsPending[index].RoundId < roundId) {
					matchActionsPending.RemoveAt(index);
					--count;
				} else {
					++index;
				}
			}
		}

		/// <summary>
		/// Host only, in a game: with fewer active human or robot slots than MinPlayers, the game
		/// finishes early and returns to the lobby.
		/// </summary>
		void ReturnToLobbyIfOnlyPlayer() {
			if (SessionState == SessionState.InGame && IsLocalPlayerHost) {
				int activePlayers = 0;
				foreach (IPlayer player in this.Players) {
					if (player.PlayerType.IsHumanOrRobot()) {
						++activePlayers;
					}
				}
				
				if (activePlayers < Settings.MatchPlayerSettings.MinPlayers) {
					FinishedEarly = true;
					ReturnToLobby();
				}
			}
		}

		/// <summary>
		/// Two modes. Before connecting it builds the slots once, but only when a target state
		/// exists and, unless told to ignore it, every profile and the local profile have a slot.
		/// Each slot becomes Closed, Local, Network or an empty player; the round id, seeds and
		/// stats are prepared for a join in progress, and the target state and chat start. When
		/// connected it updates existing slots: it changes controllers, seats local joiners and
		/// syncs character and readiness.
		/// </summary>
		void UpdatePlayersFromProfiles(bool ignoreSlotRequirement) {
			if (!IsSessionConnected) {
				if (!desiredGameSessionState.HasValue) {
					return;
				}
				if (!ignoreSlotRequirement) {
					bool allWithSlots = true;
					for (int index = 0; index < profiles.Count; ++index) {
						INetworkProfile profile = profiles[index];
						if (MultiplayerProfileState.Slot != (MultiplayerProfileState.Slot & profile.MultiplayerProfileState)) {
							allWithSlots = false;
							break;
						}
					}
					if (!allWithSlots) {
						return;
					}
				}
				if (!ignoreSlotRequirement && !localPlayerSeen) {
					return;
				}

				INetworkProfile hostNetworkProfile = null;
				// Finds the host's slot; the host's unlocked avatars decide the characters for
				// empty slots.
				for (int slot = 0; slot < MaxPlayers; ++slot) {
					hostNetworkProfile = null;
					for (int index = 0; index < profiles.Count; ++index) {
						INetworkProfile possibleNetworkProfile = profiles[index];
						if (possibleNetworkProfile.Slot == slot && MultiplayerProfileState.Slot == (possibleNetworkProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
							hostNetworkProfile = possibleNetworkProfile;
							break;
						}
					}
					if (hostNetworkProfile != null && hostNetworkProfile.PlayerId == HostProfile.PlayerId) {
						break;
					}
				}

				if (hostNetworkProfile == null || hostNetworkProfile.UnlockableSettings == null) {
					return;
				}
				List<int> availableCharacters = new List<int>(hostNetworkProfile.UnlockableSettings.AvailableAvatars);
				RandomHelper.SharedRandom.Shuffle(availableCharacters);

				if (closedSlots == null) {
					closedSlots = new bool[MaxPlayers];
					for (int filterIndex = 0; filterIndex < MaxPlayers; ++filterIndex) {
						closedSlots[filterIndex] = false;
					}
				}
				
				int gameStartingColumn = Settings.MatchModeSettings.NumberOfColumns / 2;
				for (int slot = 0; slot < MaxPlayers; ++slot) {
					IPlayer player;
					INetworkProfile sessionProfile = null;
					for (int index = 0; index < profiles.Count; ++index) {
						INetworkProfile possibleNetworkProfile = profiles[index];
						if (possibleNetworkProfile.Slot == slot && MultiplayerProfileState.Slot == (possibleNetworkProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
							sessionProfile = possibleNetworkProfile;
							break;
						}
					}
					if (sessionProfile != null) {
						sessionProfile.MultiplayerProfileState |= MultiplayerProfileState.InPlayer;
						if (sessionProfile.PlayerId.PlayerType == PlayerType.Closed) {
							// A Closed profile fills its slot with a closed player.
							player = playerFactory.Create(null, PlayerType.Closed, NullController.Instance);
							player.Slot = sessionProfile.Slot;
						} else if (sessionProfile.IsLocal) {
							IController controller = null;
							int arrayIndex = 0;
							foreach (Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> entry in pendingLocalPlayers) {
								if (entry.Two.PlayerId == sessionProfile.PlayerId) {
									controller = entry.One;
									controller.IsJoining = false;
									break;
								}
								++arrayIndex;
							}
							if (controller != null) {
								pendingLocalPlayers.RemoveAt(arrayIndex);
							} else {
								controller = hostController;
							}
							player = playerFactory.Create(sessionProfile, PlayerType.Local, controller);
						} else {
							// Network players start paused until the round is set up.
							NetworkController networkController = new NetworkController(sessionProfile.PlayerId);
							networkController.PauseInput = true;
							inputManager.AddController(networkController);

							player = playerFactory.Create(sessionProfile, PlayerType.Network, networkController);
						}

						if (sessionProfile.PlayerId == HostProfile.PlayerId) {
							hostPlayer = player;
						}

						player.CharacterIndex = sessionProfile.CharacterIndex;
						if (availableCharacters.Contains(player.CharacterIndex)) {
							availableCharacters.Remove(player.CharacterIndex);
						}

						if (sessionProfile.IsReady && !sessionProfile.IsLocal) {
							player.Confirm();
						}
					} else {
						// Empty slots take a shuffled character from the host's list, or 0 when
						// none remain.
						player = playerFactory.Create(null, closedSlots[slot] ? PlayerType.Closed : PlayerType.None, NullController.Instance);
						player.Slot = slot;
						if (availableCharacters.Count > 0) {
							player.CharacterIndex = availableCharacters[0];
							availableCharacters.RemoveAt(0);
						} else {
							player.CharacterIndex = 0;
						}
					}
					localPlayerStates.Add(new SessionPlayerState(player, sessionProfile, roundId, gameStartingColumn));
					players.Add(player);
				}

				if (desiredRoundId.HasValue) {
					UpdateRoundId(RoundChangeReason.GameInProgress, desiredRoundId.Value);
					foreach (INetworkProfile profile in profiles) {
						profile.HistoryAckManager.NeedsStats = true;
					}

					UpdateSeedsForJoinInProgress();
					UpdateLocalStatsForJoinInProgress(true);
					desiredRoundId = null;
				}

				// Entering the target state happens after every slot exists, so handlers that
				// index players see full lists.
				SessionState = desiredGameSessionState.Value;
				playerControllerHintWatcher.UpdateControllerHints();
				UpdateOpenStates();

				if (SessionState == SessionState.InGame) {
					NetworkMessage sessionMessage = this.networkMessageFactory.CreateEventGameStart(Settings.MatchModeSettings.ModeType);
					this.networkTransport.SendServiceMessage(sessionMessage); 
				}

				StartChat();
				return;
			} 

			foreach (INetworkProfile profile in profiles) {
				IPlayer player = null;
				// A profile with a slot but not yet placed in a player.
				if ((profile.MultiplayerProfileState & (MultiplayerProfileState.InPlayer | MultiplayerProfileState.Slot)) == MultiplayerProfileState.Slot) {
					profile.MultiplayerProfileState |= MultiplayerProfileState.InPlayer;
					player = players[profile.Slot];
					INetworkController networkForPlayer = player.LocalController as INetworkController;
					INetworkController newNetworkController = networkForPlayer;
					if (networkForPlayer != null) {
						// A disconnected controller, or one for another player, is replaced.
						if (!networkForPlayer.IsConnected || networkForPlayer.PlayerId != profile.PlayerId) {
							networkForPlayer.Disconnect();
							inputManager.RemoveController(networkForPlayer);
							newNetworkController = null;
						}
					}
					if (profile.PlayerId.PlayerType == PlayerType.Closed) {
						player.RevertToNone(true);
						UpdateHostReadiness();
					} else {
						bool alreadyAsLocal = false;
						if (newNetworkController == null && profile.IsLocal) {
							int arrayIndex = 0;
							foreach (Utilities.Tuple<IController, IPlayerProfile, INetworkProfile> entry in pendingLocalPlayers) {
								if (entry.Two.PlayerId == profile.PlayerId) {
									entry.One.IsJoining = false;
									alreadyAsLocal = true;
									AssignLocalProfileToPlayer(profile.Slot, profile, entry.One, true);
									break;
								}
								++arrayIndex;
							}
							if (alreadyAsLocal) {
								pendingLocalPlayers.RemoveAt(arrayIndex);
							}
						}
						if (!alreadyAsLocal) {
							if (newNetworkController == null) {
								newNetworkController = new NetworkController(profile.PlayerId);
								newNetworkController.PauseInput = !roundActuallySetup;
								inputManager.AddController(newNetworkController);
							}
							player.MakeNetwork(profile, newNetworkController);
						}
					}
					AddPlayerToChat(profile);
				} else if ((profile.MultiplayerProfileState & MultiplayerProfileState.InPlayer) == MultiplayerProfileState.InPlayer) {
					player = players[profile.Slot];
				}
				// Remote profiles drive their player's character and ready state.
				if (player != null && !profile.IsLocal) {
					player.CharacterIndex = profile.CharacterIndex;
					if (player.PlayerState == PlayerState.Ready != profile.IsReady) {
						if (profile.IsReady) {
							player.Confirm();
						} else {
							player.Unconfirm();
						}
					}
				}
			}
			// Non-host machines follow the host's closed flags for empty slots.
			if (!IsLocalPlayerHost) {
				for (int playerIndex = 0; playerIndex < players.Count; ++playerIndex) {
					IPlayer player = players[playerIndex];
					if (!player.PlayerType.IsHumanOrRobot() && player.PlayerType == PlayerType.Closed != closedSlots[playerIndex]) {
						player.RevertToNone(closedSlots[playerIndex]);
					}
				}
			}
			playerControllerHintWatcher.UpdateControllerHints();
		}

		/// <summary>
		/// Makes the slot local, resets its game state and optionally updates its profile as
		/// confirmed by the host.
		/// </summary>
		void AssignLocalProfileToPlayer(int slot, IPlayerProfile profile, IController controller, bool updateLocalProfile) {
			players[slot].MakeLocal(profile, controller);
			localPlayerStates[slot].ResetGameState();
			if (updateLocalProfile) {
				UpdateLocalProfile(localPlayerStates[slot], true);
			}
		}

		/// <summary>
		/// Changing rounds resets frame ticks, drops older actions, pauses and clears network
		/// controllers, clears acks and in-game messages, resets positions to the middle column and
		/// records an empty history per local profile. The same id does nothing.
		/// </summary>
		void UpdateRoundId(RoundChangeReason changeReason, int roundId) {
			if (roundId != this.roundId) {
				this.roundId = roundId;

				dirtyTick = 0;
				localTick = 0;
				RemoveMatchActionsForPreviousRounds();

				roundActuallySetup = false;
				roundActuallyStarted = false;
				int gameStartingColumn = Settings.MatchModeSettings.NumberOfColumns / 2;
				foreach (SessionPlayerState state in localPlayerStates) {
					state.RoundId = roundId;
					state.IsDelayedCheckpoint = false;
					state.IsDelayedSpawning = false;
					state.IsSpawning = false;
					state.SetPosition(gameStartingColumn);
				}
				foreach (IPlayer player in players) {
					if (player.PlayerType == PlayerType.Network) {
						INetworkController controller = player.LocalController as INetworkController;

						controller.Clear();
						controller.PauseInput = true;
					}
				}
				
				bool versus = Settings.MatchModeSettings.CanResetPuzzle;
				foreach (INetworkProfile profile in profiles) {
					profile.HistoryAckManager.ClearAcks();
					profile.LastTick = 0;
					profile.PlayerHistory.RoundId = roundId;
					profile.PlayerHistory.ResetPuzzleResetsBoard = versus;
					profile.MessageQueue.ClearInGameMessages();
				}
				foreach (SessionPlayerState state in localPlayerStates) {
					if (state.Profile != null) {
						state.Profile.LastTick = 0;
						state.Profile.PlayerHistory.RecordEmpty();
						state.ResetGameState();
					}
				}
			}
		}

		/// <summary>
		/// Preference order: a Closed slot (only for local players), then an empty slot, then a
		/// robot slot. Robots are skipped for remote players when bot slots count as closed.
		/// Returns -1 when none qualifies.
		/// </summary>
		int FindEmptySlot(bool fromLocalPlayer) {
			IPlayer closedAutoPlayer = null;
			if (fromLocalPlayer) {
				closedAutoPlayer = null;
				for (int index = 0; index < players.Count; ++index) {
					IPlayer possibleClosedAutoPlayer = players[index];
					if (possibleClosedAutoPlayer.PlayerType == PlayerType.Closed) {
						closedAutoPlayer = Players[index];
						break;
					}
				}
			}

			if (closedAutoPlayer == null) {
				closedAutoPlayer = null;
				for (int index = 0; index < players.Count; ++index) {
					IPlayer possibleClosedAutoPlayer = players[index];
					if (possibleClosedAutoPlayer.PlayerType == PlayerType.None) {
						closedAutoPlayer = Players[index];
						break;
					}
				}
			}

			if (closedAutoPlayer == null) {
				if (fromLocalPlayer || !treatBotSlotsAsClosed) {
					closedAutoPlayer = null;
					for (int index = 0; index < players.Count; ++index) {
						IPlayer possibleClosedAutoPlayer = players[index];
						if (possibleClosedAutoPlayer.IsRobot) {
							closedAutoPlayer = Players[index];
							break;
						}
					}
				}
			}

			if (closedAutoPlayer == null) {
				return -1;
			}
			return players.IndexOf(closedAutoPlayer);
		}

		IPlayer GetPlayer(IPlayerProfile profile) {
			return GetPlayer(profile.PlayerId);
		}

		/// <summary>
		/// Linear search by id over slots with a profile; null when absent.
		/// </summary>
		IPlayer GetPlayer(PlayerId playerId) {
			IPlayer player = null;
			for (int index = 0; index < players.Count; ++index) {
				IPlayer possiblePlayer = players[index];
				if (possiblePlayer.Profile != null && possiblePlayer.Profile.PlayerId == playerId) {
					player = possiblePlayer;
					break;
				}
			}
			return player;
		}
		
		IPlayerProfile GetProfile(PlayerId playerId) {
			for (int index = 0; index < profiles.Count; ++index) {
				IPlayerProfile profile = profiles[index];
				if (profile.PlayerId == playerId) {
					return profile;
				}
			}
			return null;
		}

		/// <summary>
		/// Stats are read in blocks of 25 per slot. Network players take every value. Local
		/// players, with clearLocalStats, are reset and their block skipped; otherwise only the
		/// fastest completion time and longest time to be defeated are taken.
		/// </summary>
		void ApplyRemoteStats(int[] scores, bool clearLocalStats) {
			if (scores == null || scores.Length == 0) {
				return;
			}

			StatType[] syncedStats = SynchronizedStats;
			int statsIndex = 0;
			int playerStatsCount = scores.Length / syncedStats.Length;
			for (int playerIndex = 0; playerIndex < playerStatsCount && playerIndex < players.Count; ++playerIndex) {
				IPlayer player = players[playerIndex];
				if (player.PlayerType != PlayerType.Network) {
					if (clearLocalStats) {
						player.Stats.ResetMatchStats();
						player.Stats.ResetRoundStats();
						statsIndex += syncedStats.Length;
					} else {
						IStatTracker stats = player.Stats;
						for (int localIndex = 0; localIndex < syncedStats.Length; ++localIndex) {
							if (syncedStats[localIndex] == StatType.FastestTimeToCompletePuzzleInSession || syncedStats[localIndex] == StatType.LongestTimeToBeDefeated) {
								stats.Set(syncedStats[localIndex], scores[statsIndex++]);
							} else {
								++statsIndex;
							}
						}
					}
				} else {
					IStatTracker stats = player.Stats;
					for (int statIndex = 0; statIndex < syncedStats.Length; ++statIndex) {
						stats.Set(syncedStats[statIndex], scores[statsIndex++]);
					}
				}
			}
		}

		/// <summary>
		/// One more than the number of Local-type profiles in the slots; the argument is not read.
		/// </summary>
		uint GetNextGuestId(PlayerId playerId) {
			uint guestId = 0;
			foreach (SessionPlayerState localPlayerState in localPlayerStates) {
				if (localPlayerState.Profile != null && localPlayerState.Profile.PlayerId.PlayerType == PlayerType.Local) {
					++guestId;
				}
			}
			return guestId + 1;
		}

		/// <summary>
		/// Sized for MaxPlayers slots of 25 stats; slots beyond the list stay zero.
		/// </summary>
		int[] GetStatsToSend() {
			StatType[] syncedStats = SynchronizedStats;
			int[] statsToSend = new int[MaxPlayers * syncedStats.Length];
			int count = 0;
			for (int index = 0; index < players.Count; ++index) {
				IStatTracker stats = players[index].Stats;
				for (int statsIndex = 0; statsIndex < syncedStats.Length; ++statsIndex) {
					statsToSend[count++] = stats.Get(syncedStats[statsIndex]);
				}
			}
			return statsToSend;
		}

		/// <summary>
		/// Local guests of a parent, without additional data, are numbered 1, 2, ... by secondary
		/// id.
		/// </summary>
		void UpdateGuestIds(PlayerId parentPlayerId) {
			reusableProfiles.Clear();
			for (int suppliedIndex = 0; suppliedIndex < profiles.Count; ++suppliedIndex) {
				INetworkProfile profile = profiles[suppliedIndex];
				if (profile.PlayerId.IsChildOf(parentPlayerId) && profile.PlayerId.PlayerType == PlayerType.Local && profile.AdditionalData == null) {
					reusableProfiles.Add(profile);
				}
			}
			if (reusableProfiles.Count > 1) {
				reusableProfiles.Sort(SecondaryIdComparison);
			}
			for (int suppliedIndex = 0; suppliedIndex < reusableProfiles.Count; ++suppliedIndex) {
				reusableProfiles[suppliedIndex].GuestId = (uint)(suppliedIndex + 1);
			}
			reusableProfiles.Clear();
		}

		/// <summary>
		/// In the lobby, when this machine hosts and its profile is ready and every player is
		/// ready, the host is unconfirmed and a banner is shown.
		/// </summary>
		void UpdateHostReadiness() {
			int currentPlayers = 0;
			bool allPlayersReady = AreAllPlayersReady(out currentPlayers);

			if (IsLocalPlayerHost && HostProfile.IsReady && Host != null && SessionState == SessionState.InLobby) {
				if (allPlayersReady) {
					Host.Unconfirm();
					Notification playerUnreadied = notificationFactory.CreatePlayerUnreadiedNotification(Host);
					notificationManager.AddNotification(playerUnreadied);
				}
			}
		}

		/// <summary>
		/// Collects the state's changes. A new or cleared profile resets position and history and
		/// updates capacity; a replaced profile leaves through the service or a removal broadcast.
		/// A change not confirmed by a remote host raises the introduction tick, and a host seats
		/// unslotted profiles with a unique character. The local microphone follows the mute state.
		/// </summary>
		void UpdateLocalProfile(SessionPlayerState playerState, bool confirmationFromRemoteHost) {
			INetworkProfile originalProfile;
			bool updateNeeded;
			bool updateLossStats;
			PuzzleSettings tugOfWar = Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar ?
				Settings.PuzzleSettings :
				null;
			if (playerState.NeedToSendStateChanges(tugOfWar, SessionState == SessionState.InLobby, SessionState == SessionState.InGame && HasGameStarted, out originalProfile, out updateNeeded, out updateLossStats)) {
				if (updateNeeded) {
					UpdateHostReadiness();
					playerState.IsDelayedCheckpoint = false;
					playerState.IsDelayedSpawning = false;
					playerState.IsSpawning = false;
					playerState.SetPosition(Settings.MatchModeSettings.NumberOfColumns / 2);
					UpdateNetworkMaxPlayersFromLocal(true, true);
					playerControllerHintWatcher.UpdateControllerHints();
					INetworkProfile newProfile = playerState.Profile;
					if (newProfile != null && SessionState == SessionState.InGame) {
						newProfile.PlayerHistory.ClearHistory();
						newProfile.PlayerHistory.RecordEmpty();
						newProfile.PlayerHistory.ResetPuzzleResetsBoard = Settings.MatchModeSettings.CanResetPuzzle;
						if (tugOfWar != null && HasGameStarted) {
							playerState.InjectInitialPuzzleSegments();
						}
					}
				}
				if (originalProfile != null) {
					foreach (INetworkProfile profile in profiles) {
						profile.HistoryAckManager.RemovePlayer(originalProfile.PlayerId);
					}
					if (originalProfile.PlayerId.PlayerType == PlayerType.Network) {
						NetworkMessage removeMessage = this.networkMessageFactory.CreateNetworkLeaveSession(
							SessionId, new PlayerId[] { originalProfile.PlayerId });
						this.networkTransport.SendServiceMessage(removeMessage);
					} else {
						BroadcastRemoveProfile(originalProfile);
					}
					UpdateNetworkMaxPlayersFromLocal(true, true);
					playerControllerHintWatcher.UpdateControllerHints();
					UpdateHostReadiness();
				}

				if (!confirmationFromRemoteHost) {
					INetworkProfile changedProfile = playerState.Profile;
					if (changedProfile != null) {
						if (IsLocalPlayerHost && MultiplayerProfileState.Slot != (changedProfile.MultiplayerProfileState & MultiplayerProfileState.Slot)) {
							changedProfile.MultiplayerProfileState |= MultiplayerProfileState.Slot;
							changedProfile.Slot = localPlayerStates.IndexOf(playerState);
							changedProfile.FirstPlayedRoundId = GetRoundForJoiningPlayer();
							if (changedProfile.CharacterIndex == (int)AvatarType.NotSpecified) {
								changedProfile.CharacterIndex = -1;
								this.EnsureUniqueCharacters(changedProfile, -1, true);
								playerState.UpdateCharacter();
								Players[changedProfile.Slot].CharacterIndex = changedProfile.CharacterIndex;
							}
						}
						++localStateTick;
						localStateOnlyTick = localStateTick;
						changedProfile.IntroductionTick = localStateTick;
						newInputSinceLastNetworkMessage = true;
					}
				}
			}
			ranksChanged |= updateLossStats;
			if (playerState.Profile != null && LocalProfile.PlayerId == playerState.Profile.PlayerId && IsSessionConnected) {
				INetworkProfile profile = playerState.Profile;
				bool shouldMute = profile.VoiceState == VoiceState.Muted;
				if (shouldMute != profile.IsMutingLocalMachine) {
					if (shouldMute) {
						this.microphone.StopListening();
					} else {
						this.microphone.StartListening();
					}
					profile.IsMutingLocalMachine = shouldMute;
				}
			}
		}

		/// <summary>
		/// Tracks remote ranks. When this machine hosts and ranks changed, it sends ids and ranks
		/// of slots with rank above zero.
		/// </summary>
		void UpdateRanks() {
			foreach (INetworkProfile profile in profiles) {
				if (!profile.IsLocal && profile.HasNetworkProfile) {
					int rank = profile.Challenges.Progress.Level;
					if (profile.LastRank != rank) {
						profile.LastRank = rank;
						ranksChanged = true;
					}
				}
			}

			if (ranksChanged && IsLocalPlayerHost) {
				ranksChanged = false;
				int playerCount = NumberOfRankedPlayers;
				PlayerId[] players = new PlayerId[playerCount];
				int[] ranks = new int[playerCount];
				int profileOffset = 0;
				for (int playerIndex = 0; playerIndex < this.players.Count; ++playerIndex) {
					if (this.players[playerIndex].Profile != null && this.players[playerIndex].Profile.HasNetworkProfile) {
						int rank = this.players[playerIndex].Profile.Challenges.Progress.Level;
						if (rank > 0) {
							players[profileOffset] = this.players[playerIndex].Profile.PlayerId;
							ranks[profileOffset] = this.players[playerIndex].Profile.Challenges.Progress.Level;
							++profileOffset;
						}
					}
				}
				NetworkMessage message = this.networkMessageFactory.CreateNetworkSessionRankChange(players, ranks);
				this.networkTransport.SendServiceMessage(message);
			}
		}

		/// <summary>
		/// Chooses the daily or random configuration, appends the next puzzle id and raises the
		/// difficulty.
		/// </summary>
		int AddPuzzleSegment() {
			ConfigurationModifierSettings configurationModifiers = this.Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
			PuzzleSettings puzzleSettings = Settings.PuzzleSettings;
			if (configurationModifiers.IsDailyModifierEnabled) {
				configurationModifiers.UpdateToDailyModifier();
			} else {
				configurationModifiers.UpdateToRandom(randomHelper);
			}
			int puzzleId = this.puzzleModeFactory.GetNextPuzzleID(randomHelper, puzzleSettings, configurationModifiers);
			puzzleSettings.AllPuzzleIds.Add(puzzleId);
			puzzleSettings.IncrementPuzzleDifficulty();
			return puzzleId;
		}

		/// <summary>
		/// One tick is shared by every recipient, so all remote machines ack the same value.
		/// </summary>
		void BroadcastMessage(NetworkMessage message) {
			bool updateNeeded = true;
			foreach (INetworkProfile profile in profiles) {
				if (!profile.IsLocal && profile.PlayerId.PlayerType == PlayerType.Network && profile.PlayerId == profile.MachineParentId) {
					SendMessageReliable(message, profile, ref updateNeeded);
				}
			}
		}

		/// <summary>
		/// Queues the message at the current tick, raising it at most once per broadcast.
		/// LocalStateHistoryTick rises with it so the next window announces the message.
		/// </summary>
		void SendMessageReliable(NetworkMessage message, INetworkProfile profile, ref bool updateNeeded) {
			if (updateNeeded) {
				++localStateTick;
				updateNeeded = false;
			}
			profile.MessageQueue.AddMessage(new QueuedMessage(localStateTick, message));
			if (profile.LocalStateHistoryTick < localStateTick) {
				profile.LocalStateHistoryTick = localStateTick;
			}
		}

		void SendMessageReliable(NetworkMessage message, INetworkProfile profile) {
			bool updateNeeded = true;
			SendMessageReliable(message, profile, ref updateNeeded);
		}

		/// <summary>
		/// Messages for guests go to their machine parent's queue.
		/// </summary>
		void SendMessageReliable(NetworkMessage message, PlayerId playerId) {
			INetworkProfile profile = GetProfile(playerId) as INetworkProfile;
			if (profile != null && playerId != profile.MachineParentId) {
				profile = GetProfile(profile.MachineParentId) as INetworkProfile;
			}
			if (profile != null) {
				SendMessageReliable(message, profile);
			}
		}

		/// <summary>
		/// Only Network-type accounts join voice chat.
		/// </summary>
		void AddPlayerToChat(INetworkProfile profile) {
			if (profile.PlayerId.PlayerType == PlayerType.Network) {
				NetworkMessage message = this.networkMessageFactory.CreateChatAddPlayer(profile.PlayerId);
				this.networkTransport.SendServiceMessage(message);
				profile.MultiplayerProfileState |= MultiplayerProfileState.InChat;
			}
		}

		void RemovePlayerFromChat(INetworkProfile profile) {
			if (profile.PlayerId.PlayerType == PlayerType.Network && MultiplayerProfileState.InChat == (profile.MultiplayerProfileState & MultiplayerProfileState.InChat)) {
				NetworkMessage message = this.networkMessageFactory.CreateChatRemovePlayer(profile.PlayerId);
				this.networkTransport.SendServiceMessage(message);
				profile.MultiplayerProfileState &= ~MultiplayerProfileState.InChat;
			}
		}

		/// <summary>
		/// Chat starts with every Network-type profile already in chat.
		/// </summary>
		void StartChat() {
			List<PlayerId> chatPlayers = new List<PlayerId>();
			foreach (INetworkProfile profile in profiles) {
				if (profile.PlayerId.PlayerType == PlayerType.Network && MultiplayerProfileState.InChat == (profile.MultiplayerProfileState & MultiplayerProfileState.InChat)) {
					chatPlayers.Add(profile.PlayerId);
				}
			}
			NetworkMessage message = this.networkMessageFactory.CreateChatStart(chatPlayers.ToArray());
			this.networkTransport.SendServiceMessage(message);
		}

		/// <summary>
		/// Local players can be reset. In tug-of-war their segment and row stats take the host's
		/// puzzle position, and their game state is reset.
		/// </summary>
		void UpdateLocalStatsForJoinInProgress(bool clearStats) {
			int playerIndex = 0;
			foreach (IPlayer player in Players) {
				if (player.PlayerType == PlayerType.Local) {
					if (clearStats) {
						player.Stats.ResetMatchStats();
						player.Stats.ResetRoundStats();
					}
					if (Settings.MatchModeSettings.ModeType == ModeType.TugOfWar) {
						int puzzlePosition = joinInProgressPuzzlePosition;
						player.Stats.Set(StatType.SegmentsClearedInRound, puzzlePosition);
						player.Stats.Set(StatType.RowsInRound, puzzlePosition);
						localPlayerStates[playerIndex].ResetGameState();
					}
				}
				++playerIndex;
			}
		}

		void UpdateSeedsForJoinInProgress() {
			if (inProgressSettings.Seeds != null) {
				for (int index = 0; index < inProgressSettings.Seeds.Count && index < players.Count; ++index) {
					players[index].RandomHelperFactory.SetIncrementingSeed(inProgressSettings.Seeds[index]);
				}
			}
		}

		/// <summary>
		/// Same boards: one new random seed for every slot. Otherwise every slot starts at seed 0.
		/// </summary>
		void UpdateSeedsForRoundStart() {
			if (Settings.MatchModeSettings.MatchLimitSetting.UseSameBoards) {
				//locally generate seed
				int seed = RandomHelper.GetNewRandomSeed();
				for (int index = 0; index < MaxPlayers; ++index) {
					players[index].RandomHelperFactory.SetIncrementingSeed(seed);
				}
			} else {
				for (int index = 0; index < players.Count; ++index) {
					players[index].RandomHelperFactory.SetIncrementingSeed(0);
				}
			}
		}

		/// <summary>
		/// Drops segments below the lowest segment count among human and robot players, keeping at
		/// least two. With floor 2, 5 ids and lowest 6, 4 would be removed, leaving 1, so only 3 go
		/// and the floor becomes 5.
		/// </summary>
		void UpdatePuzzleFloor() {
			int lowestPosition = int.MaxValue;
			foreach (IPlayer player in players) {
				if (player.Profile != null && player.PlayerTypeForDisplay.IsHumanOrRobot()) {
					lowestPosition =
						Math.Min(lowestPosition,
							player.Stats.Get(StatType.SegmentsClearedInRound));
				}
			}

			if (Settings.PuzzleSettings.PuzzleFloor < lowestPosition && lowestPosition != int.MaxValue) {
				int removeCount = lowestPosition - Settings.PuzzleSettings.PuzzleFloor;
				int remainingCount = Settings.PuzzleSettings.AllPuzzleIds.Count - removeCount;
				if (remainingCount < 2) {
					removeCount -= 2 - remainingCount;
				}
				if (removeCount > 0) {
					Settings.PuzzleSettings.AllPuzzleIds.RemoveRange(0, removeCount);
					Settings.PuzzleSettings.PuzzleFloor += removeCount;
				}
			}
		}

		/// <summary>
		/// Host only. During a local action the change is deferred until OnActionEnded. Otherwise
		/// round settings advance, ticks rise, and either the lobby state or, with new seeds, a
		/// game state is applied locally.
		/// </summary>
		void UpdateRoundAndBroadcast(bool gameTimeEnded) {
			if (!IsLocalPlayerHost) {
				throw new InvalidOperationException("Only host should be able to update the round");
			}
			if (inActionPlayer != null) {
				delayedRoundChangeGameTimeEnded = gameTimeEnded;
				return;
			}

			UpdateRoundSettings();

			++localStateTick;
			localStateOnlyTick = localStateTick;
			localRoundTick = localStateTick;
			newInputSinceLastNetworkMessage = true;

			RoundStateNetworkMessage changeMessage;
			if (gameTimeEnded) {
				changeMessage = CreateLobbyStateMessage(true);
				OnLobbyState(changeMessage);
			} else {
				UpdateSeedsForRoundStart();
				changeMessage = CreateGameStateMessage();
				OnRoundChangeMessage(changeMessage);
			}
		}

		/// <summary>
		/// Advances the round id and sets the handicap floor to the lowest handicap of human and
		/// robot players, starting from 255. Puzzle modes either restart tug-of-war with two
		/// segments or pick a new puzzle.
		/// </summary>
		void UpdateRoundSettings() {
			UpdateRoundId(RoundChangeReason.SettingsChange, roundId + 1);

			HandicapFloor = 255;
			foreach (IPlayer player in players) {
				if (player.Profile != null && player.PlayerType.IsHumanOrRobot() && player.Profile.Handicap < HandicapFloor) {
					HandicapFloor = player.Profile.Handicap;
				}
			}

			if (Settings.MatchModeSettings.LoadBoardFromPuzzleFactory) {
				ConfigurationModifierSettings configurationModifiers = this.Settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings;
				configurationModifiers.DisableLockedModifiers(HostProfile.UnlockableSettings.UnlockedModifiers);
				if (Settings.MatchModeSettings.NewRowAdditionStyle == NewRowAdditionStyle.TugOfWar) {
					Settings.PuzzleSettings.PuzzleFormat = Settings.MatchModeSettings.PuzzleFormat;
					Settings.PuzzleSettings.PuzzleId = 0;
					Settings.PuzzleSettings.AllPuzzleIds.Clear();
					Settings.PuzzleSettings.PuzzleFloor = 0;
					Settings.PuzzleSettings.ResetPuzzleDifficulty();
					AddPuzzleSegment();
					AddPuzzleSegment();
				} else {
					if (configurationModifiers.IsDailyModifierEnabled) {
						configurationModifiers.UpdateToDailyModifier();
					} else {
						configurationModifiers.UpdateToRandom(randomHelper);
					}
					Settings.PuzzleSettings.PuzzleFormat = Settings.MatchModeSettings.PuzzleFormat;
					Settings.PuzzleSettings.PuzzleId = puzzleModeFactory.GetNextPuzzleID(randomHelper, Settings.PuzzleSettings, configurationModifiers);
				}
			}
		}

		/// <summary>
		/// With voice sent as messages, a talking network state becomes the visible state unless
		/// muted.
		/// </summary>
		void UpdateVoiceState() {
			if (Settings.GameServiceSettings.VoiceViaMessages) {
				foreach (INetworkProfile profile in profiles) {
					if (profile.NetworkVoiceState == VoiceState.Talking) {
						if (profile.VoiceState != VoiceState.Muted) {
							profile.VoiceState = profile.NetworkVoiceState;
						}
					}
				}
			}
		}

		/// <summary>
		/// A local winner's id comes from its slot's state; with no winner the id is Empty and the
		/// avatar null.
		/// </summary>
		void UpdateWinner(IPlayer winner) {
			AvatarType? avatarType = null;
			PlayerId winningPlayerId = PlayerId.Empty;
			if (winner != null) {
				if (winner.PlayerType != PlayerType.Network) {
					int playerIndex = players.IndexOf(winner);
					SessionPlayerState state = localPlayerStates[playerIndex];
					if (state != null && state.Profile != null) {
						winningPlayerId = state.Profile.PlayerId;
						avatarType = winner.AvatarType;
					}
				} else {
					winningPlayerId = winner.Profile.PlayerId;
					avatarType = winner.AvatarType;
				}
			}
			lastWinner = winningPlayerId;
			ActiveAvatar = avatarType;
		}
	}
}
