using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// The fourth cutscene of world 11
    /// </summary>
    public class World11Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates a new instance of the cutscene
        /// </summary>
        /// <returns>The created cutscene</returns>
        public override Cutscene Create()
        {
            // Define the cutscene
            return new Cutscene(CutsceneId.World11Cutscene4, Music.DancingQueenMap, true,
                CutsceneIconPosition.Right,
                new Panel(PanelId.World1141, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1141a, 5.904025f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1141b, 13.73108f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1141c, 9.770966f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring)),
                new Panel(PanelId.World1142, new Caption(Speaker.DancingQueen, StringId.StoryWorld1142a, 15.2f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1142b, 9.724377f),
                    new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1142c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1142d, 9.724377f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.02546378f)),
                new Panel(PanelId.World1143, new Caption(Speaker.DancingQueen, StringId.StoryWorld1143a, 15.2f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1143b, 9.724377f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter),
                    new Caption(Speaker.MysteryTheKing, StringId.StoryWorld1143c, 9.631197f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.LiftUp),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1143d, 9.677789f)),
                new Panel(PanelId.World1144, new Caption(Speaker.Introduction, StringId.StoryWorld1144a, 4.2f, false, SoundEffect.AvatarIntro),
                    new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1144b, 13.17201f),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1144c, 9.491428f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),
                    new Caption(Speaker.TheKing, StringId.StoryWorld1144d, 9.677789f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1144e, 9.491428f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle)),
                new Panel(PanelId.World1145, new Caption(Speaker.Caption, StringId.StoryWorld1145a, 9.631197f, true),
                    new Caption(Speaker.DancingQueen, StringId.StoryWorld1145b, 5.671075f),
                    new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1145c, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.HomecomingKing, StringId.StoryWorld1145d, 7.441481f)),
                new Panel(PanelId.World1146, new Caption(Speaker.DancingQueen, StringId.StoryWorld1146a, 4.2f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.Flash),
                    new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1146b, 11.91409f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1146c, 11.91409f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.TheKing, StringId.StoryWorld1146d, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn))
                );
        }
    }
}
