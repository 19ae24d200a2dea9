/*
 * Maps each AvatarType to its matching background, display name, lock message, speech sound and
 * stinger sound, with one switch per target. The nullable overload of GetBackgroundForAvatar
 * accepts a missing avatar and still yields a background. Background lookup never throws and falls
 * back to BackgroundType.Default. The other four conversions throw ArgumentException for any
 * avatar their switch does not list. Adding an AvatarType therefore means extending each switch
 * that should know it, or callers of the throwing methods fail at run time.
 */
using System;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Players
{
    public static class AvatarTypeExtensions
    {
        /// <summary>
        /// Returns the same-named BackgroundType for the twelve listed avatars, and Default for any
        /// other value, GrayBlob included. Example: SnowQueen yields BackgroundType.SnowQueen,
        /// while GrayBlob falls to the default branch and yields BackgroundType.Default.
        /// </summary>
        public static BackgroundType GetBackgroundForAvatar(this AvatarType avatar)
        {
            var backgroundType = BackgroundType.Default;

            switch (avatar)
            {
                case AvatarType.GoblinKing:
                    backgroundType = BackgroundType.GoblinKing;
                    break;
                case AvatarType.JungleKing:
                    backgroundType = BackgroundType.JungleKing;
                    break;
                case AvatarType.LichKing:
                    backgroundType = BackgroundType.LichKing;
                    break;
                case AvatarType.SausageKing:
                    backgroundType = BackgroundType.SausageKing;
                    break;
                case AvatarType.DancingQueen:
                    backgroundType = BackgroundType.DancingQueen;
                    break;
                case AvatarType.HomecomingKing:
                    backgroundType = BackgroundType.HomecomingKing;
                    break;
                case AvatarType.QueenBee:
                    backgroundType = BackgroundType.QueenBee;
                    break;
                case AvatarType.QueenOfHearts:
                    backgroundType = BackgroundType.QueenOfHearts;
                    break;
                case AvatarType.QueenOfTheNile:
                    backgroundType = BackgroundType.QueenOfTheNile;
                    break;
                case AvatarType.SeaQueen:
                    backgroundType = BackgroundType.SeaQueen;
                    break;
                case AvatarType.SnowQueen:
                    backgroundType = BackgroundType.SnowQueen;
                    break;
                case AvatarType.TheKing:
                    backgroundType = BackgroundType.TheKing;
                    break;
                // This branch means the method never throws: unlisted or newly added avatars get
                // the plain background instead of an exception.
                default:
                    backgroundType = BackgroundType.Default;
                    break;
            }

            return backgroundType;
        }

        /// <summary>
        /// Null maps to Default; any other value defers to the non-nullable overload, so both
        /// overloads always give the same answer for a present avatar.
        /// </summary>
        public static BackgroundType GetBackgroundForAvatar(this AvatarType? avatar)
        {
            if (avatar == null)
            {
                return BackgroundType.Default;
            }

            return avatar.Value.GetBackgroundForAvatar();
        }

        /// <summary>
        /// Covers the twelve background avatars plus GrayBlob, thirteen in all; any other value
        /// throws ArgumentException naming the avatar.
        /// </summary>
        public static StringId ToStringId(this AvatarType avatar)
        {
            switch (avatar)
            {
                case AvatarType.GoblinKing:
                    return StringId.GoblinKing;
                case AvatarType.LichKing:
                    return StringId.LichKing;
                case AvatarType.JungleKing:
                    return StringId.JungleKing;
                case AvatarType.SausageKing:
                    return StringId.SausageKing;
                case AvatarType.QueenBee:
                    return StringId.QueenBee;
                case AvatarType.QueenOfTheNile:
                    return StringId.QueenOfTheNile;
                case AvatarType.SeaQueen:
                    return StringId.SeaQueen;
                case AvatarType.SnowQueen:
                    return StringId.SnowQueen;
                case AvatarType.DancingQueen:
                    return StringId.DancingQueen;
                case AvatarType.HomecomingKing:
                    return StringId.HomecomingKing;
                case AvatarType.QueenOfHearts:
                    return StringId.QueenOfHearts;
                case AvatarType.TheKing:
                    return StringId.TheKing;
                // GrayBlob has a display name here even though it has no background of its own.
                case AvatarType.GrayBlob:
                    return StringId.GrayBlob;
                default:
                    throw new ArgumentException("No StringId for AvatarType: " + avatar);
            }
        }

        /// <summary>
        /// Only eight avatars have a lock message. GoblinKing, SausageKing, QueenOfTheNile,
        /// SeaQueen and GrayBlob are absent and throw, so call this only for avatars listed below.
        /// </summary>
        public static StringId ToLockMessage(this AvatarType avatar)
        {
            switch (avatar)
            {
                case AvatarType.LichKing:
                    return StringId.LichKingLocked;
                case AvatarType.JungleKing:
                    return StringId.JungleKingLocked;
                case AvatarType.QueenBee:
                    return StringId.QueenBeeLocked;
                case AvatarType.SnowQueen:
                    return StringId.SnowQueenLocked;
                case AvatarType.DancingQueen:
                    return StringId.DancingQueenLocked;
                case AvatarType.HomecomingKing:
                    return StringId.HomecomingKingLocked;
                case AvatarType.QueenOfHearts:
                    return StringId.QueenOfHeartsLocked;
                case AvatarType.TheKing:
                    return StringId.TheKingLocked;
                default:
                    throw new ArgumentException("No StringId for AvatarType: " + avatar);
            }
        }

        /// <summary>
        /// Accepts the same thirteen avatars as ToStringId, each mapped to its own speech effect;
        /// any other value throws.
        /// </summary>
        public static SoundEffect ToSpeechSound(this AvatarType avatar)
        {
            switch (avatar)
            {
                case AvatarType.GoblinKing:
                    return SoundEffect.GoblinKingSpeech;
                case AvatarType.LichKing:
                    return SoundEffect.LichKingSpeech;
                case AvatarType.JungleKing:
                    return SoundEffect.JungleKingSpeech;
                case AvatarType.SausageKing:
                    return SoundEffect.SausageKingSpeech;
                case AvatarType.QueenBee:
                    return SoundEffect.QueenBeeSpeech;
                case AvatarType.QueenOfTheNile:
                    return SoundEffect.QueenOfTheNileSpeech;
                case AvatarType.SeaQueen:
                    return SoundEffect.SeaQueenSpeech;
                case AvatarType.SnowQueen:
                    return SoundEffect.SnowQueenSpeech;
                case AvatarType.DancingQueen:
                    return SoundEffect.DancingQueenSpeech;
                case AvatarType.HomecomingKing:
                    return SoundEffect.HomecomingKingSpeech;
                case AvatarType.QueenOfHearts:
                    return SoundEffect.QueenOfHeartsSpeech;
                case AvatarType.TheKing:
                    return SoundEffect.TheKingSpeech;
                case AvatarType.GrayBlob:
                    return SoundEffect.GrayBlobSpeech;
                default:
                    throw new ArgumentException("Cannot convert avatar type to speech");
            }
        }

        /// <summary>
        /// Accepts the same thirteen avatars as ToSpeechSound. Some effect names differ from the
        /// avatar name: QueenOfTheNile uses NileQueenStinger and SnowQueen uses IceQueenStinger.
        /// </summary>
        public static SoundEffect ToStinger(this AvatarType avatar)
        {
            switch (avatar)
            {
                case AvatarType.GoblinKing:
                    return SoundEffect.GoblinKingStinger;
                case AvatarType.LichKing:
                    return SoundEffect.LichKingStinger;
                case AvatarType.JungleKing:
                    return SoundEffect.JungleKingStinger;
                case AvatarType.SausageKing:
                    return SoundEffect.SausageKingStinger;
                case AvatarType.QueenBee:
                    return SoundEffect.QueenBeeStinger;
                case AvatarType.QueenOfTheNile:
                    return SoundEffect.NileQueenStinger;
                case AvatarType.SeaQueen:
                    return SoundEffect.SeaQueenStinger;
                case AvatarType.SnowQueen:
                    return SoundEffect.IceQueenStinger;
                case AvatarType.DancingQueen:
                    return SoundEffect.DancingQueenStinger;
                case AvatarType.HomecomingKing:
                    return SoundEffect.HomecomingKingStinger;
                case AvatarType.QueenOfHearts:
                    return SoundEffect.QueenOfHeartsStinger;
                case AvatarType.TheKing:
                    return SoundEffect.TheKingStinger;
                // GrayBlob has no stinger of its own and reuses GoblinKingStinger.
                case AvatarType.GrayBlob:
                    return SoundEffect.GoblinKingStinger;
                default:
                    throw new ArgumentException("Cannot convert avatar type to speech");
            }
        }
    }
}
