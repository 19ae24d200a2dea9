/*
 * Shared base for player brains: every action a brain decides on becomes a state queued on one
 * StateManager, and derived brains advance that queue from Think by calling StateManager.Update.
 * The Enqueue helpers build pooled states through PoolManager. For network players they put extra
 * waiting states ahead of execution, and each executing state carries the delay from GetDelayTime,
 * which derived brains can override. Clear empties the queue, and Dispose calls the overridable
 * Dispose(bool) so subclasses can release what they hold, such as event subscriptions.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains
{
    public abstract class BasePlayerBrain : IPlayerBrain
    {
        /// <summary>
        /// The Id is the player's character index as text, so two brains for the same character
        /// index share an Id.
        /// </summary>
        public string Id
        {
            get
            {
                return Player.CharacterIndex.ToString();
            }
        }
        /// <summary>
        /// Queue of pending states. Only this class sets it, and derived brains fill it through the
        /// helpers below and read Count to see when it has run dry, as AIPathingBrain does before
        /// planning again.
        /// </summary>
        internal StateManager<IState> StateManager { get; private set; }
        protected IPlayer Player { get; private set; }
        protected ISimulation Simulation { get; set; }

        /// <summary>
        /// Passes the input straight to the player, with testingOnly unchanged, and returns
        /// whatever action the player gives back.
        /// </summary>
        public ActionType RaiseInputDetected(uint tick, ActionType action, bool testingOnly)
        {
            return Player.TakeAction(tick, action, testingOnly);
        }

        protected BasePlayerBrain(IPlayer player)
        {
            Player = player;

            StateManager = new StateManager<IState>();
        }

        /// <summary>
        /// A round change always empties the queue. For a network player any other reason leaves
        /// its queued states in place.
        /// </summary>
        public virtual void Clear(PlayerClearReason clearReason)
        {
            if (clearReason == PlayerClearReason.RoundChange ||
                Player.PlayerType != PlayerType.Network)
            {
                StateManager.Clear();
            }
        }

        public abstract void SetSimulation(ISimulation simulation, int? position);
        public abstract void Think(float elapsedTime);

        public virtual void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex)
        {
        }

        /// <summary>
        /// Standard dispose pattern: Dispose(true) does the work, and SuppressFinalize tells the
        /// runtime that no finalizer run is needed afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Base brains execute with no added delay. AIPathingBrain overrides this to add its
        /// post-move, post-fire and random delays.
        /// </summary>
        public virtual float GetDelayTime(ActionType action)
        {
            return 0.0f;
        }

        protected virtual void Dispose(bool isBeforeFinalize)
        {
        }

        /// <summary>
        /// A network player gets three states in this order: a wait on the simulation under the
        /// given input constraint, a wait on the ship (skipped for ActionType.None), and then the
        /// executing state. Other players get only the executing state.
        /// </summary>
        protected void EnqueueAction(uint tick, ActionType actionType, InputConstraint inputConstraint)
        {
            if (Player.PlayerType == PlayerType.Network)
            {
                StateManager.Enqueue(PoolManager.GetNewWaitingForSimulation(Simulation, inputConstraint));
                if (ActionType.None != actionType)
                {
                    StateManager.Enqueue(PoolManager.GetNewWaitingForShip(this, Simulation, tick, actionType, true));
                }
            }
            StateManager.Enqueue(PoolManager.GetNewExecuting(this, tick, actionType, GetDelayTime(actionType)));
        }

        /// <summary>
        /// Moves and fires always queue a ship wait before the executing state. The last argument
        /// of the wait says whether the player is networked.
        /// </summary>
        protected void EnqueueMove(uint tick, ActionType movementType)
        {
            StateManager.Enqueue(PoolManager.GetNewWaitingForShip(this, Simulation, tick, movementType, Player.PlayerType == PlayerType.Network));
            StateManager.Enqueue(PoolManager.GetNewExecuting(this, tick, movementType, GetDelayTime(movementType)));
        }

        protected void EnqueueFire(uint tick)
        {
            StateManager.Enqueue(PoolManager.GetNewWaitingForShip(this, Simulation, tick, ActionType.Fire, Player.PlayerType == PlayerType.Network));
            StateManager.Enqueue(PoolManager.GetNewExecuting(this, tick, ActionType.Fire, GetDelayTime(ActionType.Fire)));
        }

        /// <summary>
        /// All parameters go unchanged into one pooled seek-and-destroy state, together with
        /// whether the player is networked. Both column moves and move-then-fire pass through here.
        /// </summary>
        protected void EnqueueSeekAndDestroy(int destinationColumn, int numberOfColumns, bool fire, bool fireAndMiss, bool fireAndWhiff, bool useSnapIfAvailable, uint tick)
        {
            StateManager.Enqueue(PoolManager.GetNewSeekAndDestroy(
                                                this,
                                                Simulation,
                                                destinationColumn,
                                                numberOfColumns,
                                                Player.PlayerType == PlayerType.Network,
                                                fire,
                                                fireAndMiss,
                                                fireAndWhiff,
                                                useSnapIfAvailable,
                                                tick));
        }


        protected void EnqueueNewRandomColumnMovement(
                                        Random random,
                                        int initialColumnIndex,
                                        float firstRandomMovementProbability,
                                        float secondaryRandomMovementProbability,
                                        bool useSnapIfAvailable,
                                        uint tick)
        {
            // NextDouble lies in [0, 1), so a probability of 0 never moves and 1 always moves.
            // With 0.3, about three calls in ten add a random detour.
            if (random.NextDouble() >= firstRandomMovementProbability)
            {
                return;
            }
            DoRandomMovement(random, initialColumnIndex, secondaryRandomMovementProbability, useSnapIfAvailable, tick);
        }

        private void DoRandomMovement(
                                        Random random,
                                        int initialColumnIndex,
                                        float secondaryRandomMovementProbability,
                                        bool useSnapIfAvailable,
                                        uint tick)
        {
            // Draws until it gets a column other than the starting one, so the board needs at
            // least two columns or the loop never ends. On a 7-column board starting at column 3,
            // each draw has a 6 in 7 chance of being kept.
            int destinationColumn;
            do
            {
                destinationColumn = random.Next(Simulation.Board.NumberOfColumns);
            }
            while (destinationColumn == initialColumnIndex);

            // The move is queued without firing, missing or whiffing.
            EnqueueSeekAndDestroy(destinationColumn, Simulation.Board.NumberOfColumns, false, false, false, useSnapIfAvailable, tick);
            // Each hop starts from the column just chosen. With a secondary probability of 0.5,
            // one extra hop follows half the time, two follow a quarter of the time, and so on.
            if (random.NextDouble() < secondaryRandomMovementProbability)
            {
                DoRandomMovement(random, destinationColumn, secondaryRandomMovementProbability, useSnapIfAvailable, tick);
            }
        }
    }
}
