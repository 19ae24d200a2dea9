/*
 * Returns avatars from a fixed array and ignores the caller's current character. The slot number
 * is shifted down by offset to index the array; for example, with offset 2, slot 3 reads
 * avatars[1].
 */
using System;

namespace Bellalin.Common.Models.Players
{
    public sealed class HardCodedAvatarSelector : IAvatarSelector
    {
        private readonly AvatarType?[] avatars;
        private readonly int offset;

        public HardCodedAvatarSelector(AvatarType?[] avatars, int offset)
        {
            this.avatars = avatars;
            this.offset = offset;
        }

        public int GetCharacterIndex(int currentCharacterIndex, int slot)
        {
            slot -= offset;

            // Out-of-range slots throw ArgumentException, and the message reports the
            // already-shifted slot.
            if (slot < 0 || slot >= avatars.Length)
            {
                throw new ArgumentException(string.Format(
                    "Can't get avatar for boss battle. Slot: {0}. Number of avatars: {1}",
                    slot,
                    avatars.Length));
            }

            // A null entry marks an open slot and throws InvalidOperationException.
            if (avatars[slot] == null)
            {
                throw new InvalidOperationException(string.Format("Can't get avatar for open slot. Slot: {0}", slot));
            }

            return (int)avatars[slot];
        }
    }
}
