/*
 * Builds the data for the World6Cutscene4 cutscene: JungleKingMap music, a true flag, a Below icon
 * position and six panels, World641 to World646. Besides the recurring speakers, it brings in
 * SeaQueen, SnowQueen and Introduction. As in the sibling definitions, Create overrides
 * CutsceneDefinition, the class has no fields, and each call returns a new Cutscene built from
 * literals only.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Holds no state, so editing this cutscene means editing the arguments inside Create.
    /// </summary>
    public class World6Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Each call constructs new Panel and Caption arrays, so separate results share no arrays.
        /// </summary>
        override public Cutscene Create()
        {
            // This cutscene has 14 captions, split 1, 3, 1, 2, 2, 5. Caption 645b sets only the
            // second SoundEffect (MatchError) and uses ShakeAfter. Caption 646a uses the
            // Introduction speaker with AvatarIntro as its first SoundEffect and passes
            // CaptionEffect.None explicitly. Within World646, only 646d passes true for the bool.
            return new Cutscene(
                CutsceneId.World6Cutscene4,
                Bellalin.Common.Models.Sounds.Music.JungleKingMap,
                true,
                CutsceneIconPosition.Below,
                new Panel[]
                {
                    new Panel(
                        PanelId.World641,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld641a, 8.374402F, false)
                        }),
                    new Panel(
                        PanelId.World642,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld642a, 7.093653F, false, Bellalin.Common.Models.Sounds.SoundEffect.Whip, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld642b, 13.82656F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Wiggle, 0.025F),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld642c, 6.623847F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeDuring, 0.025F)
                        }),
                    new Panel(
                        PanelId.World643,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld643a, 4.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.MatchError, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F)
                        }),
                    new Panel(
                        PanelId.World644,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld644a, 4.2F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld644b, 9.9903F, false)
                        }),
                    new Panel(
                        PanelId.World645,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld645a, 9.518994F, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld645b, 4.80596F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.MatchError, CaptionEffect.ShakeAfter, 0.025F)
                        }),
                    new Panel(
                        PanelId.World646,
                        new Caption[]
                        {
                            new Caption(Speaker.Introduction, StringId.StoryWorld646a, 4.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.AvatarIntro, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.None, 0.025F),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld646b, 13.76073F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld646c, 4.80596F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld646d, 9.586327F, true),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld646e, 13.6934F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.StepIn, 0.025F)
                        })
                });
        }
    }
}
