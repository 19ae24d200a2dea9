using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// The first cutscene of world 11
    /// </summary>
    public class World11Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates a new instance of the cutscene
        /// </summary>
        /// <returns>The created cutscene</returns>
        public override Cutscene Create()
        {
            // Define the cutscene
            return new Cutscene(CutsceneId.World11Cutscene1, Music.DancingQueenMap, true,
                CutsceneIconPosition.Below,
                new Panel(PanelId.World1111, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1111a, 9.697583f),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1111b, 6.995383f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1111c, 4.945433f),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1111d, 12.35319f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep)),
                new Panel(PanelId.World1112, new Caption(Speaker.DancingQueen, StringId.StoryWorld1112a, 6.948789f),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1112b, 12.3066f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1112c, 9.677789f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.Flash),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1112d, 12.35319f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep)),
                new Panel(PanelId.World1113, new Caption(Speaker.LichKing, StringId.StoryWorld1113a, 12.63273f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1113b, 7.022179f),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1113c, 9.744172f),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld1113d, 15.2f)),
                new Panel(PanelId.World1114, new Caption(Speaker.SausageKing, StringId.StoryWorld1114a, 7.461275f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn)),
                new Panel(PanelId.World1115, new Caption(Speaker.LichKing, StringId.StoryWorld1115a, 12.00727f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld1115b, 12.58614f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1115c, 5.923819f)),
                new Panel(PanelId.World1116, new Caption(Speaker.DancingQueen, StringId.StoryWorld1116a, 9.770966f, false, SoundEffect.Whip),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1116b, 5.923819f),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1116c, 9.883938f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1116d, 5.923819f))
                );
        }
    }
}
