/*
 * Builds the World1Cutscene3 cutscene: a Cutscene with QueenOfTheNileMap music, a false third
 * argument and the Below icon position, followed by six panels, World131 to World136. Unlike the
 * single-speaker World1Cutscene2, the captions here switch between QueenOfTheNile,
 * MysteryGoblinKing, Introduction and GoblinKing. The numeric third Caption argument follows the
 * speaker rather than the panel. In World132, World135 and World136, the QueenOfTheNile captions
 * use a value different from the other speaker's. Create returns new objects on each call and
 * keeps nothing.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Stateless definition; the cutscene content exists only inside the expression returned by
    /// Create.
    /// </summary>
    public class World1Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// The true fourth Caption argument is set only on World135b, World136a and World136c;
        /// every other caption passes false or leaves it out. Arguments are positional, so a
        /// caption that wants an effect but no sound still has to write SoundEffect.None twice
        /// before its CaptionEffect. World132a and World135a are examples.
        /// </summary>
        public override Cutscene Create()
        {
            // Products in the numeric arguments evaluate to plain floats. The Introduction
            // caption's 2 * 2.1f is 4.2, World135b's 3 * 1.0f * 3.2f is about 9.6, and both
            // GoblinKing lines of World136 use 2 * 7.33f, which is 14.66. Repeated values are
            // written out per caption, so editing one does not update the others. Examples are
            // 6.35 across World131 and World132b, and 5.75 across the three QueenOfTheNile lines
            // of World136.
            return new Cutscene(
                CutsceneId.World1Cutscene3,
                Music.QueenOfTheNileMap,
                false,
                CutsceneIconPosition.Below,
                new Panel(
                    PanelId.World131,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld131a,
                        6.35f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld131b,
                        6.35f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld131c,
                        6.35f
                    )
                ),
                new Panel(
                    PanelId.World132,
                    new Caption(
                        Speaker.MysteryGoblinKing,
                        StringId.StoryWorld132a,
                        11.97f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.ShakeAfter
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld132b,
                        6.35f
                    )
                ),
                new Panel(
                    PanelId.World133,
                    new Caption(
                        Speaker.Introduction,
                        StringId.StoryWorld133a,
                        2 * 2.1f,
                        false,
                        SoundEffect.AvatarIntroDumb
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld133b,
                        9.18f
                    )
                ),
                new Panel(
                    PanelId.World134,
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld134a,
                        5.72f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld134b,
                        5.72f
                    )
                ),
                new Panel(
                    PanelId.World135,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld135a,
                        9.52f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.StepIn
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld135b,
                        3 * 1.0f * 3.2f,
                        true
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld135c,
                        9.52f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.Wiggle
                    )
                ),
                new Panel(
                    PanelId.World136,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld136a,
                        2 * 7.33f,
                        true
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld136b,
                        5.75f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld136c,
                        2 * 7.33f,
                        true,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.ShakeHead
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld136d,
                        5.75f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNile,
                        StringId.StoryWorld136e,
                        5.75f
                    )
                )
            );
        }
    }
}
