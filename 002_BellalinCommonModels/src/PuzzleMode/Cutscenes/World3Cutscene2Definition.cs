/*
 * Holds one cutscene as literal data. Create returns a new Cutscene for World3Cutscene2 with
 * Music.SeaQueenMap, a false flag, a right icon position and six panels.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Fieldless subclass of CutsceneDefinition; only Create is overridden.
    /// </summary>
    public class World3Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a freshly built Cutscene, with new panels and captions, on every call.
        /// </summary>
        public override Cutscene Create()
        {
            // Every panel has one caption except World326, which has two, so there are seven
            // captions in all, each spoken by Speaker.SeaQueen. Only 322a sets a first sound
            // effect, MatchSuccess. Only the last three captions, 325a, 326a and 326b, set their
            // bool to true. Each caption ends with 0.025f.
            return new Cutscene(CutsceneId.World3Cutscene2,
                                Music.SeaQueenMap,
                                false,
                                CutsceneIconPosition.Right,
                                new Panel(PanelId.World321,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld321a, 13.03664f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World322,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld322a, 9.978661f, false, SoundEffect.MatchSuccess, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World323,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld323a, 7.564473f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World324,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld324a, 6.276893f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f)),
                                new Panel(PanelId.World325,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld325a, 9.495833f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f)),
                                new Panel(PanelId.World326,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld326a, 9.495817f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld326b, 9.334864f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
        }
    }
}
