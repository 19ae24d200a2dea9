/*
 * Builds the third World 4 cutscene, six panels and 18 captions, as a single nested constructor
 * expression with no fields or branching. It shares the music track and the false cutscene flag
 * with the second cutscene but places the icon on the right.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Holds no state, and Create is its only member, so repeated calls always yield equal
    /// structures.
    /// </summary>
    public class World4Cutscene3Definition : CutsceneDefinition
    {
        #region Overrides of CutsceneDefinition

        /// <summary>
        /// Returns a new Cutscene on each call. Panel ids World431 to World436 are passed in
        /// ascending order, and each caption's StringId carries its panel number plus a position
        /// letter.
        /// </summary>
        public override Cutscene Create()
        {
            // Only 431a, 431b and 433b pass true for the flag, and every sound-effect argument in
            // this cutscene is None. Panel World435 is uniform: three captions, each at 15.2f with
            // ZoomStep. Speaker.Elevator appears once, at 433b. Near-equal floats such as
            // 7.360056f and 7.360073f on 434b and 434c are distinct literals. 6.279967f is reused
            // for 432a and 432c and also appears on 425b of the second cutscene.
            return new Cutscene(
                CutsceneId.World4Cutscene3,
                Music.SausageKingMap,
                false,
                CutsceneIconPosition.Right,
                new Panel(PanelId.World431,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld431a, 7.364469f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld431b, 13.02513f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World432,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld432a, 6.279967f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld432b, 12.55993f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld432c, 6.279967f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World433,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld433a, 6.745151f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn),
                    new Caption(Speaker.Elevator, StringId.StoryWorld433b, 9.53624f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld433c, 13.72289f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld433d, 6.489189f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World434,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld434a, 12.24449f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld434b, 7.360056f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld434c, 7.360073f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring)),
                new Panel(PanelId.World435,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld435a, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld435b, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld435c, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep)),
                new Panel(PanelId.World436,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld436a, 14.18807f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld436b, 7.210327f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld436c, 14.10522f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None))
            );
        }

        #endregion
    }
}
