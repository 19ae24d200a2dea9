using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Input
{
    /// <summary>
    /// Input devices, local or remote, with a connection state and optional rumble.
    /// </summary>
    public interface IController : IEquatable<IController> // Needed so that we can use typed generic collection APIs (i.e. IndexOf)
    {
        ControllerId Id { get; }
        bool IsConnected { get; }
        PlatformType PlatformInputType { get; }

        bool IsHost { get; set; }
        bool IsJoining { get; set; }

        /// <summary>
        /// Used to detect idle players.
        /// </summary>
        float TimeSinceLastInput { get; }

        IRumbler Rumbler { get; set; }
        IControllerConnection ControllerConnection { get; set; }

        IController LinkedController { get; } // A keyboard can have a linked gamepad. A gamepad can have an linked keyboard.

        bool TestForControllerConnected();

        void Update(float elapsedTime);
        /// <summary>
        /// Returns the inputs found since the last call; the list may be empty.
        /// </summary>
        List<InputEventArgs> TestForInput();
    }
}
