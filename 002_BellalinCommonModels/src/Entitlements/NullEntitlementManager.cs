/*
 * Provides an entitlement manager that never waits and never varies by player. Upgrade attempts
 * come back already finished, every player gets the base class's shared CurrentEntitlement, and
 * one shared Instance is exposed.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Entitlements
{
    public class NullEntitlementManager : EntitlementManager
    {
        public static readonly NullEntitlementManager Instance = new NullEntitlementManager();

        public override EntitlementRequest AttemptToUpgrade(Players.PlayerId playerId)
        {
            // treat this call as an async call that has finished
            return new EntitlementRequest { IsFinished = true };
        }

        protected override Entitlement GetPlayersEntitlement(PlayerId playerId)
        {
            return EntitlementManager.CurrentEntitlement;
        }
    }
}
