/*
 * Defines one cutscene entirely from literal values. Create builds six panels of captions and
 * hands them, with the id, Music.SeaQueenMap, a false flag and CutsceneIconPosition.Below, to the
 * Cutscene constructor. Every object is created inside the call, so each call returns an
 * independent cutscene.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Subclass of CutsceneDefinition with no state of its own; Create is its single member.
    /// </summary>
    public class World3Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates a new Cutscene graph every time, so a result a caller keeps is never shared with
        /// the objects a later call returns.
        /// </summary>
        public override Cutscene Create()
        {
            // Six panels carry 2, 2, 3, 3, 3 and 4 captions, seventeen in total. Speakers
            // alternate between Speaker.SeaQueen and Speaker.SeaQueenYoung, and Speaker.Clam joins
            // in the last panel. The bool is true only for the SeaQueen captions 331a, 332b and
            // 333b; every other caption sets it to false. Panels World334 and World335 use 4.2f as
            // the float for all six of their captions. The first sound effect is Whip on 331b and
            // MatchError on 332a and 334a, which are both paired with CaptionEffect.PushDown. The
            // last float is 0.025f throughout.
            return new Cutscene(CutsceneId.World3Cutscene3,
                                Music.SeaQueenMap,
                                false,
                                CutsceneIconPosition.Below,
                                new Panel(PanelId.World331,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld331a, 9.978661f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld331b, 5.311213f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.Flash, 0.025f)),
                                new Panel(PanelId.World332,
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld332a, 10.46151f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld332b, 9.817707f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World333,
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld333a, 5.150293f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld333b, 9.656771f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld333c, 5.31123f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World334,
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld334a, 4.2f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld334b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld334c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World335,
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld335a, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld335b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueenYoung, StringId.StoryWorld335c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f)),
                                new Panel(PanelId.World336,
                                          new Caption(Speaker.Clam, StringId.StoryWorld336a, 11.91001f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld336b, 6.759738f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.Clam, StringId.StoryWorld336c, 11.74906f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld336d, 6.759738f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
        }
    }
}
