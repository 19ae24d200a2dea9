/*
 * Builds the data for one scripted cutscene: a Cutscene tagged World5Cutscene1 with the
 * QueenBeeMap music and the Below icon position. It is made of six Panel objects holding
 * twenty-three Caption objects in all. The base CutsceneDefinition declares Create, and this
 * subclass fills it with a single nested constructor expression, so the whole sequence is fixed in
 * source. The class holds no state, so Create can be called any number of times and in any order
 * relative to other definitions.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	/// <summary>
	/// Adds no fields or constructor of its own, so the Create override is the only behaviour this
	/// definition contributes.
	/// </summary>
	public class World5Cutscene1Definition : CutsceneDefinition
	{
		/// <summary>
		/// Every call evaluates the full expression again and returns a newly constructed Cutscene
		/// with new Panel and Caption objects. Nothing is cached here, so one call's result is
		/// never the same instance as another's.
		/// </summary>
		public override Cutscene Create()
		{
			// Panels are passed in source order, and so are the captions within each panel, so
			// moving a line changes the sequence the constructors receive. Every caption uses
			// 0.025f as its final argument. The other float arguments run from 4.2f to 15.2f, and
			// several captions sit exactly at one end or the other. The boolean after the float is
			// true for four captions: StoryWorld514a, 515a, 515c and 516a0. The Cutscene's own
			// third argument is true here.
			return new Cutscene(CutsceneId.World5Cutscene1, Music.QueenBeeMap, true, CutsceneIconPosition.Below,
				new Panel(PanelId.World511,
					new Caption(Speaker.QueenBee, StringId.StoryWorld511a, 15.2f, false, SoundEffect.GoblinFireWeapon, SoundEffect.None, CaptionEffect.LiftUp, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld511b, 9.536247f, false, SoundEffect.GoblinFireWeapon, SoundEffect.None, CaptionEffect.LiftUp, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld511c, 15.2f, false, SoundEffect.MatchSuccess, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld511d, 9.536247f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld511e, 9.536247f, false, SoundEffect.SlideLeft, SoundEffect.SlideRight, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World512,
					new Caption(Speaker.GoblinKing, StringId.StoryWorld512a, 15.2f, false, SoundEffect.Defeated, SoundEffect.None, CaptionEffect.PushDown, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld512b, 12.79252f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld512c, 8.838484f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World513,
					new Caption(Speaker.QueenBee, StringId.StoryWorld513a, 15.2f, false, SoundEffect.QueenBeeFireWeapon, SoundEffect.MatchError, CaptionEffect.ShakeDuring, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld513b, 8.140703f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld513c, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld513d, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World514,
					new Caption(Speaker.QueenBee, StringId.StoryWorld514a, 9.685987f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.SeaQueen, StringId.StoryWorld514b, 12.79252f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld514c, 5.964529f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World515,
					new Caption(Speaker.QueenBee, StringId.StoryWorld515a, 9.685969f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomIn, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld515b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld515c, 9.685987f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World516,
					new Caption(Speaker.Caption, StringId.StoryWorld516a0, 9.788313f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.Flash, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld516a1, 15.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld516b, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld516c, 15.2f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld516d, 4.2f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f)));
		}
	}
}
