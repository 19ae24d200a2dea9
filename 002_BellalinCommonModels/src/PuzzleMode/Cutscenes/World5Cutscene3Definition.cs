/*
 * Holds the data for the cutscene tagged World5Cutscene3: a Cutscene with QueenBeeMap music, the
 * Below icon position and false in its third argument. It is made of six Panel objects carrying
 * seventeen Caption objects. Create, overridden from CutsceneDefinition, returns everything as one
 * nested constructor expression, and the class keeps no state.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	public class World5Cutscene3Definition : CutsceneDefinition
	{
		/// <summary>
		/// Constructs a new Cutscene from fixed values on each call, so two calls give equal data
		/// in separate objects.
		/// </summary>
		public override Cutscene Create()
		{
			// The letter suffixes on the StringId values skip letters, as in panel World532, which
			// uses 532b and 532d. The suffix is therefore not a caption's position; position comes
			// only from argument order. Panel World533 gives QueenBee as the speaker of all three
			// of its captions. No float here is exactly 4.2f or 15.2f; the range is 4.738632f to
			// 14.838f. Only StoryWorld535c has true in the boolean slot.
			return new Cutscene(CutsceneId.World5Cutscene3, Music.QueenBeeMap, false, CutsceneIconPosition.Below,
				new Panel(PanelId.World531,
					new Caption(Speaker.QueenBee, StringId.StoryWorld531a, 5.142605f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld531b, 10.59626f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld531c, 5.142605f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f)),
				new Panel(PanelId.World532,
					new Caption(Speaker.SausageKing, StringId.StoryWorld532b, 9.854148f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld532d, 4.738632f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World533,
					new Caption(Speaker.QueenBee, StringId.StoryWorld533b, 11.00024f, false, SoundEffect.QueenBeeFireWeapon, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld533c, 11.00024f, false, SoundEffect.QueenBeeFireWeapon, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld533d, 10.93291f, false, SoundEffect.None, SoundEffect.MatchError, CaptionEffect.ShakeAfter, 0.025f)),
				new Panel(PanelId.World534,
					new Caption(Speaker.SausageKing, StringId.StoryWorld534a, 8.440236f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld534c, 5.883229f, false, SoundEffect.None, SoundEffect.RecordScratch, CaptionEffect.Wiggle, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld534d, 8.441732f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World535,
					new Caption(Speaker.QueenBee, StringId.StoryWorld535a, 5.007949f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld535b, 9.922973f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.JungleKing, StringId.StoryWorld535c, 9.586327f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f)),
				new Panel(PanelId.World536,
					new Caption(Speaker.QueenBee, StringId.StoryWorld536a, 6.62385f, false, SoundEffect.PlayerLeave, SoundEffect.None, CaptionEffect.Flash, 0.025f),
					new Caption(Speaker.JungleKing, StringId.StoryWorld536b, 14.838f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld536c, 6.691178f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f)));
		}
	}
}
