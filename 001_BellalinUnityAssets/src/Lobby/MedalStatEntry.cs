/*
 * Shows one medal in a stats list: its long description, a sprite picked by offsetting the medal
 * id from Medal_Winner, and either an earned or an unearned group chosen from timesEarned. The
 * earned and unearned objects are switched as opposite pairs, and whichever count text is shown
 * receives the same TimesMedalEarned string.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Lobby
{
	public class MedalStatEntry : MonoBehaviour
	{
		public void CreateMedalEntry(IMedal medal, int timesEarned)
		{
			this.DescriptionText.text = Strings.Localize(MedalMaker.ToLongDescription(medal), new object[0]);
			// Medal ids map to sprite indices by subtracting 1954.
			int spriteIndex = (int)medal.Id - (int)ChallengeAndMedalId.Medal_Winner;
			// An id outside the atlas range leaves MedalImage's current sprite unchanged; the
			// Medal_Winner medal itself maps to index 0.
			if (spriteIndex < Atlases.Instance.MedalSprites.Length && spriteIndex >= 0)
			{
				this.MedalImage.sprite = Atlases.Instance.MedalSprites[spriteIndex];
			}
			// A negative timesEarned turns off both groups, yet it still falls through and writes
			// the unearned text.
			this.EarnedDescriptionBackground.SetActive(timesEarned > 0);
			this.EarnedObj.SetActive(timesEarned > 0);
			this.UnearnedDescriptionBackground.SetActive(timesEarned == 0);
			this.UnearnedObj.SetActive(timesEarned == 0);
			if (timesEarned > 0)
			{
				this.EarnedAmountText.text = Strings.Localize(StringId.TimesMedalEarned, new object[]
				{
					timesEarned
				});
				// Returning here means only one of the two count texts is written; the other keeps
				// its previous value.
				return;
			}
			this.UnearnedAmountText.text = Strings.Localize(StringId.TimesMedalEarned, new object[]
			{
				timesEarned
			});
		}
		
		
		public Image MedalImage;
		
		
		public TMP_Text DescriptionText;
		
		
		/// <summary>
		/// Header only groups the following fields under a label in the Unity inspector.
		/// </summary>
		[Header("Earned")]
		public GameObject EarnedDescriptionBackground;
		
		
		public GameObject EarnedObj;
		
		
		public TMP_Text EarnedAmountText;
		
		
		[Header("Unearned")]
		public GameObject UnearnedDescriptionBackground;
		
		
		public GameObject UnearnedObj;
		
		
		public TMP_Text UnearnedAmountText;
	}
}
