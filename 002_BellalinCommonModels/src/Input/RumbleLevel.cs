/*
 * The vibration strengths passed to IRumbler.Rumble, starting at None.
 */
namespace Bellalin.Common.Models.Input
{
    public enum RumbleLevel
    {
        None,
        Small,
        Medium,
        WhoaNelly
    }
}
