/*
 * Shows the earned-medals screen as a scrolling list with one row per medal, earned medals first
 * and unearned ones after. OnInitialize localizes the title and back prompt and sorts medal
 * positions into two index lists by whether the medal's stat is above zero. It then calls the base
 * and registers the back prompt for CloseMenu. SetEntryData maps a scroll row to a medal through
 * those lists and passes the medal with its current stat to the row's MedalStatEntry, and
 * SoftDestroy calls the base and unregisters the prompt.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Medals;
using Bellalin.Unity.Assets.Games;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Lobby
{
    public class EarnedMedalsSlotView
        : ScrollableSlotView<EarnedMedalsSlot>
    {
        public GameObject   MedalPrefab;

        [Header( "Links" )]
        public TMP_Text     Header;
        public TMP_Text     BackOption;

        public override void    SoftDestroy()
        {
            base.SoftDestroy();
            ChallengesView.UnregisterButtons( BackOption.gameObject );
        }

        protected override void    OnInitialize()
        {
            Header.text = Resources.Strings.Localize( DataContext.Title );
            BackOption.text = Resources.Strings.Localize( Common.Models.Resources.StringId.BackKeyPrompt,
                                                          DataContext.Controller.PlatformInputType,
                                                          DataContext.Profile.PlatformServicesType );

            // Rebuilt on every initialization so a repeat call keeps no indexes from earlier medal
            // data. SetEntryData reads these lists, so they must exist before any row is filled.
            earnedMedalsIndexes = new System.Collections.Generic.List<int>();
            unearnedMedalsIndexes = new System.Collections.Generic.List<int>();

            // Loop through all the medals and place them in the earned medals vs unearned medals lists
            for( var ii = 0; ii < DataContext.Medals.Length; ii++ )
            {
                var medal = DataContext.Medals[ ii ];

                // Check if the medal is earned or unearned
                var medalStat = DataContext.Stats.Get( MedalMaker.GetStatForMedal( medal ) );
                // A stat of zero or below counts as unearned. Within each list, medals keep the
                // order they have in DataContext.Medals.
                if( medalStat > 0 )
                {
                    earnedMedalsIndexes.Add( ii );
                }
                else
                {
                    unearnedMedalsIndexes.Add( ii );
                }
            }

            base.OnInitialize();

            ChallengesView.RegisterButtons( new GameObject[] { BackOption.gameObject },
                                            ActionType.CloseMenu );
        }

        protected override bool    ShouldShowUpArrow()
        {
            return DataContext.ShowUpArrow;
        }

        protected override bool    ShouldShowDownArrow()
        {
            return DataContext.ShowDownArrow;
        }

        protected override float   GetEntryHeight()
        {
            return MedalPrefab.GetComponent<LayoutElement>().preferredHeight;
        }

        protected override int     GetNumberOfEntries()
        {
            // Every medal gets a row, so the earned and unearned lists together always add up to
            // this length.
            return DataContext.Medals.Length;
        }

        protected override int     GetEntryIndex()
        {
            return DataContext.Offset;
        }

        protected override GameObject  GetEntryPrefab()
        {
            return MedalPrefab;
        }

        protected override void    SetEntryData( GameObject    entry,
                                                 int           entryNumber )
        {
            var entryView = entry.GetComponent<MedalStatEntry>();

            // With earned [1, 4, 5] and unearned [0, 2, 3], row 1 takes earnedMedalsIndexes[1] =
            // 4. Row 4 gives 4 - 3 = 1 and unearnedMedalsIndexes[1] = 2, so Medals[2] is shown.
            int medalIndex = 0;

            // First use earned medals, then unearned medals
            if( entryNumber < earnedMedalsIndexes.Count )
            {
                medalIndex = earnedMedalsIndexes[ entryNumber ];
            }
            else
            {
                medalIndex = unearnedMedalsIndexes[ entryNumber - earnedMedalsIndexes.Count ];
            }

            // The stat is read again here, so the row shows the value at the moment it is filled
            // rather than the one used for sorting.
            entryView.CreateMedalEntry( DataContext.Medals[ medalIndex ],
                                        DataContext.Stats.Get( MedalMaker.GetStatForMedal( DataContext.Medals[ medalIndex ] ) ) );
        }

        // Internal variables

        private System.Collections.Generic.List<int>    earnedMedalsIndexes;
        private System.Collections.Generic.List<int>    unearnedMedalsIndexes;

    }
}
