/*
 * Holds one flag telling callers whether an entitlement request has finished.
 */
namespace Bellalin.Common.Models.Entitlements
{
    public class EntitlementRequest
    {
        public bool IsFinished { get; set; }
    }
}
