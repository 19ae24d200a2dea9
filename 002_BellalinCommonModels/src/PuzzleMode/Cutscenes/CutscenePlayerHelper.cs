/*
 * Maps a caption's Speaker to the sound that goes with it and, for speakers that stand for two
 * characters at once, names the second character. Both methods are plain switches over the enum
 * with a preset fallback, so they keep no state and can be called in any order. An unlisted value,
 * including any enum member added later, falls through to the fallback rather than throwing.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes {
    public static class CutscenePlayerHelper {
        /// <summary>
        /// Returns TextScroll unless the speaker has a case below. Most named speakers get their
        /// own text-scroll sound, and their mystery, young and impersonation variants share it; for
        /// example, MysterySeaQueen and SeaQueenYoung both give SeaQueenTextScroll. Combined
        /// speakers get a Speech sound instead: GoblinKingAndSeaQueen gives GoblinKingSpeech, and
        /// SausageKingAndLichKing gives SausageKingSpeech.
        /// </summary>
        public static SoundEffect SpeakerToSound(Speaker speaker) {
            SoundEffect r = SoundEffect.TextScroll;
            switch (speaker) {
                case Speaker.MysteryQueenOfTheNile:
                case Speaker.QueenOfTheNile:
                    r = SoundEffect.QueenOfTheNileTextScroll;
                    break;
                case Speaker.MysteryGoblinKing:
                case Speaker.GoblinKing:
                    r = SoundEffect.GoblinKingTextScroll;
                    break;
                case Speaker.QueenOfTheNileImpersonation:
                    r = SoundEffect.QueenOfTheNileTextScroll;
                    break;
                case Speaker.GoblinKingImpersonation:
                    r = SoundEffect.GoblinKingTextScroll;
                    break;
                case Speaker.MysterySeaQueen:
                case Speaker.SeaQueen:
                case Speaker.SeaQueenYoung:
                    r = SoundEffect.SeaQueenTextScroll;
                    break;
                case Speaker.Clam:
                    r = SoundEffect.TextScroll;
                    break;
                case Speaker.SausageKing:
                    r = SoundEffect.SausageKingTextScroll;
                    break;
                case Speaker.Elevator:
                    r = SoundEffect.TextScroll;
                    break;
                case Speaker.QueenBee:
                    r = SoundEffect.QueenBeeTextScroll;
                    break;
                case Speaker.GoblinKingAndSeaQueen:
                    r = SoundEffect.GoblinKingSpeech;
                    break;
                case Speaker.JungleKing:
                    r = SoundEffect.JungleKingTextScroll;
                    break;
                case Speaker.SnowQueen:
                    r = SoundEffect.SnowQueenTextScroll;
                    break;
                case Speaker.LichKing:
                    r = SoundEffect.LichKingTextScroll;
                    break;
                case Speaker.SausageKingAndLichKing:
                    r = SoundEffect.SausageKingSpeech;
                    break;
                case Speaker.Dog:
                case Speaker.Dog2:
                    r = SoundEffect.TextScroll;
                    break;
                case Speaker.QueenOfHearts:
                    r = SoundEffect.QueenOfHeartsTextScroll;
                    break;
                case Speaker.MysteryHomecomingKingAndMysteryDancingQueen:
                    r = SoundEffect.HomecomingKingSpeech;
                    break;
                case Speaker.HomecomingKing:
                    r = SoundEffect.HomecomingKingTextScroll;
                    break;
                case Speaker.DancingQueen:
                    r = SoundEffect.DancingQueenTextScroll;
                    break;
                case Speaker.MysteryTheKing:
                case Speaker.TheKing:
                    r = SoundEffect.TheKingTextScroll;
                    break;
                case Speaker.SnowQueenAndQueenOfHearts:
                    r = SoundEffect.SnowQueenSpeech;
                    break;
            }
            return r;
        }

        /// <summary>
        /// Returns Unknown for every speaker that is not combined, so a caller can test for Unknown
        /// to tell the two kinds apart. Only the four combined speakers map to a second Speaker,
        /// and in each case it is the character whose sound SpeakerToSound did not pick. For
        /// example, SausageKingAndLichKing gives LichKing, while its sound is SausageKingSpeech.
        /// The mystery pair gives plain DancingQueen, not a mystery variant.
        /// </summary>
        public static Speaker GetSecondSpeaker(Speaker speaker) {
            Speaker r = Speaker.Unknown;
            switch (speaker) {
                case Speaker.GoblinKingAndSeaQueen:
                    r = Speaker.SeaQueen;
                    break;
                case Speaker.SausageKingAndLichKing:
                    r = Speaker.LichKing;
                    break;
                case Speaker.MysteryHomecomingKingAndMysteryDancingQueen:
                    r = Speaker.DancingQueen;
                    break;
                case Speaker.SnowQueenAndQueenOfHearts:
                    r = Speaker.QueenOfHearts;
                    break;
            }
            return r;
        }
    }
}
