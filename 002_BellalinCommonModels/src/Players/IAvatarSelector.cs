/*
 * Picks a character index. Both arguments default to 0, and calls through this interface use 0 for
 * omitted ones.
 */
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Players
{
    public interface IAvatarSelector
    {
        int GetCharacterIndex(int currentCharacterIndex = 0, int slot = 0);
    }
}
