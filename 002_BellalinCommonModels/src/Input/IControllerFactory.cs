/*
 * Builds an IController from an id, name, platform, connection and rumbler.
 */
namespace Bellalin.Common.Models.Input
{
    public interface IControllerFactory
    {
        IController Create(ControllerId controllerId, string name, PlatformType platformType, IControllerConnection connection, IRumbler rumbler);
    }
}
