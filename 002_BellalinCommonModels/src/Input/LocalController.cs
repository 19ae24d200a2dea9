/*
 * Turns polled device state into edge-triggered input events, with subclasses supplying the raw
 * reads through GetControllerConnected, GetButtonDown and GetAxisRaw. Each TestForInput call
 * checks buttons and axes in a fixed order and uses the hadInput flags so that an event fires only
 * on a press that follows a release. Each input is mapped to a set of ActionType flags that
 * differs between gamepads and other devices. Update keeps TimeSinceLastInput counting between
 * polls, and TestForControllerConnected reports connect and disconnect transitions.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Input
{
    public abstract class LocalController : IController
    {
        /// <summary>
        /// Axis dead zone: a reading whose magnitude is below 0.7 counts as released, so -0.5
        /// produces nothing while -0.8 counts as a press.
        /// </summary>
        public const float Tolerance = 0.7f;
        /// <summary>
        /// One "was down on the previous poll" flag per InputType, indexed by the enum's integer
        /// value; every InputType passed in must cast to an index below 15.
        /// </summary>
        private readonly bool[] hadInput;
        /// <summary>
        /// Set when TestForInput produced events and consumed by the next Update.
        /// </summary>
        private bool inputChanged;

        public abstract PlatformType PlatformInputType { get; }
        protected abstract bool GetControllerConnected();
        protected abstract bool GetButtonDown(InputType inputType);
        protected abstract float GetAxisRaw(InputType inputType);

        protected LocalController(ControllerId id)
        {
            this.Id = id;
            this.hadInput = new bool[15];
            this.Rumbler = NullRumbler.Instance;
        }

        #region IController Members

        public virtual ControllerId Id { get; protected set; }
        public bool IsConnected { get; private set; }
        public bool IsHost { get; set; }
        public bool IsJoining { get; set; }
        public float TimeSinceLastInput { get; protected set; }
        public IRumbler Rumbler { get; set; }
        public IControllerConnection ControllerConnection { get; set; }
        public IController LinkedController { get; private set; }

        private InputType DropOutButton
        {
            // Releasing this button emits StopDropout: Back on gamepads, B on other devices.
            get { return ControllerIdHelpers.IsGamepad(this.Id) ? InputType.BackButton : InputType.BButton; }
        }

        private InputType PauseButton
        {
            // Releasing this button emits StopLongPause: Start on gamepads, Back on other devices.
            get { return ControllerIdHelpers.IsGamepad(this.Id) ? InputType.StartButton : InputType.BackButton; }
        }
        /// <summary>
        /// If the last TestForInput produced events, the timer stays at 0 for this frame instead of
        /// gaining elapsedTime.
        /// </summary>
        public virtual void Update(float elapsedTime)
        {
            if (this.inputChanged)
            {
                this.TimeSinceLastInput = 0;
                this.inputChanged = false;
                return;
            }

            this.TimeSinceLastInput += elapsedTime;
        }

        public List<InputEventArgs> TestForInput()
        {
            var input = new List<InputEventArgs>();

            TestInputButton(InputType.StartButton, input);
            TestInputButton(InputType.BackButton, input);
            TestInputButton(InputType.AButton, input);
            TestInputButton(InputType.YButton, input);
            TestInputButton(InputType.XButton, input);
            TestInputButton(InputType.BButton, input);

            // Triggers and bumpers are checked separately but map to the same actions, so pushing
            // both in one poll yields two events.
            CheckForAxisInput(input, InputType.LeftTrigger, InputType.RightTrigger);
            CheckForAxisInput(input, InputType.LeftBumper, InputType.RightBumper);

            // The vertical axis is read only while the horizontal one is inside the dead zone. A
            // diagonal therefore yields only a horizontal event and leaves the up and down flags
            // as they were.
            if (!CheckForAxisInput(input, InputType.LeftArrow, InputType.RightArrow))
            {
                CheckForAxisInput(input, InputType.UpArrow, InputType.DownArrow);
            }

            TestInputButton(InputType.JumpToTitleCheatCode, input);

            // Any event resets the idle timer now and tells Update not to add this frame's time.
            if (input.Count > 0)
            {
                this.inputChanged = true;
                this.TimeSinceLastInput = 0;
            }

            return input;
        }

        /// <summary>
        /// Returns true only when the connection state differs from the previous call. IsConnected
        /// starts false, so the first poll of an already connected device reports true.
        /// </summary>
        public bool TestForControllerConnected()
        {
            var oldValue = this.IsConnected;
            this.IsConnected = this.GetControllerConnected();
            return oldValue != this.IsConnected;
        }

        public bool Equals(IController other)
        {
            if (other == null)
            {
                return false;
            }

            // Controllers are equal when their Ids match, whatever their concrete type.
            return this.Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            var other = obj as IController;
            return other != null && this.Equals(other);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #endregion

        /// <summary>
        /// A press yields its mapped actions once and then stays silent while held. On release, the
        /// drop-out and pause buttons emit a stop event if they had been down, so a held press of
        /// either is followed by a matching stop event; the flag is then cleared.
        /// </summary>
        private void TestInputButton(InputType inputType, List<InputEventArgs> input)
        {
            if (this.GetButtonDown(inputType))
            {
                if (!this.HadInput(inputType))
                {
                    var actionType = this.GetActionsFor(inputType);
                    input.Add(new InputEventArgs(this, 0, actionType, InputConstraint.None));
                    this.SetHadInput(inputType, true);
                }
            }
            else
            {
                if (inputType == DropOutButton && HadInput(inputType))
                {
                    input.Add(new InputEventArgs(this, 0, ActionType.StopDropout, InputConstraint.None));
                }
                if (inputType == PauseButton && HadInput(inputType))
                {
                    input.Add(new InputEventArgs(this, 0, ActionType.StopLongPause, InputConstraint.None));
                }
                this.SetHadInput(inputType, false);
            }
        }

        /// <summary>
        /// A negative reading activates inputType1 and clears inputType2, and any other reading
        /// does the reverse. Flipping the stick from -0.9 to 0.9 therefore emits the second action
        /// without passing through the dead zone.
        /// </summary>
        private void TestInputAxis(float axisRaw, InputType inputType1, InputType inputType2, List<InputEventArgs> input)
        {
            if (axisRaw < 0)
            {
                if (!this.HadInput(inputType1))
                {
                    this.SetHadInput(inputType1, true);
                    input.Add(new InputEventArgs(this, 0, GetActionsFor(inputType1), InputConstraint.None));
                }

                if (this.HadInput(inputType2))
                {
                    this.SetHadInput(inputType2, false);
                }
            }
            else
            {
                if (!this.HadInput(inputType2))
                {
                    this.SetHadInput(inputType2, true);
                    input.Add(new InputEventArgs(this, 0, GetActionsFor(inputType2), InputConstraint.None));
                }

                if (this.HadInput(inputType1))
                {
                    this.SetHadInput(inputType1, false);
                }
            }
        }

        /// <summary>
        /// Reads only input1's axis; input2 names the positive direction of the same axis. Returns
        /// whether the axis was outside the dead zone, and when it was not, clears both direction
        /// flags so the next push fires again.
        /// </summary>
        private bool CheckForAxisInput(List<InputEventArgs> input, InputType input1, InputType input2)
        {
            var axisRaw = GetAxisRaw(input1);
            if (Math.Abs(axisRaw) < Tolerance)
            {
                this.SetHadInput(input1, false);
                this.SetHadInput(input2, false);
                return false;
            }

            TestInputAxis(axisRaw, input1, input2, input);
            return true;
        }

        private bool HadInput(InputType inputType)
        {
            return hadInput[(int)inputType];
        }

        private void SetHadInput(InputType inputType, bool value)
        {
            hadInput[(int)inputType] = value;
        }

        /// <summary>
        /// Maps a physical input to a combination of ActionType flags, some chosen by device kind;
        /// an input with no case throws ArgumentOutOfRangeException.
        /// </summary>
        private ActionType GetActionsFor(InputType inputType)
        {
            switch (inputType)
            {
                case InputType.StartButton:
                    return ActionType.Pause;
                case InputType.LeftArrow:
                    return ActionType.MoveShipLeft | ActionType.MenuLeft;
                case InputType.RightArrow:
                    return ActionType.MoveShipRight | ActionType.MenuRight;
                case InputType.BackButton:
                    return ControllerIdHelpers.IsGamepad(this.Id)
                        ? ActionType.StartDropout | ActionType.CloseMenu | ActionType.OpenProfile
                        : ActionType.Pause | ActionType.CloseMenu;
                case InputType.DownArrow:
                    return ActionType.MenuDown;
                case InputType.UpArrow:
                    var upActions = ActionType.MenuUp;

                    // On non-gamepad devices, up also means Fire.
                    if (!ControllerIdHelpers.IsGamepad(this.Id))
                    {
                        upActions |= ActionType.Fire;
                    }

                    return upActions;
                case InputType.AButton:
                    return ActionType.Fire | ActionType.SetReady | ActionType.SelectOption;
                case InputType.YButton:
                    return ActionType.Change;
                case InputType.XButton:
                    return ActionType.ChangeHandicap;
                case InputType.BButton:
                    var buttons = ActionType.CloseMenu | ActionType.ResetPuzzle;

                    // On non-gamepad devices, B also starts drop-out, matching DropOutButton.
                    if (!ControllerIdHelpers.IsGamepad(this.Id))
                    {
                        buttons |= ActionType.StartDropout;
                    }
                    
                    return buttons;
                case InputType.RightTrigger:
                    return ActionType.SnapRight | ActionType.NextWorld | ActionType.PageDown;
                case InputType.LeftTrigger:
                    return ActionType.SnapLeft | ActionType.PreviousWorld | ActionType.PageUp;
                case InputType.RightBumper:
                    return ActionType.SnapRight | ActionType.NextWorld | ActionType.PageDown;
                case InputType.LeftBumper:
                    return ActionType.SnapLeft | ActionType.PreviousWorld | ActionType.PageUp;
                case InputType.JumpToTitleCheatCode:
                    return ActionType.JumpToTitle;
            }

            throw new ArgumentOutOfRangeException("inputType");
        }
    }
}
