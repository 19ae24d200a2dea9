/*
 * Builds, in code, the four cutscenes with ids World10Cutscene1 to World10Cutscene4, one
 * CutsceneDefinition subclass apiece. Each Create call constructs a new Cutscene holding an array
 * of Panel objects, each holding an array of Caption objects, and returns it. Nothing is cached,
 * read from a file or shared between calls, so no call order matters. All four pass
 * Music.HomecomingKingMap and CutsceneIconPosition.Right, and they differ in the before-level
 * flag, panels, speakers, offsets, placement, effects and sounds. Every Caption is built with
 * eight positional arguments, which binds it to the first Caption constructor.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes {
    /// <summary>
    /// Common base for the definitions below. A caller can keep a CutsceneDefinition reference and
    /// get its Cutscene from Create without knowing the subclass. It has no fields, so subclasses
    /// share no state through it.
    /// </summary>
    public abstract class CutsceneDefinition {
        /// <summary>
        /// Each override here takes no input, reads no state and builds every object anew, so two
        /// calls give equal but separate Cutscene graphs. Changing a caption's writable settings on
        /// one result leaves the other untouched.
        /// </summary>
        public abstract Cutscene Create();
    }

    /// <summary>
    /// First of the four definitions, and one of the two (with the fourth) that pass true for the
    /// before-level flag. Its script has six panels, World1011 to World1016, with 2, 4, 3, 4, 2 and
    /// 4 captions, 19 in all. Its speakers are QueenOfHearts, HomecomingKing, LichKing and
    /// SausageKing, each of which CutscenePlayerHelper.SpeakerToSound maps to its own text-scroll
    /// sound.
    /// </summary>
    public class World10Cutscene1Definition : CutsceneDefinition {
        /// <summary>
        /// No caption here sets a start or end sound, so all 19 keep SoundEffect.None, and each
        /// passes a letter delay of 0.025f. Effects are StepIn on the second QueenOfHearts line of
        /// World1012, Flash on both LichKing lines of World1013, PushDown on three lines
        /// (World1013, World1014 and World1015), and ShakeAfter on the first line of World1015. The
        /// remaining captions pass CaptionEffect.None.
        /// </summary>
        public override Cutscene Create() {
            // Arguments are positional: id, music, before-level flag, icon position, then the
            // panels. Within each Caption they run speaker, text, offset, bottom flag, start
            // sound, end sound, effect and letter delay. A float offset literal matches the float
            // parameter exactly, which makes the first Caption constructor a better match than the
            // one taking float?, so the named mapping never applies. The bottom flag is true on
            // the three QueenOfHearts lines of World1012 and the two HomecomingKing lines of
            // World1016. Those two use the smallest offset here, 4.2f; the largest, 15.2f, goes to
            // five HomecomingKing lines.
            return new Cutscene(
                CutsceneId.World10Cutscene1,
                Music.HomecomingKingMap,
                true,
                CutsceneIconPosition.Right,
                new Panel[] {
                    new Panel(
                        PanelId.World1011,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1011a,
                                10.65617f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1011b,
                                11.8675f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1012,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1012a,
                                12.51975f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1012b,
                                12.56634f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.StepIn,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1012c,
                                12.47317f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1012d,
                                12.37999f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1013,
                        new Caption[] {
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1013a,
                                5.950614f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Flash,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1013b,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1013c,
                                6.369919f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Flash,
                                0.025f)}),
                    new Panel(
                        PanelId.World1014,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1014a,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1014b,
                                9.724377f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1014c,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1014d,
                                9.724377f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f)}),
                    new Panel(
                        PanelId.World1015,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1015a,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeAfter,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1015b,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f)}),
                    new Panel(
                        PanelId.World1016,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1016a,
                                13.31178f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1016b,
                                4.2f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1016c,
                                13.35837f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1016d,
                                4.2f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)})});
        }
    }

    /// <summary>
    /// Second definition, which passes false for the before-level flag, as the third does. Its six
    /// panels, World1021 to World1026, hold 3, 2, 3, 4, 2 and 2 captions, 16 in all, the fewest of
    /// the four definitions. The speakers are the same four as in the first definition, with no
    /// DancingQueen lines.
    /// </summary>
    public class World10Cutscene2Definition : CutsceneDefinition {
        /// <summary>
        /// Every caption keeps SoundEffect.None for both sounds and passes 0.025f as the delay.
        /// Nine of the 16 captions set the bottom flag. All four lines of World1024 and both
        /// LichKing lines of World1022 set it, as do the first line of World1021, the first of
        /// World1025 and the second of World1026, while World1023 sets it on none.
        /// </summary>
        public override Cutscene Create() {
            // World1021 carries the only LiftUp effect in the four definitions, on its SausageKing
            // line. Other effects used here are PushDown and ShakeHead on World1022, ZoomStep and
            // Wiggle on World1023, ZoomStep and ShakeAfter on World1024, ShakeHead on World1025
            // and Wiggle on World1026. Offsets range from 5.112f, a HomecomingKing line in
            // World1021, to 15.2f, used by three QueenOfHearts lines. Repeated values such as
            // 9.957323f on both HomecomingKing lines of World1024 are separate literals, so
            // editing one caption leaves the other as it was.
            return new Cutscene(
                CutsceneId.World10Cutscene2,
                Music.HomecomingKingMap,
                false,
                CutsceneIconPosition.Right,
                new Panel[] {
                    new Panel(
                        PanelId.World1021,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1021a,
                                15.2f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1021b,
                                5.112f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1021c,
                                12.37999f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.LiftUp,
                                0.025f)}),
                    new Panel(
                        PanelId.World1022,
                        new Caption[] {
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1022a,
                                9.398248f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1022b,
                                9.677789f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeHead,
                                0.025f)}),
                    new Panel(
                        PanelId.World1023,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1023a,
                                9.910736f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1023b,
                                13.77768f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ZoomStep,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1023c,
                                9.817554f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Wiggle,
                                0.025f)}),
                    new Panel(
                        PanelId.World1024,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1024a,
                                15.2f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1024b,
                                9.957323f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1024c,
                                15.2f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ZoomStep,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1024d,
                                9.957323f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeAfter,
                                0.025f)}),
                    new Panel(
                        PanelId.World1025,
                        new Caption[] {
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1025a,
                                9.817554f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1025b,
                                9.864144f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeHead,
                                0.025f)}),
                    new Panel(
                        PanelId.World1026,
                        new Caption[] {
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1026a,
                                9.910736f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1026b,
                                9.817554f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Wiggle,
                                0.025f)})});
        }
    }

    /// <summary>
    /// Third definition, with false for the before-level flag. Its six panels, World1031 to
    /// World1036, hold 2, 4, 2, 4, 4 and 3 captions, 19 in all. The speakers are HomecomingKing,
    /// QueenOfHearts, SausageKing and LichKing.
    /// </summary>
    public class World10Cutscene3Definition : CutsceneDefinition {
        /// <summary>
        /// This is the only definition of the four that sets any sound. World1034a passes
        /// SoundEffect.MatchError in the fifth position, so it is stored as SoundBeginning.
        /// World1036b passes SoundEffect.RecordScratch in the sixth position, so it is stored as
        /// SoundEnd. Swapping those two argument positions would store each sound in the other
        /// property. All other captions keep None for both sounds, and every one passes 0.025f as
        /// the delay.
        /// </summary>
        public override Cutscene Create() {
            // Only World1032a and World1032c, both HomecomingKing lines, set the bottom flag.
            // Effects are ShakeDuring and StepIn in World1032, Flash in World1033, PushDown and
            // StepIn in World1034, ZoomStep and PushDown in World1035, and Flash, Wiggle and
            // ZoomIn in World1036. World1036b is the one caption that pairs an end sound with an
            // effect. Offsets run from 5.298357f, shared by both LichKing lines of World1034, to
            // 15.2f, used by the first HomecomingKing line and by the QueenOfHearts lines of
            // World1035 and World1036.
            return new Cutscene(
                CutsceneId.World10Cutscene3,
                Music.HomecomingKingMap,
                false,
                CutsceneIconPosition.Right,
                new Panel[] {
                    new Panel(
                        PanelId.World1031,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1031a,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1031b,
                                7.348305f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1032,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1032a,
                                9.584607f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1032b,
                                9.444837f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1032c,
                                9.491428f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeDuring,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1032d,
                                9.444837f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.StepIn,
                                0.025f)}),
                    new Panel(
                        PanelId.World1033,
                        new Caption[] {
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1033a,
                                10.72255f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Flash,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1033b,
                                12.7527f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1034,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1034a,
                                12.70611f,
                                false,
                                SoundEffect.MatchError,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1034b,
                                10.70276f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1034c,
                                5.298357f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1034d,
                                5.298357f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.StepIn,
                                0.025f)}),
                    new Panel(
                        PanelId.World1035,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1035a,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1035b,
                                6.50969f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1035c,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ZoomStep,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1035d,
                                6.649458f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f)}),
                    new Panel(
                        PanelId.World1036,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1036a,
                                6.343124f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Flash,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1036b,
                                6.50969f,
                                false,
                                SoundEffect.None,
                                SoundEffect.RecordScratch,
                                CaptionEffect.Wiggle,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1036c,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ZoomIn,
                                0.025f)})});
        }
    }

    /// <summary>
    /// Fourth definition, which, like the first, passes true for the before-level flag. Its six
    /// panels, World1041 to World1046, hold 4, 3, 3, 4, 3 and 4 captions, 21 in all, the most of
    /// the four. It is also the only definition with DancingQueen lines, six of them, spread over
    /// World1042, World1043, World1045 and World1046.
    /// </summary>
    public class World10Cutscene4Definition : CutsceneDefinition {
        /// <summary>
        /// All captions keep SoundEffect.None for both sounds and pass 0.025f as the delay. Nine
        /// captions set the bottom flag: all four lines of World1041, and five of the six
        /// DancingQueen lines, all but the one in World1043. Passed to
        /// CutscenePlayerHelper.SpeakerToSound, DancingQueen gives DancingQueenTextScroll.
        /// GetSecondSpeaker returns Unknown for every speaker used in these four definitions, since
        /// none of them is a combined speaker.
        /// </summary>
        public override Cutscene Create() {
            // Effects are Wiggle, PushDown and ShakeDuring in World1041, StepIn and Wiggle in
            // World1043, ShakeAfter, Wiggle and ZoomIn in World1044, StepIn in World1045, and
            // ShakeHead and Flash in World1046. World1042 uses no effect. Offsets run from
            // 7.814199f, the second HomecomingKing line of World1041, to 15.2f, used by both
            // SausageKing lines of World1044 and the QueenOfHearts line of World1045.
            return new Cutscene(
                CutsceneId.World10Cutscene4,
                Music.HomecomingKingMap,
                true,
                CutsceneIconPosition.Right,
                new Panel[] {
                    new Panel(
                        PanelId.World1041,
                        new Caption[] {
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1041a,
                                7.907381f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1041b,
                                9.444832f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Wiggle,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1041c,
                                7.814199f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.PushDown,
                                0.025f),
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1041d,
                                9.724377f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeDuring,
                                0.025f)}),
                    new Panel(
                        PanelId.World1042,
                        new Caption[] {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1042a,
                                13.2186f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1042b,
                                11.68114f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1042c,
                                12.79929f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1043,
                        new Caption[] {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1043a,
                                9.724377f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.StepIn,
                                0.025f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1043b,
                                12.37999f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Wiggle,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1043c,
                                8.745993f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1044,
                        new Caption[] {
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1044a,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeAfter,
                                0.025f),
                            new Caption(
                                Speaker.LichKing,
                                StringId.StoryWorld1044b,
                                12.61293f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Wiggle,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1044c,
                                8.839172f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ZoomIn,
                                0.025f),
                            new Caption(
                                Speaker.SausageKing,
                                StringId.StoryWorld1044d,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f)}),
                    new Panel(
                        PanelId.World1045,
                        new Caption[] {
                            new Caption(
                                Speaker.QueenOfHearts,
                                StringId.StoryWorld1045a,
                                15.2f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1045b,
                                13.45155f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1045c,
                                9.538019f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.StepIn,
                                0.025f)}),
                    new Panel(
                        PanelId.World1046,
                        new Caption[] {
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1046a,
                                14.66288f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.ShakeHead,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1046b,
                                9.351656f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.DancingQueen,
                                StringId.StoryWorld1046c,
                                14.68751f,
                                true,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.None,
                                0.025f),
                            new Caption(
                                Speaker.HomecomingKing,
                                StringId.StoryWorld1046d,
                                9.398248f,
                                false,
                                SoundEffect.None,
                                SoundEffect.None,
                                CaptionEffect.Flash,
                                0.025f)})});
        }
    }
}
