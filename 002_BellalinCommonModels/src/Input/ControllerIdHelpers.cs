using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Input
{
	public static class ControllerIdHelpers
	{
		/// <summary>
		/// Is this a gamepad?
		/// </summary>
		/// <param name="controllerId">Controller ID to check</param>
		public static bool IsGamepad(this ControllerId controllerId)
		{
			// Relies on Gamepad1 through Gamepad8 being contiguous in ControllerId.
			return controllerId >= ControllerId.Gamepad1 && controllerId <= ControllerId.Gamepad8;
		}

		/// <summary>
		/// Gets the gamepad index for the given ControllerId, where a 0 represents no gamepad and
		/// a 1 .. 8 represents one of the 8 gamepads
		/// </summary>
		/// <param name="controllerId">Controller ID to get controler index for</param>
		public static uint GetControllerIndex(this ControllerId controllerId)
		{
			if (controllerId.IsGamepad())
			{
				// Gamepad1 gives 1 and Gamepad8 gives 8, leaving 0 free to mean not a gamepad.
				return (uint)controllerId - (uint)(ControllerId.Gamepad1) + 1u;
			}
			return 0;
		}

		/// <summary>
		/// Converts a platform type into a string id representing its name.
		/// </summary>
		/// <param name="platformType">Platform type of an actual controller</param>
		public static StringId ToStringId(this PlatformType platformType)
		{
			switch (platformType)
			{
				case PlatformType.Keyboard:
					return StringId.KeyboardControllerName;
				case PlatformType.Xbox:
					return StringId.Xbox360ControllerName;
				case PlatformType.WiiU:
					return StringId.WiiUGamepadName;
                case PlatformType.WiiURemote:
                    return StringId.WiiURemoteName;
				case PlatformType.XboxOne:
					return StringId.XboxOneControllerName;
				case PlatformType.PlayStation4:
				// Layouts with inverted X/O buttons share the name of their standard controller.
				case PlatformType.PlayStation4XOInverted:
					return StringId.Playstation4ControllerName;
				case PlatformType.PlayStation3:
                case PlatformType.PlayStation3XOInverted:
					return StringId.Playstation3ControllerName;
				case PlatformType.FireTVRemote:
					return StringId.FireTVRemoteName;
				case PlatformType.FireTVController:
					return StringId.FireTVControllerName;
				case PlatformType.WiiUProController:
					return StringId.WiiUProControllerName;
                case PlatformType.WiiUClassicController:
                    return StringId.WiiUClassicControllerName;
                case PlatformType.Touch:
                    return StringId.MouseOrTouch;
				default:
					// Each new PlatformType needs a case here, otherwise asking for its name
					// throws.
					throw new System.ArgumentException("Cannot convert PlatformType to controller name: " + platformType);
			}
		}
	}
}
