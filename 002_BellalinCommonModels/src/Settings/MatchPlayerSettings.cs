/*
 * Describes how many players a match mode takes and which player type fills each slot. The
 * constructors clamp the minimum to the maximum and keep join-in-progress on only for multiplayer
 * setups. The two query methods then combine these stored choices with the host's profile.
 */
using System;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings
{
	public sealed class MatchPlayerSettings
	{
		/// <summary>
		/// These are optional per-slot overrides; a null array, a null entry or a slot past the end
		/// falls back to the host's DefaultPlayerTypes.
		/// </summary>
		private PlayerType?[] defaultPlayerTypes;
		private bool canJoinInProgress;

		public MatchPlayerSettings() : this(1, 1, false)
		{
		}
		
		public MatchPlayerSettings(int maxPlayers, int minPlayers, bool joinInProgress)
		{
			this.MaxPlayers = maxPlayers;
			// Keeps MinPlayers at or below MaxPlayers; for example, max 2 and min 4 gives
			// MinPlayers 2.
			this.MinPlayers = Math.Min(maxPlayers, minPlayers);
			// IsMultiplayer reads MaxPlayers, so MaxPlayers must be assigned first; with
			// MaxPlayers 1 join-in-progress is forced off whatever was passed.
			this.canJoinInProgress = joinInProgress && this.IsMultiplayer;
			this.ShowMultiplayerMenu = this.IsMultiplayer;
		}

		public MatchPlayerSettings(int maxPlayers, int minPlayers, bool joinInProgress, bool showMultiplayerMenu, PlayerType?[] defaultPlayerTypes)
			: this(maxPlayers, minPlayers, joinInProgress)
		{
			// Replaces the value the chained constructor derived from IsMultiplayer.
			this.ShowMultiplayerMenu = showMultiplayerMenu;
			this.defaultPlayerTypes = defaultPlayerTypes;
		}

		public bool IsMultiplayer
		{
			get { return this.MaxPlayers > 1; }
		}

		public bool ShowMultiplayerMenu { get; set; }

		public int MaxPlayers { get; private set; }

		public int MinPlayers { get; private set; }

		public bool OnlineSession { get; set; }

		public bool TournamentMode { get; set; }

		public bool IsDailyModifierEnabled { get; set; }

		public bool JoinInProgressSupported(IPlayerProfile host)
		{
			// Both this mode and the host's entitlement must allow it.
			return this.canJoinInProgress && host.Entitlement.CanJoinInProgress;
		}

		public PlayerType GetPlayerTypeFor(int slot, IPlayerProfile host)
		{
			if (this.defaultPlayerTypes != null && this.defaultPlayerTypes.Length > slot && this.defaultPlayerTypes[slot] != null)
			{
				return this.defaultPlayerTypes[slot].Value;
			}

			return host.DefaultPlayerTypes[slot];
		}
	}
}
