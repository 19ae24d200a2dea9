/*
 * Builds the cutscene with id CutsceneId.World12Cutscene8 as a literal object graph. It has
 * TheKingMap music, a false flag, the icon on the right, and six panels holding thirty-five
 * captions in total. The class keeps no state, so the result of its override comes from these
 * literals alone.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	/// <summary>
	/// Follows the same pattern as World12Cutscene6Definition and uses the same music. It differs
	/// in id, icon side and panel content.
	/// </summary>
	public class World12Cutscene8Definition : CutsceneDefinition
	{
		/// <summary>
		/// Each call constructs and returns a new Cutscene, and nothing is cached between calls.
		/// </summary>
		public override Cutscene Create()
		{
			// Panels World1281 to World1286 are passed in that order. StoryWorld1283a, 1283d and
			// 1283e each pass 15.2f with true. StoryWorld1286g is the only caption here with a
			// sound argument, Eating, and it pairs that sound with the ZoomIn effect. Effects are
			// set only through the named captionEffect parameter, so captions that omit it get
			// whatever default Caption declares. When editing, keep each Caption's first four
			// arguments in order, because they are bound by position.
			return new Cutscene(CutsceneId.World12Cutscene8, Common.Models.Sounds.Music.TheKingMap, false, CutsceneIconPosition.Right, new[]
			{
				new Panel(PanelId.World1281, new[]
				{
					new Caption(Speaker.TheKing, StringId.StoryWorld1281a, 9.305066f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1281b, 9.398248f, true)
				}),
				new Panel(PanelId.World1282, new[]
				{
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1282a, 6.556282f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1282b, 6.369919f, false, captionEffect: CaptionEffect.StepIn),
					new Caption(Speaker.SeaQueen, StringId.StoryWorld1282c, 10.23686f, false, captionEffect: CaptionEffect.PushDown),
					new Caption(Speaker.Caption, StringId.StoryWorld1282d, 9.258479f, true),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1282e, 6.556282f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1282f, 13.26519f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1282g, 6.4631f, false)
				}),
				new Panel(PanelId.World1283, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1283a, 15.2f, true),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1283b, 4.972234f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1283c, 4.879052f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1283d, 15.2f, true, captionEffect: CaptionEffect.ShakeAfter),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1283e, 15.2f, true),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1283f, 4.972234f, false, captionEffect: CaptionEffect.ZoomIn),
					new Caption(Speaker.Caption, StringId.StoryWorld1283g, 9.398248f, true)
				}),
				new Panel(PanelId.World1284, new[]
				{
					new Caption(Speaker.Caption, StringId.StoryWorld1284a, 9.538018f, true),
					new Caption(Speaker.SeaQueen, StringId.StoryWorld1284b, 8.652814f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1284c, 11.26184f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1284d, 9.770966f, true),
					new Caption(Speaker.DancingQueen, StringId.StoryWorld1284e, 9.491428f, true, captionEffect: CaptionEffect.ShakeAfter)
				}),
				new Panel(PanelId.World1285, new[]
				{
					new Caption(Speaker.DancingQueen, StringId.StoryWorld1285a, 6.789229f, false, captionEffect: CaptionEffect.Wiggle),
					new Caption(Speaker.SnowQueen, StringId.StoryWorld1285b, 4.2f, true),
					new Caption(Speaker.TheKing, StringId.StoryWorld1285c, 10.23686f, false, captionEffect: CaptionEffect.PushDown),
					new Caption(Speaker.JungleKing, StringId.StoryWorld1285d, 6.789229f, false, captionEffect: CaptionEffect.StepIn),
					new Caption(Speaker.TheKing, StringId.StoryWorld1285e, 10.19027f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1285f, 9.631197f, true),
					new Caption(Speaker.TheKing, StringId.StoryWorld1285g, 10.19027f, false)
				}),
				new Panel(PanelId.World1286, new[]
				{
					new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1286a, 13.96404f, false, captionEffect: CaptionEffect.ShakeAfter),
					new Caption(Speaker.TheKing, StringId.StoryWorld1286b, 10.37663f, false, captionEffect: CaptionEffect.StepIn),
					new Caption(Speaker.QueenBee, StringId.StoryWorld1286c, 15.2f, true),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1286d, 10.19027f, true),
					new Caption(Speaker.HomecomingKing, StringId.StoryWorld1286e, 4.2f, true),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1286f, 10.28345f, true),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1286g, 10.23686f, true, sound: Common.Models.Sounds.SoundEffect.Eating, captionEffect: CaptionEffect.ZoomIn)
				}),
			});
		}
	}
}
