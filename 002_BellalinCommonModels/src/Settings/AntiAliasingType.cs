/*
 * Enabled is 0, so an unset value reads as Enabled, not Disabled.
 */
namespace Bellalin.Common.Models.Settings
{
    public enum AntiAliasingType
    {
        Enabled,
        Disabled,
    }
}
