/*
 * Supplies the first World 8 cutscene. Create returns a Cutscene for CutsceneId.World8Cutscene1
 * that uses LichKingMap music instead of the World 7 track, sets the flag to true and puts the
 * icon at Right. Six panels, World811 to World816, each hold their captions in written order. The
 * class has no fields, so repeated calls are independent of each other.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// CutsceneDefinition subclass whose only member is the Create override.
    /// </summary>
    public class World8Cutscene1Definition : CutsceneDefinition
    {
        /// <summary>
        /// Builds a new Cutscene on each call with 21 captions, split 3, 3, 5, 2, 4, 4 across the
        /// panels. World813, with five captions, is the longest panel, and World814, with two, is
        /// the shortest.
        /// </summary>
        public override Cutscene Create()
        {
            // Two captions set a first-slot sound, and each is paired with a CaptionEffect.
            // World811b uses MatchError with PushDown, the same pairing as World723a, and
            // World815b uses Whip with ShakeDuring. The second sound slot is None throughout this
            // file. Every caption in the closing panel World816 has the bool set to true; the only
            // other caption with true is World812b. The last Panel has no trailing comma, and C#
            // accepts the initializer either way.
            return new Cutscene(
                CutsceneId.World8Cutscene1,
                Music.LichKingMap,
                true,
                CutsceneIconPosition.Right,
                new[]
                {
                    new Panel(
                        PanelId.World811,
                        new[]
                        {
                            new Caption(Speaker.LichKing, StringId.StoryWorld811a, 13.2221f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld811b, 7.364466f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.PushDown),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld811c, 10.66209f, false),
                        }),
                    new Panel(
                        PanelId.World812,
                        new[]
                        {
                            new Caption(Speaker.LichKing, StringId.StoryWorld812a, 11.87552f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld812b, 9.720984f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring),
                            new Caption(Speaker.LichKing, StringId.StoryWorld812c, 11.94284f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                        }),
                    new Panel(
                        PanelId.World813,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld813a, 10.86558f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep),
                            new Caption(Speaker.LichKing, StringId.StoryWorld813b, 12.0775f, false),
                            new Caption(Speaker.LichKing, StringId.StoryWorld813c, 12.01017f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld813d, 10.73092f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld813e, 7.431799f, false),
                        }),
                    new Panel(
                        PanelId.World814,
                        new[]
                        {
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld814a, 11.1349f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld814b, 9.384338f, false),
                        }),
                    new Panel(
                        PanelId.World815,
                        new[]
                        {
                            new Caption(Speaker.QueenBee, StringId.StoryWorld815a, 5.883224f, false),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld815b, 9.720984f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.ShakeDuring),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld815c, 5.950554f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld815d, 9.652159f, false),
                        }),
                    new Panel(
                        PanelId.World816,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld816a, 4.2f, true),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld816b, 13.08594f, true),
                            new Caption(Speaker.JungleKing, StringId.StoryWorld816c, 15.2f, true),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld816d, 7.027821f, true),
                        })
                });
        }
    }
}
