/*
 * Reads one controller's state through Unity's Input Manager, using axis and button names built
 * from the controller name plus fixed suffixes. Directional reads fall back from a first axis to a
 * second when the first is weaker than 0.7. For gamepads they can fall back again to a third.
 * Buttons map each InputType to one named button, except JumpToTitleCheatCode, which checks a held
 * combination. Update advances the Rumbler before the base update, and connection status comes
 * from the optional ControllerConnection.
 */
using System;

namespace Bellalin.Unity.Assets.Input
{
    using Bellalin.Common.Models.Input;
    using UnityEngine;

    using Input = UnityEngine.Input;

    public class UnityController : LocalController
    {
        /// <summary>
        /// All names are built once in the constructor; a name of "P1" gives "P1-Horizontal1". Each
        /// must exist in the Input Manager, or Unity's Input calls throw.
        /// </summary>
        private readonly string horizontal1AxisName;

        private readonly string horizontal2AxisName;

        private readonly string horizontal3AxisName;

        private readonly string vertical1AxisName;

        private readonly string vertical2AxisName;

        private readonly string vertical3AxisName;

        private readonly string startGameAxisName;

        private readonly string backGameAxisName;

        private readonly string fireAxisName;

        private readonly string changeAxisName;

        private readonly string cancelAxisName;

        private readonly string triggerAxisName;

        private readonly string bumperAxisName;

        private readonly PlatformType platformType;

        private string settingsAxisName;

        public UnityController(ControllerId id, string name, PlatformType platformType)
            : base(id)
        {
            this.platformType = platformType;
            this.horizontal1AxisName = string.Format("{0}-Horizontal1", name);
            this.horizontal2AxisName = string.Format("{0}-Horizontal2", name);
            this.horizontal3AxisName = string.Format("{0}-Horizontal3", name);
            this.vertical1AxisName = string.Format("{0}-Vertical1", name);
            this.vertical2AxisName = string.Format("{0}-Vertical2", name);
            this.vertical3AxisName = string.Format("{0}-Vertical3", name);
            this.startGameAxisName = string.Format("{0}-Start", name);
            this.backGameAxisName = string.Format("{0}-Back", name);
            this.fireAxisName = string.Format("{0}-Fire", name);
            this.changeAxisName = string.Format("{0}-Change", name);
            this.settingsAxisName = string.Format("{0}-Settings", name);
            this.cancelAxisName = string.Format("{0}-Cancel", name);
            this.triggerAxisName = string.Format("{0}-Trigger", name);
            this.bumperAxisName = string.Format("{0}-Bumper", name);
        }

        public override PlatformType PlatformInputType
        {
            get { return this.platformType; }
        }

        public override void Update(float elapsedTime)
        {
            // Advances rumble by the same elapsed time before the base class processes input.
            this.Rumbler.Update(elapsedTime);
            base.Update(elapsedTime);
        }

        protected override bool GetControllerConnected()
        {
            // With no connection object the controller counts as connected; otherwise IsConnected
            // decides.
            return this.ControllerConnection == null || this.ControllerConnection.IsConnected;
        }

        protected override float GetAxisRaw(InputType inputType)
        {
            string joyName;
            string gpName;
            string mkbName;
            bool mkbNeg = false;
            switch (inputType)
            {
                // Left and Right return the same raw value, so direction lies only in its sign.
                case InputType.LeftArrow:
                case InputType.RightArrow:
                    joyName = this.horizontal1AxisName;
                    gpName = this.horizontal2AxisName;
                    mkbName = this.horizontal3AxisName;
                    break;
                case InputType.UpArrow:
                case InputType.DownArrow:
                    joyName = this.vertical1AxisName;
                    gpName = this.vertical2AxisName;
                    mkbName = this.vertical3AxisName;
                    break;
                // Triggers and bumpers read a single axis with no fallback.
                case InputType.LeftTrigger:
                case InputType.RightTrigger:
                    joyName = this.triggerAxisName;
                    gpName = null;
                    mkbName = null;
                    break;
                case InputType.LeftBumper:
                case InputType.RightBumper:
                    joyName = this.bumperAxisName;
                    gpName = null;
                    mkbName = null;
                    break;
                default:
                    // Button InputTypes are rejected here; they belong to GetButtonDown.
                    throw new ArgumentOutOfRangeException("inputType", "InputType is not a valid axis input");
            }

            // The first axis is kept if its magnitude reaches 0.7. For example, 0.8 is returned
            // as-is, while 0.3 is replaced by the second axis. The third is read only for a
            // gamepad Id and only when the second also stays below 0.7. Readings are replaced,
            // never combined.
            var axis = Input.GetAxisRaw(joyName);
            if (Math.Abs(axis) < 0.7f && gpName != null)
            {
                axis = Input.GetAxisRaw(gpName) * (mkbNeg ? -1 : 1);
                if (ControllerIdHelpers.IsGamepad(this.Id) && Math.Abs(axis) < 0.7f && mkbName != null)
                {
                    axis = Input.GetAxisRaw(mkbName);
                }
            }

            return axis;
        }

        /// <summary>
        /// Input.GetButton is true on every frame the button is held, not only the frame it goes
        /// down.
        /// </summary>
        protected override bool GetButtonDown(InputType inputType)
        {
            string buttonName;
            switch (inputType)
            {
                case InputType.StartButton:
                    buttonName = this.startGameAxisName;
                    break;
                case InputType.BackButton:
                    buttonName = this.backGameAxisName;
                    break;
                case InputType.AButton:
                    buttonName = this.fireAxisName;
                    break;
                case InputType.YButton:
                    buttonName = this.changeAxisName;
                    break;
                case InputType.XButton:
                    buttonName = this.settingsAxisName;
                    break;
                case InputType.BButton:
                    buttonName = this.cancelAxisName;
                    break;
                // The cheat code has no button of its own and is reported true only while its
                // combination is held.
                case InputType.JumpToTitleCheatCode:
                    return this.TestForCheatCode();
                default:
                    throw new ArgumentOutOfRangeException("inputType", "InputType is not a valid button input");
            }

            return Input.GetButton(buttonName);
        }

        private bool TestForCheatCode()
        {
            // All four must hold at once: bumper magnitude above 0.9, the settings and change
            // buttons down, and the first vertical axis above 0.9 in either direction.
            return Math.Abs(Input.GetAxisRaw(this.bumperAxisName)) > 0.9f && Input.GetButton(this.settingsAxisName)
                   && Input.GetButton(this.changeAxisName)
                   && Math.Abs(Input.GetAxisRaw(this.vertical1AxisName)) > 0.9f;
        }
    }
}
