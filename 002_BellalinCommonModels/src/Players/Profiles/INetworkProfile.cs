/*
 * Extends a player profile with the state a networked peer needs. This covers machine identity
 * (MachineId, MachineParentId), session flags, tick counters, its own history and acknowledgement
 * managers, a message queue, a voice channel and opaque AdditionalData bytes.
 */
namespace Bellalin.Common.Models.Players.Profiles
{
	using Bellalin.Common.Models.Network.Graphics;
	using Bellalin.Common.Models.Network.Voice;
	using Bellalin.Common.Models.PlatformServices;
	using Bellalin.Common.Models.Players.History;
	using System;
	public interface INetworkProfile : IPlayerProfile, IDisposable
	{
		bool IsMutingLocalMachine
		{
			get;
			set;
		}
		/// <summary>
		/// MultiplayerProfileState is a flags enum, so this property can hold several states at
		/// once.
		/// </summary>
		MultiplayerProfileState MultiplayerProfileState
		{
			get;
			set;
		}
		bool InMenu
		{
			get;
			set;
		}
		bool IsReady
		{
			get;
			set;
		}
		uint IntroductionTick
		{
			get;
			set;
		}
		int LastRank
		{
			get;
			set;
		}
		uint LocalStateHistoryTick
		{
			get;
			set;
		}
		ulong MachineId
		{
			get;
			set;
		}
		PlayerId MachineParentId
		{
			get;
			set;
		}
		IHistoryAckManager HistoryAckManager
		{
			get;
		}
		IPlayerHistory PlayerHistory
		{
			get;
		}
		MessageQueue MessageQueue
		{
			get;
		}
		IVoiceChannel VoiceChannel
		{
			get;
			set;
		}
		VoiceState NetworkVoiceState
		{
			get;
			set;
		}
		byte[] AdditionalData
		{
			get;
			set;
		}
		void SetPlatformServicesType(PlatformServicesType platformServicesType);
	}
}
