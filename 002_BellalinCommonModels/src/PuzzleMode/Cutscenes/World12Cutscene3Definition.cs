/*
 * Builds the cutscene tagged CutsceneId.World12Cutscene3 as constant data: three Panel objects
 * holding 3, 4 and 4 Caption objects, 11 in all. Unlike cutscenes 1, 2 and 4, it passes false as
 * the Cutscene flag. It keeps the same music and icon position. No value is derived at run time.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// Has no fields, so an instance holds no state. Panel ids run from World1231 to World1233, and
    /// each caption's StringId adds a letter in array order.
    /// </summary>
    public class World12Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Overrides CutsceneDefinition.Create and returns a freshly built Cutscene on each call.
        /// </summary>
        public override Cutscene Create()
        {
            // In panel World1231, both JungleKing captions pass true positionally and then effect:
            // CaptionEffect.ZoomStep by name. The last two captions of panel World1232 also pass
            // true. Panel World1233 alternates QueenOfHearts at 15.2 with SnowQueen at 4.2 and
            // uses no extras, so every optional parameter there keeps its default. The floats in
            // all three panels run from 4.2 to 15.2.
            return new Cutscene(
                CutsceneId.World12Cutscene3,
                Music.TheKingMap,
                false,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World1231,
                        new[]
                        {
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1231a,
                                14.52311f),
                            new Caption(
                                Speaker.JungleKing,
                                StringId.StoryWorld1231b,
                                6.136977f,
                                true,
                                effect: CaptionEffect.ZoomStep),
                            new Caption(
                                Speaker.JungleKing,
                                StringId.StoryWorld1231c,
                                5.950614f,
                                true,
                                effect: CaptionEffect.ZoomStep)
                        }),
                    new Panel(
                        PanelId.World1232,
                        new[]
                        {
                            new Caption(
                                Speaker.JungleKing,
                                StringId.StoryWorld1232a,
                                7.627844f,
                                effect: CaptionEffect.ZoomIn),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1232b,
                                9.491428f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1232c,
                                15.2f,
                                true),
                            new Caption(
                                Speaker.SnowQueen,
                                StringId.StoryWorld1232d,
                                4.2f,
                                true,
                                effect: CaptionEffect.ShakeHead)
                        }),
                    new Panel(
                        PanelId.World1233,
                        new[]
                        {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1233a,
                                15.2f),
                            new Caption(
                                Speaker.SnowQueen,
                                StringId.StoryWorld1233b,
                                4.2f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1233c,
                                15.2f),
                            new Caption(
                                Speaker.SnowQueen,
                                StringId.StoryWorld1233d,
                                4.2f)
                        })
                });
        }
    }
}
