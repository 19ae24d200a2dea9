/*
 * Builds the cutscene with id CutsceneId.World1Cutscene1. It uses QueenOfTheNileMap music and
 * passes true for the Cutscene flag where both World12 definitions pass false. It also places the
 * icon on the right and has six short panels.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	public class World1Cutscene1Definition : CutsceneDefinition
	{
		public override Cutscene Create()
		{
			// StoryWorld112a passes SoundEffect.AvatarIntro as a fifth argument, so it binds to
			// that parameter by position rather than by name. StoryWorld115a is the only caption
			// in these definitions that sets secondsPerCharacterCount, here 1.0f. It combines that
			// with the BusySignal and HangUp sounds and the SillyZoom effect.
			return new Cutscene(CutsceneId.World1Cutscene1, Common.Models.Sounds.Music.QueenOfTheNileMap, true, CutsceneIconPosition.Right, new[]
			{
				new Panel(PanelId.World111, new[]
				{
					new Caption(Speaker.MysteryQueenOfTheNile, StringId.StoryWorld111a, 7.97f, false),
					new Caption(Speaker.MysteryQueenOfTheNile, StringId.StoryWorld111b, 7.97f, false)
				}),
				new Panel(PanelId.World112, new[]
				{
					new Caption(Speaker.Introduction, StringId.StoryWorld112a, 5.27f, false, SoundEffect.AvatarIntro),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld112b, 5.27f, false)
				}),
				new Panel(PanelId.World113, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld113a, 6.69f, false),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld113b, 6.69f, false, soundTwo: SoundEffect.RecordScratch, captionEffect: CaptionEffect.Wiggle),
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld113c, 6.69f, false)
				}),
				new Panel(PanelId.World114, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld114a, 7.98f, false)
				}),
				new Panel(PanelId.World115, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld115a, 7.98f, false, sound: SoundEffect.BusySignal, soundTwo: SoundEffect.HangUp, captionEffect: CaptionEffect.SillyZoom, secondsPerCharacterCount: 1.0f)
				}),
				new Panel(PanelId.World116, new[]
				{
					new Caption(Speaker.QueenOfTheNile, StringId.StoryWorld116a, 9.6f, false, sound: SoundEffect.BattleStart, soundTwo: SoundEffect.Eating, captionEffect: CaptionEffect.StepIn)
				})
			});
		}
	}
}
