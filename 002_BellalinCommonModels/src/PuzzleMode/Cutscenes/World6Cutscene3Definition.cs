/*
 * Builds the data for the World6Cutscene3 cutscene: JungleKingMap music, a false flag, a Below
 * icon position and six panels, World631 to World636. Create, an override from CutsceneDefinition,
 * returns a fresh Cutscene each time, and the class keeps no fields. All content is passed as
 * literal arguments.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Carries no state. The cutscene is defined entirely by the literals in Create.
    /// </summary>
    public class World6Cutscene3Definition : CutsceneDefinition
    {
        /// <summary>
        /// Returns a newly constructed Cutscene, with new arrays, on every call.
        /// </summary>
        override public Cutscene Create()
        {
            // This cutscene has 13 captions, split 3, 3, 1, 2, 2, 2. Caption 632b is the one
            // caption in this file that puts a SoundEffect in the second slot (RecordScratch) and
            // leaves the first as None. Caption 634b is the only one here that passes true for the
            // bool. World635 passes StoryWorld635b and StoryWorld635c as written.
            return new Cutscene(
                CutsceneId.World6Cutscene3,
                Bellalin.Common.Models.Sounds.Music.JungleKingMap,
                false,
                CutsceneIconPosition.Below,
                new Panel[]
                {
                    new Panel(
                        PanelId.World631,
                        new Caption[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld631a, 12.41415F, false),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld631b, 8.036258F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld631c, 12.41415F, false)
                        }),
                    new Panel(
                        PanelId.World632,
                        new Caption[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld632a, 9.9903F, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld632b, 11.40421F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.RecordScratch, CaptionEffect.Wiggle, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld632c, 10.12496F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.ZoomIn, 0.025F)
                        }),
                    new Panel(
                        PanelId.World633,
                        new Caption[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld633a, 10.19229F, false, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F)
                        }),
                    new Panel(
                        PanelId.World634,
                        new Caption[]
                        {
                            new Caption(Speaker.JungleKing, StringId.StoryWorld634a, 9.518996F, false, Bellalin.Common.Models.Sounds.SoundEffect.MatchError, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.Flash, 0.025F),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld634b, 9.719487F, true, Bellalin.Common.Models.Sounds.SoundEffect.None, Bellalin.Common.Models.Sounds.SoundEffect.None, CaptionEffect.PushDown, 0.025F)
                        }),
                    new Panel(
                        PanelId.World635,
                        new Caption[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld635b, 9.653657F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld635c, 14.56868F, false)
                        }),
                    new Panel(
                        PanelId.World636,
                        new Caption[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld636a, 4.2F, false),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld636b, 10.32695F, false)
                        })
                });
        }
    }
}
