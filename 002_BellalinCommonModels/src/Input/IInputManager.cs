/*
 * Keeps the list of connected controllers plus a touch controller, and lets callers add, remove or
 * reset them. TestForInput polls with elapsed time. Events are declared for detected input and for
 * connection changes.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Input
{
    public interface IInputManager
    {
        event EventHandler<ControllerEventArgs> ControllerConnectionChanged;
        event EventHandler<InputEventArgs> InputDetected;

        List<IController> ConnectedControllers { get; }
        IController TouchController { get; }

        void AddController(IController controller);
        void RemoveController(IController controller);
        void ResetControllers();
        void TestForInput(float elapsedTime);
    }
}
