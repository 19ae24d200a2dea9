/*
 * Empties a board on entry and, in the same step, clears the player and the stalemate tracker. It
 * then idles until the board reports IsEmpty. Reset must supply these collaborators before Enter
 * runs.
 */
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Simulations.States {
    internal class Clearing : IState {
        /// <summary>
        /// Completion is read from the board on each check, so this state ends as soon as
        /// IBoard.IsEmpty turns true. Update does nothing itself.
        /// </summary>
        public bool IsComplete { get { return board.IsEmpty; } }
        public bool SkipFlush { get; set; }
        private IBoard board;
        private IPlayer player;
        private SimulationStalemate simulationStalemate;
        private ISoundPlayer soundPlayer;
        private bool clearForRespawn;

        public void GCFlush() {
            board = null;
            player = null;
            simulationStalemate = null;
            soundPlayer = null;
        }

        public void Reset(IBoard board, IPlayer player, SimulationStalemate simulationStalemate,
            ISoundPlayer soundPlayer, bool clearForRespawn) {
            this.board = board;
            this.player = player;
            this.simulationStalemate = simulationStalemate;
            this.soundPlayer = soundPlayer;
            this.clearForRespawn = clearForRespawn;
        }

        public void Enter() {
            board.Clear();
            // clearForRespawn chooses the clear reason: true gives ForRespawn and false gives
            // Reset.
            player.Clear(clearForRespawn ? PlayerClearReason.ForRespawn : PlayerClearReason.Reset);
            simulationStalemate.Clear();
        }

        public void Update(ref float elapsedTime) { }
    }
}
