/*
 * Builds the World2Cutscene2 cutscene with GoblinKingMap music, a false third Cutscene argument,
 * the Below icon position and six panels, World221 to World226. Besides GoblinKing, its captions
 * use the QueenOfTheNileImpersonation and GoblinKingImpersonation speakers. These two speakers
 * voice every line from World223a through World226c. The last caption, World226d, returns to the
 * plain GoblinKing speaker. Create constructs a new tree on each call and the class keeps no
 * state.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Stateless definition whose only member is the Create override.
    /// </summary>
    public class World2Cutscene2Definition : CutsceneDefinition
    {
        /// <summary>
        /// The true fourth Caption argument appears on World224b and on all three
        /// QueenOfTheNileImpersonation captions of World226; other captions pass false or leave it
        /// out. Some captions need only an effect, such as StepIn on World223a or ShakeDuring on
        /// World225b. There, both SoundEffect slots are filled with SoundEffect.None to reach the
        /// CaptionEffect position.
        /// </summary>
        public override Cutscene Create()
        {
            // The single World221 caption uses 2 * 2.1f, which is 4.2 and matches the Introduction
            // caption of World1Cutscene3. All four World224 captions use 2 * 4.8f, which is 9.6.
            // Elsewhere, captions in one panel share a literal by speaker: 6.54 in World222, and
            // 6.3 for the three QueenOfTheNileImpersonation lines of World223 against 12.78 for
            // GoblinKingImpersonation. World225 uses 6.96 throughout, and World226 uses 10.93
            // before GoblinKing's 9.6. World223c and World226d use only the second sound slot.
            return new Cutscene(
                CutsceneId.World2Cutscene2,
                Music.GoblinKingMap,
                false,
                CutsceneIconPosition.Below,
                new Panel(
                    PanelId.World221,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld221a,
                        2 * 2.1f
                    )
                ),
                new Panel(
                    PanelId.World222,
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld222a,
                        6.54f
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld222b,
                        6.54f
                    )
                ),
                new Panel(
                    PanelId.World223,
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld223a,
                        6.3f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.StepIn
                    ),
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld223b,
                        6.3f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld223c,
                        6.3f,
                        false,
                        SoundEffect.None,
                        SoundEffect.MatchError,
                        CaptionEffect.ShakeAfter
                    ),
                    new Caption(
                        Speaker.GoblinKingImpersonation,
                        StringId.StoryWorld223d,
                        12.78f
                    )
                ),
                new Panel(
                    PanelId.World224,
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld224a,
                        2 * 4.8f
                    ),
                    new Caption(
                        Speaker.GoblinKingImpersonation,
                        StringId.StoryWorld224b,
                        2 * 4.8f,
                        true,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.ZoomStep
                    ),
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld224c,
                        2 * 4.8f
                    ),
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld224d,
                        2 * 4.8f
                    )
                ),
                new Panel(
                    PanelId.World225,
                    new Caption(
                        Speaker.GoblinKingImpersonation,
                        StringId.StoryWorld225a,
                        6.96f,
                        false,
                        SoundEffect.Kiss,
                        SoundEffect.None,
                        CaptionEffect.StepIn
                    ),
                    new Caption(
                        Speaker.GoblinKingImpersonation,
                        StringId.StoryWorld225b,
                        6.96f,
                        false,
                        SoundEffect.None,
                        SoundEffect.None,
                        CaptionEffect.ShakeDuring
                    ),
                    new Caption(
                        Speaker.GoblinKingImpersonation,
                        StringId.StoryWorld225c,
                        6.96f
                    )
                ),
                new Panel(
                    PanelId.World226,
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld226a,
                        10.93f,
                        true
                    ),
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld226b,
                        10.93f,
                        true
                    ),
                    new Caption(
                        Speaker.QueenOfTheNileImpersonation,
                        StringId.StoryWorld226c,
                        10.93f,
                        true
                    ),
                    new Caption(
                        Speaker.GoblinKing,
                        StringId.StoryWorld226d,
                        9.6f,
                        false,
                        SoundEffect.None,
                        SoundEffect.Kiss,
                        CaptionEffect.ZoomIn
                    )
                )
            );
        }
    }
}
