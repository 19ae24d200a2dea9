/*
 * Says whether a feature is locked, unlocked, trial-only or pending a cooldown.
 */
namespace Bellalin.Common.Models.Entitlements
{
    public enum FeatureAvailability
    {
        Locked,
        Unlocked,
        TrialOnly,
        PendingCooldown,
    }
}
