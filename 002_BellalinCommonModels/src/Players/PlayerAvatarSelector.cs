/*
 * Keeps the player's own choice: returns currentCharacterIndex unchanged and ignores the slot.
 */
namespace Bellalin.Common.Models.Players
{

	internal class PlayerAvatarSelector : IAvatarSelector
	{
		public int GetCharacterIndex(int currentCharacterIndex, int slot)
		{
			return currentCharacterIndex;
		}
	}
}
