/*
 * Decides which Entitlement applies and caches each human player's result for 20 seconds in a
 * static cache shared by all managers. When party mode is on, GetEntitlementFor returns the
 * party-mode preset. Otherwise it takes the first human profile from the profile manager, reuses a
 * fresh cache entry or asks the subclass through GetPlayersEntitlement, and publishes the result
 * in CurrentEntitlement. SetProfileManager must be called before GetEntitlementFor whenever party
 * mode is off.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Entitlements
{
    public abstract class EntitlementManager : System.IDisposable
    {
        /// <summary>
        /// Starts as FullEntitlement; reading that property runs Entitlement's static constructor
        /// first, so this is not null. The base GetPlayersEntitlement also returns this value.
        /// </summary>
        public static Entitlement CurrentEntitlement = Entitlement.FullEntitlement;

        static readonly System.TimeSpan CacheExpirationAge = System.TimeSpan.FromSeconds(20.0);
        /// <summary>
        /// Keyed by PlayerId through PlayerComparer; each entry holds its UTC storage time in One
        /// and the entitlement in Two.
        /// </summary>
        static readonly Dictionary<PlayerId, Tuple<System.DateTime, Entitlement>> EntitlementCache = new Dictionary<PlayerId, Tuple<System.DateTime, Entitlement>>(PlayerComparer.Instance);

        IPlayerProfileManager profileManager;

        public EntitlementManager() { }

        public static bool PartyModeEnabled { get; private set; }
        public static bool UnlockAllCharacters { get; private set; }

        public static void SetUnlockAllCharacters(bool unlockAllCharacters)
        {
            UnlockAllCharacters = unlockAllCharacters;
        }

        public virtual void Dispose() { }

        public void SetProfileManager(IPlayerProfileManager profileManager)
        {
            this.profileManager = profileManager;
        }

        public void SetPartyMode(bool isEnabled)
        {
            PartyModeEnabled = isEnabled;
        }

        public virtual Entitlement GetEntitlementFor(PlayerId playerId)
        {
            Entitlement entitlement = this.GetDefaultEntitlement();

            if (PartyModeEnabled)
            {
                entitlement = Entitlement.PartyModeEntitlement;
            }
            else
            {
                // Only the first human profile, in Profiles order, decides the result. The
                // playerId argument is passed only to ForceInvalidateCacheFor and is not used as
                // the cache key.
                bool humanPlayerFound = false;

                foreach (IPlayerProfile profile in this.profileManager.Profiles)
                {
                    if (profile.PlayerId.PlayerType.IsHuman())
                    {
                        humanPlayerFound = true;
                        Entitlement cacheResult = null;
                        if (EntitlementCache.ContainsKey(profile.PlayerId))
                        {
                            Tuple<System.DateTime, Entitlement> cacheEntry = EntitlementCache[profile.PlayerId];
                            System.TimeSpan cacheAge = System.DateTime.UtcNow - cacheEntry.One;
                            // For example, an entry stored 25 seconds ago is older than 20, so it
                            // is removed here and fetched again below. At 15 seconds it is reused,
                            // unless the subclass forces invalidation.
                            if ((cacheAge > CacheExpirationAge) || ForceInvalidateCacheFor(playerId))
                            {
                                // Too old, remove it
                                EntitlementCache.Remove(profile.PlayerId);
                            }
                            else
                            {
                                cacheResult = cacheEntry.Two;
                            }
                        }

                        if (cacheResult == null)
                        {
                            cacheResult = this.GetPlayersEntitlement(profile.PlayerId);
                            // Stamps the fresh result with the current UTC time, which starts its
                            // 20-second life again.
                            EntitlementCache.Add(
                                profile.PlayerId,
                                new Tuple<System.DateTime, Entitlement>(System.DateTime.UtcNow, cacheResult));
                        }

                        entitlement = cacheResult;
                        break;
                    }
                }

                // With no human profile, the default entitlement is returned and
                // CurrentEntitlement keeps its old value.
                if (humanPlayerFound)
                {
                    CurrentEntitlement = entitlement;
                }
            }

            return entitlement;
        }
        
        public abstract EntitlementRequest AttemptToUpgrade(PlayerId playerId);

        public virtual void Update(float elapsedTime) { }

        /// <summary>
        /// Subclasses may override this to drop a cached entry early; the base version never does.
        /// </summary>
        protected virtual bool ForceInvalidateCacheFor(PlayerId playerId) { return false; }

        protected virtual Entitlement GetPlayersEntitlement(PlayerId playerId) { return CurrentEntitlement; }
        protected virtual Entitlement GetDefaultEntitlement() { return Entitlement.ViralEntitlement; }
    }
}
