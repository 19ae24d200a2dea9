/*
 * Builds the World1Cutscene2 cutscene as one nested constructor expression. The Cutscene gets its
 * id, the QueenOfTheNileMap music, a false third argument and the Right icon position. Six Panel
 * objects, World121 to World126, follow in the order written, and each panel holds its PanelId and
 * its Caption objects. Every caption here is spoken by QueenOfTheNile, and nothing is stored
 * outside the returned tree.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Holds no fields, so everything this definition describes is built inside Create.
    /// </summary>
    public class World1Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Overrides the base Create and builds new Cutscene, Panel and Caption instances on every
        /// call rather than handing back a cached object.
        /// </summary>
        public override Cutscene Create()
        {
            // Within each panel every caption repeats the same numeric third argument. For
            // example, both World121 captions use 3 * 0.8f * 4, about 9.6, and all four World126
            // captions use 11.39. Only the first caption of panels World122 to World126 names
            // sound effects. Shorter Caption calls stop after three or five arguments and leave
            // the rest to the Caption constructor. World123a is the only caption here that passes
            // an eighth argument, 1f, after DramaticZoom.
            return new Cutscene(
                CutsceneId.World1Cutscene2,
                Music.QueenOfTheNileMap,
                false,
                CutsceneIconPosition.Right,
                new Panel(
                    PanelId.World121,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld121a,
                        3 * 0.8f * 4
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld121b,
                        3 * 0.8f * 4
                    )
                ),
                new Panel(
                    PanelId.World122,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld122a,
                        8.51f,
                        false,
                        SoundEffect.BoardStart,
                        SoundEffect.None,
                        CaptionEffect.ShakeAfter
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld122b,
                        8.51f
                    )
                ),
                new Panel(
                    PanelId.World123,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld123a,
                        10.8f,
                        false,
                        SoundEffect.BusySignal,
                        SoundEffect.HangUp,
                        CaptionEffect.DramaticZoom,
                        1f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld123b,
                        10.8f
                    )
                ),
                new Panel(
                    PanelId.World124,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld124a,
                        7.75f,
                        false,
                        SoundEffect.MatchError
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld124b,
                        7.75f
                    )
                ),
                new Panel(
                    PanelId.World125,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld125a,
                        7.73f,
                        false,
                        SoundEffect.QueenOfTheNileFireWeapon
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld125b,
                        7.73f
                    )
                ),
                new Panel(
                    PanelId.World126,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld126a,
                        11.39f,
                        false,
                        SoundEffect.MatchSuccess
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld126b,
                        11.39f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld126c,
                        11.39f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld126d,
                        11.39f
                    )
                )
            );
        }
    }
}
