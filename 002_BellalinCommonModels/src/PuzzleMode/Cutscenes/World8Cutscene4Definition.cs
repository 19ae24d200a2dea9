/*
 * Defines another fixed story cutscene. Create assembles a Cutscene from an id, the LichKingMap
 * track, a true flag, the Right icon position and six panels of captions, and the order of panels
 * and captions comes straight from array order. No input or shared state is involved, so every
 * call yields the same content. Each caption lists a speaker, a string id, a float, a flag, two
 * sound effects, a caption effect and a trailing float, and several captions here fill the sound
 * slots.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Subclasses CutsceneDefinition with no fields of its own, so changing this cutscene means
    /// editing the literals in Create.
    /// </summary>
    public class World8Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a newly built object graph on each call. The string ids move with their
        /// captions, so reordering entries reorders the text. The id after StoryWorld843a is
        /// StoryWorld843a2, which shows that array position, not the letter in an id, decides the
        /// sequence.
        /// </summary>
        public override Cutscene Create()
        {
            // Panels hold 4, 4, 5, 2, 2 and 4 captions, 21 in all. The fourth caption of the third
            // panel is the only entry whose final float is 1.0f instead of 0.025f. It is also the
            // only one that fills both sound slots, BusySignal then HangUp, and it uses
            // DramaticZoom. The second panel opens with the Introduction speaker, 4.2f and
            // AvatarIntro in the first sound slot. The other first-slot sounds are MatchError at
            // the end of the third panel and MatchSuccess on the final caption. SausageKing's
            // three closing captions in the first panel all use 13.96122f.
            return new Cutscene(CutsceneId.World8Cutscene4, Music.LichKingMap, true, CutsceneIconPosition.Right,
                new Panel[]
                {
                    // 1
                    new Panel(PanelId.World841, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld841a, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 2
                        new Caption(Speaker.SausageKing, StringId.StoryWorld841b, 13.96122f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld841c, 13.96122f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 4
                        new Caption(Speaker.SausageKing, StringId.StoryWorld841d, 13.96122f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 2
                    new Panel(PanelId.World842, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.Introduction, StringId.StoryWorld842a, 4.2f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld842b, 9.584831f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.LichKing, StringId.StoryWorld842c, 15.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 4
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld842d, 9.652159f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 3
                    new Panel(PanelId.World843, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld843a, 6.487692f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld843a2, 10.0505f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld843b, 13.42259f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f),
                        // 4
                        new Caption(Speaker.LichKing, StringId.StoryWorld843c, 6.353034f, false, SoundEffect.BusySignal, SoundEffect.HangUp, CaptionEffect.DramaticZoom, 1.0f),
                        // 5
                        new Caption(Speaker.LichKing, StringId.StoryWorld843d, 6.420364f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.PushDown, 0.025f)
                    }),
                    // 4
                    new Panel(PanelId.World844, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld844a, 9.5175f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), 
                        // 2
                        new Caption(Speaker.SausageKing, StringId.StoryWorld844b, 7.29564f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 5
                    new Panel(PanelId.World845, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld845a, 9.584831f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f), 
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld845b, 9.652159f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 6
                    new Panel(PanelId.World846, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.SausageKing, StringId.StoryWorld846a, 6.689679f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f), 
                        // 2
                        new Caption(Speaker.LichKing, StringId.StoryWorld846b, 13.08594f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f), 
                        // 3
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld846c, 9.652159f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f), 
                        // 4
                        new Caption(Speaker.LichKing, StringId.StoryWorld846d, 12.68197f, false, SoundEffect.MatchSuccess, SoundEffect.None, CaptionEffect.Flash, 0.025f)
                    })
                });
        }
    }
}
