/*
 * Maps block types and block-type bit masks to Unity colors for rendering. A mask for a single
 * type gets a fixed RGB value. The generic wildcard cycles around the hue wheel over time. Any
 * other multi-type mask fades in turn between its member types' colors, sending each member's
 * single-type mask back through BlockTypeMaskToColor. GetTintBasedOnColorblindMode gives per-type
 * tints for colorblind modes, and GetRandomColor picks one member of a mask at random.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;
using UnityEngine;
using Color = UnityEngine.Color;

namespace Bellalin.Unity.Assets
{
    public static class ColorFactory
    {
        /// <summary>
        /// The blocktype-specific overrides for the normal rainbow options for colorblind modes.
        /// </summary>
        public static Color GetTintBasedOnColorblindMode(ColorMode colorMode, BlockType blockType)
        {
            // White leaves the block untinted. Normal mode keeps it, and so does any block
            // type not listed below.
            Color colorToTint = Color.white;
            // Any mode other than Normal counts as a colorblind mode, so only those modes reach
            // the switch.
            bool isColorblindModeEnabled = (colorMode != ColorMode.Normal);
            if (isColorblindModeEnabled)
            {
                switch (blockType)
                {
                    case BlockType.Blue:
                        colorToTint = Color.blue;
                        break;
                    case BlockType.Red:
                        colorToTint = Color.red;
                        break;
                    case BlockType.Green:
                        colorToTint = Color.green;
                        break;
                    case BlockType.Yellow:
                        // Yellow uses a custom value instead of a built-in Unity color; GetColor
                        // scales it to (1, 0.6, 0).
                        colorToTint = GetColor(255, 153, 0, 1f);
                        break;
                    case BlockType.Purple:
                        colorToTint = Color.cyan;
                        break;
                }
            }

            return colorToTint;
        }

        /// <summary>
        ///  Returns the corresponding color for the given block type mask.
        /// </summary>
        public static Color BlockTypeMaskToColor(byte blockTypeMask, float alpha)
        {
            // The all-bits mask is tested first, so it returns white even if it would also pass
            // the generic wildcard test further down.
            if (blockTypeMask == 0xFF)
            {
                return GetColor(255, 255, 255, alpha);
            }
            if (blockTypeMask == BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Red))
            {
                return GetColor(255, 120, 103, alpha);
            }
            if (blockTypeMask == BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Yellow))
            {
                return GetColor(244, 243, 40, alpha);
            }
            if (blockTypeMask == BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Blue))
            {
                return GetColor(80, 137, 255, alpha);
            }
            if (blockTypeMask == BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Green))
            {
                return GetColor(0, 218, 60, alpha);
            }
            if (blockTypeMask == BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Purple))
            {
                return GetColor(204, 0, 255, alpha);
            }
            if (blockTypeMask == BlockTypeCollisionMaskHelper.GetCollisionMask(BlockType.Gray))
            {
                return GetColor(209, 221, 255, alpha);
            }
            // Only masks that matched no single type get this far. The wildcard takes level time
            // times 2, mod 1, as its hue, which gives one full trip around the wheel every half
            // second.
            if (BlockTypeCollisionMaskHelper.IsGenericWildcard(blockTypeMask))
            {
                return GetColorFromHue((UnityEngine.Time.timeSinceLevelLoad*2f) % 1f, alpha);
            }
            // Any other mask blends between its member colors. Doubling level time makes each
            // member's color span half a second.
            return InterpolateBetweenColorsInMask(Time.timeSinceLevelLoad*2f, blockTypeMask, alpha);
        }


        public static Color GetRandomColor(byte colorMask)
        {
            BlockType[] activeStandardBlockTypesInMask = BlockTypeCollisionMaskHelper.GetActiveStandardBlockTypesInMask(colorMask);
            // A mask with no active standard types yields fully transparent Color.clear, so the
            // index below is never drawn from an empty range.
            if (activeStandardBlockTypesInMask.Length == 0)
            {
                return Color.clear;
            }
            // Next(n) returns an index from 0 to n-1, so each active type is equally likely. The
            // chosen type's single-type mask is then converted at full opacity.
            BlockType randomActiveBlockType = activeStandardBlockTypesInMask[RandomHelper.SharedRandom.Next(activeStandardBlockTypesInMask.Length)];
            return BlockTypeMaskToColor(BlockTypeCollisionMaskHelper.GetCollisionMask(randomActiveBlockType), 1f);
        }


        public static Color InterpolateBetweenColorsInMask(float totalTime, byte colorMask, float alpha)
        {
            BlockType[] activeStandardBlockTypesInMask = BlockTypeCollisionMaskHelper.GetActiveStandardBlockTypesInMask(colorMask);
            // An empty mask falls back to white at the requested alpha.
            if (activeStandardBlockTypesInMask.Length == 0)
                return GetColor(255, 255, 255, alpha);
            // These three steps wrap time into a position from 0 up to N, where N is the number of
            // active types. For example, with three types and time 5: 5/3 ≈ 1.667, mod 1 ≈ 0.667,
            // times 3 = 2.0, so the first color is index 2.
            totalTime /= activeStandardBlockTypesInMask.Length;
            totalTime %= 1f;
            totalTime *= activeStandardBlockTypesInMask.Length;
            int firstColorIndex = (int)Mathf.Floor(totalTime);
            // The second index wraps from the last entry back to 0 to close the cycle. With two
            // types and time 3.5 the position is 1.5, giving indices 1 and 0 and a blend factor of
            // 0.5.
            int secondColorIndex = ((int)Mathf.Floor(totalTime + 1f)) % activeStandardBlockTypesInMask.Length;

            float timeInTransition = totalTime - firstColorIndex;
            Color firstColor = BlockTypeMaskToColor(BlockTypeCollisionMaskHelper.GetCollisionMask(activeStandardBlockTypesInMask[firstColorIndex]), alpha);
            Color secondColor = BlockTypeMaskToColor(BlockTypeCollisionMaskHelper.GetCollisionMask(activeStandardBlockTypesInMask[secondColorIndex]), alpha);
            return Color.Lerp(firstColor, secondColor, timeInTransition);
        }

        public static Color GetColorFromHue(float normalizedHue, float alpha)
        {
            // The 0 to 1 hue is split into six sextants, and x is the middle channel that rises or
            // falls across each one. For hue 0.25: 0.25 × 6 = 1.5, x = 1 - |1.5 - 1| = 0.5,
            // sextant 1, giving (0.5, 1, 0).
            float adjustedHueVal = normalizedHue * 6;
            float x = 1 - Mathf.Abs((adjustedHueVal % 2f) - 1);
            switch ((int) Mathf.Floor(adjustedHueVal))
            {
                case 0:
                    return new Color(1f, x, 0f, alpha);
                case 1:
                    return new Color(x, 1f, 0f, alpha);
                case 2:
                    return new Color(0f, 1f, x, alpha);
                case 3:
                    return new Color(0f, x, 1f, alpha);
                case 4:
                    return new Color(x, 0f, 1f, alpha);
                case 5:
                    return new Color(1f, 0f, x, alpha);
            }
            // A hue of 1 or more, or below 0, falls outside every sextant and comes out black. The
            // wildcard caller avoids this by taking time mod 1.
            return new Color(0f, 0f, 0f, alpha);
        }

        private static Color GetColor(int r, int g, int b, float alphaAsZeroToOneFloat) 
        {
            // Dividing by 255f maps 0-255 channel values to 0-1; alpha is already in 0-1 and
            // passes through unchanged.
            return new Color(r / 255f, g / 255f, b / 255f, alphaAsZeroToOneFloat);
        }
    }
}
