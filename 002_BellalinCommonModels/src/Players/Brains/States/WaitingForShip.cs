/*
 * A state that blocks the brain's state machine until the ship can perform an action. Enter and
 * every Update re-evaluate completion, and Update consumes all elapsed time while the state is
 * incomplete.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    internal class WaitingForShip : IState
    {
        ActionType action;
        BasePlayerBrain brain;
        ISimulation simulation;
        uint tick;

        bool isComplete;
        bool waitForSimulation;

        public bool IsComplete
        {
            get { return isComplete; }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            brain = null;
            simulation = null;
        }

        public void Reset(BasePlayerBrain brain, ISimulation simulation, uint tick, ActionType action, bool waitForSimulation)
        {
            this.brain = brain;
            this.isComplete = false;
            this.simulation = simulation;
            this.tick = tick;
            this.action = action;
            this.waitForSimulation = waitForSimulation;
        }

        public void Enter()
        {
            UpdateIsComplete();
        }

        public void Update(ref float elapsedTime)
        {
            UpdateIsComplete();
            if (!IsComplete)
            {
                elapsedTime = 0;
            }
        }

        public override string ToString()
        {
            return string.Format("WaitingForShip {0}", action);
        }

        private void UpdateIsComplete()
        {
            // A missing simulation or ship ends the wait instead of blocking forever.
            if (simulation == null || simulation.Ship == null)
            {
                isComplete = true;
            }
            else if (waitForSimulation)
            {
                // In this mode the input is raised on each check, with a final argument of true,
                // until the brain returns the same action type.
                var actionType = brain.RaiseInputDetected(tick, action, true);
                isComplete = actionType == action;
            }
            else
            {
                // Only plain Fire checks CanFire; every other action, including other fire
                // variants, checks CanMove.
                if (ActionType.Fire == action)
                {
                    isComplete = simulation.Ship.CanFire;
                }
                else
                {
                    isComplete = simulation.Ship.CanMove;
                }
            }
        }
    }
}
