/*
 * Identifies each input source: none, keyboard, touch or mouse, eight gamepad slots, and network.
 */
namespace Bellalin.Common.Models.Input
{
    // DO NOT REORDER
    // Persisted to disk
    public enum ControllerId
    {
        None,
        Keyboard,
        TouchOrMouse,
        Gamepad1,
        Gamepad2,
        Gamepad3,
        Gamepad4,
        Gamepad5,
        Gamepad6,
        Gamepad7,
        Gamepad8,
        Network
    }
}
