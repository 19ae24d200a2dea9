/*
 * Builds player profiles from Steam data. The primary profile comes from the signed-in user's
 * Steam ID, persona name and avatar. Other players get their nickname, falling back to their
 * persona name, plus their avatar. A request for the primary player's ID hands back the existing
 * primary profile and sets PrimaryProfileUsed. Avatars are read as RGBA pixels and turned into
 * pictures through PictureFactory, or left null.
 */
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Steamworks;

namespace Tumblestone.PlatformSpecific.Players.Profiles
{
    public sealed class SteamProfileFactory : PlayerProfileFactory
    {
        /// <summary>
        /// GetPicture skips avatar handles equal to this value, so such players get no picture.
        /// </summary>
        public static readonly int QuestionMarkAvatarId = 2;

        public SteamProfileFactory(
            IPictureFactory pictureFactory,
            ISettings settings,
            IPlayerRepository playerRepository,
            PlatformServicesType platformServicesType,
            EntitlementManager entitlementManager,
            IEventTracker eventTracker)
            : base(pictureFactory, settings, playerRepository, entitlementManager)
        {
            this.platformServicesType = platformServicesType;
            // The base constructor made the primary profile before the line above had run.
            ((INetworkProfile)this.PrimaryProfile).SetPlatformServicesType(platformServicesType);
         }

        public override INetworkProfile CreateNetworkProfile(PlayerId playerId)
        {
            INetworkProfile primaryNetworkProfile = PrimaryProfile as INetworkProfile;
            if (primaryNetworkProfile.PlayerId == playerId)
            {
                PrimaryProfileUsed = true;
                return primaryNetworkProfile;
            }

            IPicture picture = null;
            string name = string.Empty;

            // Non-Network ids have no Steam data, so they get an empty name and a null picture.
            if (playerId.HasSteamId())
            {
                CSteamID steamId = playerId.ToSteamId();
                // GetPlayerNickname gives the nickname the local user set for that player; when it
                // is null or empty, the player's own persona name is used.
                name = SteamFriends.GetPlayerNickname(steamId);
                if (string.IsNullOrEmpty(name))
                {
                    name = SteamFriends.GetFriendPersonaName(steamId);
                }

                picture = GetPicture(steamId);
            }

            return new NetworkProfile(playerId, name, null, EntitlementManager)
            {
                Picture = picture
            };
        }

        /// <summary>
        /// Built from the Steam user who is signed in, and unlike other network profiles it gets
        /// the repository, settings and platform services type.
        /// </summary>
        protected override IPlayerProfile CreatePrimaryProfile(ISettings settings)
        {
            CSteamID steamId = SteamUser.GetSteamID();
            PlayerId playerId = steamId.ToPlayerId();
            string name = SteamFriends.GetPersonaName();
            return new NetworkProfile(playerId, name, PlayerRepository, settings, platformServicesType, EntitlementManager)
            {
                Picture = GetPicture(steamId)
            };
        }

        /// <summary>
        /// Handle 0 means no avatar. The handle, size and pixel steps must each succeed, and any
        /// failure returns null. The buffer holds 4 bytes per pixel, so a 64 by 64 avatar needs
        /// 16384 bytes.
        /// </summary>
        IPicture GetPicture(CSteamID steamId)
        {
            IPicture picture = null;

            uint avatarImageWidth = 0;
            uint avatarImageHeight = 0;
            int profileImageHandle = SteamFriends.GetMediumFriendAvatar(steamId);
            if (profileImageHandle != 0 && profileImageHandle != QuestionMarkAvatarId &&
                SteamUtils.GetImageSize(profileImageHandle, out avatarImageWidth, out avatarImageHeight))
            {
                byte[] bits = new byte[avatarImageWidth * avatarImageHeight * 4];
                if (SteamUtils.GetImageRGBA(profileImageHandle, bits, bits.Length))
                {
                    picture = PictureFactory.CreatePicture(avatarImageWidth, avatarImageHeight, bits);
                }
            }

            return picture;
        }

        /// <summary>
        /// Passed only to the primary profile; other network profiles are created without it.
        /// </summary>
        PlatformServicesType platformServicesType;
    }
}
