/*
 * Wraps another command and adds an entrance animation. After an optional delay, Opacity eases up
 * to 1 over 0.5 seconds and XOffset eases from 10 down to 0 over 0.25 seconds. The constructor
 * calls Enter, which resets the timers, and Update advances them by the elapsed time. Id, string
 * arguments, state and Execute all pass straight through to the wrapped command.
 */
using Bellalin.Common.Models.Resources;
using System;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Commands
{
    public class AnimatedCommand : ICommand
    {
        readonly ICommand command;
        readonly float delay;

        float opacityTimer = 0.0f;
        float offsetTimer = 0.0f;
        float delayTimer = 0.0f;

        public AnimatedCommand(ICommand command, float delay)
        {
            this.command = command;
            this.delay = delay;
            Enter();
        }

        public float Opacity { get; set; }
        public float XOffset { get; set; }

        public StringId Id { get { return command.Id; } }
        public object[] GetStringArg { get { return this.InnerCommand.GetStringArg; } }

        public ICommand InnerCommand { get { return command; } }
        public bool IsTitleCommand { get; set; }

        public void Update(float elapsedTime)
        {
            // A delay of int.MaxValue freezes the animation, leaving Opacity and XOffset
            // unchanged.
            if (delay == int.MaxValue)
            {
                return;
            }

            if (delayTimer > 0)
            {
                delayTimer -= elapsedTime;
                if (delayTimer >= 0)
                {
                    return;
                }
                // Carries the time past the delay into the fades. Example: with 0.1 s of delay
                // left and 0.3 s elapsed, delayTimer becomes -0.2, so the fades advance by 0.2 s.
                elapsedTime = -delayTimer;
            }

            if (opacityTimer > 0)
            {
                opacityTimer -= elapsedTime;

                // At opacityTimer 0.5 this gives 0, and at 0 it gives 1; Math.Min caps the
                // overshoot on the last step.
                float opacity = CubicOut(0.5f - opacityTimer, 0.5f, 1, 0);
                Opacity = Math.Min(1, opacity);
            }

            if (offsetTimer > 0 && !IsTitleCommand)
            {
                offsetTimer -= elapsedTime;

                // Reverses the curve: at offsetTimer 0.25 the offset is 10, and at 0 it is 0.
                // Math.Max keeps the last step from going below 0.
                float xOffset = 10 - CubicOut(0.25f - offsetTimer, 0.25f, 10, 0);
                XOffset = Math.Max(0, xOffset);
            }
        }

        public CommandState GetCommandState()
        {
            return this.command.GetCommandState();
        }

        public void Execute()
        {
            command.Execute();
        }

        public void Enter()
        {
            opacityTimer = 0.5f;
            offsetTimer = 0.25f;
            delayTimer = delay;
        }

        public void SetController(IController controller)
        {
            // Only a wrapped ControllerCommand receives the controller; with any other command the
            // call does nothing.
            ControllerCommand controllerCommand = this.command as ControllerCommand;
            if (controllerCommand != null)
            {
                controllerCommand.Controller = controller;                
            }
        }

        /// <summary>
        /// Cubic ease-out maps t in 0..d onto b..b+c, moving fast at first and slowing near the
        /// end. Example: t 0.25, d 0.5, c 1 gives (0.5-1)^3+1 = 0.875.
        /// </summary>
        private float CubicOut(float t, float d, float c, float b)
        {
            t /= d;
            t--;
            return c * (t * t * t + 1) + b;
        }
    }
}
