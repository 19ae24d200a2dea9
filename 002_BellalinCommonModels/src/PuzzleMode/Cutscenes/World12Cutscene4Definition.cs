/*
 * Builds the cutscene tagged CutsceneId.World12Cutscene4 as constant data: one Cutscene, passed
 * true as its flag, with three Panel objects of four Caption objects each, 12 in all. The first
 * two panels are mostly an exchange between DancingQueen and QueenOfTheNile. The third brings in
 * SausageKing, QueenBee and LichKing with sound and movement effects. Every value is a literal or
 * an enum member.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// Keeps no fields, so Create alone determines the result. Panel ids run from World1241 to
    /// World1243, and caption StringIds add a letter in array order.
    /// </summary>
    public class World12Cutscene4Definition : CutsceneDefinition
    {
        /// <summary>
        /// Overrides CutsceneDefinition.Create and builds a new Cutscene and new arrays on each
        /// call.
        /// </summary>
        public override Cutscene Create()
        {
            // Seven of the eight captions in the first two panels pass true as the fourth
            // positional argument; only StoryWorld1241a leaves it at the default. In panel
            // World1243, the first caption is the only one in this cutscene that names a sound
            // effect, pairing SoundEffect.QueenBeeFireWeapon with ShakeDuring. Both QueenBee
            // captions use PushDown at 4.2. Across all panels the floats run from 4.2 to 15.2, and
            // 15.2 recurs for every QueenOfTheNile caption.
            return new Cutscene(
                CutsceneId.World12Cutscene4,
                Music.TheKingMap,
                true,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World1241,
                        new[]
                        {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1241a,
                                4.2f),
                            new Caption(
                                Speaker.TheKing,
                                StringId.StoryWorld1241b,
                                9.677789f,
                                true),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1241c,
                                15.2f,
                                true),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1241d,
                                15.2f,
                                true)
                        }),
                    new Panel(
                        PanelId.World1242,
                        new[]
                        {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1242a,
                                4.2f,
                                true),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1242b,
                                15.2f,
                                true),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1242c,
                                4.2f,
                                true),
                            new Caption(
                                Speaker.QueenOfTheNile,
                                StringId.StoryWorld1242d,
                                15.2f,
                                true)
                        }),
                    new Panel(
                        PanelId.World1243,
                        new[]
                        {
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1243a,
                                15.17537f,
                                soundEffect: SoundEffect.QueenBeeFireWeapon,
                                effect: CaptionEffect.ShakeDuring),
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1243b,
                                4.2f,
                                effect: CaptionEffect.PushDown),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1243c,
                                12.56634f),
                            new Caption(
                                Speaker.QueenBee,
                                StringId.StoryWorld1243d,
                                4.2f,
                                effect: CaptionEffect.PushDown)
                        })
                });
        }
    }
}
