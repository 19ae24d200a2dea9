/*
 * Disposable manager that can drop every network connection at once, or only the one for a given
 * player id.
 */
using Bellalin.Common.Models.Players;
using System;

namespace Bellalin.Common.Models.Network
{
    public interface INetworkConnectionManager : IDisposable
    {
        void DisconnectAllConnections();

        void DisconnectUser(PlayerId playerId);
    }
}
