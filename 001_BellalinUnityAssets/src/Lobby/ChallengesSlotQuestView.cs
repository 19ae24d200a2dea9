/*
 * Fills one lobby challenge slot from a single Challenge: a localized description, a localized XP
 * line, and three layered images. Each image's sprite comes from its own shared atlas array,
 * indexed by the thumbnail index that ChallengeFactory derives from one of the quest's texture
 * fields. The five UI references are public fields assigned outside this code, so they must be set
 * before SetQuestInformation runs.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Lobby
{
	public class ChallengesSlotQuestView : MonoBehaviour
	{
		public void SetQuestInformation(Challenge quest)
		{
			this.descriptionText.text = Strings.Localize(quest);
			// The QuestXp string is formatted with quest.Xp as its only argument.
			this.experienceText.text = Strings.Localize(StringId.QuestXp, new object[]
			{
				quest.Xp
			});
			// Background, foreground and icon each read a different texture field and a different
			// atlas array; SetNativeSize after each assignment resizes the image to the new
			// sprite's pixel size.
			this.questBackgroundImage.sprite = Atlases.Instance.ChallengeBackgroundSprites[Bellalin.Common.Models.Challenges.ChallengeFactory.GetThumbnailIndex(quest.IconBackgroundBigTexture)];
			this.questBackgroundImage.SetNativeSize();
			this.questForegroundImage.sprite = Atlases.Instance.ChallengeBaseSprites[Bellalin.Common.Models.Challenges.ChallengeFactory.GetThumbnailIndex(quest.IconForegroundSmallTexture)];
			this.questForegroundImage.SetNativeSize();
			this.questIconImage.sprite = Atlases.Instance.ChallengeIconSprites[Bellalin.Common.Models.Challenges.ChallengeFactory.GetThumbnailIndex(quest.IconForegroundTexture)];
			this.questIconImage.SetNativeSize();
		}
		
		
		public TMP_Text descriptionText;
		
		
		public TMP_Text experienceText;
		
		
		public Image questBackgroundImage;
		
		
		public Image questForegroundImage;
		
		
		public Image questIconImage;
	}
}
