/*
 * Brain the factory gives to empty or closed seats: taking a simulation removes its ship, and
 * every other call does nothing.
 */
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.Brains
{
    internal class NullBrain : IPlayerBrain
    {
        public string Id
        {
            get
            {
                return "NullBrain";
            }
        }

        public void Clear(PlayerClearReason clearReason)
        {
        }

        public void SetSimulation(ISimulation simulation, int? position)
        {
            // Unlike the other brains, it never adds a ship.
            simulation.RemoveShip();
        }

        public void Think(float elapsedTime)
        {
        }

        public void Dispose()
        {
        }

        public void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex)
        {
        }
    }
}
