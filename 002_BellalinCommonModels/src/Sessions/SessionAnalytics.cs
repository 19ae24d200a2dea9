/*
 * Hooks for logging a game's start and end; both pass a state label, the privacy and the players
 * to one shared routine. Because they are marked Conditional on TRACE, calls to them, and the
 * evaluation of their arguments, are removed from builds that do not define that symbol.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Bellalin.Common.Models.Sessions
{
    internal sealed class SessionAnalytics
    {
        [Conditional("TRACE")]
        public static void LogGameStart(ISettings settings, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players,
            bool isLocalPlayerHost, bool joinInProgress)
        {
            LogGameInfo(settings, "Started", sessionPrivacy, players);
        }

        [Conditional("TRACE")]
        public static void LogGameEnd(ISettings settings, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players)
        {
            LogGameInfo(settings, "Ended", sessionPrivacy, players);
        }

        private static void LogGameInfo(ISettings settings, string gameState, SessionPrivacy sessionPrivacy, IEnumerable<IPlayer> players)
        {
        }

        /// <summary>
        /// Maps each privacy value to a one-letter code; any other value throws ArgumentException.
        /// </summary>
        private static char GetCharacterForSessionPrivacy(SessionPrivacy sessionPrivacy)
        {
            switch (sessionPrivacy)
            {
                case SessionPrivacy.FriendsOnly:
                    return 'f';
                case SessionPrivacy.Public:
                    return 'p';
                case SessionPrivacy.Private:
                    return 'l';
                default:
                    throw new ArgumentException("sessionPrivacy");
            }
        }
    }
}
