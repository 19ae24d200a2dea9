/*
 * Creates local profiles by PlayerType and network profiles by PlayerId, exposes the profile
 * manager, and updates a network profile's additional data.
 */
namespace Bellalin.Common.Models.Players.Profiles
{
	using System;
	public interface IPlayerProfileFactory : IDisposable
	{
		IPlayerProfileManager ProfileManager
		{
			get;
		}
		IPlayerProfile CreateProfile(PlayerType playerType);
		INetworkProfile CreateNetworkProfile(PlayerId playerId);
		void UpdateProfileAdditionalData(INetworkProfile profile, byte[] additionalData, bool isGuestCreation);
		void ResetProfiles();
	}
}
