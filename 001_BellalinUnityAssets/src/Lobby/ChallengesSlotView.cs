/*
 * Shows the challenges (quests) screen in the lobby: active challenges are built once into their
 * own section, while completed challenges are the scrolling rows handled by the ScrollableSlotView
 * base. OnInitialize shows each section only when it has something in it, localizes the headings
 * and back prompt, builds the active quest views, registers the back prompt for the CloseMenu
 * action and then calls the base. The base-class hooks take the arrows, scroll offset, row count
 * and row height from the data context and the prefab. SetEntryData fills each row with the
 * completed challenge at that position, and SoftDestroy unregisters the back prompt that
 * initialization registered.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Lobby;
using Bellalin.Unity.Assets.Games;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Lobby
{
    public class ChallengesSlotView
        : ScrollableSlotView<ChallengesSlot>
    {
        /// <summary>
        /// Used by both sections: cloned for each active quest and returned as the scrolling row
        /// prefab, and its LayoutElement preferred height sets the row height.
        /// </summary>
        public GameObject       QuestPrefab;

        [Header( "Links" )]
        public GameObject       ActiveQuestsHeader;
        public Transform        ActiveQuestsParent;

        public GameObject       CompletedQuestsHeader;
        public Transform        CompletedQuestsParent;

        public TMP_Text         Header;
        public TMP_Text         ActiveSubheaderText;
        public TMP_Text         CompletedSubheaderText;

        public TMP_Text         BackOptionText;

        public override void    SoftDestroy()
        {
            ChallengesView.UnregisterButtons( BackOptionText.gameObject );
        }

        protected override void OnInitialize()
        {
            ActiveQuestsHeader.SetActive( DataContext.ActiveChallenges.Length > 0 );
            ActiveQuestsParent.gameObject.SetActive( DataContext.ActiveChallenges.Length > 0 );

            // Active quests are not recycled rows; each gets its own instance under
            // ActiveQuestsParent for as long as the view lives.
            for( var ii = 0; ii < DataContext.ActiveChallenges.Length; ii++ )
            {
                CreateQuest( DataContext.ActiveChallenges[ ii ],
                             ActiveQuestsParent );
            }

            CompletedQuestsHeader.SetActive( DataContext.NumberOfCompletedChallenges > 0 );
            CompletedQuestsParent.gameObject.SetActive( DataContext.NumberOfCompletedChallenges > 0 );

            Header.text = Resources.Strings.Localize( Common.Models.Resources.StringId.ViewQuests );
            ActiveSubheaderText.text = Resources.Strings.Localize( Common.Models.Resources.StringId.ActiveQuests );
            CompletedSubheaderText.text = Resources.Strings.Localize( Common.Models.Resources.StringId.CompletedQuests );

            BackOptionText.text = Resources.Strings.Localize( Common.Models.Resources.StringId.BackKeyPrompt,
                                                                    DataContext.Controller.PlatformInputType,
                                                                    DataContext.Profile.PlatformServicesType );

            ChallengesView.RegisterButtons( new GameObject[] { BackOptionText.gameObject },
                                            Common.Models.Input.ActionType.CloseMenu );

            base.OnInitialize();
        }

        protected override bool ShouldShowUpArrow()
        {
            return DataContext.ShowUpArrow;
        }

        protected override bool ShouldShowDownArrow()
        {
            return DataContext.ShowDownArrow;
        }

        protected override float GetEntryHeight()
        {
            return QuestPrefab.GetComponent<LayoutElement>().preferredHeight;
        }

        /// <summary>
        /// Only completed challenges scroll; the active ones were already created directly in
        /// OnInitialize.
        /// </summary>
        protected override int GetNumberOfEntries()
        {
            return DataContext.NumberOfCompletedChallenges;
        }

        protected override int GetEntryIndex()
        {
            return DataContext.Offset;
        }

        protected override GameObject GetEntryPrefab()
        {
            return QuestPrefab;
        }

        protected override void SetEntryData( GameObject entry,
                                              int        entryNumber )
        {
            var entryView = entry.GetComponent<ChallengesSlotQuestView>();

            // CompletedChallenges is walked as a sequence rather than indexed: for entryNumber 2
            // the loop skips two items and takes the third. If the sequence has entryNumber items
            // or fewer, questToCreate stays null and the row receives null.
            var count = 0;
            Challenge questToCreate = null;

            foreach( var quest in DataContext.CompletedChallenges )
            {
                if( count == entryNumber )
                {
                    questToCreate = quest;
                    break;
                }

                count++;
            }

            entryView.SetQuestInformation( questToCreate );
        }

        void    CreateQuest( Challenge  questToCreate,
                             Transform  parent )
        {
            var newObj = Instantiate( QuestPrefab ).GetComponent<ChallengesSlotQuestView>();
            // Parenting with worldPositionStays false and then resetting the local transform puts
            // the quest at the parent's origin, unrotated and at unit scale, ready for the
            // parent's layout.
            newObj.transform.SetParent( parent,
                                        false );
            newObj.transform.localPosition = Vector3.zero;
            newObj.transform.localRotation = Quaternion.identity;
            newObj.transform.localScale = Vector3.one;

            newObj.SetQuestInformation( questToCreate );
        }
    }
}
