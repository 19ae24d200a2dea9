/*
 * Runs human-driven seats, whether local or network. It subscribes to the input manager's
 * InputDetected event and turns each input meant for its player into queued states through the
 * base helpers, while Think advances that queue. Think also runs two timers that input resets: one
 * turns an idle local player into a robot after TimeTillRevertToRobot, and the other calls
 * Simulation.OfferHint after TimeTillHint while hints are on. Network input can carry several
 * actions at once and each is queued, while local input queues only its first match in a fixed
 * order. Dispose detaches the event handler.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.Brains
{
    internal class LocalBrain : BasePlayerBrain
    {
        /// <summary>
        /// Movement flags checked one by one for network input, so a combined input queues every
        /// move it contains, in this order.
        /// </summary>
        private static readonly ActionType[] MovementTypes =
        {
            ActionType.MoveShipLeft,
            ActionType.MoveShipRight,
            ActionType.SnapLeft,
            ActionType.SnapRight
        };
        private readonly IInputManager inputManager;
        private readonly LocalPlayerSettings localPlayerSettings;
        private float timeSinceLastInput, timeTillHint;

        public LocalBrain(IPlayer player, IInputManager inputManager, LocalPlayerSettings localPlayerSettings)
            : base(player)
        {
            this.inputManager = inputManager;
            this.localPlayerSettings = localPlayerSettings;
            // From here on the input manager holds a reference to this brain, until Dispose
            // unsubscribes.
            this.inputManager.InputDetected += OnInputDetected;
        }
        public override void SetSimulation(ISimulation simulation, int? position)
        {
            Simulation = simulation;
            // A ship is added only when the simulation is not already actively playing. A null
            // position is passed on as -1.
            if (!Simulation.IsActivelyPlaying)
            {
                Simulation.AddShip(position.HasValue ? position.Value : -1);
            }

            timeSinceLastInput = 0;
        }
        public override void Think(float elapsedTime)
        {
            StateManager.Update(elapsedTime);

            // Idle time grows only while reverting is enabled and play is active. Otherwise it is
            // held at zero, so time outside play never counts toward the switch.
            if (localPlayerSettings.ShouldRevertToRobot && Simulation.IsActivelyPlaying)
            {
                timeSinceLastInput += elapsedTime;

                // Only a Local player is switched. A Network player's idle time still grows but
                // never converts it.
                if (timeSinceLastInput > localPlayerSettings.TimeTillRevertToRobot && Player.PlayerType == PlayerType.Local)
                {
                    Player.MakeRobot();
                }
            }
            else
            {
                timeSinceLastInput = 0;
            }

            // The hint timer runs only during active play with hints on. After each hint it
            // restarts, so hints repeat every TimeTillHint seconds until input resets the timer.
            if (Simulation.IsActivelyPlaying && Simulation.AreHintsEnabled)
            {
                timeTillHint += elapsedTime;
                if (timeTillHint > localPlayerSettings.TimeTillHint)
                {
                    timeTillHint = 0;
                    Simulation.OfferHint();
                }
            }
            else 
            {
                timeTillHint = 0;
            }
        }

        protected override void Dispose(bool isBeforeFinalize)
        {
            inputManager.InputDetected -= OnInputDetected;
        }

        private void OnInputDetected(object sender, InputEventArgs e)
        {
            // Drops input from any controller other than the player's own or its linked
            // controller, and any input for a player type that is not human.
            if ((!Player.LocalController.Equals(e.Controller) && !Player.LocalController.Equals(e.Controller.LinkedController)) || !Player.PlayerType.IsHuman())
            {
                return;
            }

            // This reads as Simulation == null || ((!CanTakeInput || IsHandled) && not Network). A
            // network player's input is therefore accepted even when the simulation refuses input
            // or the event was already handled.
            if ((Simulation == null) ||
                (!Simulation.CanTakeInput || e.IsHandled) && Player.PlayerType != PlayerType.Network)
            {
                return;
            }

            var inputType = e.InputType;
            var isNetworkInput = Player.PlayerType == PlayerType.Network;

            // Column actions jump straight to a column: ActOnColumn1 to ActOnColumn7 map to
            // indices 0 to 6, and any other column flag leaves the destination at 0.
            if (inputType.Matches(ActionType.ActOnColumn))
            {
                var numberOfColumns = Simulation.Board.NumberOfColumns;
                var destinationColumn = 0;

                switch (inputType & ActionType.ActOnColumn)
                {
                    case ActionType.ActOnColumn1:
                        destinationColumn = 0;
                        break;
                    case ActionType.ActOnColumn2:
                        destinationColumn = 1;
                        break;
                    case ActionType.ActOnColumn3:
                        destinationColumn = 2;
                        break;
                    case ActionType.ActOnColumn4:
                        destinationColumn = 3;
                        break;
                    case ActionType.ActOnColumn5:
                        destinationColumn = 4;
                        break;
                    case ActionType.ActOnColumn6:
                        destinationColumn = 5;
                        break;
                    case ActionType.ActOnColumn7:
                        destinationColumn = 6;
                        break;
                    default:
                        break;
                }

                // The fire argument evaluates as (state is Playing | networked) && input has Fire,
                // because | binds tighter than &&. Snapping is requested only for network input.
                EnqueueSeekAndDestroy(
                                        destinationColumn,
                                        numberOfColumns,
                                        Simulation.SimulationState == SimulationState.Playing | isNetworkInput && inputType.Matches(ActionType.Fire),
                                        inputType.Matches(ActionType.FireAndMiss),
                                        inputType.Matches(ActionType.FireAndWhiff),
                                        isNetworkInput,
                                        e.Tick);
                timeSinceLastInput = 0;
                timeTillHint = 0;
                return;
            }

            // Network input resets both timers and queues every action its flags contain: moves
            // first, then fire, then puzzle reset. A bare None input still queues a None action,
            // which EnqueueAction runs without a ship wait.
            if (isNetworkInput)
            {
                timeSinceLastInput = 0;
                timeTillHint = 0;
                for (var i = 0; i < MovementTypes.Length; i++)
                {
                    if (inputType.Matches(MovementTypes[i]))
                    {
                        EnqueueMove(e.Tick, MovementTypes[i]);
                    }
                }

                if (inputType.Matches(ActionType.Fire))
                {
                    EnqueueFire(e.Tick);
                }

                if (inputType.Matches(ActionType.ResetPuzzle))
                {
                    EnqueueAction(e.Tick, ActionType.ResetPuzzle, e.InputConstraint);
                }

                if (ActionType.None == inputType)
                {
                    EnqueueAction(e.Tick, ActionType.None, e.InputConstraint);
                }
            }
            else
            {
                // Local input resets the idle timer on any input, but only Fire resets the hint
                // timer. One action is queued: the first match among fire, right, left, snap right
                // and snap left, and anything else goes to EnqueueAction unchanged.
                timeSinceLastInput = 0;

                if (inputType.Matches(ActionType.Fire))
                {
                    timeTillHint = 0;
                }

                if (inputType.Matches(ActionType.Fire))
                {
                    EnqueueFire(e.Tick);
                    return;
                }

                if (inputType.Matches(ActionType.MoveShipRight))
                {
                    EnqueueMove(e.Tick, ActionType.MoveShipRight);
                    return;
                }

                if (inputType.Matches(ActionType.MoveShipLeft))
                {
                    EnqueueMove(e.Tick, ActionType.MoveShipLeft);
                    return;
                }

                if (inputType.Matches(ActionType.SnapRight))
                {
                    EnqueueMove(e.Tick, ActionType.SnapRight);
                    return;
                }

                if (inputType.Matches(ActionType.SnapLeft))
                {
                    EnqueueMove(e.Tick, ActionType.SnapLeft);
                    return;
                }

                EnqueueAction(e.Tick, inputType, e.InputConstraint);
            }
        }
    }
}
