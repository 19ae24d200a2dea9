/*
 * Disposable message transport. Messages go out either to the service or directly to one player,
 * incoming ones arrive through the MessageReceived event, and Update takes an elapsed time as a
 * float.
 */
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Players;
using System;

namespace Bellalin.Common.Models.Network
{
    public interface INetworkTransport : IDisposable
    {
        event EventHandler<NetworkMessageEventArgs> MessageReceived;

        void SendServiceMessage(NetworkMessage message);

        void SendDirectMessage(NetworkMessage message, PlayerId playerId);

        void Update(float elapsedTime);
    }
}
