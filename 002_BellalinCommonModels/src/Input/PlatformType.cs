/*
 * Identifies the controller family behind an input, with Keyboard at zero. Each PlayStation model
 * has a regular entry and a separate XOInverted entry.
 */
namespace Bellalin.Common.Models.Input
{
    public enum PlatformType
    {
        Keyboard,
        Xbox,
        Touch,
        Network,
        WiiU,
        WiiURemote,
        XboxOne,
        PlayStation4,
        PlayStation3,
        PlayStationVita,
        PlayStation4XOInverted,
        PlayStation3XOInverted,
        PlayStationVitaXOInverted,
        FireTVRemote,
        FireTVController,
        WiiUProController,
        WiiUClassicController,
    }
}
