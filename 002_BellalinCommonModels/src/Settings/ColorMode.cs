/*
 * Normal is 0 and is the default; two color-blind palettes follow.
 */
namespace Bellalin.Common.Models.Settings
{
    public enum ColorMode
    {
        Normal,
        ColorBlindRedGreen,
        ColorBlindBlueGreen,
    }
}
