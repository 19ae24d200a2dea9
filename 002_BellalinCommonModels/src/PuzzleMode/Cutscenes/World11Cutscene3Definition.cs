using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// The third cutscene of world 11
    /// </summary>
    public class World11Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates a new instance of the cutscene
        /// </summary>
        /// <returns>The created cutscene</returns>
        public override Cutscene Create()
        {
            // Define the cutscene
            return new Cutscene(CutsceneId.World11Cutscene3, Music.DancingQueenMap, false,
                CutsceneIconPosition.Left,
                new Panel(PanelId.World1131, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1131a, 5.391539f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1131b, 9.491428f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1131c, 5.484715f)),
                new Panel(PanelId.World1132, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1132a, 6.463096f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1132b, 13.2186f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1132c, 10.9823f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter)),
                new Panel(PanelId.World1133, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1133a, 12.05386f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1133b, 6.882406f),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1133c, 6.882413f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.ShakeAfter)),
                new Panel(PanelId.World1134, new Caption(Speaker.DancingQueen, StringId.StoryWorld1134a, 12.49296f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1134b, 15.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1134c, 12.58613f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1134d, 15.2f, true)),
                new Panel(PanelId.World1135, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1135a, 13.61111f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1135b, 13.93724f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1135c, 4.200002f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep)),
                new Panel(PanelId.World1136, new Caption(Speaker.DancingQueen, StringId.StoryWorld1136a, 9.491428f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1136b, 14.1038f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1136c, 9.584607f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.LiftUp),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1136d, 14.19698f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle)));
        }
    }
}
