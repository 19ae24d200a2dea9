/*
 * Exposes the hosted player and a float named HelpXOffset.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Simulations
{
    public interface IPlayerHost
    {
        IPlayer Player { get; }
        float HelpXOffset { get; }
    }
}
