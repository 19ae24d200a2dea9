/*
 * Builds the data for the World6Cutscene1 cutscene as one nested constructor expression: a
 * Cutscene that takes its id, the JungleKingMap music, a true flag, a left icon position and six
 * panels. Each Panel pairs a PanelId with an ordered Caption array, and each Caption names a
 * Speaker and a StringId. The class overrides Create from CutsceneDefinition and has no fields, so
 * calls share no state and need no particular order. Data only flows one way, from the literals
 * here into the constructors.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Holds no state of its own: everything about this cutscene is in the literals inside Create,
    /// so changing the cutscene means editing those arguments.
    /// </summary>
    public class World6Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// Builds every Panel and Caption array inside the call, so each call returns a separate
        /// Cutscene, and changes made to one result's arrays cannot reach a later result.
        /// </summary>
        override public Cutscene Create()
        {
            // Arguments run in this order: CutsceneId, music, the bool flag (true here, false in
            // World6Cutscene2 and World6Cutscene3), CutsceneIconPosition, then the panels. The
            // panels are World611 to World616, with 22 captions split 3, 3, 4, 5, 3, 4. Captions
            // come in two forms: four arguments (speaker, StringId, a float, a bool), or eight,
            // which add a first and a second SoundEffect, a CaptionEffect and 0.025F. Every
            // eight-argument caption here passes None as its second SoundEffect. The last caption,
            // 616d, spells out None for both sounds and for the effect.
            return new Cutscene(
                CutsceneId.World6Cutscene1,
                Bellalin.Common.Models.Sounds.Music.JungleKingMap,
                true,
                CutsceneIconPosition.Left,
                new Panel[]
                {
                    new Panel(
                        PanelId.World611,
                        new Caption[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld611a, 9.384342F, false, Bellalin.Common.Models.Sounds.SoundEffect.Defeated, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeDuring, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld611b, 15.2F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld611c, 5.007949F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Wiggle, 0.025F)
                        }),
                    new Panel(
                        PanelId.World612,
                        new Caption[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld612a, 9.249681F, false, Bellalin.Common.Models.Sounds.SoundEffect.Eating, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.StepIn, 0.025F),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld612b, 5.007949F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeHead, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld612c, 15.2F, false)
                        }),
                    new Panel(
                        PanelId.World613,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld613a, 5.344592F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld613b, 9.047697F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld613c, 5.277266F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld613d, 5.277264F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.StepIn, 0.025F)
                        }),
                    new Panel(
                        PanelId.World614,
                        new Caption[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld614a, 15.2F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld614b, 9.047697F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld614c, 4.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.Whip, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Wiggle, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld614d, 6.783865F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld614e, 9.24968F, false)
                        }),
                    new Panel(
                        PanelId.World615,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld615a, 6.016388F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld615b, 10.86558F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld615c, 8.037762F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F)
                        }),
                    new Panel(
                        PanelId.World616,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld616a, 7.835773F, false, Bellalin.Common.Models.Sounds.SoundEffect.Whip, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Flash, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld616b, 12.34682F, false, Bellalin.Common.Models.Sounds.SoundEffect.MissileBlocked, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld616c, 15.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.MatchErrorBlocked, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeDuring, 0.025F),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld616d, 4.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.None, 0.025F)
                        })
                });
        }
    }
}
