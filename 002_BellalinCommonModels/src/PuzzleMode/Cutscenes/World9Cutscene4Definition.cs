/*
 * Builds the fixed World9Cutscene4 story sequence: one Cutscene with music, icon position and six
 * panels of speaker captions, rebuilt from scratch on every call.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// World9CutscenesHelper maps CutsceneId.World9Cutscene4 to this class, and Create writes the
    /// same id into the Cutscene it returns, so both places must be changed together.
    /// </summary>
    public class World9Cutscene4Definition : CutsceneDefinition
    {

        /// <summary>
        /// Each call returns a new Cutscene with its own Panel and Caption objects and caches
        /// nothing.
        /// </summary>
        public override Cutscene Create()
        {
            // Shares Music.QueenOfHeartsMap and the Right icon position with World9Cutscene3, but
            // passes playBeforeLevel true. The panels run World941 to World946 in array order and
            // hold 3, 3, 4, 4, 4 and 4 captions, 22 in all, each ending with the same 0.025f. The
            // only sound is on World944d, which puts MatchError in the first sound slot together
            // with ShakeAfter; every second sound slot is None. The flag is true on only three
            // captions: World945b, 945c and 946c. LichKing, QueenOfHearts and SausageKing speak
            // across the panels, World945 also brings in Introduction and HomecomingKing, and
            // World946 brings in DancingQueen.
            return new Cutscene(
                id: CutsceneId.World9Cutscene4,
                music: Music.QueenOfHeartsMap,
                playBeforeLevel: true,
                position: CutsceneIconPosition.Right,
                panels: new[] { new Panel(PanelId.World941, new Caption(Speaker.LichKing, StringId.StoryWorld941a, 6.4631f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld941b, 13.87086f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld941c, 9.1653f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                new Panel(PanelId.World942, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld942a, 13.87086f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld942b, 12.47317f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld942c, 11.68114f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                new Panel(PanelId.World943, new Caption(Speaker.LichKing, StringId.StoryWorld943a, 6.276743f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld943b, 6.369919f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld943c, 9.957323f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld943d, 9.957323f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f)),
                new Panel(PanelId.World944, new Caption(Speaker.SausageKing, StringId.StoryWorld944a, 12.3334f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.QueenOfHearts, StringId.StoryWorld944b, 9.584607f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld944c, 12.10045f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld944d, 6.136972f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.ShakeAfter, 0.025f)),
                new Panel(PanelId.World945, new Caption(Speaker.Introduction, StringId.StoryWorld945a, 9.864144f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Flash, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld945b, 9.584607f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.SausageKing, StringId.StoryWorld945c, 9.631197f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.HomecomingKing, StringId.StoryWorld945d, 8.047152f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
                new Panel(PanelId.World946, new Caption(Speaker.QueenOfHearts, StringId.StoryWorld946a, 9.677789f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld946b, 8.18692f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.DancingQueen, StringId.StoryWorld946c, 14.5429f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f), new Caption(Speaker.LichKing, StringId.StoryWorld946d, 8.000557f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f)) });
        }
        
    }
}
