using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// The second cutscene of world 11
    /// </summary>
    public class World11Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates a new instance of the cutscene
        /// </summary>
        /// <returns>The created cutscene</returns>
        public override Cutscene Create()
        {
            // Define the cutscene
            return new Cutscene(CutsceneId.World11Cutscene2, Music.DancingQueenMap, false,
                CutsceneIconPosition.Left,
                new Panel(PanelId.World1121, new Caption(Speaker.SausageKing, StringId.StoryWorld1121a, 8.280099f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1121b, 4.972234f),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1121c, 9.1653f)),
                new Panel(PanelId.World1122, new Caption(Speaker.HomecomingKing, StringId.StoryWorld1122a, 13.07883f),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1122b, 14.5697f),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1122c, 8.466456f)),
                new Panel(PanelId.World1123, new Caption(Speaker.SausageKing, StringId.StoryWorld1123a, 8.419867f),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1123b, 15.2f),
                    new Caption(Speaker.LichKing, StringId.StoryWorld1123c, 15.2f),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld1123d, 9.118709f)),
                new Panel(PanelId.World1124, new Caption(Speaker.DancingQueen, StringId.StoryWorld1124a, 15.2f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1124b, 4.925639f),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld1124c, 7.860789f)),
                new Panel(PanelId.World1125, new Caption(Speaker.LichKing, StringId.StoryWorld1125a, 10.23686f),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld1125b, 11.30843f)),
                new Panel(PanelId.World1126, new Caption(Speaker.HomecomingKing, StringId.StoryWorld1126a, 13.89065f),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1126b, 5.531307f),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1126c, 7.76761f)));
        }
    }
}
