/*
 * Builds the data for the World7Cutscene1 cutscene. It is the one definition here that uses
 * SnowQueenMap music, and it also passes a true flag, a Below icon position and six panels,
 * World711 to World716. Create overrides CutsceneDefinition and returns a new Cutscene on each
 * call from literal arguments. The class has no fields and calls need no particular order.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Has no fields. The cutscene's content is entirely the argument list passed in Create.
    /// </summary>
    public class World7Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a freshly built Cutscene with its own arrays each time, so one result's arrays
        /// cannot affect another's.
        /// </summary>
        override public Cutscene Create()
        {
            // This cutscene has 23 captions, split 4, 5, 5, 2, 4, 3. Caption 711c is the only
            // caption in this document that passes a non-None value in both SoundEffect slots,
            // SnowQueenFireWeapon then MatchSuccess. Speaker.Caption appears at 712a and 713a, and
            // both of those pass true for the bool. In World715, three of the four captions pass
            // true. World716 opens with the Defeated sound and StepIn.
            return new Cutscene(
                CutsceneId.World7Cutscene1,
                Bellalin.Common.Models.Sounds.Music.SnowQueenMap,
                true,
                CutsceneIconPosition.Below,
                new Panel[]
                {
                    new Panel(
                        PanelId.World711,
                        new Caption[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld711a, 10.12496F, false, Bellalin.Common.Models.Sounds.SoundEffect.MatchError, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld711b, 10.39428F, false, Bellalin.Common.Models.Sounds.SoundEffect.SnowQueenFireWeapon, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.LiftUp, 0.025F),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld711c, 15.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.SnowQueenFireWeapon, Bellalin.Common.Models.Sounds.SoundEffect.MatchSuccess, CaptionEffect.ShakeAfter, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld711d, 7.701109F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F)
                        }),
                    new Panel(
                        PanelId.World712,
                        new Caption[]
                        {
                            new Caption(Speaker.Caption, StringId.StoryWorld712a, 9.855641F, true),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld712b, 12.95129F, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld712c, 4.2F, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld712d, 4.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeAfter, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld712e, 13.15477F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.StepIn, 0.025F)
                        }),
                    new Panel(
                        PanelId.World713,
                        new Caption[]
                        {
                            new Caption(Speaker.Caption, StringId.StoryWorld713a, 9.586327F, true),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld713b, 15.2F, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld713c, 6.758508F, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld713d, 6.691173F, false),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld713e, 13.42408F, false)
                        }),
                    new Panel(
                        PanelId.World714,
                        new Caption[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld714a, 9.653655F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld714b, 9.922973F, true)
                        }),
                    new Panel(
                        PanelId.World715,
                        new Caption[]
                        {
                            new Caption(Speaker.Introduction, StringId.StoryWorld715a, 9.584831F, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld715b, 9.584831F, true),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld715c, 9.652159F, true),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld715d, 9.584831F, true)
                        }),
                    new Panel(
                        PanelId.World716,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld716a, 14.09737F, false, Bellalin.Common.Models.Sounds.SoundEffect.Defeated, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.StepIn, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld716b, 15.2F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld716c, 10.86558F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Wiggle, 0.025F)
                        })
                });
        }
    }
}
