using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Entitlements
{
    /// <summary>
    /// The names of the entitlement tiers as constants, so code can switch on Entitlement.Name.
    /// </summary>
    public static class EntitlementLevels
    {
        public const StringId ViralLevelString = StringId.ViralSku;

        public const StringId SinglePlayerOnlyLevelString = StringId.StoryModeName;

        public const StringId StarterLevelString = StringId.StarterSku;
    }
}
