/*
 * Builds the World2Cutscene1 cutscene, the first here to use GoblinKingMap music. It has a true
 * third Cutscene argument, the Right icon position and six panels, World211 to World216. Each
 * panel mixes QueenOfTheNile and GoblinKing captions. Sound effects go into either of the two
 * SoundEffect slots: some captions fill the first and leave the second None, others do the
 * reverse. Create returns freshly built objects and the class holds no state.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Defines content only; the music choice and the panel list are fixed in Create and do not
    /// vary per instance.
    /// </summary>
    public class World2Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// The true fourth argument is set only on the GoblinKing lines World211b and World212b.
        /// World211b puts MatchError in the second sound slot with SoundEffect.None before it,
        /// while World212b puts MatchError in the first slot. World216d likewise puts Eating in the
        /// second slot. Because arguments are positional, keeping a sound in the second slot needs
        /// the explicit SoundEffect.None in the first.
        /// </summary>
        public override Cutscene Create()
        {
            // The numeric arguments evaluate to roughly these values. 4 * 1.66f is 6.64 and 4 *
            // 2.4f is 9.6. 2 * 3.36f is 6.72 for both QueenOfTheNile lines of World213. 2 * 4.05f
            // is 8.1 for the GoblinKing lines of World215 and for World216b. 4 * 3.37f is 13.48
            // for the three QueenOfTheNile lines of World216. World213a adds an eighth argument of
            // 0.025f*0.25f, which is 0.00625, the same product passed on World145b in
            // World1Cutscene4. World214 repeats 7.02 on its three QueenOfTheNile captions.
            return new Cutscene(
                CutsceneId.World2Cutscene1,
                Music.GoblinKingMap,
                true,
                CutsceneIconPosition.Right,
                new Panel(
                    PanelId.World211,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld211a,
                        4 * 1.66f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld211b,
                        9.6f,
                        true,
                        SoundEffect.None,
                        SoundEffect.MatchError,
                        CaptionEffect.ShakeAfter
                    )
                ),
                new Panel(
                    PanelId.World212,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld212a,
                        6.91f,
                        false,
                        SoundEffect.MatchSuccess
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld212b,
                        4 * 2.4f,
                        true,
                        SoundEffect.MatchError,
                        SoundEffect.None,
                        CaptionEffect.PushDown
                    )
                ),
                new Panel(
                    PanelId.World213,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld213a,
                        2 * 3.36f,
                        false,
                        SoundEffect.Whip,
                        SoundEffect.None,
                        CaptionEffect.Flash,
                        0.025f*0.25f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld213b,
                        14.34f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld213c,
                        2 * 3.36f
                    )
                ),
                new Panel(
                    PanelId.World214,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld214a,
                        13.93f,
                        false,
                        SoundEffect.Kiss
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld214b,
                        7.02f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.ShakeHead
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld214c,
                        7.02f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld214d,
                        7.02f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.StepIn
                    )
                ),
                new Panel(
                    PanelId.World215,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld215a,
                        2 * 4.05f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld215b,
                        11.41f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld215c,
                        2 * 4.05f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.Wiggle
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld215d,
                        2 * 4.05f
                    )
                ),
                new Panel(
                    PanelId.World216,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld216a,
                        4 * 3.37f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld216b,
                        2 * 4.05f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld216c,
                        4 * 3.37f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld216d,
                        4 * 3.37f,
                        false,
                        SoundEffect.None,
                        SoundEffect.Eating
                    )
                )
            );
        }
    }
}
