/*
 * Builds the cutscene tagged CutsceneId.World12Cutscene5 as constant data: one Cutscene, passed
 * false as its flag, with three Panel objects of four Caption objects each, 12 in all. No caption
 * passes a positional bool or a sound effect. The only extras are named effect: arguments, so
 * every other optional Caption parameter keeps its default.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// Holds no fields. Panel ids run from World1251 to World1253, and each caption's StringId adds
    /// a letter in array order, for example StoryWorld1252a to StoryWorld1252d in the second panel.
    /// </summary>
    public class World12Cutscene5Definition : CutsceneDefinition
    {
        /// <summary>
        /// Overrides CutsceneDefinition.Create and allocates a new Cutscene graph on every call.
        /// </summary>
        public override Cutscene Create()
        {
            // Every QueenBee caption passes 15.2, while the SausageKing captions stay near 5, from
            // 4.972234 to 5.112, so the floats here run from 4.972234 to 15.2. StepIn appears on
            // StoryWorld1251d and StoryWorld1253a, and Wiggle on StoryWorld1252a. The three
            // consecutive SausageKing captions in panel World1252 are separate entries, each with
            // its own StringId.
            return new Cutscene(
                CutsceneId.World12Cutscene5,
                Music.TheKingMap,
                false,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World1251,
                        new[]
                        {
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1251a,
                                11.12207f),
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1251b,
                                15.2f),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1251c,
                                11.16866f),
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1251d,
                                15.2f,
                                effect: CaptionEffect.StepIn)
                        }),
                    new Panel(
                        PanelId.World1252,
                        new[]
                        {
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1252a,
                                15.2f,
                                effect: CaptionEffect.Wiggle),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1252b,
                                5.06541f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1252c,
                                4.972234f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1252d,
                                5.112f)
                        }),
                    new Panel(
                        PanelId.World1253,
                        new[]
                        {
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1253a,
                                15.2f,
                                effect: CaptionEffect.StepIn),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1253b,
                                5.06541f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1253c,
                                7.581252f),
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1253d,
                                15.2f)
                        })
                });
        }
    }
}
