/*
 * Converts between Steam IDs and PlayerIds: a Steam ID becomes a Network-type PlayerId carrying
 * the 64-bit ID with 0 as its third value, and NetworkId turns back into a CSteamID.
 */
using Bellalin.Common.Models.Players;
using Steamworks;

namespace Tumblestone.PlatformSpecific.Players
{
    public static class Extension
    {
        public static PlayerId ToPlayerId(this CSteamID steamId)
        {
            return new PlayerId(PlayerType.Network, (ulong)steamId, 0);
        }

        public static bool HasSteamId(this PlayerId playerId)
        {
            return PlayerType.Network == playerId.PlayerType;
        }

        public static CSteamID ToSteamId(this PlayerId playerId)
        {
            return new CSteamID(playerId.NetworkId);
        }
    }
}
