/*
 * A state with no work per frame. It stays incomplete while its ship is alive and completes once
 * IShip.IsAlive reports false. GCFlush drops the ship reference.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Simulations.Animations {
    internal class Dancing : IState {
        public bool IsComplete { get { return !ship.IsAlive; } }
        public bool SkipFlush { get; set; }
        private IShip ship;

        public Dancing(IShip ship) {
            this.ship = ship;
        }

        public void GCFlush() {
            ship = null;
        }

        public void Enter() { }
        public void Update(ref float elapsedTime) { }
    }
}
