/*
 * Builds one fixed story cutscene entirely from literal data. Create assembles a Cutscene from its
 * id, the SnowQueenMap music track, a false flag, the Below icon position and six Panel objects,
 * and each panel holds its own Caption array. Every value is an enum member or a number written in
 * place, so the class keeps no state and there is no call order to respect. The caption wording
 * does not live here; each caption names its text through a StringId member.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Subclass of CutsceneDefinition whose only member is the Create override; it declares no
    /// fields.
    /// </summary>
    public class World7Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// Builds a new Cutscene, with new Panel and Caption arrays, on each call, so a caller that
        /// changes one result does not affect later calls. Its 17 captions are split 2, 3, 3, 3, 3,
        /// 3 over panels World721 to World726.
        /// </summary>
        public override Cutscene Create()
        {
            // Panels and captions are passed in the order written, and the arrays carry no other
            // sequence data. Caption is built with two forms: four arguments, or seven arguments
            // that add two SoundEffect slots and a CaptionEffect. Because the seven-argument form
            // is positional, reaching the CaptionEffect slot means writing SoundEffect.None in
            // both sound slots, as in World723c with Wiggle. Only World723a sets a sound,
            // MatchError in the first slot, paired with PushDown. Repeated floats are written out
            // as separate literals and are not shared: the two SeaQueen captions in World724 both
            // use 10.59626f.
            return new Cutscene(
                CutsceneId.World7Cutscene2,
                Music.SnowQueenMap,
                false,
                CutsceneIconPosition.Below,
                new[]
                {
                    new Panel(
                        PanelId.World721,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld721a, 15.2f, false),
                            new Caption(Speaker.QueenBee, StringId.StoryWorld721b, 4.2f, false),
                        }),
                    new Panel(
                        PanelId.World722,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld722a, 7.968933f, true),
                            new Caption(Speaker.SausageKing, StringId.StoryWorld722b, 11.33688f, false),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld722c, 11.6062f, false),
                        }),
                    new Panel(
                        PanelId.World723,
                        new[]
                        {
                            new Caption(Speaker.SausageKing, StringId.StoryWorld723a, 9.786818f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.PushDown),
                            new Caption(Speaker.GoblinKing, StringId.StoryWorld723b, 9.922975f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld723c, 9.518996f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                        }),
                    new Panel(
                        PanelId.World724,
                        new[]
                        {
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld724a, 10.59626f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld724b, 10.59626f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld724c, 9.586325f, true),
                        }),
                    new Panel(
                        PanelId.World725,
                        new[]
                        {
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld725a, 13.08744f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.PushDown),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld725b, 7.22981f, true),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld725c, 13.08744f, false),
                        }),
                    new Panel(
                        PanelId.World726,
                        new[]
                        {
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld726b, 8.172415f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),
                            new Caption(Speaker.SeaQueen, StringId.StoryWorld726c, 12.68347f, false),
                            new Caption(Speaker.SnowQueen, StringId.StoryWorld726d, 8.239746f, false),
                        }),
                });
        }
    }
}
