/*
 * Builds the fixed World9Cutscene3 story sequence: one Cutscene with its music, icon position and
 * six panels of speaker captions, created anew on each call.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// World9CutscenesHelper maps CutsceneId.World9Cutscene3 to this class, and Create writes that
    /// same id into the Cutscene, so the mapping and this id must stay in step.
    /// </summary>
    public class World9Cutscene3Definition : CutsceneDefinition
    {

        /// <summary>
        /// Each call allocates new Cutscene, Panel and Caption objects and keeps nothing between
        /// calls.
        /// </summary>
        public override Cutscene Create()
        {
            // Uses playBeforeLevel false, while World9Cutscene4 uses true. The panels run World931
            // to World936 in array order and hold 2, 4, 4, 2, 4 and 4 captions, 20 in all. Each
            // Caption takes a speaker, a text id, a float, a flag, two sound effects, a caption
            // effect and a closing 0.025f that every caption here shares. Only two captions set a
            // sound: World933d puts MatchError in the second sound slot, and World936a puts
            // CountdownGo in the first. The flag is true on exactly five captions: World931b,
            // 932a, 932c, 933b and 933d.
            return new Cutscene(
                id: CutsceneId.World9Cutscene3,
                music: Music.QueenOfHeartsMap,
                playBeforeLevel: false,
                position: CutsceneIconPosition.Right,
                panels: new[] { new Panel(PanelId.World931, new Caption(Speaker.LichKing, StringId.StoryWorld931a, 10.88912f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld931b, 10.0505f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                new Panel(PanelId.World932, new Caption(Speaker.LichKing, StringId.StoryWorld932a, 9.910736f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld932b, 7.068766f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld932c, 9.631197f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld932d, 7.068766f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                new Panel(PanelId.World933, new Caption(Speaker.LichKing, StringId.StoryWorld933a, 10.84253f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld933b, 9.864144f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld933c, 10.79594f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld933d, 9.910736f, true, SoundEffect.None, SoundEffect.MatchError, CaptionEffect.ShakeAfter, 0.025f)),
                new Panel(PanelId.World934, new Caption(Speaker.LichKing, StringId.StoryWorld934b, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld934c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                new Panel(PanelId.World935, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld935a, 7.441481f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld935b, 14.21678f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld935c, 7.394894f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld935d, 14.19698f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f)),
                new Panel(PanelId.World936, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld936a, 7.161947f, false, SoundEffect.CountdownGo, SoundEffect.None, CaptionEffect.Flash, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld936b, 7.208534f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld936c, 13.87086f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld936d, 6.136968f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f)) });
        }
        
    }
}
