/*
 * Reads and changes display settings: available and current resolutions, fullscreen state, and
 * vsync.
 */
namespace Bellalin.Common.Models.Input
{
    public interface IScreenManager
    {
        bool VsyncEnabled { get; set; }

        ScreenResolution[] AvailableResolutions();
        ScreenResolution CurrentScreenResolution();
        bool IsFullscreen();
        void ToggleFullscreen(bool isFullscreen);
        void ChangeResolution(int width, int height);
    }
}
