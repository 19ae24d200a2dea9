/*
 * Reports whether the controller's connection is up; this is its only member.
 */
namespace Bellalin.Common.Models.Input
{
    public interface IControllerConnection
    {
        bool IsConnected { get; }
    }
}
