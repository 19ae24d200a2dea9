/*
 * Builds the cutscene with id CutsceneId.World12Cutscene6 as a literal object graph. The result is
 * one Cutscene holding a music track, a flag, an icon position and ten Panel objects, which
 * together carry forty-two Caption entries. CutsceneDefinition supplies the Create contract and
 * this subclass overrides it. No fields or state exist, so the result depends only on the literals
 * below, and each call yields a separate object graph.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	/// <summary>
	/// The Create override is the class's only member. To add a panel or caption, edit the array
	/// literal inside it. Any PanelId, StringId or Speaker value used there must already exist in
	/// its enum, or the file will not compile.
	/// </summary>
	public class World12Cutscene6Definition : CutsceneDefinition
	{
		/// <summary>
		/// Every call allocates and returns a new Cutscene, so two calls never hand back the same
		/// reference.
		/// </summary>
		public override Cutscene Create()
		{
			// Cutscene takes its arguments by position: the id, TheKingMap music, false,
			// CutsceneIconPosition.Left and then the panel array. Panels World1261 through
			// World12610 reach the constructor in the order written. Each Caption takes a speaker,
			// a text key, a float and a bool, and any extras are named. For example,
			// StoryWorld1261c adds soundTwo RecordScratch with the Wiggle effect, and
			// StoryWorld12610d adds sound BattleStart. Every Speaker.Caption entry in this
			// cutscene passes true for the bool, while named characters mostly pass false.
			return new Cutscene(CutsceneId.World12Cutscene6, Common.Models.Sounds.Music.TheKingMap, false, CutsceneIconPosition.Left, new[]
			{
				new Panel(PanelId.World1261, new[]
				{
					new Caption(Speaker.Caption, StringId.StoryWorld1261a, 9.491431f, true),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1261b, 9.631197f, true),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1261c, 9.631197f, true, soundTwo: Common.Models.Sounds.SoundEffect.RecordScratch, captionEffect: CaptionEffect.Wiggle),
					new Caption(Speaker.SausageKing, StringId.StoryWorld1261d, 9.631196f, true)
				}),
				new Panel(PanelId.World1262, new[]
				{
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1262a, 10.74935f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1262b, 15.2f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1262c, 10.65617f, false)
				}),
				new Panel(PanelId.World1263, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1263a, 12.47317f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1263b, 12.42658f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1263c, 12.37999f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1263d, 12.37999f, false)
				}),
				new Panel(PanelId.World1264, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1264a, 14.33675f, false, captionEffect: CaptionEffect.StepIn),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1264b, 14.15039f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1264c, 14.19698f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1264d, 14.15039f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1264e, 8.652814f, false, captionEffect: CaptionEffect.Wiggle)
				}),
				new Panel(PanelId.World1265, new[]
				{
					new Caption(Speaker.HomecomingKing, StringId.StoryWorld1265a, 13.31178f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1265b, 9.584607f, true),
					new Caption(Speaker.LichKing, StringId.StoryWorld1265c, 4.2f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1265d, 9.491428f, true)
				}),
				new Panel(PanelId.World1266, new[]
				{
					new Caption(Speaker.SnowQueen, StringId.StoryWorld1266a, 14.42993f, false),
					new Caption(Speaker.QueenOfHearts, StringId.StoryWorld1266b, 5.438128f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1266c, 9.538018f, true),
					new Caption(Speaker.Caption, StringId.StoryWorld1266d, 9.910736f, true)
				}),
				new Panel(PanelId.World1267, new[]
				{
					new Caption(Speaker.DancingQueen, StringId.StoryWorld1267a, 7.394894f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1267b, 9.724377f, true),
					new Caption(Speaker.JungleKing, StringId.StoryWorld1267c, 11.58796f, false, captionEffect: CaptionEffect.ShakeAfter),
					new Caption(Speaker.Caption, StringId.StoryWorld1267d, 9.491428f, true)
				}),
				new Panel(PanelId.World1268, new[]
				{
					new Caption(Speaker.QueenBee, StringId.StoryWorld1268a, 6.602871f, false),
					new Caption(Speaker.Caption, StringId.StoryWorld1268b, 9.444837f, true),
					new Caption(Speaker.Caption, StringId.StoryWorld1268c, 9.631197f, true),
					new Caption(Speaker.SausageKing, StringId.StoryWorld1268d, 11.72773f, false)
				}),
				new Panel(PanelId.World1269, new[]
				{
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1269a, 9.770966f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1269b, 5.298357f, false, captionEffect: CaptionEffect.PushDown),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1269c, 9.817554f, false),
					new Caption(Speaker.GoblinKing, StringId.StoryWorld1269d, 9.817554f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1269e, 5.344949f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld1269f, 5.344949f, false)
				}),
				new Panel(PanelId.World12610, new[]
				{
					new Caption(Speaker.GoblinKing, StringId.StoryWorld12610a, 11.00209f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld12610b, 7.115353f, false),
					new Caption(Speaker.SeaQueen, StringId.StoryWorld12610c, 8.652814f, false, captionEffect: CaptionEffect.ZoomIn),
					new Caption(Speaker.TheKing, StringId.StoryWorld12610d, 10.93571f, false, sound: Common.Models.Sounds.SoundEffect.BattleStart)
				}),
			});
		}
	}
}
