/*
 * Builds platform services from a persistent and a temporary data path, and exposes a preload
 * error flag.
 */
namespace Bellalin.Common.Models.PlatformServices
{
    public interface IPlatformServicesFactory
    {
        bool HasPreLoadError { get; }

        IPlatformServices CreatePlatformServices(string persistentDataPath, string temporaryDataPath);
    }
}
