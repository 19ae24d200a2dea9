/*
 * Provides the data for the cutscene tagged World5Cutscene4: a Cutscene with QueenBeeMap music,
 * the Right icon position and true in its third argument. It is built from six Panel objects and
 * twenty-one Caption objects. The class overrides Create from CutsceneDefinition, has no fields
 * and returns the whole structure from one expression, so each call yields the same data.
 */
using System.CodeDom;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	/// <summary>
	/// Extends CutsceneDefinition only through the Create override below.
	/// </summary>
	public class World5Cutscene4Definition : CutsceneDefinition
	{
		/// <summary>
		/// Each call allocates a new Cutscene with its panels and captions, so a caller that needs
		/// one shared instance must keep the result itself.
		/// </summary>
		public override Cutscene Create()
		{
			// Panel World546 carries six captions, the most of any panel in the World5
			// definitions, while World541 and World544 carry two each. Speaker.Introduction opens
			// panel World543, with AvatarIntro in the first sound slot. The boolean slot is true
			// only for StoryWorld543c and 543d. Panel World545 gives SausageKing three captions in
			// a row, and World542 gives GoblinKing two. As in the other files, every caption ends
			// in 0.025f, and the other floats stay between 4.2f and 15.2f.
			return new Cutscene(CutsceneId.World5Cutscene4, Music.QueenBeeMap, true, CutsceneIconPosition.Right,
				new Panel(PanelId.World541,
					new Caption(Speaker.QueenBee, StringId.StoryWorld541a, 15.10731f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld541b, 5.748568f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World542,
					new Caption(Speaker.SausageKing, StringId.StoryWorld542a, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld542b, 6.085216f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld542d, 5.950559f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World543,
					new Caption(Speaker.Introduction, StringId.StoryWorld543a, 4.2f, false, SoundEffect.AvatarIntro, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld543c, 9.586327f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld543d, 9.586327f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld543e, 6.691173f, false, SoundEffect.None, SoundEffect.Eating, CaptionEffect.Wiggle, 0.025f)),
				new Panel(PanelId.World544,
					new Caption(Speaker.QueenBee, StringId.StoryWorld544a, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld544b, 6.489189f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World545,
					new Caption(Speaker.QueenBee, StringId.StoryWorld545a, 6.489189f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld545b, 11.20222f, false, SoundEffect.MatchError, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld545c, 11.26955f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld545d, 11.00024f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World546,
					new Caption(Speaker.SausageKing, StringId.StoryWorld546a, 10.79825f, false, SoundEffect.None, SoundEffect.Eating, CaptionEffect.Wiggle, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld546b, 6.489189f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld546c, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.JungleKing, StringId.StoryWorld546d, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld546e, 6.960488f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.JungleKing, StringId.StoryWorld546f, 15.2f, false, SoundEffect.None, SoundEffect.RecordScratch, CaptionEffect.Wiggle, 0.025f)));
		}
	}
}
