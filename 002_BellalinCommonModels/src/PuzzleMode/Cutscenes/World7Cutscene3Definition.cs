/*
 * Holds the third World 7 cutscene as literal data. Create returns a Cutscene that pairs
 * CutsceneId.World7Cutscene3 with the SnowQueenMap music, a false flag, the Below icon position
 * and six panels, World731 to World736. Each panel wraps an ordered array of Caption objects. Each
 * caption is built from a Speaker, a StringId, a float and a bool, and some add sound and effect
 * arguments. The class keeps no state, so Create can be called any number of times and in any
 * order.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Defines only the Create override and has no fields; all 17 captions are spoken by either
    /// SnowQueen or SeaQueen.
    /// </summary>
    public class World7Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Each call allocates a new Cutscene and new arrays. The panels hold 4, 3, 3, 3, 2 and 2
        /// captions, for 17 in total.
        /// </summary>
        public override Cutscene Create()
        {
            // Every seven-argument caption in this file passes SoundEffect.None in both sound
            // slots and uses that form only to supply a CaptionEffect. These are ZoomStep on all
            // three World732 captions, StepIn and ShakeHead in World733, Wiggle on World734a, and
            // ZoomIn on the closing World736b. The bool is true on every caption of World731 and
            // World735 and false on all the others. Each StringId is tied to its panel only by
            // where it is written, as StoryWorld733a to 733c sit under PanelId.World733, so keep
            // the two in step when moving captions.
            return new Cutscene(
                CutsceneId.World7Cutscene3,
                Music.SnowQueenMap,
                false,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World731,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld731a, 5.612415f, true),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld731b, 14.03004f, true),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld731c, 5.546586f, true),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld731d, 13.82806f, true),
                        }),
                    new Panel(
                        PanelId.World732,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld732a, 13.55874f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld732b, 13.62607f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld732c, 13.55874f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                        }),
                    new Panel(
                        PanelId.World733,
                        new[]
                        {
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld733a, 6.555018f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld733b, 6.825831f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld733c, 13.2221f, false),
                        }),
                    new Panel(
                        PanelId.World734,
                        new[]
                        {
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld734a, 5.883229f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld734b, 12.34532f, false),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld734c, 5.546581f, false),
                        }),
                    new Panel(
                        PanelId.World735,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld735a, 5.950554f, true),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld735b, 13.08744f, true),
                        }),
                    new Panel(
                        PanelId.World736,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld736a, 13.28943f, false),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld736b, 5.883226f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn),
                        }),
                });
        }
    } 
}
