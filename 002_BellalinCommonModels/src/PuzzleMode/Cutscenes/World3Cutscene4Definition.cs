/*
 * Defines a cutscene as literal data. Create returns a new Cutscene for World3Cutscene4 with
 * Music.SeaQueenMap, a true flag, CutsceneIconPosition.Below and six panels built inline. No
 * values are cached, so each call repeats the full construction.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Stateless CutsceneDefinition subclass whose only member is the Create override.
    /// </summary>
    public class World3Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a new Cutscene made of new Panel and Caption objects on each call.
        /// </summary>
        public override Cutscene Create()
        {
            // The panels hold 4, 2, 2, 2, 2 and 2 captions, fourteen in all, passed in the listed
            // order. The opening caption uses Speaker.Introduction with SoundEffect.AvatarIntro
            // and 4.2f, the same combination used in World2Cutscene4. Apart from that caption,
            // only 342a sets a first sound effect, MatchError with ShakeDuring. Only 344b and 345b
            // set the bool to true, and 345b uses 15.2f, as 245c and 246b do in World2Cutscene4.
            // Every caption ends with 0.025f and passes None as its second sound effect.
            return new Cutscene(CutsceneId.World3Cutscene4,
                                Music.SeaQueenMap,
                                true,
                                CutsceneIconPosition.Below,
                                new Panel(PanelId.World341,
                                          new Caption(Speaker.Introduction, StringId.StoryWorld341a, 4.2f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SausageKing, StringId.StoryWorld341b, 10.94432f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SausageKing, StringId.StoryWorld341c, 10.94434f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SausageKing, StringId.StoryWorld341d, 11.10529f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World342,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld342a, 4.506503f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f),
                                          new Caption(Speaker.SausageKing, StringId.StoryWorld342b, 12.39286f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter, 0.025f)),
                                new Panel(PanelId.World343,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld343a, 8.208238f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld343b, 8.208262f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World344,
                                          new Caption(Speaker.SausageKing, StringId.StoryWorld344a, 7.72541f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld344b, 13.19758f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World345,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld345a, 7.114182f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                                          new Caption(Speaker.SausageKing, StringId.StoryWorld345b, 15.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World346,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld346a, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld346b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
        }
    }
}
