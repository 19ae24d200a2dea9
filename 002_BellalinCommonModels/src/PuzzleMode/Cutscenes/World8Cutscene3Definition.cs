/*
 * Describes one story cutscene as fixed data. A single override builds a Cutscene from a cutscene
 * id, a music track, a boolean flag, an icon position and an array of six panels, and each panel
 * holds its captions in the order they are listed. Nothing is read from outside and no state is
 * kept, so the result depends only on the literals written here. Each caption takes, in order, a
 * speaker, a string id, a float, a flag, two sound effects, a caption effect and a second float.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Derives from CutsceneDefinition and adds no fields, so all of its content lives in the
    /// Create override below and an instance carries no data of its own.
    /// </summary>
    public class World8Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Each call constructs a fresh Cutscene with new Panel and Caption arrays, so changes a
        /// caller makes to one result do not reach a later call. The panel and string ids travel
        /// with their entries, so moving an entry moves its text with it. The numbered comments
        /// inside only mirror array position and would need renumbering by hand.
        /// </summary>
        public override Cutscene Create()
        {
            // Uses the LichKingMap track, a false flag and the Left icon position. Panels hold 3,
            // 3, 4, 3, 3 and 1 captions, 17 in all, and the last panel holds a single caption. The
            // final float is 0.025f everywhere except the second caption of the third panel, which
            // uses 0.02231197f. The third panel repeats one pair twice: SausageKing with 4.2f and
            // true, then LichKing with 11.80669f and false. Only one caption sets a sound:
            // Confirm, in the first sound slot of the second panel's second caption. Dog and Dog2
            // are separate speakers in the fourth panel.
            return new Cutscene(CutsceneId.World8Cutscene3, Music.LichKingMap, false, CutsceneIconPosition.Left,
                new Panel[]
                {
                    // 1
                    new Panel(PanelId.World831, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.SausageKing, StringId.StoryWorld831a, 11.53887f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.LichKing, StringId.StoryWorld831b, 10.72943f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld831c, 11.67353f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 2
                    new Panel(PanelId.World832, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld832a, 9.115023f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter, 0.025f),
                        // 2
                        new Caption(Speaker.SausageKing, StringId.StoryWorld832b, 12.54881f, false, SoundEffect.Confirm, SoundEffect.None, CaptionEffect.Flash, 0.025f),
                        // 3
                        new Caption(Speaker.LichKing, StringId.StoryWorld832c, 9.182348f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 3
                    new Panel(PanelId.World833, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.SausageKing, StringId.StoryWorld833a, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.LichKing, StringId.StoryWorld833b, 11.80669f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.02231197f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld833c, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 4
                        new Caption(Speaker.LichKing, StringId.StoryWorld833d, 11.80669f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f)
                    }),
                    // 4
                    new Panel(PanelId.World834, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld834a, 9.652159f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f),
                        // 2
                        new Caption(Speaker.Dog, StringId.StoryWorld834b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.Dog2, StringId.StoryWorld834c, 13.62457f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 5
                    new Panel(PanelId.World835, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld835a, 9.652159f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
                        // 2
                        new Caption(Speaker.Dog, StringId.StoryWorld835b, 13.15477f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
                        // 3
                        new Caption(Speaker.LichKing, StringId.StoryWorld835c, 10.05613f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 6
                    new Panel(PanelId.World836, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.SausageKing, StringId.StoryWorld836a, 12.95129f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f) 
                    })
                });
        }
    }
}
