/*
 * Describes one fixed cutscene as literal data. The Create override assembles a Cutscene from an
 * id, Music.GoblinKingMap, a flag, an icon position and five panels, and each panel holds its own
 * captions. No state is kept between calls, so every call of Create builds the whole object graph
 * again from the literal values.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Subclass of CutsceneDefinition whose sole member is the Create override; it has no fields,
    /// so any instance behaves like any other.
    /// </summary>
    public class World2Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a new Cutscene on each call, built from new Panel and Caption objects, so two
        /// calls never share panel or caption instances.
        /// </summary>
        public override Cutscene Create()
        {
            // Arguments go in this order: cutscene id, music, a bool flag (false here), icon
            // position, then the panels. The five panels carry 3, 3, 4, 1 and 3 captions, fourteen
            // in all. Each Caption takes a speaker, a string id, a float that differs from caption
            // to caption, a bool, two sound effects, a caption effect and a final float. That last
            // float is 0.025f and the second sound effect is None in every caption here. Only 232c
            // (MatchError) and 233a (MatchSuccess) set a first sound effect other than None.
            return new Cutscene(CutsceneId.World2Cutscene3,
                                Music.GoblinKingMap,
                                false,
                                CutsceneIconPosition.Right,
                                new Panel(PanelId.World231,
                                          new Caption(Speaker.QueenOfTheNileImpersonation, StringId.StoryWorld231a, 12.71475f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKingImpersonation, StringId.StoryWorld231b, 9.8f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKingImpersonation, StringId.StoryWorld231c, 9.8f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World232,
                                          new Caption(Speaker.QueenOfTheNileImpersonation, StringId.StoryWorld232a, 12.16094f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.QueenOfTheNileImpersonation, StringId.StoryWorld232b, 12.16094f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld232c, 6.746757f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f)),
                                new Panel(PanelId.World233,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld233a, 9.33f, false, SoundEffect.MatchSuccess, SoundEffect.None, CaptionEffect.Flash, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld233b, 9.17f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld233c, 9.17f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld233d, 9.17f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                                new Panel(PanelId.World234,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld234a, 9.65f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f)),
                                new Panel(PanelId.World236,
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld236a, 11.91094f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld236b, 11.91283f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                                          new Caption(Speaker.GoblinKing, StringId.StoryWorld236c, 12f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
        }
    }
}
