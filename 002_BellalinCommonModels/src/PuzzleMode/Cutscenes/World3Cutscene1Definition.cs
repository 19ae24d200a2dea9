/*
 * Holds the literal definition of one cutscene that uses Music.SeaQueenMap. Create passes the id,
 * the music, a true flag, a left icon position and six panels to the Cutscene constructor and
 * returns the result. Panels and captions are built inline in the call, so each call yields a
 * fresh, unshared graph.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// CutsceneDefinition subclass with no fields; the Create override is its whole behaviour.
    /// </summary>
    public class World3Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// Builds and returns a new Cutscene every time it is called; nothing is reused from
        /// earlier calls.
        /// </summary>
        public override Cutscene Create()
        {
            // Of the cutscenes here, only this one uses CutsceneIconPosition.Left. Its six panels
            // hold 3, 2, 3, 3, 4 and 2 captions, seventeen in all. Speakers switch within a panel;
            // World313, for example, goes SeaQueen, GoblinKing, SeaQueen. Three captions use a
            // first sound effect other than None: 311c and 315a with MatchError, and 314c with
            // Kiss. Captions 312a, 312b, 313a, 313b and 314a set the bool to true. Every caption's
            // last argument is 0.025f and its second sound effect is None.
            return new Cutscene(CutsceneId.World3Cutscene1,
                                Music.SeaQueenMap,
                                true,
                                CutsceneIconPosition.Left,
                                new Panel(PanelId.World311,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld311a, 12.71475f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld311b, 12.71473f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld311c, 8.0473f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f)),
                                new Panel(PanelId.World312,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld312a, 9.656762f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld312b, 9.656762f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f)),
                                new Panel(PanelId.World313,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld313a, 9.495817f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld313b, 9.334871f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld313c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World314,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld314a, 9.817717f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.QueenOfTheNileImpersonation, StringId.StoryWorld314b, 14.77067f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld314c, 7.88638f, false, SoundEffect.Kiss, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f)),
                                new Panel(PanelId.World315,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld315a, 9.173951f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld315b, 12.39284f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld315c, 9.173935f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld315d, 9.173935f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World316,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld316a, 7.886355f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld316b, 12.39286f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
        }
    }
}
