/*
 * Builds the World1Cutscene4 cutscene: QueenOfTheNileMap music, a true third Cutscene argument and
 * the Right icon position, followed by six panels, World141 to World146. Panels World141 and
 * World144 each carry a single caption. The others carry two or three captions spoken by
 * GoblinKing and QueenOfTheNile. Create returns newly built objects and the class keeps no state.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Stateless; the third Cutscene argument is true here, where the World1Cutscene2 and
    /// World1Cutscene3 definitions pass false.
    /// </summary>
    public class World1Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// World144a is the caption that fills every positional slot. To reach its final 0.025f it
        /// must also pass false, both sound slots (GoblinFireWeapon in each) and
        /// CaptionEffect.None, because positional arguments cannot skip an earlier parameter. Other
        /// captions stop earlier and leave the remaining slots to the Caption constructor.
        /// </summary>
        public override Cutscene Create()
        {
            // For World145b and World145c, 4 * 2f is 8. The 0.025f*0.25f on World145b is 0.00625,
            // a quarter of the 0.025 used on World144a. GoblinKing's 15.2 appears on both
            // World141a and World142a, and 13.91 appears on all three World143 captions. World146
            // is the only panel here where both captions set an effect: ShakeDuring, then ZoomIn.
            return new Cutscene(
                CutsceneId.World1Cutscene4,
                Music.QueenOfTheNileMap,
                true,
                CutsceneIconPosition.Right,
                new Panel(
                    PanelId.World141,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld141a,
                        15.2f
                    )
                ),
                new Panel(
                    PanelId.World142,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld142a,
                        15.2f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.StepIn
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld142b,
                        4.39f,
                        false,
                        SoundEffect.BubbleGum,
                        SoundEffect.None,
                        CaptionEffect.ShakeHead
                    )
                ),
                new Panel(
                    PanelId.World143,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld143a,
                        13.91f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld143b,
                        13.91f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld143c,
                        13.91f
                    )
                ),
                new Panel(
                    PanelId.World144,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld144a,
                        7.88f,
                        false,
                        SoundEffect.GoblinFireWeapon,
                        SoundEffect.GoblinFireWeapon,
                        CaptionEffect.None,
                        0.025f
                    )
                )
                ,
                new Panel(
                    PanelId.World145,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld145a,
                        12.69f,
                        false,
                        SoundEffect.MatchSuccess,
                        SoundEffect.None,
                        CaptionEffect.PushDown
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld145b,
                        4 * 2f,
                        false,
                        SoundEffect.Whip,
                        SoundEffect.None,
                        CaptionEffect.None,
                        0.025f*0.25f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld145c,
                        4 * 2f
                    )
                ),
                new Panel(
                    PanelId.World146,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld146a,
                        9.94f,
                        false,
                        SoundEffect.MatchError,
                        SoundEffect.None,
                        CaptionEffect.ShakeDuring
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld146b,
                        9.02f,
                        false,
                        SoundEffect.BattleStart,
                        SoundEffect.None,
                        CaptionEffect.ZoomIn
                    )
                )
            );
        }
    }
}
