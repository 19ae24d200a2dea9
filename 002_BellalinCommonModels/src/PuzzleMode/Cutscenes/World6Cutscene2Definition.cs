/*
 * Builds the data for the World6Cutscene2 cutscene: JungleKingMap music, a false flag, a left icon
 * position and six panels, World621 to World626, each holding an ordered Caption array. Like the
 * other definitions, the class overrides Create from CutsceneDefinition, has no fields and returns
 * a newly built object graph on each call. Nothing is computed: every value is a literal or an
 * enum member passed straight into the Cutscene, Panel and Caption constructors.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Has no fields, so all of this cutscene's content lives in the argument list inside Create.
    /// </summary>
    public class World6Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Creates new arrays on each call, so callers never share a Cutscene or its panel and
        /// caption arrays between calls.
        /// </summary>
        override public Cutscene Create()
        {
            // This cutscene has 16 captions, split 2, 3, 4, 1, 2, 4. World625 passes
            // StoryWorld625b and StoryWorld625c. Each caption uses exactly the StringId written
            // here, and nothing derives it from the PanelId. World623 is the only panel in this
            // file whose captions pass true for the bool, at 623a and 623d. In World626 the
            // GoblinKing captions 626a and 626c share the same float and PushDown, while the
            // JungleKing captions use Wiggle.
            return new Cutscene(
                CutsceneId.World6Cutscene2,
                Bellalin.Common.Models.Sounds.Music.JungleKingMap,
                false,
                CutsceneIconPosition.Left,
                new Panel[]
                {
                    new Panel(
                        PanelId.World621,
                        new Caption[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld621a, 4.2F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld621b, 15.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeDuring, 0.025F)
                        }),
                    new Panel(
                        PanelId.World622,
                        new Caption[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld622a, 5.950559F, false, Bellalin.Common.Models.Sounds.SoundEffect.MatchErrorBlocked, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.LiftUp, 0.025F),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld622b, 4.2F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeDuring, 0.025F),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld622c, 15.2F, false)
                        }),
                    new Panel(
                        PanelId.World623,
                        new Caption[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld623a, 9.788316F, true),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld623b, 5.142605F, false),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld623c, 9.31701F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld623d, 15.2F, true, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeHead, 0.025F)
                        }),
                    new Panel(
                        PanelId.World624,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld624a, 12.21066F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F)
                        }),
                    new Panel(
                        PanelId.World625,
                        new Caption[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld625b, 11.06757F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomStep, 0.025F),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld625c, 11.87552F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ShakeAfter, 0.025F)
                        }),
                    new Panel(
                        PanelId.World626,
                        new Caption[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld626a, 7.364469F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld626b, 12.27949F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Wiggle, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld626c, 7.364469F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld626d, 12.41415F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Wiggle, 0.025F)
                        })
                });
        }
    }
}
