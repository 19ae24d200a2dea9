/*
 * Builds the second World 4 cutscene: six panels of three or four captions, 21 captions in all.
 * They are returned from one nested constructor call with no stored state. Unlike the first
 * cutscene, it passes false for the cutscene-level flag and places the icon on the left.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
    /// <summary>
    /// Overrides only Create and holds no fields, so the definition has no setup order and can be
    /// instantiated and called repeatedly.
    /// </summary>
    public class World4Cutscene2Definition : CutsceneDefinition
    {
        #region Overrides of CutsceneDefinition

        /// <summary>
        /// Each call allocates a fresh Cutscene, Panel and Caption graph. It passes the same
        /// Music.SausageKingMap track as the other World 4 definitions as its second argument.
        /// </summary>
        public override Cutscene Create()
        {
            // Every caption here passes false for its flag argument and None for its second sound
            // effect. Sound effects appear only on StoryWorld422b, the single Speaker.Introduction
            // caption, which is paired with AvatarIntro and 4.2f, and on StoryWorld424b, which
            // uses Confirm with Flash. Four GoblinKing captions use 15.2f, the largest float in
            // this cutscene. 10.6992f recurs for SausageKing in 423a, 425a and 425c, and 11.86216f
            // is shared by 424b and 424d. Panel World425 is the only one where one speaker has two
            // consecutive captions (425c, 425d).
            return new Cutscene(
                CutsceneId.World4Cutscene2,
                Music.SausageKingMap,
                false,
                CutsceneIconPosition.Left,
                new Panel(PanelId.World421,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld421a, 13.7229f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld421b, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld421c, 13.7229f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World422,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld422a, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn),
                    new Caption(Speaker.Introduction, StringId.StoryWorld422b, 4.2f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld422c, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World423,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld423a, 10.6992f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld423b, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld423c, 10.46662f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World424,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld424a, 13.49031f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld424b, 11.86216f, false, SoundEffect.Confirm, SoundEffect.None, CaptionEffect.Flash),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld424c, 13.72289f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld424d, 11.86216f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring)),
                new Panel(PanelId.World425,
                    new Caption(Speaker.SausageKing, StringId.StoryWorld425a, 10.6992f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld425b, 6.279967f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld425c, 10.6992f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld425d, 10.9318f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None)),
                new Panel(PanelId.World426,
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld426a, 8.60588f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld426b, 12.32734f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None),
                    new Caption(Speaker.GoblinKing, StringId.StoryWorld426c, 8.373275f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle),
                    new Caption(Speaker.SausageKing, StringId.StoryWorld426d, 12.24449f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None))
            );
        }

        #endregion
    }
}
