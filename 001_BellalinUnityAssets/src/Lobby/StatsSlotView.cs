/*
 * Builds a stats panel from a StatsSlot. Header and back prompt are localized. If no hidden string
 * is set, one StatEntry row is created per stat definition; otherwise a not-played panel with a
 * random block-face sprite is shown instead. Arrows and the back button are registered with
 * ChallengesView on initialize, with the back button mapped to CloseMenu, and SoftDestroy
 * unregisters the same objects.
 */
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Input;
using Bellalin.Unity.Assets.Games;
using DG.Tweening;

namespace Bellalin.Unity.Assets.Lobby
{
    using UnityEngine;
    using TMPro;
    using UnityEngine.UI;
    using Resources = Bellalin.Unity.Assets.Resources;
    
    public class StatsSlotView: SlotViewBase<StatsSlot>
    {
        public GameObject StatEntryPrefab;
        public TMP_Text Header;
        public GameObject NotPlayedObj;
        public TMP_Text NotPlayedText;
        public Image NotPlayedImg;
        public TMP_Text BackOption;
        public GameObject LeftArrow;
        public GameObject RightArrow;

        [HeaderAttribute("Links")]
        public Transform StatEntryParent;

        public override void SoftDestroy()
        {
            ChallengesView.UnregisterArrows(null, null, RightArrow, LeftArrow);
            ChallengesView.UnregisterButtons(new []{ BackOption.gameObject});
        }

        public virtual void OnDisable()
        {
            // Stops tweens on the arrows without completing them, and both arrows must be
            // assigned.
            LeftArrow.transform.DOKill(false);
            RightArrow.transform.DOKill(false);
        }

        protected override void OnInitialize()
        {
            this.Header.text = Resources.Strings.Localize(DataContext.Title);
            // The back prompt is localized with the controller's input type and the profile's
            // platform services type as arguments.
            this.BackOption.text = Resources.Strings.Localize(Common.Models.Resources.StringId.BackKeyPrompt, DataContext.Controller.PlatformInputType, DataContext.Profile.PlatformServicesType);
            if (DataContext.HiddenString == Common.Models.Resources.StringId.Null)
            {
                NotPlayedObj.SetActive(false);
                for (int i = 0; i < DataContext.StatDefinitions.Length; ++i)
                {
                    StatValuePair valuePair = DataContext.StatDefinitions[i];

                    // Each definition names the stat to look up plus the label and format for its
                    // row, and the stat value is passed as the format argument.
                    int stat = DataContext.Stats.Get(valuePair.Stat);
                    
                    var entryObj = Instantiate<GameObject>(StatEntryPrefab);
                    var entry = entryObj.GetComponent<StatEntry>();
                    entry.transform.SetParent(StatEntryParent, false);
                    entry.transform.localPosition = Vector3.zero;
                    entry.transform.localRotation = Quaternion.identity;
                    entry.transform.localScale = Vector3.one;
                    entry.CreateStat(Resources.Strings.Localize(valuePair.Label), Resources.Strings.Localize(valuePair.StatFormat, stat));
                }
            }
            else
            {
                NotPlayedObj.SetActive(true);
                // The not-played text uses the hidden string with its single argument.
                NotPlayedText.text = Resources.Strings.Localize(DataContext.HiddenString, DataContext.HiddenStringArg);

                this.LoadNotPlayed();
            }

            ChallengesView.RegisterArrows(null, null, RightArrow, LeftArrow);
            ChallengesView.RegisterButtons(new GameObject[]{ this.BackOption.gameObject }, new ActionType[] { ActionType.CloseMenu });
        }

        private void LoadNotPlayed()
        {
            this.NotPlayedImg.sprite = UI.ModernUI.Atlases.Instance.GetRandomBlockFace();
        }
    }
}
