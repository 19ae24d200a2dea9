/*
 * Resolves profile sprites by name from the inspector-assigned DefaultProfileSprites array. The
 * constructor stores itself in the static Instance, so callers reach the most recently constructed
 * component. Avatar types, player types and open states are each turned into a name fragment.
 * GetProfileSprite returns the first sprite whose name contains that fragment, or throws
 * ArgumentException when none does.
 */
using System;
using Bellalin.Common.Models.Players;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    public class ProfileSpriteFactory : MonoBehaviour
    {
        public static ProfileSpriteFactory Instance { get; private set; }

        public Sprite[] DefaultProfileSprites;

        public ProfileSpriteFactory()
        {
            Instance = this;
        }

        public Sprite GetProfileSpriteForAvatarType(AvatarType avatarType)
        {
            return GetProfileSprite(AvatarTypeToSpriteName(avatarType));
        }

        public Sprite GetProfileSpriteForPlayerType(PlayerType playerType)
        {
            // The numeric value is shifted down by one, so a PlayerType with value 3 looks up
            // "Bot2".
            return GetProfileSprite("Bot" + (int)(playerType - 1));
        }

        public Sprite GetProfileSpriteForNone(OpenState openState, bool treatLocalAsClosed)
        {
            // Open states not listed below use "public". OpenLocal becomes "closed" or "local"
            // depending on treatLocalAsClosed, and OpenFriendsIfNotBot looks up "open_friends".
            string type = "public";
            switch (openState)
            {
                case OpenState.OpenFriends:
                case OpenState.OpenFriendsIfNotBot:
                    type = "friends";
                    break;
                case OpenState.OpenLocal:
                    type = (treatLocalAsClosed) ? "closed" : "local";
                    break;
            }

            return GetProfileSprite("open_" + type);
        }

        public Sprite GetProfileSprite(string name)
        {
            for (int i = 0; i < DefaultProfileSprites.Length; i++)
            {
                // This is a substring match in which null entries are skipped and the first match
                // wins. Array order therefore matters when one sprite name contains another, such
                // as "Bot1" inside "Bot10".
                if (DefaultProfileSprites[i] != null && DefaultProfileSprites[i].name.Contains(name))
                {
                    return DefaultProfileSprites[i];
                }
            }

            throw new ArgumentException(name + " not found in default profile sprites");
        }

        /// <summary>
        /// Avatar types not listed fall back to "GrayBlob".
        /// </summary>
        private string AvatarTypeToSpriteName(AvatarType avatarType)
        {
            string name;
            switch (avatarType)
            {
                case AvatarType.GoblinKing:
                    name = "GoblinKing";
                    break;
                case AvatarType.LichKing:
                    name = "LichKing";
                    break;
                case AvatarType.JungleKing:
                    name = "JungleKing";
                    break;
                case AvatarType.SausageKing:
                    name = "SausageKing";
                    break;
                case AvatarType.QueenBee:
                    name = "QueenBee";
                    break;
                case AvatarType.QueenOfTheNile:
                    name = "QueenOfTheNile";
                    break;
                case AvatarType.SeaQueen:
                    name = "SeaQueen";
                    break;
                case AvatarType.SnowQueen:
                    name = "SnowQueen";
                    break;
                case AvatarType.DancingQueen:
                    name = "DancingQueen";
                    break;
                case AvatarType.HomecomingKing:
                    name = "HomecomingKing";
                    break;
                case AvatarType.QueenOfHearts:
                    name = "QueenOfHearts";
                    break;
                case AvatarType.TheKing:
                    name = "TheKing";
                    break;
                default:
                    name = "GrayBlob";
                    break;
            }

            return name;
        }
    }
}
