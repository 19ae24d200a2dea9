/*
 * Builds the first World 4 cutscene as a fixed tree of values: a Cutscene holding six panels, each
 * holding speaker-tagged captions. Everything is built from enum members and float literals, and
 * nothing is read or stored. The single override returns the whole structure in one constructor
 * call.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Declares no fields, so each Create call depends only on the literals below and needs no
    /// setup or call order.
    /// </summary>
    public class World4Cutscene1Definition : CutsceneDefinition
    {
        #region Overrides of CutsceneDefinition

        /// <summary>
        /// Constructs a new Cutscene on every call rather than caching one. The arguments are
        /// positional: cutscene id, music track, a flag set to true here, icon position, then
        /// panels World411 through World416 in source order.
        /// </summary>
        public override Cutscene Create()
        {
            // All 18 captions share one shape: speaker, string id, a float between 4.2f and 15.2f,
            // a flag, two sound effects and a caption effect. StringId suffix letters follow each
            // caption's position in its panel. Only StoryWorld416a sets a non-None first sound
            // effect (Defeated), and every caption passes None as its second sound effect. The
            // flag is true for seven captions: 412a, 412c, all three in 414, 415c and 416b.
            // 14.16327f is shared by 413b and 415a, and 15.2f appears three times.
            return new Cutscene(
                CutsceneId.World4Cutscene1,
                Music.SausageKingMap,
                true,
                CutsceneIconPosition.Below,
                new Panel(PanelId.World411,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld411a, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld411b, 9.656754f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World412,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld412a, 13.52783f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld412b, 7.081628f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld412c, 13.51946f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World413,
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld413a, 9.978661f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld413b, 14.16327f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld413c, 9.689316f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle)),
                new Panel(PanelId.World414,
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld414a, 12.39285f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld414b, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld414c, 12.55379f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World415,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld415a, 14.16327f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld415b, 9.656771f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld415c, 10.94434f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SeaQueen, StringId.StoryWorld415d, 9.586327f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn)),
                new Panel(PanelId.World416,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld416a, 15.2f, false, SoundEffect.Defeated, SoundEffect.None, CaptionEffect.Flash),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld416b, 11.10529f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld416c, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None))
            );
        }

        #endregion
    }
}
