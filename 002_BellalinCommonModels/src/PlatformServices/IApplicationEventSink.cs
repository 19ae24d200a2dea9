/*
 * Receives whether the application is paused as a single bool.
 */
namespace Bellalin.Common.Models.PlatformServices
{
    public interface IApplicationEventSink
    {
        void SetIsApplicationPaused(bool isPaused);
    }
}
