/*
 * Drives the leaderboard panel in the lobby: it draws a Scoreboard either as up to six score rows
 * or as one of three message blocks (fetching, error, no results), and it animates moves between
 * boards and board types. OnInitialize localizes the headings and prompts, registers buttons and
 * arrows with ChallengesView, creates the row objects once and resets the recorded snapshot. Each
 * OnUpdate compares the scoreboard's state, type, selected score and board index with that
 * snapshot. On a change it redraws through UpdateVisual, sliding the panel out and back in when
 * the board index moved; otherwise it refreshes only the rows when profile pictures change.
 * DOTween ids set in the inspector play the board-type flip, and SoftDestroy unregisters what
 * OnInitialize registered.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Leaderboards;
using Bellalin.Unity.Assets.UI.ModernUI;
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.Lobby
{
    public class LeaderboardSlotView
        : SlotViewBase<Scoreboard>
    {
        /// <summary>
        /// Length of the entries array, so scores past the sixth are never drawn.
        /// </summary>
        private const int       MAX_NUMBER_SHOWN = 6;
        /// <summary>
        /// Name of the child under each message block whose TMP_Text receives the message.
        /// </summary>
        private const string    TEXT_CHILD_NAME = "Label";

        // Animations

        [Header( "Animations" )]
        public string   BoardFlipPreId;
        /// <summary>
        /// Tween ids passed to DOTween; together with BoardFlipPreId above, the pre-flip tween
        /// starts in UpdateVisual and the post-flip tween in BoardMidFlip.
        /// </summary>
        public string   BoardFlipPostId;

        // Prefabs

        [Header( "Prefabs" )]
        public GameObject               LeaderboardEntryPrefab;
        /// <summary>
        /// Message blocks are instantiated from these on first use and reused afterwards. Each
        /// needs an AnimateBlock component and a child named by TEXT_CHILD_NAME.
        /// </summary>
        public GameObject               PendingPrefab;
        public GameObject               ErrorPrefab;
        public GameObject               NoResultsPrefab;

        // Links

        [Header( "Links" )]
        public GameObject   LeaderboardObj;

        public TMP_Text     HeaderText;
        public TMP_Text     SubheaderText;

        public GameObject   ModifiersObj;
        public TMP_Text     ModifiersText;

        public TMP_Text     BackText;
        public TMP_Text     SelectText;
        public TMP_Text     ChangeBoardText;

        public Transform    ObjParent;

        public GameObject   ChangeBoardArrows;
        public GameObject   LeftArrow;
        public GameObject   RightArrow;

        [Header( "Multiple Scoreboard Ids Transition" )]
        public UIPanelAnimation TransitionAnimation;

        /// <summary>
        /// Undoes the arrow registration and all three button registrations made in OnInitialize.
        /// The board-change button is the parent of its text object, matching how it was
        /// registered.
        /// </summary>
        public override void SoftDestroy()
        {
            ChallengesView.UnregisterArrows( null,
                                             null,
                                             RightArrow,
                                             LeftArrow );

            ChallengesView.UnregisterButtons( BackText.gameObject,
                                              SelectText.gameObject,
                                              ChangeBoardText.transform.parent.gameObject );
        }

        protected override void OnInitialize()
        {
            HeaderText.text = Resources.Strings.Localize( DataContext.CurrentMode );
            SubheaderText.text = Resources.Strings.Localize( DataContext.SelectedScoreboardType.ToStringId() );

            // The back prompt text. It goes on SelectText when remote profile viewing is allowed
            // and on BackText otherwise.
            var selectString = Resources.Strings.Localize( Common.Models.Resources.StringId.BackKeyPrompt,
                                                           DataContext.Controller.PlatformInputType,
                                                           DataContext.Profile.PlatformServicesType );

            // When remote profiles can be viewed, two prompts are registered: the details prompt
            // with Change and the back prompt with CloseMenu, listed in the same order as the
            // objects. Otherwise only the back prompt is registered and SelectText is emptied.
            if( PlatformServicesView.Instance.GameServiceSettings.AllowRemotePlayerProfileViewing )
            {
                BackText.text = Resources.Strings.Localize( Common.Models.Resources.StringId.PromptSuffix_Details,
                                                            DataContext.Controller.PlatformInputType,
                                                            DataContext.Profile.PlatformServicesType );
                SelectText.text = selectString;
                ChallengesView.RegisterButtons( new GameObject[] { BackText.gameObject, SelectText.gameObject },
                                                Common.Models.Input.ActionType.Change,
                                                Common.Models.Input.ActionType.CloseMenu );
            }
            else
            {
                BackText.text = selectString;
                SelectText.text = string.Empty;
                ChallengesView.RegisterButtons( new GameObject[] { BackText.gameObject },
                                                Common.Models.Input.ActionType.CloseMenu );
            }

            ChangeBoardText.text = Resources.Strings.Localize( Common.Models.Resources.StringId.ScoreboardType,
                                                               DataContext.Controller.PlatformInputType,
                                                               DataContext.Profile.PlatformServicesType );

            // Set these to defaults so that if the loading is done multiple times, the boards aren't incorrectly animated
            this.leaderboardType = DataContext.SelectedScoreboardType;
            // With no state recorded, the first OnUpdate sees a change and draws the board.
            // Because the board index already equals the current one, that first draw skips the
            // slide transition.
            this.previousScoreboardState = null;
            this.selectedScoreIndex = null;
            this.selectedScoreboardIndex = DataContext.SelectedScoreboardIndex;
            this.pictureIds.Clear();

            // Rows are created on the first initialization and reused afterwards. All of them
            // start hidden until UpdateLeaderboard shows the ones that have scores.
            for( var ii = 0; ii < entries.Length; ii++ )
            {
                if( null == entries[ ii ] )
                {
                    entries[ ii ] = Instantiate( LeaderboardEntryPrefab ).GetComponent<ArcadeLeaderboardEntry>();
                    // SetParent keeps the world transform here, so the scale is reset to one to
                    // undo any scaling inherited from the parent.
                    entries[ ii ].transform.SetParent( LeaderboardObj.transform );
                    entries[ ii ].transform.localScale = Vector3.one;
                }

                entries[ ii ].gameObject.SetActive( false );
            }

            isDirty = false;

            ChallengesView.RegisterArrows( null,
                                           null,
                                           RightArrow,
                                           LeftArrow );

            ChallengesView.RegisterButtons( new GameObject[] { ChangeBoardText.transform.parent.gameObject },
                                            Common.Models.Input.ActionType.ChangeHandicap );
        }

        /// <summary>
        /// Re-enabling forces a full redraw on the next OnUpdate, even when the scoreboard data has
        /// not changed.
        /// </summary>
        void OnEnable()
        {
            isDirty = true;
        }

        /// <summary>
        /// Stops tweens still running on the panel and on both arrows so none of them carry on
        /// while the object is inactive.
        /// </summary>
        public void OnDisable()
        {
            transform.DOKill();
            LeftArrow.transform.DOKill();
            RightArrow.transform.DOKill();
        }

        /// <summary>
        /// Second half of the board-type flip. UpdateVisual writes the recorded type's name and
        /// starts the pre-flip tween; this method writes the current type's name and restarts the
        /// post-flip tween.
        /// </summary>
        public void BoardMidFlip()
        {
            SubheaderText.text = Resources.Strings.Localize( DataContext.SelectedScoreboardType.ToStringId() );
            DOTween.Restart( BoardFlipPostId );
        }

        public void DisableBoardArrows()
        {
            ChangeBoardArrows.SetActive( false );
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // Any difference from the recorded snapshot, or a pending isDirty, triggers a redraw.
            // The snapshot is updated straight after, so each change is drawn only once.
            if( previousScoreboardState != DataContext.State ||
                leaderboardType != DataContext.SelectedScoreboardType ||
                selectedScoreIndex != DataContext.SelectedScoreIndex ||
                selectedScoreboardIndex != DataContext.SelectedScoreboardIndex ||
                isDirty )
            {
                if( selectedScoreboardIndex != DataContext.SelectedScoreboardIndex )
                {
                    // With no earlier index recorded there is nothing to slide from, so the board
                    // is drawn directly.
                    if( selectedScoreboardIndex.HasValue )
                    {
                        var oldValue = selectedScoreboardIndex.Value;
                        // reverse is true when stepping back one board or wrapping from the first
                        // board to the last. With 3 boards, moves 2 to 1 and 0 to 2 are reverse,
                        // while 1 to 2 and 2 to 0 are not.
                        var newValue = DataContext.SelectedScoreboardIndex;

                        // Handle rollover
                        var reverse = ( ( ( oldValue == 0 ) &&
                                          ( newValue == DataContext.NumberOfScoreboards - 1 ) ) ||
                                        ( oldValue - newValue == 1 ) );

                        // The new board is drawn only in the AnimateOut callback, so the old
                        // content stays up while it slides out. AnimateIn then uses the same
                        // reverse flag.
                        TransitionAnimation.AnimateOut( reverse,
                                                        0.1f,
                                                        () =>
                                                        {
                                                            UpdateVisual( DataContext );
                                                            TransitionAnimation.AnimateIn( reverse, 0.1f );
                                                        } );
                    }
                    else
                    {
                        UpdateVisual( DataContext );
                    }
                }
                else
                {
                    UpdateVisual( DataContext );
                }

                // In the direct paths these are recorded after UpdateVisual, so UpdateVisual
                // compares the old board type with the new one to decide whether to flip.
                previousScoreboardState = DataContext.State;
                leaderboardType = DataContext.SelectedScoreboardType;
                selectedScoreIndex = DataContext.SelectedScoreIndex;
                selectedScoreboardIndex = DataContext.SelectedScoreboardIndex;
                isDirty = false;
            }
            else
            {
                // Check to see if the profile images are different
                var arePicturesDirty = ( pictureIds.Count != DataContext.Scores.Count );
                // A different score count forces a row refresh. Otherwise each score that has a
                // picture is checked for a changed id or a pending refresh, stopping at the first
                // hit; scores without a picture are skipped.
                if( !arePicturesDirty )
                {
                    for( var ii = 0; ii < DataContext.Scores.Count; ii++ )
                    {
                        var score = DataContext.Scores[ ii ];

                        if( score.ProfilePicture != null )
                        {
                            // Check to see if the picture needs refreshing
                            if( score.ProfilePicture.NeedsRefreshedSinceLastQuery() == true ||
                                pictureIds[ ii ] != score.ProfilePicture.Id )
                            {
                                arePicturesDirty = true;
                                break;
                            }
                        }
                    }
                }

                if( arePicturesDirty == true )
                {
                    // Only the rows are refreshed here; headings, message blocks and animations
                    // stay as they are.
                    UpdateLeaderboard( DataContext );
                }
            }
        }

        /// <summary>
        /// Hides every message block and the row container, sets the modifier line and starts the
        /// board-type flip when the type changed. It then shows at most one of the rows, the
        /// no-results block, the fetching block or the error block, depending on the scoreboard's
        /// state.
        /// </summary>
        private void UpdateVisual( IScoreboard  scoreboard )
        {
            DisableSubViews();

            LeaderboardObj.gameObject.SetActive( false );

            // A Null string id means the selected board has no modifier subtitle, so the modifier
            // line is hidden.
            var subtitle = Scoreboard.ScoreboardIdAndModifierToSubtitle( DataContext.SelectedScoreboardId );
            if( subtitle == Common.Models.Resources.StringId.Null )
            {
                ModifiersObj.SetActive( false );
            }
            else
            {
                ModifiersObj.SetActive( true );
                ModifiersText.text = Resources.Strings.Localize( subtitle );
            }

            if( leaderboardType != DataContext.SelectedScoreboardType )
            {
                // Completing both flip tweens first ends any flip still in progress before a new
                // one starts.
                DOTween.Complete( BoardFlipPreId );
                DOTween.Complete( BoardFlipPostId );

                SubheaderText.text = Resources.Strings.Localize( leaderboardType.Value.ToStringId() );
                DOTween.Restart( BoardFlipPreId );
            }

            // Scores are shown only in the Success state, and an empty list there shows the
            // no-results block.
            if( scoreboard.State == ScoreboardResultState.Success )
            {
                if( scoreboard.Scores.Count == 0 )
                {
                    ShowAnimatedPrefabWithText( ref noResultsObj,
                                                NoResultsPrefab,
                                                Resources.Strings.Localize( Common.Models.Resources.StringId.LeaderboardEmpty ) );
                }
                else
                {
                    LeaderboardObj.gameObject.SetActive( true );

                    UpdateLeaderboard( scoreboard );
                }
            }
            else if( scoreboard.State == ScoreboardResultState.Pending )
            {
                ShowAnimatedPrefabWithText( ref pendingObj,
                                            PendingPrefab,
                                            Resources.Strings.Localize( Common.Models.Resources.StringId.Fetching ) );
            }
            else if( scoreboard.State == ScoreboardResultState.Error ||
                     scoreboard.State == ScoreboardResultState.ErrorNotAllowed )
            {
                // The Error state passes the controller's input type and the platform services
                // type into the message, while ErrorNotAllowed uses the plain string.
                ShowAnimatedPrefabWithText( ref errorObj,
                                            ErrorPrefab,
                                            scoreboard.State == ScoreboardResultState.Error ? Resources.Strings.Localize( Common.Models.Resources.StringId.LeaderboardCouldNotConnect,
                                                                                                                                          scoreboard.Controller.PlatformInputType,
                                                                                                                                          scoreboard.Profile.PlatformServicesType )
                                                                                                            : Resources.Strings.Localize( Common.Models.Resources.StringId.LeaderboardCouldNotConnect ) );
            }
        }

        /// <summary>
        /// Resizes pictureIds to the score count and fills it with 0. It then records picture ids
        /// for drawn rows that have a picture, which gives OnUpdate the values to compare against.
        /// Rows past the score count are hidden; with 4 scores, rows 4 and 5 are hidden.
        /// </summary>
        private void UpdateLeaderboard( IScoreboard scoreboard )
        {
            pictureIds.Clear();
            while( pictureIds.Count < scoreboard.Scores.Count )
            {
                pictureIds.Add( 0 );
            }

            for( var ii = 0; ii < entries.Length; ii++ )
            {
                if( ii < scoreboard.Scores.Count )
                {
                    entries[ ii ].gameObject.SetActive( true );
                    // Only the row whose index equals SelectedScoreIndex is highlighted, so a
                    // value that matches no drawn row highlights none.
                    entries[ ii ].SetScore( scoreboard.Scores[ ii ],
                                            scoreboard.SelectedScoreIndex == ii,
                                            scoreboard.ScoreValue );
                    if( scoreboard.Scores[ ii ].ProfilePicture != null )
                    {
                        pictureIds[ ii ] = scoreboard.Scores[ ii ].ProfilePicture.Id;
                    }
                }
                else
                {
                    entries[ ii ].gameObject.SetActive( false );
                }
            }
        }

        /// <summary>
        /// On first use the block is created from the prefab and stored through ref in the caller's
        /// field, so later calls reuse it; on later calls it is only re-enabled. The text goes on
        /// the child named TEXT_CHILD_NAME, then the block is animated and moved to the parent's
        /// origin.
        /// </summary>
        private void ShowAnimatedPrefabWithText( ref AnimateBlock   objToAnimate,
                                                 GameObject         prefabToUse,
                                                 string             textToDisplay )
        {
            if( null == objToAnimate )
            {
                objToAnimate = Instantiate( prefabToUse ).GetComponent<AnimateBlock>();
                // SetParent keeps the world transform, so the scale is reset here and the position
                // is reset after Animate.
                objToAnimate.transform.SetParent( ObjParent.transform );
                objToAnimate.transform.localScale = Vector3.one;
            }
            else
            {
                objToAnimate.gameObject.SetActive( true );
            }

            objToAnimate.transform.FindChild( TEXT_CHILD_NAME ).GetComponent<TMP_Text>().text = textToDisplay;
            objToAnimate.Animate();
            objToAnimate.transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// Only blocks that exist are hidden; a null field means that block has never been shown.
        /// </summary>
        private void DisableSubViews()
        {
            if( null != pendingObj )
            {
                pendingObj.gameObject.SetActive( false );
            }

            if( null != errorObj )
            {
                errorObj.gameObject.SetActive( false );
            }

            if( null != noResultsObj )
            {
                noResultsObj.gameObject.SetActive( false );
            }

            LeaderboardObj.SetActive( false );
        }

        // Internal variables
        private ScoreboardResultState?          previousScoreboardState = null;
        private ScoreboardType?                 leaderboardType = null;
        private int?                            selectedScoreIndex = null;
        private int?                            selectedScoreboardIndex = null;

        private AnimateBlock                    pendingObj;
        private AnimateBlock                    errorObj;
        private AnimateBlock                    noResultsObj;

        /// <summary>
        /// Picture id for each score from the last row refresh, with 0 where a score had no
        /// picture. OnUpdate compares against these to detect picture changes.
        /// </summary>
        private List<uint>                      pictureIds = new List<uint>();
        /// <summary>
        /// Row objects; each slot stays null until OnInitialize creates it.
        /// </summary>
        private ArcadeLeaderboardEntry[]        entries = new ArcadeLeaderboardEntry[ MAX_NUMBER_SHOWN ];

        /// <summary>
        /// Set by OnEnable to force a redraw, and cleared after each redraw and in OnInitialize.
        /// </summary>
        private bool                            isDirty;
    }
}
