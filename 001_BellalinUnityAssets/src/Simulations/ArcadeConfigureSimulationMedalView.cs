namespace Bellalin.Unity.Assets.Simulations
{
    using Common.Models.Challenges;
    using Common.Models.Medals;
    using Common.Models.Players;
    using Common.Models.Resources;
    using Resources;
    using TMPro;
    using UI.ModernUI;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// One medal of the arcade results: its sprite, its name and the experience it gave. Hidden
    /// until SetMedal gives it a medal.
    /// </summary>
    public class ArcadeConfigureSimulationMedalView : MonoBehaviour
    {
        public Image MedalImage;
        public TMP_Text TitleText;
        public TMP_Text XpText;

        public void SetMedal(IMedal medal, IPlayer player, float multiplier)
        {
            // The medal sprites follow the medal ids, starting at the first medal.
            this.MedalImage.sprite = Atlases.Instance.MedalSprites[medal.Id - ChallengeAndMedalId.Medal_Winner];
            this.TitleText.text = Strings.Localize(medal.Name, medal.GetArgsFor(player, multiplier));
            this.XpText.text = player.IsHuman ? Strings.Localize(StringId.BonusXp, medal.GetXpFor(player, multiplier)) : string.Empty;
            this.gameObject.SetActive(true);
        }

        public void Deactivate()
        {
            this.gameObject.SetActive(false);
        }
    }
}
