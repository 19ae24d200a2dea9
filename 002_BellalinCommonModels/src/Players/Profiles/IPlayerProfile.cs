/*
 * Contract for a player's profile. It covers identity (Name, GuestId, PlayerId), settings, stats
 * and challenges, per-mode LimitSettings, audio and display preferences, entitlement data and
 * level progress. Progress is written through the MarkCurrentLevelAs methods and read back through
 * GetLevelStatus and GetCurrentLevelStatus. Saving goes through AttemptToSaveGame with a
 * completion callback, and DeleteSavedGame removes the save.
 */
namespace Bellalin.Common.Models.Players.Profiles
{
	using Bellalin.Common.Models.Challenges;
	using Bellalin.Common.Models.Entitlements;
	using Bellalin.Common.Models.Network.Graphics;
	using Bellalin.Common.Models.Persistence;
	using Bellalin.Common.Models.PlatformServices;
	using Bellalin.Common.Models.Settings;
	using Bellalin.Common.Models.Stats;
	using System;
	using System.Globalization;
	public interface IPlayerProfile : IDisposable
	{
		string Name
		{
			get;
		}
		uint GuestId
		{
			get;
			set;
		}
		PlayerId PlayerId
		{
			get;
		}
		IPlayerSettings PlayerSettings
		{
			get;
		}
		IChallengeMaker Challenges
		{
			get;
		}
		IStatTracker Stats
		{
			get;
		}
		int CharacterIndex
		{
			get;
			set;
		}
		PlayerType[] DefaultPlayerTypes
		{
			get;
			set;
		}
		int Handicap
		{
			get;
			set;
		}
		int FirstPlayedRoundId
		{
			get;
			set;
		}
		uint LastTick
		{
			get;
			set;
		}
		int SelectedWorld
		{
			get;
			set;
		}
		int SelectedLevelId
		{
			get;
			set;
		}
		UnlockableSettings UnlockableSettings
		{
			get;
		}
		LimitSettings TugOfWarSettings
		{
			get;
			set;
		}
		LimitSettings PuzzleRaceSettings
		{
			get;
			set;
		}
		LimitSettings EliminationSettings
		{
			get;
			set;
		}
		LimitSettings FreeplaySettings
		{
			get;
			set;
		}
		LimitSettings InfinipuzzleSettings
		{
			get;
			set;
		}
		LimitSettings PracticePuzzleSettings
		{
			get;
			set;
		}
		/// <summary>
		/// These five flags, HasMoved through HasShownMatchExactlyThreeNote, are also declared with
		/// the same names and types on IPlayer.
		/// </summary>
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
		bool IsLocal
		{
			get;
		}
		MultiplayerSettings MultiplayerSettings
		{
			get;
			set;
		}
		IPicture Picture
		{
			get;
			set;
		}
		VoiceState VoiceState
		{
			get;
			set;
		}
		int SoundVolume
		{
			get;
			set;
		}
		int MusicVolume
		{
			get;
			set;
		}
		int VoiceVolume
		{
			get;
			set;
		}
		bool ShouldMute
		{
			get;
			set;
		}
		bool ShouldAnimateBlocks
		{
			get;
			set;
		}
		bool ShouldVibrate
		{
			get;
			set;
		}
		bool ShouldHoldToPause
		{
			get;
			set;
		}
		bool ShowSimulationsOnLeft
		{
			get;
			set;
		}
		bool HasNetworkProfile
		{
			get;
		}
		CultureInfo CultureInfo
		{
			get;
			set;
		}
		ColorMode ColorMode
		{
			get;
			set;
		}
		int NumberOfAvailableSkips
		{
			get;
		}
		PlatformServicesType PlatformServicesType
		{
			get;
		}
		int Slot
		{
			get;
			set;
		}
		EntitlementManager EntitlementManager
		{
			get;
		}
		Entitlement Entitlement
		{
			get;
		}
		bool IsLoggedInOnPlatform
		{
			get;
			set;
		}
		bool HasShownRateGamePopup
		{
			get;
			set;
		}
		event EventHandler CultureChanged;
		void MarkCurrentLevelAsStarted();
		void MarkCurrentLevelAsSkipped();
		void MarkCurrentLevelAsSeen();
		/// <summary>
		/// Unlike the other MarkCurrentLevelAs methods, this one takes an explicit levelId.
		/// elapsedTime here and in MarkCurrentLevelAsAttempted is an int, not the float used by
		/// IPlayer.Update.
		/// </summary>
		void MarkCurrentLevelAsCompleted(int levelId, int elapsedTime);
		void MarkCurrentLevelAsAttempted(int elapsedTime);
		/// <summary>
		/// onSaveCompleted is a parameterless Action, so it reports completion but carries no
		/// success value.
		/// </summary>
		void AttemptToSaveGame(Action onSaveCompleted, bool forceSave);
		void DeleteSavedGame();
		LevelStatus GetLevelStatus(int levelId);
		LevelStatus GetCurrentLevelStatus();
		void UpdateName(string name);
		/// <summary>
		/// Sets both the profile's own PlayerId and a machine-level PlayerId, though only PlayerId
		/// has a getter here.
		/// </summary>
		void SetPlayerId(PlayerId playerId, PlayerId machinePlayerId);
	}
}
