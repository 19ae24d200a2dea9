/*
 * A state that stays incomplete while any active or alive board piece is a missile. While it
 * waits, it consumes all elapsed time so later states do not run in the same update.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    internal class WaitingForMissiles : IState
    {
        private ISimulation simulation;

        public bool IsComplete
        {
            get
            {
                // Rescans the whole board on every read, and needs Reset to have supplied a
                // non-null simulation first.
                for (var i = 0; i < simulation.Board.Pieces.Count; ++i)
                {
                    var boardPiece = simulation.Board.Pieces[i];
                    if (boardPiece.IsActive || boardPiece.IsAlive)
                    {
                        if (boardPiece.PieceType.IsMissile())
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            simulation = null;
        }

        public void Reset(ISimulation simulation)
        {
            this.simulation = simulation;
        }

        public void Enter()
        {
        }

        public void Update(ref float elapsedTime)
        {
            if (!IsComplete)
            {
                // Once no missiles remain, elapsedTime is left untouched for the next state.
                elapsedTime = 0;
            }
        }

        public override string ToString()
        {
            return string.Format("WaitingForMissiles");
        }
    }
}
