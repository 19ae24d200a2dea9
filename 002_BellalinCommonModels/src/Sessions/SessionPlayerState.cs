/*
 * Tracks one player slot for a networked session and works out what has changed and must be sent.
 * A profile is held only for a local slot, meaning any player type other than Network, None or
 * Closed. NeedToSendStateChanges adopts or drops that profile when the slot's type or player
 * changes. It compares character, experience, level, handicap, ready and menu values against
 * cached "previous" copies and, while in game, turns stat changes into history records. Other
 * methods append actions and checkpoints to the profile's PlayerHistory, serialize game state for
 * sending, and compute the slice of history a given receiver has not yet acknowledged.
 * UpdateCharacter, UpdateIsReady and SetCheckpoint dereference the profile without a check, so
 * they need one to be present.
 */
using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Sessions
{
	public sealed class SessionPlayerState
	{
		private readonly IPlayer player;

		private INetworkProfile profile;

		private int previousCharacterIndex;

		private int previousDeathsInRound;

		private int previousExperience;

		private int previousLevel;

		private int previousHandicap;

		private int previousPosition;

		private int previousRowsInRound;

		private bool previousInMenu;

		private bool previousIsReady;

		private int roundId;

		private byte[] gameState;

		/// <summary>
		/// Set by UpdateGameState; cleared when GameStateToSend is read or when the profile is
		/// dropped.
		/// </summary>
		private bool gameStateToSend;

		private byte[] playerHistory;

		private CheckpointInfo pendingCheckpoint;

		public byte[] GameStateToSend
		{
			get
			{
				// Reading this getter consumes the pending flag, so read it only when the data is
				// actually sent; the buffer itself is kept.
				this.gameStateToSend = false;
				return this.gameState;
			}
		}

		public bool IsDelayedCheckpoint
		{
			get;
			set;
		}

		public bool IsDelayedSpawning
		{
			get;
			set;
		}

		public bool IsSpawning
		{
			get;
			set;
		}

		public INetworkProfile Profile
		{
			get
			{
				return this.profile;
			}
		}

		public int RoundId
		{
			get
			{
				return this.roundId;
			}
			set
			{
				// The id is pushed into the profile's history only when it changes, so setting the
				// same id again leaves the history untouched.
				if(this.roundId != value)
				{
					if(this.profile != null)
					{
						this.profile.PlayerHistory.RoundId = value;
					}
					this.roundId = value;
				}
			}
		}

		public SessionPlayerState(IPlayer player, INetworkProfile profile, int roundId, int position)
		{
			this.player = player;
			this.roundId = roundId;
			this.playerHistory = new byte[140];
			// For a null or non-local profile, every cached value stays at its default and no
			// profile is held; a later NeedToSendStateChanges call adopts a profile if the slot is
			// local.
			if(profile != null && profile.IsLocal)
			{
				this.previousCharacterIndex = profile.CharacterIndex;
				this.previousDeathsInRound = player.Stats.Get(StatType.DeathsInRound);
				this.previousExperience = profile.Challenges.Progress.ExperienceImmediate;
				this.previousLevel = profile.Challenges.Progress.Level;
				this.previousHandicap = profile.Handicap;
				this.previousPosition = position;
				this.previousRowsInRound = player.Stats.Get(StatType.RowsInRound);
				this.previousInMenu = profile.InMenu;
				this.previousIsReady = profile.IsReady;
				this.profile = profile;
				profile.PlayerHistory.ClearHistory();
				profile.PlayerHistory.RecordEmpty();
			}
		}

		public bool NeedToSendStateChanges(PuzzleSettings puzzleSettings, bool inLobby, bool inGame, out INetworkProfile profileToRemove, out bool playerTypeChanged, out bool playerRankChanged)
		{
			bool result = false;
			profileToRemove = null;
			playerTypeChanged = false;
			playerRankChanged = false;
			bool hadProfile = this.profile != null;
			bool isLocalSlot = this.player.PlayerType != PlayerType.Network && this.player.PlayerType != PlayerType.None && this.player.PlayerType != PlayerType.Closed;
			// The profile must be swapped when having a profile disagrees with the slot being
			// local, or when the slot now holds a different player id. For example, a slot
			// switching from Local to Network has hadProfile true and isLocalSlot false, so the
			// old profile is disposed and returned through profileToRemove.
			if(hadProfile != isLocalSlot || (hadProfile && this.profile.PlayerId != this.player.Profile.PlayerId))
			{
				if(this.profile != null)
				{
					this.profile.Dispose();
					profileToRemove = this.profile;
					playerTypeChanged = true;
					this.gameStateToSend = false;
					this.profile = null;
					this.IsDelayedCheckpoint = false;
					this.IsDelayedSpawning = false;
					this.IsSpawning = false;
				}
				if(isLocalSlot)
				{
					// A player profile that is already a network profile is reused with its
					// history reset, and the rank is flagged; otherwise a fresh NetworkProfile is
					// built from the player's id, stats and entitlement manager.
					if(this.player.Profile != null && this.player.Profile.HasNetworkProfile && this.player.Profile is INetworkProfile)
					{
						this.profile = (INetworkProfile)this.player.Profile;
						this.profile.PlayerHistory.ClearHistory();
						this.profile.PlayerHistory.RecordEmpty();
						playerRankChanged = true;
					}
					else
					{
						this.profile = new NetworkProfile(this.player.Profile.PlayerId, string.Empty, this.player.Stats, this.player.Profile.EntitlementManager);
						this.profile.CharacterIndex = this.player.CharacterIndex;
						this.profile.MultiplayerProfileState |= MultiplayerProfileState.CharacterIndex;
						this.profile.IsReady = (this.player.PlayerState == PlayerState.Ready);
					}
					this.previousCharacterIndex = this.player.CharacterIndex;
					this.previousDeathsInRound = this.player.Stats.Get(StatType.DeathsInRound);
					this.previousExperience = this.player.Profile.Challenges.Progress.ExperienceImmediate;
					this.previousLevel = this.player.Profile.Challenges.Progress.Level;
					this.previousHandicap = this.player.Profile.Handicap;
					this.previousRowsInRound = this.player.Stats.Get(StatType.RowsInRound);
					// -1 means no position is known yet, until SetPosition or an action sets one.
					this.previousPosition = -1;
					this.previousInMenu = (this.player.Profile is INetworkProfile && ((INetworkProfile)this.player.Profile).InMenu);
					this.previousIsReady = this.profile.IsReady;
					playerTypeChanged = true;
				}
				result = true;
			}
			if(this.profile != null)
			{
				int characterIndex = this.player.CharacterIndex;
				if(this.previousCharacterIndex != characterIndex)
				{
					this.profile.CharacterIndex = characterIndex;
					this.previousCharacterIndex = characterIndex;
					result = true;
				}
				if(inLobby)
				{
					if(this.player.Profile.HasNetworkProfile)
					{
						IProgress progress = this.player.Profile.Challenges.Progress;
						int experienceImmediate = progress.ExperienceImmediate;
						// An experience change only marks a send; nothing is copied into the
						// profile here.
						if(this.previousExperience != experienceImmediate)
						{
							this.previousExperience = experienceImmediate;
							result = true;
						}
						int level = progress.Level;
						// A level change raises playerRankChanged but does not by itself make the
						// result true.
						if(this.previousLevel != level)
						{
							this.previousLevel = level;
							playerRankChanged = true;
						}
					}
					int handicap = this.player.Profile.Handicap;
					if(this.previousHandicap != handicap)
					{
						this.profile.Handicap = handicap;
						this.previousHandicap = handicap;
						result = true;
					}
					bool isReady = this.player.PlayerState == PlayerState.Ready;
					if(this.previousIsReady != isReady)
					{
						this.profile.IsReady = isReady;
						this.previousIsReady = this.profile.IsReady;
						result = true;
					}
					bool isInMenu = this.player.Profile is INetworkProfile && ((INetworkProfile)this.player.Profile).InMenu;
					// A menu change forces a send only while the player is ready. For example, a
					// player who is not ready and enters a menu updates the cache, but the call
					// returns false unless some other field changed.
					if(this.previousInMenu != isInMenu)
					{
						this.previousInMenu = isInMenu;
						result |= isReady;
					}
				}
				// While in game, stat changes since the last call become history records.
				if(inGame)
				{
					this.RecordPendingHistory(puzzleSettings);
				}
			}
			return result;
		}

		public void UpdateCharacter()
		{
			this.previousCharacterIndex = this.profile.CharacterIndex;
		}

		public bool UpdateTick(uint localTick)
		{
			bool result = false;
			// A dirty history stamps the profile with localTick and clears the flag, so the method
			// returns true once per batch of history changes.
			if(this.profile != null && this.profile.PlayerHistory.IsDirty)
			{
				result = true;
				this.profile.LastTick = localTick;
				this.profile.PlayerHistory.IsDirty = false;
			}
			return result;
		}

		public bool UpdateGameState(int gameStateToUpdate)
		{
			// The state is serialized only when the profile has the Slot flag set and its slot
			// equals gameStateToUpdate; otherwise the previous pending flag is returned unchanged.
			if(this.profile != null && MultiplayerProfileState.Slot == (this.profile.MultiplayerProfileState & MultiplayerProfileState.Slot) && gameStateToUpdate == this.profile.Slot)
			{
				bool isActivelyPlaying;
				this.player.SerializeOutGameState(ref this.gameState, out isActivelyPlaying);
				this.gameStateToSend = (this.gameState != null && isActivelyPlaying);
			}
			return this.gameStateToSend;
		}

		public bool UpdateSettings(ref bool closedSlot)
		{
			bool result = false;
			bool isClosed = this.player.PlayerType == PlayerType.Closed;
			// closedSlot is the caller's cached value; it is updated in place, and the method
			// returns true when it changes.
			if(isClosed != closedSlot)
			{
				closedSlot = isClosed;
				result = true;
			}
			return result;
		}

		public void UpdateIsReady()
		{
			bool isReady = this.player.PlayerState == PlayerState.Ready;
			if(this.previousIsReady != isReady)
			{
				this.profile.IsReady = isReady;
				this.previousIsReady = this.profile.IsReady;
			}
		}

		public HistoryWindow GetHistoryWindowForProfile(INetworkProfile networkProfile, ref bool initialData)
		{
			if(this.profile != null)
			{
				IPlayerHistory playerHistory = this.profile.PlayerHistory;
				HistoryAck historyAck = networkProfile.HistoryAckManager.GetHistoryAck(this.profile.PlayerId);
				bool hasDataToSend = false;
				uint startPosition = 0u;
				// On first contact the player is registered with the receiver's ack manager, and
				// sending starts from the history's last reset position as initial data.
				if(historyAck == null)
				{
					networkProfile.HistoryAckManager.AddPlayer(this.profile.PlayerId);
					hasDataToSend = true;
					historyAck = networkProfile.HistoryAckManager.GetHistoryAck(this.profile.PlayerId);
					historyAck.HistoryPosition = playerHistory.LastResetPosition;
					startPosition = historyAck.HistoryPosition;
					initialData = true;
				}
				else
				{
					// Data is sent only when the history has entries and either the acknowledged
					// position lies before the end or the entry at that position no longer matches
					// the one acknowledged.
					if(playerHistory.HistoryDataUsed > 0u && (historyAck.HistoryPosition < playerHistory.HistoryDataUsed || playerHistory.HistoryData[(int)historyAck.HistoryPosition] != historyAck.HistoryEntry))
					{
						hasDataToSend = true;
						// Once initialData is true it stays true; it also becomes true when the
						// ack sits at the reset position with a zero entry.
						initialData = (initialData || (historyAck.HistoryPosition == playerHistory.LastResetPosition && historyAck.HistoryEntry == 0));
						startPosition = historyAck.HistoryPosition;
						// A matching entry means the receiver already has it, so sending starts
						// one past it. For example, with 10 entries used and a matching ack at 7,
						// the window is start 8 and length 2. With a matching ack at 9, the start
						// is 10 and the length 0, and the window is sent only while HistorySeen is
						// false.
						if(startPosition < playerHistory.HistoryDataUsed && playerHistory.HistoryData[(int)startPosition] == historyAck.HistoryEntry)
						{
							startPosition += 1u;
							hasDataToSend = (startPosition != playerHistory.HistoryDataUsed || !historyAck.HistorySeen);
						}
					}
					else
					{
						hasDataToSend = false;
					}
				}
				if(hasDataToSend)
				{
					return new HistoryWindow(this.profile.PlayerId, startPosition, playerHistory.HistoryDataUsed - startPosition, playerHistory.HistoryData);
				}
			}
			// A default window signals that nothing needs sending.
			return default(HistoryWindow);
		}

		public void SetCheckpoint()
		{
			// Records a checkpoint at the last known position, using the info stored by
			// SetCheckpointInfo.
			this.profile.PlayerHistory.RecordCheckpoint(this.previousPosition, this.pendingCheckpoint);
		}

		public void SetCheckpointInfo(bool useCheckpointInfo, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot, int randomSeed)
		{
			// The type is Pending only when useCheckpointInfo is set, but the other fields are
			// overwritten in either case.
			this.pendingCheckpoint.CheckpointType = (useCheckpointInfo ? CheckpointType.Pending : CheckpointType.None);
			this.pendingCheckpoint.IsPatternVirtual = isPatternVirtual;
			this.pendingCheckpoint.FirstPatternSlot = firstPatternSlot;
			this.pendingCheckpoint.SecondPatternSlot = secondPatternSlot;
			this.pendingCheckpoint.RandomSeed = randomSeed;
		}

		public void SetPosition(int newPosition)
		{
			if(this.profile != null)
			{
				// The position is cached only while a profile exists.
				this.previousPosition = newPosition;
			}
		}

		public void RecordPendingHistory(PuzzleSettings puzzleSettings)
		{
			int deathsInRound = this.player.Stats.Get(StatType.DeathsInRound);
			if(this.previousDeathsInRound != deathsInRound)
			{
				// When deaths drop back to zero, the cache is resynced without recording a defeat.
				if(deathsInRound != 0)
				{
					int scoreForBlameIndicator = this.player.Stats.Get(StatType.ScoreGreaterThanLowestScore);
					this.profile.PlayerHistory.RecordDefeat(scoreForBlameIndicator);
				}
				this.previousDeathsInRound = deathsInRound;
			}
			int rowsInRound = this.player.Stats.Get(StatType.RowsInRound);
			if(this.previousRowsInRound != rowsInRound)
			{
				if(rowsInRound != 0)
				{
					// Math.Max stops a drop in rows from recording anything. Going from 3 rows to
					// 5 records two segments at indices 5 and 6 (i + 3 + 2).
					int rowsGained = Math.Max(0, rowsInRound - this.previousRowsInRound);
					if(puzzleSettings != null)
					{
						for(int i = 0; i < rowsGained; i++)
						{
							this.profile.PlayerHistory.RecordAddPuzzleSegment(i + this.previousRowsInRound + 2, puzzleSettings);
						}
					}
					else
					{
						this.profile.PlayerHistory.RecordAddRows((uint)rowsGained);
					}
				}
				this.previousRowsInRound = rowsInRound;
			}
		}

		public void ResetGameState()
		{
			if(this.profile != null)
			{
				// Resyncing the caches stops stats gathered before this point from being recorded
				// as new history.
				this.previousDeathsInRound = this.player.Stats.Get(StatType.DeathsInRound);
				this.previousRowsInRound = this.player.Stats.Get(StatType.RowsInRound);
			}
		}

		public void InjectInitialPuzzleSegments()
		{
			if(this.profile != null && this.previousRowsInRound > 0)
			{
				// Records the rows that existed before the history started, if there were any.
				this.profile.PlayerHistory.RecordInitialInfo(this.previousRowsInRound);
			}
		}

		public void OnLocalPlayerActionTaken(int oldPosition, int newPosition, ActionType actionsHandled)
		{
			if(this.profile != null)
			{
				ActionType actionType = actionsHandled;
				if(!this.IsSpawning)
				{
					this.previousPosition = newPosition;
					// Fire actions carry the new position as bit 16 + position OR'd into the
					// action; for example, position 2 adds 0x40000.
					if(actionType == ActionType.Fire || actionType == (ActionType.Fire | ActionType.FireAndMiss) || actionType == (ActionType.Fire | ActionType.FireAndWhiff))
					{
						actionType = (ActionType)((long)(0x10000 << newPosition) | (long)actionType);
					}
					else
					{
						// A move without firing records only the position bit, and with no move
						// only ResetPuzzle is recorded.
						if(oldPosition != newPosition)
						{
							actionType = (ActionType)(long)(0x10000 << newPosition);
						}
						else if(actionType != ActionType.ResetPuzzle)
						{
							actionType = ActionType.None;
						}
					}
				}
				else
				{
					// While spawning, every action is suppressed.
					actionType = ActionType.None;
				}
				if(actionType != ActionType.None)
				{
					this.profile.PlayerHistory.RecordAction(actionType);
				}
			}
		}
	}
}
