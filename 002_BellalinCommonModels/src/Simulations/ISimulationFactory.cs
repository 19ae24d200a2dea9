/*
 * Builds a simulation for one player from an x position, an optional entry animation value, a
 * delay flag, a slot and thumbnail details.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Simulations
{
    public interface ISimulationFactory
    {
        ISimulation Create(IPlayer player, float x, float? animateEnter, bool delayedEnter, int slot, bool isThumbnail, int thumbnailSlot);
    }
}
