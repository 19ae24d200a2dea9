using System.Collections;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	/// <summary>
	/// The current caption of a cutscene panel, in the speaker's colours. Once it is shown the
	/// player may advance; the line types out letter by letter with the speaker's voice, between
	/// the caption's beginning and end sounds.
	/// </summary>
	public class CaptionView : ViewBase<CutscenePlayer>
	{
		public Image Background;

		public TMP_Text Text;

		protected override void OnInitialize()
		{
			DataContext.CanAdvance = true;
			StartCoroutine(TypeCaption(DataContext.CurrentCaption));
		}

		private IEnumerator TypeCaption(Caption caption)
		{
			Background.color = CaptionViewHelper.GetColorFor(caption.Speaker);
			Text.color = CaptionViewHelper.GetTextColorFor(caption.Speaker);
			Text.text = Strings.Localize(caption.Text);
			DataContext.PlayCurrentSoundBeginning();

			for (int letters = 1; letters <= Text.text.Length; letters++)
			{
				Text.maxVisibleCharacters = letters;
				DataContext.PlayCharacterSound();
				yield return new WaitForSeconds(caption.TimeBetweenLetters);
			}

			DataContext.PlayCurrentSoundEnd();
		}
	}
}
