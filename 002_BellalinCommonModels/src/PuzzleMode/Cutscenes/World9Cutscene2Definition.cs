/*
 * Supplies the fixed script for one cutscene. Create returns a Cutscene for World9Cutscene2 with
 * the QueenOfHeartsMap track, a false flag, the Right icon position and six panels, each an
 * ordered list of captions. All values are literals and nothing is stored between calls. Captions
 * share one argument order: speaker, string id, float, flag, two sound effects, caption effect and
 * a final float. HomecomingKing, DancingQueen and a combined speaker value appear only in the last
 * two panels.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Contains only the Create override from CutsceneDefinition and has no fields, so any instance
    /// produces the same cutscene.
    /// </summary>
    public class World9Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Builds the whole object graph anew each time it is called, so results from separate
        /// calls share no arrays. String ids travel with their captions, so reordering entries
        /// reorders the dialogue. The numbered markers are only labels and do not affect order.
        /// </summary>
        public override Cutscene Create()
        {
            // Panels hold 3, 4, 3, 3, 3 and 6 captions, 22 in all, and the longest panel comes
            // last. The first panel's third caption is the only place the second sound slot is
            // set, to MatchError, while its first slot stays None. The other sounds use the first
            // slot: Eating, Kiss and AvatarIntro. The sixth panel opens with the Introduction
            // speaker, 4.2f and AvatarIntro, the same combination used in World8Cutscene4, before
            // HomecomingKing and DancingQueen speak. MysteryHomecomingKingAndMysteryDancingQueen
            // is one Speaker value on one caption. The flag is true on five captions, and every
            // final float is 0.025f.
            return new Cutscene(CutsceneId.World9Cutscene2, Music.QueenOfHeartsMap, false, CutsceneIconPosition.Right,
                new Panel[]
                {
                    // 1
                    new Panel(PanelId.World921, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld921a, 14.38334f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.LichKing, StringId.StoryWorld921b, 13.98383f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld921c, 9.677789f, false, SoundEffect.None, SoundEffect.MatchError, CaptionEffect.ShakeAfter, 0.025f) 
                    }),
                    // 2
                    new Panel(PanelId.World922, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.SausageKing, StringId.StoryWorld922a, 8.559632f, false, SoundEffect.Eating, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld922b, 9.1653f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.SausageKing, StringId.StoryWorld922c, 8.326686f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 4
                        new Caption(Speaker.SausageKing, StringId.StoryWorld922d, 8.745993f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 3
                    new Panel(PanelId.World923, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld923a, 9.724377f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f),
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld923b, 9.584607f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld923c, 9.724377f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 4
                    new Panel(PanelId.World924, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.LichKing, StringId.StoryWorld924a, 10.84253f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld924b, 9.631197f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 3
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld924c, 9.724377f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f) 
                    }),
                    // 5
                    new Panel(PanelId.World925, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.SausageKing, StringId.StoryWorld925a, 5.997201f, false, SoundEffect.Kiss, SoundEffect.None, CaptionEffect.StepIn, 0.025f), 
                        // 2
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld925b, 10.33004f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f), 
                        // 3
                        new Caption(Speaker.MysteryHomecomingKingAndMysteryDancingQueen, StringId.StoryWorld925c, 9.538018f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    }),
                    // 6
                    new Panel(PanelId.World926, new Caption[]
                    {
                        // 1
                        new Caption(Speaker.Introduction, StringId.StoryWorld926a, 4.2f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 2
                        new Caption(Speaker.SausageKing, StringId.StoryWorld926b, 14.89583f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter, 0.025f), 
                        // 3
                        new Caption(Speaker.HomecomingKing, StringId.StoryWorld926c, 11.96068f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
                        // 4
                        new Caption(Speaker.HomecomingKing, StringId.StoryWorld926d, 11.88729f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 5
                        new Caption(Speaker.DancingQueen, StringId.StoryWorld926e, 7.694225f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
                        // 6
                        new Caption(Speaker.QueenOfHearts, StringId.StoryWorld926f, 8.393069f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)
                    })
                });
        }
    }
}
