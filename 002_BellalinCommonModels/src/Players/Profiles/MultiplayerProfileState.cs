/*
 * Flag values are distinct powers of two, so states combine with |; None is 0.
 */
namespace Bellalin.Common.Models.Players.Profiles
{
	using System;
	[Flags]
	public enum MultiplayerProfileState
	{
		None = 0,
		InSession = 1,
		InPlayer = 2,
		CharacterIndex = 4,
		Slot = 8,
		InChat = 16,
	}
}
