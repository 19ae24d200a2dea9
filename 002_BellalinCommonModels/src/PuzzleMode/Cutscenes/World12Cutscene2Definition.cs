/*
 * Builds the cutscene tagged CutsceneId.World12Cutscene2 from constant data: one Cutscene with
 * three Panel objects holding 5, 4 and 4 Caption objects, 13 in all. It uses the same music, the
 * same icon position and a true flag, like the first definition. Each Caption pairs a Speaker and
 * a StringId with a float and optional extras. Nothing is computed, so the output depends only on
 * the literals written here.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// Holds no fields, so all of its content sits in Create. The panel ids are World1221 to
    /// World1223, and each caption's StringId is the panel number plus a letter that rises in array
    /// order.
    /// </summary>
    public class World12Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Overrides CutsceneDefinition.Create and builds a new object graph on every call, so no
        /// two results share arrays.
        /// </summary>
        public override Cutscene Create()
        {
            // In panel World1221, the fourth caption uses Speaker.Caption as its speaker and
            // passes true positionally. The fifth also passes true and then adds effect: by name,
            // which C# allows after positional arguments. In panel World1222,
            // Speaker.SnowQueenAndQueenOfHearts is a single value, separate from the SnowQueen and
            // QueenOfHearts values used in panel World1223. The floats run from 4.2 to 15.2.
            return new Cutscene(
                CutsceneId.World12Cutscene2,
                Music.TheKingMap,
                true,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World1221,
                        new[]
                        {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1221a,
                                11.21525f),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1221b,
                                15.2f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1221c,
                                11.16866f),
                            new Caption(
                                Speaker.Caption,
                                StringId.StoryWorld1221d,
                                9.770966f,
                                true),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1221e,
                                9.631197f,
                                true,
                                effect: CaptionEffect.StepIn)
                        }),
                    new Panel(
                        PanelId.World1222,
                        new[]
                        {
                            new Caption(
                                Speaker.SnowQueenAndQueenOfHearts,
                                StringId.StoryWorld1222a,
                                5.877224f,
                                effect: CaptionEffect.ShakeDuring),
                            new Caption(
                                Speaker.JungleKing,
                                StringId.StoryWorld1222b,
                                14.19698f,
                                effect: CaptionEffect.PushDown),
                            new Caption(
                                Speaker.GoblinKing,
                                StringId.StoryWorld1222c,
                                15.2f),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1222d,
                                4.2f,
                                true)
                        }),
                    new Panel(
                        PanelId.World1223,
                        new[]
                        {
                            new Caption(
                                Speaker.JungleKing,
                                StringId.StoryWorld1223a,
                                15.2f,
                                effect: CaptionEffect.ShakeAfter),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1223b,
                                15.17537f),
                            new Caption(
                                Speaker.SnowQueen,
                                StringId.StoryWorld1223c,
                                13.73109f,
                                effect: CaptionEffect.StepIn),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1223d,
                                12.10045f,
                                effect: CaptionEffect.PushDown)
                        })
                });
        }
    }
}
