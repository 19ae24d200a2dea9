/*
 * Contract for the set of active profiles. It can add or remove a profile, test membership,
 * replace one profile with another and read the primary profile, and it raises ProfilesChanged.
 */
namespace Bellalin.Common.Models.Players.Profiles
{
	using System;
	using System.Collections.Generic;
	public interface IPlayerProfileManager : IDisposable
	{
		event EventHandler ProfilesChanged;
		bool PartyMode
		{
			get;
			set;
		}
		IEnumerable<IPlayerProfile> Profiles
		{
			get;
		}
		IPlayerProfile PrimaryProfile
		{
			get;
		}
		void AddProfile(IPlayerProfile profile);
		void RemoveProfile(IPlayerProfile profile);
		bool Contains(IPlayerProfile profile);
		void ReplaceProfile(IPlayerProfile oldProfile, IPlayerProfile newProfile);
	}
}
