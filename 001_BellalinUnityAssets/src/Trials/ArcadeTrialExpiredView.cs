using System.Linq;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using TMPro;

namespace Bellalin.Unity.Assets.Trials
{
    /// <summary>
    /// The upsell a trial limit opens (the TrialExpired state): the offer's title and explanation,
    /// the upgrade label with its bullets, and the prompt that dismisses it.
    /// </summary>
    public class ArcadeTrialExpiredView : ViewBase<TrialExpired>
    {
        public TMP_Text Title;

        public TMP_Text Description;

        public TMP_Text Upgrade;

        public TMP_Text Bullets;

        public TMP_Text Cancel;

        public void Update()
        {
            // The label turns to Upgrading while a purchase runs.
            this.Upgrade.text = Strings.Localize(this.DataContext.Upgrade);
        }

        protected override void OnInitialize()
        {
            this.Title.text = Strings.Localize(this.DataContext.Title);
            this.Description.text = Strings.Localize(this.DataContext.Description);
            this.Bullets.text = string.Join("\n", new[] { this.DataContext.Bullet1, this.DataContext.Bullet2, this.DataContext.Bullet3, this.DataContext.Bullet4 }
                .Where(bullet => bullet != StringId.Null).Select(bullet => Strings.Localize(bullet)));
            this.Cancel.text = Strings.Localize(this.DataContext.Cancel);
            this.Update();
        }
    }
}
