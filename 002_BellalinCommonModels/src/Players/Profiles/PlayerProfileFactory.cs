// The PlayerProfileFactory is responsible for generating instances of IPlayerProfiles.

using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models;
using Bellalin.Common.Models.PlatformServices;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// Hands out profiles for players. The first local request in non-party mode receives the
    /// primary profile, which loads and saves through the repository. Every other request receives
    /// a NullProfile.
    /// </summary>
    public class PlayerProfileFactory : IPlayerProfileFactory
    {
        protected readonly EntitlementManager EntitlementManager;

        private readonly PlayerProfileManager playerProfileManager;
        private readonly IPlayerRepository playerRepository;

        private readonly ISettings settings;

        public PlayerProfileFactory(IPictureFactory pictureFactory, ISettings settings, IPlayerRepository playerRepository, EntitlementManager entitlementManager)
        {
            PictureFactory = pictureFactory;
            this.playerProfileManager = new PlayerProfileManager();

            this.playerRepository = playerRepository;
            this.settings = settings;
            this.EntitlementManager = entitlementManager;
            // The entitlement managers are given the profile manager before the primary profile is
            // created. In addition, the entitlement manager is assigned before that step because
            // CreatePrimaryProfile passes it into the new NetworkProfile.
            this.EntitlementManager.SetProfileManager(this.ProfileManager);

            NullEntitlementManager.Instance.SetProfileManager(this.ProfileManager);

            // Because this runs inside the base constructor, an override of CreatePrimaryProfile
            // executes before any derived constructor body has run.
            UpdatePrimaryProfile();
        }

        public IPlayerProfileManager ProfileManager
        {
            get { return playerProfileManager; }
        }

        protected IPlayerProfile PrimaryProfile
        {
            get { return playerProfileManager.PrimaryProfile; }
        }

        protected bool PrimaryProfileUsed { get; set; }
        protected IPictureFactory PictureFactory { get; private set; }

        protected IPlayerRepository PlayerRepository
        {
            get { return playerRepository; }
        }

        protected ISettings Settings
        {
            get { return settings; }
        }

        public IPlayerProfile CreateProfile(PlayerType playerType)
        {
            if (playerType == PlayerType.Local)
            {
                // Only the first local request gets the primary profile, and ResetProfiles makes
                // it available again. In party mode every local player gets a NullProfile, whose
                // id is built from the primary profile's PlayerId, so a primary profile must
                // exist.
                if (!PrimaryProfileUsed && !this.ProfileManager.PartyMode)
                {
                    PrimaryProfileUsed = true;
                    return PrimaryProfile;
                }

                return new NullProfile(PlayerId.GetNewPlayerId(PlayerType.Local, PrimaryProfile.PlayerId));
            }

            return new NullProfile(PlayerId.GetNewPlayerId(playerType, PrimaryProfile.PlayerId));
        }

        /// <summary>
        /// Set the additional data for the specified profile.
        /// </summary>
        /// <param name="profile">The profile to update.</param>
        /// <param name="additionalData">The additional data to set.</param>
        /// <param name="isGuestCreation">Indicates whether the update should consider that the guest profile is not fully created yet.</param>
        public virtual void UpdateProfileAdditionalData(INetworkProfile profile, byte[] additionalData, bool isGuestCreation)
        {
        }

        public virtual INetworkProfile CreateNetworkProfile(PlayerId playerId)
        {
            // A remote player: no repository, so nothing of it is saved on this machine.
            return new NetworkProfile(playerId, string.Empty, null, this.EntitlementManager);
        }

        public void ResetProfiles()
        {
            PrimaryProfileUsed = false;
        }

        public virtual void Dispose()
        {
            playerProfileManager.Dispose();
        }

        protected virtual IPlayerProfile CreatePrimaryProfile(ISettings settings)
        {
            // The repository is passed in, so this profile loads saved data in its constructor and
            // can save later.
            return new NetworkProfile(new PlayerId(PlayerType.Network, 1, 0), null, PlayerRepository, settings, PlatformServicesType.Other, this.EntitlementManager);
        }

        protected void UpdatePrimaryProfile()
        {
            IPlayerProfile profile = CreatePrimaryProfile(settings);
            IPlayerProfile old = PrimaryProfile;
            // The manager is updated only when the old and new profiles differ. For example, if
            // both are null, nothing changes; if both have the same PlayerId, the existing profile
            // is kept and the new one is not registered.
            if ((profile == null) != (old == null) || (profile != null && profile.PlayerId != old.PlayerId))
            {
                playerProfileManager.ReplaceProfile(old, profile);
            }
        }
    }
}
