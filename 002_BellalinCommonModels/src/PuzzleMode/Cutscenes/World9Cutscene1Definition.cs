/*
 * Holds the data for a single cutscene. Create builds a Cutscene for World9Cutscene1 with the
 * QueenOfHeartsMap track, a true flag, the Right icon position and six panels whose captions
 * appear in listed order. Three speakers, QueenOfHearts, SausageKing and LichKing, share all the
 * captions. No state is read or kept, so the returned content is the same on every call. Captions
 * keep the same argument order: speaker, string id, float, flag, two sound effects, caption effect
 * and a final float.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Has no members beyond the Create override, so an instance holds no data and any two
    /// instances produce the same cutscene.
    /// </summary>
    public class World9Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// A new Cutscene, panel array and set of caption arrays are built on each call. Panel ids
        /// run from World911 to World916, and each caption carries its own string id. Moving a
        /// caption between panels therefore moves its text with it, while the numbered markers must
        /// be renumbered by hand.
        /// </summary>
        public override Cutscene Create()
        {
            // Panels hold 4, 3, 2, 3, 4 and 4 captions, 20 in all. The final float is 0.025f on
            // every caption, and the second sound slot is None on every caption. The only sound is
            // Confirm, in the first slot of the first panel's second caption. The flag is true on
            // three captions: the first and third of the fourth panel and the second of the sixth
            // panel. SausageKing's 4.2f appears in the fourth and sixth panels. The sixth panel
            // uses ZoomStep on two consecutive captions and closes on Wiggle.
            return new Cutscene(CutsceneId.World9Cutscene1, Music.QueenOfHeartsMap, true, CutsceneIconPosition.Right,
                new Panel[]
                {
                    // 1
                    new Panel(PanelId.World911, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld911a, 12.12025f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.SausageKing, StringId.StoryWorld911b, 10.53619f, false, SoundEffect.Confirm, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld911c, 12.05386f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 4
                        new Caption(Speaker.LichKing, StringId.StoryWorld911d, 14.1038f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f) 
                    }),
                    // 2
                    new Panel(PanelId.World912, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld912a, 11.84071f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld912b, 14.30995f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld912c, 10.70276f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.LiftUp, 0.025f) 
                    }),
                    // 3
                    new Panel(PanelId.World913, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld913a, 13.73109f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.LichKing, StringId.StoryWorld913b, 12.61293f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f) 
                    }),
                    // 4
                    new Panel(PanelId.World914, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld914a, 11.91409f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld914b, 5.764254f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld914c, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f) 
                    }),
                    // 5
                    new Panel(PanelId.World915, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld915a, 13.45155f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                        // 2
                        new Caption(Speaker.SausageKing, StringId.StoryWorld915b, 6.789229f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld915c, 13.49814f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 4
                        new Caption(Speaker.LichKing, StringId.StoryWorld915d, 12.05386f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f) 
                    }),
                    // 6
                    new Panel(PanelId.World916, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld916a, 10.0505f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.LichKing, StringId.StoryWorld916b, 12.56634f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld916c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f),
                        // 4
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld916d, 10.09709f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f) 
                    })
                });
        }
    }
}
