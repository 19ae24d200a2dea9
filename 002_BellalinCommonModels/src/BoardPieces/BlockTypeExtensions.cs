/*
 * Classifies block kinds and maps them to string identifiers. The predicates build on each other:
 * IsBlocker reuses IsFloatingBlocker and IsSmashable reuses IsStandardColor, so adding a kind to
 * one switch changes the callers as well. The two mapping methods throw ArgumentException for any
 * value outside the cases they list.
 */
using System;
using Bellalin.Common.Models.Resources;


namespace Bellalin.Common.Models.BoardPieces
{
    public static class BlockTypeExtensions
    {
        /// <summary>
        /// True only for the three floating blocker kinds; every other value, including
        /// ShotBlocker, returns false.
        /// </summary>
        public static bool IsFloatingBlocker(this BlockType blockType)
        {
            switch (blockType)
            {
                case BlockType.FloatingBlockerEven:
                case BlockType.FloatingBlockerOdd:
                case BlockType.FloatingBlockerCountdown:
                    return true;
                default:
                    return false;
            }
        }


        public static bool IsBlocker(this BlockType blockType)
        {
            // ShotBlocker is the one non-floating kind that counts as a blocker.
            return blockType == BlockType.ShotBlocker || IsFloatingBlocker(blockType);
        }


        public static bool IsStandardColor(this BlockType blockType)
        {
            switch (blockType)
            {
                case BlockType.Red:
                case BlockType.Yellow:
                case BlockType.Blue:
                case BlockType.Green:
                case BlockType.Purple:
                case BlockType.Gray:
                    return true;
                default:
                    return false;
            }
        }


        public static bool IsSmashable(this BlockType blockType)
        {
            // The six standard colors plus Wildcard; blockers and any other kind are not
            // smashable.
            return blockType.IsStandardColor() || blockType == BlockType.Wildcard;
        }


        public static StringId ToStringId(this BlockType blockType)
        {
            switch (blockType)
            {
                case BlockType.Red: return StringId.Red;
                case BlockType.Yellow: return StringId.Yellow;
                case BlockType.Blue: return StringId.Blue;
                case BlockType.Green: return StringId.Green;
                case BlockType.Purple: return StringId.Purple;
                case BlockType.Gray: return StringId.Gray;
                case BlockType.Wildcard: return StringId.Wildcard;
                // Only the seven kinds accepted by IsSmashable have a string, so any value for
                // which IsSmashable returns false ends up here.
                default: throw new ArgumentException("BlockType not convertable to StringId: " + blockType); 
            }
        }


        public static StringId ToSequenceStringId(this IBlock block)
        {
            int sequenceCount = block.RemovalInformation.NumberOfBlocksShotInSequenceWhenRemoved;
            // Counts above three or below one throw; for example a count of 2 maps to
            // SecondBlockInSequence.
            switch (sequenceCount)
            {
                case 1: return StringId.FirstBlockInSequence;
                case 2: return StringId.SecondBlockInSequence;
                case 3: return StringId.ThirdBlockInSequence;
                default: throw new ArgumentException(string.Format("Unexpected sequence count: {0}", sequenceCount)); 
            }
        }
    }
}
