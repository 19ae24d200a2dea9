using System.Collections.Generic;

namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Collision masks give each standard colour one bit (Red is bit 0 up to Gray at bit 5). Two
    /// masks collide when they share a bit; a generic wildcard holds every colour bit.
    /// </summary>
    public static class BlockTypeCollisionMaskHelper
    {
        private const byte AllStandardColors = 0x3F;

        /// <summary>
        /// Standard colours give their own bit; wildcards, shot blockers and floating blockers give
        /// 0, so they collide with nothing.
        /// </summary>
        public static byte GetCollisionMask(this BlockType blockType)
        {
            return blockType.IsStandardColor() ? (byte)(1 << (int)blockType) : (byte)0;
        }

        /// <summary>
        /// As GetCollisionMask, except that a wildcard matches every colour (255).
        /// </summary>
        public static byte GetCollisionMaskIncludingGenericWildcards(BlockType blockType)
        {
            return blockType == BlockType.Wildcard ? byte.MaxValue : GetCollisionMask(blockType);
        }

        public static bool CollidesWith(byte collisionMask, byte otherCollisionMask)
        {
            return (collisionMask & otherCollisionMask) != 0;
        }

        public static bool CollidesWith(byte collisionMask, BlockType blockType)
        {
            return CollidesWith(collisionMask, GetCollisionMaskIncludingGenericWildcards(blockType));
        }

        public static bool CollidesWith(byte collisionMask, IBlock block)
        {
            return CollidesWith(collisionMask, block.BlockTypeCollisionMask);
        }

        public static bool CollidesWithExactlyOneColor(byte collisionMask)
        {
            return GetNumberOfColorsInMask(collisionMask) == 1;
        }

        public static bool IsGenericWildcard(byte collisionMask)
        {
            return (collisionMask & AllStandardColors) == AllStandardColors;
        }

        public static int GetNumberOfColorsInMask(byte collisionMask)
        {
            return GetActiveStandardBlockTypesInMask(collisionMask).Length;
        }

        public static BlockType[] GetActiveStandardBlockTypesInMask(byte collisionMask)
        {
            var blockTypes = new List<BlockType>();
            for (var blockType = BlockType.Red; blockType <= BlockType.Gray; blockType++)
            {
                if (CollidesWith(collisionMask, GetCollisionMask(blockType)))
                {
                    blockTypes.Add(blockType);
                }
            }

            return blockTypes.ToArray();
        }
    }
}
