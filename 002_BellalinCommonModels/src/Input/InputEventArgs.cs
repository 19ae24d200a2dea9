/*
 * Describes one input action raised by a controller: the source controller, a tick, the combined
 * action flags and a constraint, all fixed at construction. Local controllers pass tick 0, while
 * network controllers pass the tick they were scheduled for.
 */
namespace Bellalin.Common.Models.Input
{
    using System;

    public sealed class InputEventArgs : EventArgs
    {
        #region Constructor and Destructor

        public InputEventArgs(IController controller, uint tick, ActionType inputType, InputConstraint inputConstraint)
        {
            Controller = controller;
            Tick = tick;
            InputType = inputType;
            InputConstraint = inputConstraint;
        }

        #endregion

        #region Fields

        public readonly IController Controller;
        public readonly uint Tick;
        public readonly ActionType InputType;
        public readonly InputConstraint InputConstraint;

        #endregion

        #region Properties

        /// <summary>
        /// The only mutable member, settable by any handler that receives the event.
        /// </summary>
        public bool IsHandled { get; set; }

        #endregion
    }
}
