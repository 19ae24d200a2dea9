/*
 * Picks the foreground layer: none, single-player or multiplayer.
 */
namespace Bellalin.Common.Models.Games
{
    public enum ForegroundType
    {
        None,
        Singleplayer,
        Multiplayer
    }
}
