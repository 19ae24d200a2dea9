/*
 * Defines the second World 8 cutscene, a dialogue between SausageKing and LichKing. Create returns
 * a Cutscene for CutsceneId.World8Cutscene2 with LichKingMap music, the flag false and the icon at
 * Left; no other cutscene definition here uses Left. It builds six panels, World821 to World826,
 * and each panel is an ordered Caption array. Nothing is cached or shared, so there is no call
 * order to follow.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Subclass of CutsceneDefinition with no fields; all of its content comes from Create.
    /// </summary>
    public class World8Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates a new Cutscene on each call holding 19 captions, split 4, 4, 3, 3, 3, 2 over the
        /// six panels.
        /// </summary>
        public override Cutscene Create()
        {
            // No caption here sets a sound. Every seven-argument call passes SoundEffect.None
            // twice and uses that form only to supply a CaptionEffect, such as ZoomStep twice and
            // then ZoomIn in World821, or LiftUp on World822b. World821d is the only caption that
            // uses the combined speaker SausageKingAndLichKing. Panels World823 to World825 all
            // follow the same pattern: LichKing speaks, then SausageKing speaks at 4.2f with the
            // bool true, then LichKing speaks again.
            return new Cutscene(
                CutsceneId.World8Cutscene2,
                Music.LichKingMap,
                false,
                CutsceneIconPosition.Left,
                new[]
                {
                    new Panel(
                        PanelId.World821,
                        new[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld821a, 7.633781f, false),
                            new Caption(Speaker.LichKing, StringId.StoryWorld821b, 5.411925f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld821c, 7.364464f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                            new Caption(Speaker.SausageKingAndLichKing, StringId.StoryWorld821d, 4.671299f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn),
                        }),
                    new Panel(
                        PanelId.World822,
                        new[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld822a, 9.720984f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                            new Caption(Speaker.LichKing, StringId.StoryWorld822b, 5.47925f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.LiftUp),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld822c, 9.855644f, false),
                            new Caption(Speaker.LichKing, StringId.StoryWorld822d, 5.546578f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),

                        }),
                    new Panel(
                        PanelId.World823,
                        new[]
                        {
                            new Caption(Speaker.LichKing, StringId.StoryWorld823a, 9.990301f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld823b, 4.2f, true),
                            new Caption(Speaker.LichKing, StringId.StoryWorld823c, 10.12496f, false),
                        }),
                    new Panel(
                        PanelId.World824,
                        new[]
                        {
                             new Caption(Speaker.LichKing, StringId.StoryWorld824a, 10.25962f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld824b, 4.2f, true),
                            new Caption(Speaker.LichKing, StringId.StoryWorld824c, 10.32694f, false),
                        }),
                    new Panel(
                        PanelId.World825,
                        new[]
                        {
                            new Caption(Speaker.LichKing, StringId.StoryWorld825a, 10.19229f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld825b, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring),
                            new Caption(Speaker.LichKing, StringId.StoryWorld825c, 10.25962f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                        }),
                    new Panel(
                        PanelId.World826,
                        new[]
                        {
                            new Caption(Speaker.LichKing, StringId.StoryWorld826a, 4.2f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld826b, 6.623843f, false),
                        }),

                });
        }
    }
}
