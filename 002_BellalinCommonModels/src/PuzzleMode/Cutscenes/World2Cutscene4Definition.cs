/*
 * Defines a second fixed cutscene as literal data. Create combines an id, Music.GoblinKingMap, a
 * flag, a right-hand icon position and six panels into a fresh Cutscene. Nothing is cached, so
 * each call rebuilds every panel and caption.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Stateless CutsceneDefinition subclass; its only member overrides Create.
    /// </summary>
    public class World2Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Each call allocates a new Cutscene and new Panel and Caption objects, so callers never
        /// receive an instance shared with another call.
        /// </summary>
        public override Cutscene Create()
        {
            // The third argument is true here, unlike World2Cutscene3. The panels hold 1, 1, 2, 3,
            // 3 and 2 captions, twelve in total, passed in the order listed. Five captions set
            // their bool argument to true: 241a, 242a, 244b, 245c and 246b. The
            // Speaker.Introduction caption is paired with SoundEffect.AvatarIntro and the float
            // 4.2f. Every caption ends with 0.025f and passes None as its second sound effect.
            return new Cutscene(CutsceneId.World2Cutscene4,
                                Music.GoblinKingMap,
                                true,
                                CutsceneIconPosition.Right,
                                new Panel(PanelId.World241,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld241a, 9.817717f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World242,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld242a, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World243,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld243a, 5.150276f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld243b, 5.150268f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World244,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld244a, 11.74907f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.MysterySeaQueen, StringId.StoryWorld244b, 6.437847f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld244c, 11.74906f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter, 0.025f)),
                                new Panel(PanelId.World245,
                                          new Caption(Speaker.Introduction, StringId.StoryWorld245a, 4.2f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld245b, 9.409699f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld245c, 15.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World246,
                                          new Caption(Speaker.SeaQueen, StringId.StoryWorld246a, 9.978645f, false, SoundEffect.BattleStart, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld246b, 15.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
        }
    }
}
