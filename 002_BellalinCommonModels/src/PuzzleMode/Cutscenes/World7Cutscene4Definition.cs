/*
 * Defines the fourth World 7 cutscene. Create returns a Cutscene for CutsceneId.World7Cutscene4
 * with SnowQueenMap music, the flag set to true and the icon at Right. The World7Cutscene2 and
 * World7Cutscene3 definitions instead use false and Below. Six panels, World741 to World746, each
 * carry an ordered Caption array. Every value is a literal, so there is no shared state and no
 * required call order.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Stateless subclass of CutsceneDefinition; Create is its only member.
    /// </summary>
    public class World7Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a newly built Cutscene on each call. It holds 23 captions: four in each panel
        /// except World746, which has three. There are eight distinct speakers, and
        /// Speaker.Introduction and LichKing appear only in panel World745.
        /// </summary>
        public override Cutscene Create()
        {
            // This file uses both sound slots of the seven-argument Caption form. World744b leaves
            // the first slot as None and puts RecordScratch in the second. World745a puts
            // AvatarIntro in the first slot and passes CaptionEffect.None explicitly as the last
            // argument. The floats range from 4.2f, used on World742b, World742d and World744c, up
            // to 15.2f, used on World741c and World746c. The trailing comma and blank line after
            // World741d still leave a four-element array, since C# allows a trailing comma in an
            // array initializer.
            return new Cutscene(
                CutsceneId.World7Cutscene4,
                Music.SnowQueenMap,
                true,
                CutsceneIconPosition.Right,
                new[]
                {
                    new Panel(
                        PanelId.World741,
                        new[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld741a, 9.988804f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld741b, 6.758503f, false),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld741c, 15.2f, true),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld741d, 9.92297f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),

                        }),
                    new Panel(
                        PanelId.World742,
                        new[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld742a, 6.758503f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld742b, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld742c, 6.085213f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld742d, 4.2f, true),
                        }),
                    new Panel(
                        PanelId.World743,
                        new[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld743a, 11.6047f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.Flash),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld743b, 8.172418f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld743c, 12.75079f, false),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld743d, 11.33688f, true),
                        }),
                    new Panel(
                        PanelId.World744,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld744a, 13.28942f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld744b, 13.2221f, false, SoundEffect.None, SoundEffect.RecordScratch, CaptionEffect.Wiggle),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld744c, 4.2f, true),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld744d, 6.825834f, true),
                        }),
                    new Panel(
                        PanelId.World745,
                        new[]
                        {
                            new Caption(Speaker.Introduction, StringId.StoryWorld745a, 9.990305f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None),
                            new Caption(Speaker.LichKing, StringId.StoryWorld745b, 11.26956f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld745c, 9.719487f, true),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld745d, 9.584831f, true),
                        }),
                    new Panel(
                        PanelId.World746,
                        new[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld746a, 15.03998f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld746b, 12.34682f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld746c, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                        }),
                });
        }
    }
}
