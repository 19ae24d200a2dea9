/*
 * Builds the cutscene tagged CutsceneId.World12Cutscene1 as a fixed tree of constant data: one
 * Cutscene holding six Panel objects, each holding an ordered array of Caption objects. Each
 * Caption pairs a Speaker with a StringId and a float, and some add a bool, sound effects or a
 * CaptionEffect. Nothing is read or computed at run time; every argument is a literal or an enum
 * member. The panels carry 4, 3, 4, 4, 3 and 4 captions, 22 in all. Array position is the only
 * ordering the code gives panels and captions.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// Has no fields, so an instance holds no state and everything it produces comes from the
    /// literals inside Create. The ids follow one pattern: panel p of this cutscene uses
    /// PanelId.World121p, and its captions use StringId.StoryWorld121p plus a letter in array
    /// order. For example, the fourth panel is World1214 and its captions are StoryWorld1214a to
    /// StoryWorld1214d, so adding or reordering a caption means renaming its StringId to keep the
    /// pattern.
    /// </summary>
    public class World12Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// Overrides CutsceneDefinition.Create. Every call allocates a new Cutscene with new Panel,
        /// Caption and array instances, so results from separate calls share no arrays or objects.
        /// </summary>
        public override Cutscene Create()
        {
            // The Cutscene arguments are positional: id, music, a bool passed as true here, icon
            // position, then the panel array. Most Caption calls use the named arguments
            // soundEffect:, effect: or isHighPitched:, which skip earlier optional parameters so
            // those take the constructor's defaults. The last caption of panel World1214 instead
            // passes false, SoundEffect.None, SoundEffect.RecordScratch and CaptionEffect.Wiggle
            // positionally, so swapping its two SoundEffect values would change which slot
            // RecordScratch fills. The float values here run from 4.2 to 15.2, and 4.2 and
            // 9.631197 each recur.
            return new Cutscene(
                CutsceneId.World12Cutscene1,
                Music.TheKingMap,
                true,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World1211,
                        new[]
                        {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1211a,
                                4.2f,
                                effect: CaptionEffect.LiftUp),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1211b,
                                4.992023f),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1211c,
                                9.072119f),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1211d,
                                13.73109f,
                                effect: CaptionEffect.ShakeAfter)
                        }),
                    new Panel(
                        PanelId.World1212,
                        new[]
                        {
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1212a,
                                14.01062f),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1212b,
                                10.00391f),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1212c,
                                13.6845f)
                        }),
                    new Panel(
                        PanelId.World1213,
                        new[]
                        {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1213a,
                                4.2f,
                                soundEffect: SoundEffect.MatchError,
                                effect: CaptionEffect.ShakeAfter),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1213b,
                                15.2f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1213c,
                                4.2f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1213d,
                                4.2f)
                        }),
                    new Panel(
                        PanelId.World1214,
                        new[]
                        {
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1214a,
                                9.631197f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1214b,
                                4.2f),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1214c,
                                9.631197f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1214d,
                                4.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.RecordScratch,
                                CaptionEffect.Wiggle)
                        }),
                    new Panel(
                        PanelId.World1215,
                        new[]
                        {
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1215a,
                                9.584607f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1215b,
                                15.2f,
                                isHighPitched: true),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1215c,
                                9.631197f)
                        }),
                    new Panel(
                        PanelId.World1216,
                        new[]
                        {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1216a,
                                10.93571f,
                                effect: CaptionEffect.Flash),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1216b,
                                8.047149f,
                                effect: CaptionEffect.ZoomStep),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1216c,
                                5.577891f,
                                effect: CaptionEffect.ZoomStep),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1216d,
                                9.677789f,
                                effect: CaptionEffect.StepIn)
                        })
                });
        }
    }
}
