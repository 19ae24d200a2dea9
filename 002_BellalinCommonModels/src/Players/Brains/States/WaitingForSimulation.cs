/*
 * A state that waits until the simulation accepts input and also satisfies the constraint given to
 * Reset. While it waits, Update consumes all elapsed time, and with no simulation the state counts
 * as complete.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    internal class WaitingForSimulation : IState
    {
        private ISimulation simulation;
        private InputConstraint inputConstraint;

        public bool IsComplete
        {
            get
            {
                if (simulation == null)
                {
                    return true;
                }

                // CanTakeInput is checked first; the constraint can only narrow the result
                // further.
                var canAdvance = simulation.CanTakeInput;
                if (canAdvance)
                {
                    switch(inputConstraint)
                    {
                        case InputConstraint.BoardEmpty:
                            // BoardEmpty waits until the simulation is no longer clearing.
                            canAdvance = !simulation.IsClearing;
                            break;
                        case InputConstraint.NotAnimatingBoard:
                            // Also requires the simulation state to differ from its default value.
                            canAdvance = !simulation.Board.IsAddingRows && simulation.SimulationState != default(SimulationState);
                            break;
                        case InputConstraint.NotAnimating:
                            canAdvance = !simulation.IsAnimating;
                            // Constraint values without a case here rely on CanTakeInput alone.
                            break;
                    }
                }

                return canAdvance;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            simulation = null;
        }

        public void Reset(ISimulation simulation, InputConstraint inputConstraint)
        {
            this.simulation = simulation;
            this.inputConstraint = inputConstraint;
        }

        public void Enter()
        {
        }

        public void Update(ref float elapsedTime)
        {
            if (!IsComplete)
            {
                elapsedTime = 0;
            }
        }

        public override string ToString()
        {
            return string.Format("WaitingForSimulation {0}", simulation.Slot);
        }
    }
}
