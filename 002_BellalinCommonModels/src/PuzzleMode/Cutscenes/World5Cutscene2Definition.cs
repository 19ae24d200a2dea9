/*
 * Supplies the data for the cutscene tagged World5Cutscene2: one Cutscene with the QueenBeeMap
 * music, the Right icon position and false as its third argument. It holds six Panel objects with
 * nineteen Caption objects between them. The class overrides Create from CutsceneDefinition and
 * keeps no state, so the result depends on nothing but the enum and literal values written here.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	/// <summary>
	/// Differs from the other World5 cutscene definitions only in the literal data passed inside
	/// Create.
	/// </summary>
	public class World5Cutscene2Definition : CutsceneDefinition
	{
		/// <summary>
		/// Builds a fresh object graph on each call, and nothing is stored between calls.
		/// </summary>
		public override Cutscene Create()
		{
			// One caption uses the combined Speaker value GoblinKingAndSeaQueen, so each caption
			// names a single enum value even when two characters share the line. Panel World525 is
			// the longest, with five captions, and World526 the shortest, with two. Only
			// StoryWorld525d has true in the boolean slot, and it is also the only caption at
			// 4.2f, the lowest float in this file. The highest is 15.2f, on StoryWorld522c. Every
			// caption still ends in 0.025f.
			return new Cutscene(CutsceneId.World5Cutscene2, Music.QueenBeeMap, false, CutsceneIconPosition.Right,
				new Panel(PanelId.World521,
					new Caption(Speaker.SausageKing, StringId.StoryWorld521a, 8.140703f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld521b, 4.651834f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld521c, 10.9318f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeHead, 0.025f)),
				new Panel(PanelId.World522,
					new Caption(Speaker.QueenBee, StringId.StoryWorld522a, 13.95549f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld522b, 6.977747f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld522c, 15.2f, false, SoundEffect.None, SoundEffect.Eating, CaptionEffect.ShakeAfter, 0.025f)),
				new Panel(PanelId.World523,
					new Caption(Speaker.QueenBee, StringId.StoryWorld523a, 14.65326f, false, SoundEffect.Defeated, SoundEffect.None, CaptionEffect.Wiggle, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld523b, 12.55994f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld523c, 9.220801f, false, SoundEffect.Eating, SoundEffect.None, CaptionEffect.StepIn, 0.025f)),
				new Panel(PanelId.World524,
					new Caption(Speaker.SeaQueen, StringId.StoryWorld524a, 5.349598f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld524b, 11.39699f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld524c, 10.46661f, false, SoundEffect.None, SoundEffect.ChangePlayerNightmare, CaptionEffect.ShakeAfter, 0.025f)),
				new Panel(PanelId.World525,
					new Caption(Speaker.SausageKing, StringId.StoryWorld525a, 12.09477f, false, SoundEffect.None, SoundEffect.Kiss, CaptionEffect.StepIn, 0.025f),
					new Caption(Speaker.GoblinKingAndSeaQueen, StringId.StoryWorld525b, 8.373275f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ShakeDuring, 0.025f),
					new Caption(Speaker.SausageKing, StringId.StoryWorld525c, 11.86216f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.ZoomStep, 0.025f),
					new Caption(Speaker.QueenBee, StringId.StoryWorld525d, 4.2f, true, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld525e, 8.373308f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)),
				new Panel(PanelId.World526,
					new Caption(Speaker.SeaQueen, StringId.StoryWorld526a, 14.77067f, false, SoundEffect.Whip, SoundEffect.None, CaptionEffect.Flash, 0.025f),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld526b, 8.290442f, false, SoundEffect.None, SoundEffect.None, CaptionEffect.None, 0.025f)));
		}
	}
}
