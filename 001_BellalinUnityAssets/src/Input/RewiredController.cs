/*
 * Adapts a Rewired player to the LocalController base, turning InputType requests into Rewired
 * axis and button reads. Each instance claims the next Rewired player index.
 * GetControllerConnected scans that player's joysticks and sets the connection flag, which
 * GetAxisRaw and GetButtonDown check first. The same scan sets the PlatformType that
 * PlatformInputType returns. Vibration goes through a RewiredRumbler on the same player, which
 * Update advances before the base update.
 */
namespace Bellalin.Unity.Assets.Input
{
    using System;
    using Bellalin.Common.Models.Input;
    using Rewired;

    public class RewiredController : LocalController
    {
        /// <summary>
        /// Shared by all instances and incremented in every constructor, so the first controller
        /// built uses Rewired player 0, the second player 1, and so on; construction order fixes
        /// the mapping.
        /// </summary>
        private static int PlayerId = 0;

        /// <summary>
        /// Rewired axis indices for GetAxisRaw: horizontal arrows read axis 0, vertical arrows axis
        /// 1, and all triggers and bumpers axis 2.
        /// </summary>
        private readonly int horizontal1AxisName = 0;
        private readonly int horizontal2AxisName = -1;
        private readonly int horizontal3AxisName = -1;

        private readonly int vertical1AxisName = 1;
        private readonly int vertical2AxisName = -1;
        private readonly int vertical3AxisName = -1;

        private readonly int triggerAxisName = 2;

        /// <summary>
        /// platformType is the fallback given at construction; currentControllerType starts equal
        /// to it and is overwritten when a joystick scan recognises a device.
        /// </summary>
        private readonly PlatformType platformType;
        private readonly Player player;
        private PlatformType currentControllerType;
        /// <summary>
        /// Written only by GetControllerConnected on the path where ControllerConnection is null;
        /// while false, axis and button reads return 0 and false.
        /// </summary>
        private bool isConnected;

        /// <summary>
        /// Compared with each connected joystick's hardwareTypeGuid to pick a PlatformType.
        /// </summary>
        private static readonly Guid Xbox360 = new Guid(3611964686, 65163, 1257, 187, 205, 239, 255, 22, 211, 65, 21 );
        private static readonly Guid XboxOne = new Guid(419440264, 29702, 20298, 131, 64, 141, 37, 51, 84, 6, 200);
        private static readonly Guid AmazonFireGameController = new Guid(225996745, 33973, 18704, 160, 254, 181, 122, 156, 247, 242, 138);
        private static readonly Guid PS3 = new Guid(1910499016, 40577, 17039, 165, 142, 199, 230, 100, 183, 251, 237);
        private static readonly Guid PS4 = new Guid(3449231551, 43130, 17596, 135, 22, 96, 160, 222, 242, 138, 159);

        public RewiredController(ControllerId id, string name, PlatformType platformType)
            : base(id)
        {
            this.platformType = platformType;
            currentControllerType = platformType;
            player = ReInput.players.GetPlayer(PlayerId);
            PlayerId++;

            Rumbler = new RewiredRumbler(player);
        }

        public override PlatformType PlatformInputType
        {
            get { return currentControllerType; }
        }

        public override void Update(float elapsedTime)
        {
            Rumbler.Update(elapsedTime);
            base.Update(elapsedTime);
        }

        protected override bool GetControllerConnected()
        {
            // With no ControllerConnection, state comes from scanning joysticks; otherwise that
            // object's IsConnected is returned and isConnected and currentControllerType keep
            // their last values.
            if (ControllerConnection == null)
            {
                bool deviceFound = false;
                int joyStickCount = player.controllers.joystickCount;
                for (int i = 0; i < joyStickCount; ++i)
                {
                    // The first connected joystick with a known GUID sets the type and ends the
                    // scan; an unknown connected one resets the type to the fallback and scanning
                    // continues. Example: [unknown, PS4] ends as PlayStation4, [unknown] as the
                    // constructor's platformType; with nothing connected the type keeps its
                    // previous value.
                    if (player.controllers.Joysticks[i].isConnected)
                    {
                        deviceFound = true;

                        Guid deviceGuid = player.controllers.Joysticks[i].hardwareTypeGuid;
                        if (deviceGuid == Xbox360)
                        {
                            currentControllerType = PlatformType.Xbox;
                            break;
                        }
                        else if (deviceGuid == XboxOne)
                        {
                            currentControllerType = PlatformType.XboxOne;
                            break;
                        }
                        else if (deviceGuid == PS3)
                        {
                            currentControllerType = PlatformType.PlayStation3;
                            break;
                        }
                        else if (deviceGuid == PS4)
                        {
                            currentControllerType = PlatformType.PlayStation4;
                            break;
                        }
                        else if (deviceGuid == AmazonFireGameController)
                        {
                            currentControllerType = PlatformType.FireTVController;
                            break;
                        }
                        else
                        {
                            currentControllerType = platformType;
                        }
                    }
                }

                isConnected = deviceFound;
                return isConnected;
            }
            return ControllerConnection.IsConnected;
        }

        protected override float GetAxisRaw(InputType inputType)
        {
            if (!isConnected)
                return 0;

            int axisName1;
            int axisName2;
            int axisName3;
            switch (inputType)
            {
                // Both directions of a pair read the same axis value.
                case InputType.LeftArrow:
                case InputType.RightArrow:
                    axisName1 = horizontal1AxisName;
                    axisName2 = horizontal2AxisName;
                    axisName3 = horizontal3AxisName;
                    break;
                case InputType.UpArrow:
                case InputType.DownArrow:
                    axisName1 = vertical1AxisName;
                    axisName2 = vertical2AxisName;
                    axisName3 = vertical3AxisName;
                    break;
                case InputType.LeftTrigger:
                case InputType.RightTrigger:
                case InputType.LeftBumper:
                case InputType.RightBumper:
                    axisName1 = triggerAxisName;
                    axisName2 = -1;
                    axisName3 = -1;
                    break;
                default:
                    // Anything other than an arrow, trigger or bumper is not an axis, so this
                    // throws instead of returning 0.
                    throw new ArgumentOutOfRangeException("inputType", "InputType is not a valid axis input");
            }

            return player.GetAxisRaw(axisName1);
        }

        protected override bool GetButtonDown(InputType inputType)
        {
            if (!isConnected)
                return false;

            int buttonIndex;
            switch (inputType)
            {
                case InputType.StartButton:
                    buttonIndex = RewiredActions.StartButton;
                    break;
                case InputType.BackButton:
                    buttonIndex = RewiredActions.BackButton;
                    break;
                case InputType.XButton:
                    buttonIndex = RewiredActions.XButton;
                    break;
                case InputType.YButton:
                    buttonIndex = RewiredActions.YButton;
                    break;
                case InputType.AButton:
                    buttonIndex = RewiredActions.AButton;
                    break;
                case InputType.BButton:
                    buttonIndex = RewiredActions.BButton;
                    break;
                // Unlike GetAxisRaw, unmapped input types return false instead of throwing.
                default:
                    return false;
            }

            return player.GetButton(buttonIndex);
        }
    }
}
