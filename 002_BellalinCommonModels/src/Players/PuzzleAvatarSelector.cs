/*
 * Takes the character from the current puzzle world's Player and ignores both arguments.
 * CurrentWorld must be set first, or GetCharacterIndex throws NullReferenceException.
 */
using System;
using Bellalin.Common.Models.PuzzleMode;

namespace Bellalin.Common.Models.Players
{
    public sealed class PuzzleAvatarSelector : IAvatarSelector
    {
        public World CurrentWorld { get; set; }

        public int GetCharacterIndex(int currentCharacterIndex, int slot)
        {
            if (CurrentWorld == null)
            {
                throw new NullReferenceException("CurrentWorld is not set");
            }

            return (int)CurrentWorld.Player;
        }
    }
}
