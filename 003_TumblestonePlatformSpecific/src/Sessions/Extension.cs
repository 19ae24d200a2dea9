/*
 * Converts between Steam IDs and session IDs through the 64-bit value that NetworkId holds.
 */
using Bellalin.Common.Models.Sessions;
using Steamworks;

namespace Tumblestone.PlatformSpecific.Sessions {

	public static class Extension {

		public static SessionId ToSessionId(this CSteamID steamId) {
			return new SessionId((ulong)steamId);
		}

		public static CSteamID ToSteamId(this SessionId sessionId) {
			return new CSteamID(sessionId.NetworkId);
		}

	}
}
