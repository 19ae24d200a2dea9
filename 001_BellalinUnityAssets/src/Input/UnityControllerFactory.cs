/*
 * Builds a RewiredController for the given id, name and platform and attaches the connection. It
 * assigns the rumbler only when one is supplied. It then runs the connection test before returning
 * the controller.
 */
namespace Bellalin.Unity.Assets.Input
{
    using Bellalin.Common.Models.Input;

    public class UnityControllerFactory : IControllerFactory
    {
        public IController Create(ControllerId controllerId, string name, PlatformType platformType, IControllerConnection connection, IRumbler rumbler)
        {
            var controller = new RewiredController(controllerId, name, platformType);
            controller.ControllerConnection = connection;
            if (rumbler != null)
            {
                controller.Rumbler = rumbler;
            }
            controller.TestForControllerConnected();
            return controller;
        }
    }
}
