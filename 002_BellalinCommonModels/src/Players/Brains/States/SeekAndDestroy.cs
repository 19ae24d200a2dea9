using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    /// <summary>
    /// Drives one move-then-fire plan as a chain of child states: a WaitingForShip for each action,
    /// followed by an Executing that applies it and waits out its delay.
    /// </summary>
    internal class SeekAndDestroy : IState
    {
        private BasePlayerBrain brain;

        private ISimulation simulation;

        private uint tick;
        private int lastColumn;

        private int destinationColumn;

        private int numberOfColumns;

        private bool isFromNetwork;

        private ActionType fireAction;

        private bool useSnapIfAvailable;

        IState currentState;
        IState nextState;

        public bool IsComplete { get; private set; }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            brain = null;
            simulation = null;

            if (currentState != null)
            {
                currentState.GCFlush();
                currentState = null;
            }

            if (nextState != null)
            {
                nextState.GCFlush();
                nextState = null;
            }            
        }

        /// <summary>
        /// Pooled object, so every field must be set here. fireAndMiss wins over fireAndWhiff, and
        /// both are ignored unless fire is true.
        /// </summary>
        public void Reset(BasePlayerBrain brain, ISimulation simulation, int destinationColumn, int numberOfColumns, bool isFromNetwork, bool fire, bool fireAndMiss, bool fireAndWhiff, bool useSnapIfAvailable, uint tick)
        {
            this.brain = brain;
            this.tick = tick;
            this.simulation = simulation;
            // -1 is never a real column, so the first AdvanceState can't mistake it for a repeated
            // position.
            lastColumn = -1;
            this.destinationColumn = destinationColumn;
            this.numberOfColumns = numberOfColumns;
            this.isFromNetwork = isFromNetwork;

            this.fireAction = fire ? fireAndMiss ? ActionType.FireAndMiss : fireAndWhiff ? ActionType.FireAndWhiff : ActionType.Fire : ActionType.None;
            this.useSnapIfAvailable = useSnapIfAvailable;

            IsComplete = false;
        }

        public void Enter()
        {
            float dummyTime = 0.0f;
            // Runs with no time so the first child state is created and entered at once; any child
            // that needs time then stops the loop.
            Update(ref dummyTime);
        }

        /// <summary>
        /// Keeps running child states within the given time. A child that finishes early hands back
        /// its leftover time, so several short steps can fit in one call.
        /// </summary>
        public void Update(ref float elapsedTime)
        {
            // Keep advancing the state until we are marked as complete (or we run out of time).
            while (!IsComplete)
            {
                // If our current state is set, process it.
                if (currentState != null)
                {
                    currentState.Update(ref elapsedTime);

                    // If our current state is complete, flush it and advance to our next state.
                    if (currentState.IsComplete)
                    {
                        currentState.GCFlush();
                        currentState = nextState;

                        // If there is another state lined up, early exit so it has a chance to run.
                        if (nextState != null)
                        {
                            nextState.Enter();
                            nextState = null;
                            // Loops straight back so the new child gets the same leftover time
                            // before anything else is decided.
                            continue;
                        }
                    }
                }

                // If we don't have a current state, then generate a new one.
                if (currentState == null)
                {
                    // AdvanceState returns false when the plan is done or a move needs a retry;
                    // both end this call.
                    if (!AdvanceState(ref elapsedTime))
                    {
                        break;
                    }
                }
                // Otherwise if our elapsed time is up then stop processing.
                else if (elapsedTime <= 0.0f)
                {
                    break;
                }
            }
        }

        public override string ToString()
        {
            return string.Format("SeekAndDestroy to {0} fire {1} at {2}", destinationColumn, fireAction, tick);
        }

        /// <summary>
        /// Given a system we don't currently have a state (because we just started/finished another state).
        /// 
        /// This method takes the current state of the world and decides what we should do, and its effect
        /// is the further processing of the state system until it can decide if that state is done or not.
        /// </summary>
        private bool AdvanceState(ref float elapsedTime)
        {
            // If somehow we our simulation is now cleared out, just bail right now.
            if (simulation == null)
            {
                IsComplete = true;
                return false;
            }

            // Reads the live ship column on every call, so outside moves are allowed for instead
            // of relying on a planned route.
            int currentColumn = simulation.Ship.Column;
            var difference = Math.Abs(destinationColumn - currentColumn);
            var directionOfTravel = Math.Sign(destinationColumn - currentColumn);
            // With 8 columns and a distance of 5, going the other way across the wrap is only 3
            // steps, so the direction flips.
            if (useSnapIfAvailable && difference > numberOfColumns / 2.0f)
            {
                // The snap action is actually going the wrong way, so switch us the other direction.
                directionOfTravel = directionOfTravel * -1;
            }
            var directionAction = directionOfTravel > 0 ? ActionType.MoveShipRight : ActionType.MoveShipLeft;

            // If we are not handling the case where we got to the column, move over.
            if (currentColumn != destinationColumn)
            {
                // The ship stayed in the same column after a move we issued, so the move was
                // refused. The time is used up and the move is tried again on the next update.
                if (lastColumn == currentColumn)
                {
                    // Invalid move, retry.
                    lastColumn = -1;
                    elapsedTime = 0.0f;
                    return false;
                }

                lastColumn = currentColumn;

                int newColumn;
                ActionType action;
                // A snap to the left edge is used when the target is column 0 and we aren't
                // already next to it, or when going right from the last column wraps round to 0.
                if (useSnapIfAvailable && ((destinationColumn == 0 && currentColumn != 1) || (currentColumn == numberOfColumns - 1 && directionOfTravel == 1)))
                {
                    // Snap to the left edge.
                    newColumn = 0;
                    action = ActionType.SnapLeft;
                }
                else if (useSnapIfAvailable && ((numberOfColumns - 1 == destinationColumn && currentColumn != numberOfColumns - 2) || (currentColumn == 0 && directionOfTravel == -1)))
                {
                    // Snap to the right edge.
                    newColumn = numberOfColumns - 1;
                    action = ActionType.SnapRight;
                }
                else
                {
                    // Adding numberOfColumns keeps the value positive before the modulo, so moving
                    // left from column 0 wraps to the last column.
                    newColumn = (currentColumn + directionOfTravel + numberOfColumns) % numberOfColumns;
                    action = directionAction;
                }

                // Move to the column.
                currentState = PoolManager.GetNewWaitingForShip(
                    brain,
                    simulation,
                    tick,
                    action,
                    isFromNetwork);
                currentState.Enter();

                // Then after we move to the column, wait for the move to complete before looking for more work to do
                nextState = PoolManager.GetNewExecuting(brain, tick, action, brain.GetDelayTime(action));
            }
            // Otherwise if we are supposed to fire, fire.
            else if (ActionType.None != fireAction)
            {
                // Fire.
                currentState = PoolManager.GetNewWaitingForShip(
                    brain,
                    simulation,
                    tick,
                    fireAction,
                    isFromNetwork);
                currentState.Enter();

                // Then after we fire, wait for the fire to complete before looking for more work to do
                nextState = PoolManager.GetNewExecuting(brain, tick, fireAction, brain.GetDelayTime(fireAction));
                // Cleared so the plan fires only once; the next pass sees the ship in place with
                // nothing to fire and completes.
                fireAction = ActionType.None;
            }
            // Otherwise we are done.
            else
            {
                IsComplete = true;
            }

            return !IsComplete;
        }
    }
}
