/*
 * Builds the fourth World 4 cutscene: six panels holding 21 captions, with the last panel carrying
 * a single caption. Like the first cutscene, it passes true for the cutscene flag and places the
 * icon below. Everything is assembled in one constructor call from literals.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// A stateless subclass of CutsceneDefinition whose Create override is its only behaviour, so
    /// changing the cutscene means editing the literals in that call.
    /// </summary>
    public class World4Cutscene4Definition : CutsceneDefinition
    {
        #region Overrides of CutsceneDefinition

        /// <summary>
        /// Creates a fresh object graph on each call. Panels World441 to World446 are passed in
        /// order, and panel World443 is the only one with five captions.
        /// </summary>
        public override Cutscene Create()
        {
            // 4.2f is the most frequent float here: every QueenBee caption and eight of the eleven
            // GoblinKing captions use it. SausageKing captions range from 6.512563f to 14.42068f.
            // Only 444b passes true for the flag. The sole non-None sound effect is
            // QueenBeeFireWeapon on 445a, and the second sound slot stays None throughout.
            // QueenBee first speaks in 444c, closing that panel, then opens 445. Panels 441, 442
            // and 443 each contain consecutive GoblinKing captions at 4.2f.
            return new Cutscene(
                CutsceneId.World4Cutscene4,
                Music.SausageKingMap,
                true,
                CutsceneIconPosition.Below,
                new Panel(PanelId.World441,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld441a, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld441b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld441c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld441d, 6.512563f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World442,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld442a, 7.675511f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld442b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld442c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld442d, 7.442923f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World443,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld443a, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld443b, 11.62957f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld443c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld443d, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld443e, 12.32734f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World444,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld444a, 10.00142f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeAfter),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld444b, 14.42068f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.QueenBee, StringId.StoryWorld444c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring)),
                new Panel(PanelId.World445,
                    new Caption(Speaker.QueenBee, StringId.StoryWorld445a, 4.2f, false, SoundEffect.QueenBeeFireWeapon, SoundEffect.None, CaptionEffect.PushDown),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld445b, 10.93178f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.QueenBee, StringId.StoryWorld445c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld445d, 10.93178f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World446,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld446a, 10.6992f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn))
            );
        }

        #endregion
    }
}
