/*
 * Shows one lobby slot's player profile (picture, name, rank, experience bar and a bot or invite
 * label) and redraws it every frame from the bound ILobbySlot. Update calls UpdateVisuals, which
 * runs UpdateProfile, then UpdateExperience, then refreshes the name. The private fields cache
 * what was last drawn (player type, picture id, character index, open state, progress, name).
 * UpdateProfile compares them with the slot and rebuilds the picture only when something differs.
 * OnInitialize clears the picture and progress caches before the first draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI;
using Bellalin.Unity.Assets.UI.ModernUI;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Unity.Assets.Graphics;

namespace Bellalin.Unity.Assets.Simulations
{
    public class PlayerProfileView : ViewBase<ILobbySlot>
    {
        [Header("Exp Animation")]
        public float ExpRaiseDuration;//Animation time
    
        public Ease ExpRaiseEase;
    
        public Color DisabledColor;
    
        [Header("Prefabs")]
    
        public Image ProfilePic;
    
        public TMP_Text ProfileName;
    
        public TMP_Text ProfileRankText;
        
        public TMP_Text RankExpText;

        public Image RankExpFill;
    
        public TMP_Text BotName;
        public GameObject ActiveBackground;
        public TMP_Text DailyGamesText;

        /// <summary>
        /// Last NextLevelPercentComplete applied by UpdateExperience; null means nothing has been
        /// applied yet.
        /// </summary>
        private float? nextLevelProgress;
        /// <summary>
        /// Id of the IUnityPicture last drawn; stays null when the profile picture is not an
        /// IUnityPicture.
        /// </summary>
        private uint? pictureId;
        private bool playingExitAnimation;
        /// <summary>
        /// While true, UpdateProfile does not ask the picture whether it needs a refresh.
        /// </summary>
        private bool animatingIcon;
        /// <summary>
        /// Character index last used to choose the avatar sprite.
        /// </summary>
        private int avatarType;
        private float iconScale;
        private int level;
        private PlayerType? playerType;
        /// <summary>
        /// Only tracked for empty slots (PlayerType.None); it is null for occupied slots, so their
        /// open-state changes never force a redraw.
        /// </summary>
        private OpenState? openState;
        private ConfiguringState currentState;
        /// <summary>
        /// Last localized name written, so ProfileName.text is assigned only when the text actually
        /// changes.
        /// </summary>
        private string previousName;

        /// <summary>
        /// Runs every frame and skips all work until a slot with a profile is bound; the highlight
        /// background follows IsSelected.
        /// </summary>
        public void Update()
        {
            if (DataContext == null || DataContext.Profile == null || gameObject == null) return;

            UpdateVisuals();

            if (ActiveBackground != null)
            {
                ActiveBackground.SetActive(DataContext.IsSelected);
            }
        }

        public void OnDisable()
        {
            // Stops DOTween tweens that target this transform so none keep running while the view
            // is disabled.
            transform.DOKill();
        }
        
        /// <summary>
        /// Unity overloads == for destroyed objects, so `this == null` also catches a view whose
        /// object has been destroyed.
        /// </summary>
        private void UpdateVisuals()
        {
            if (this == null || gameObject == null || DataContext == null)
                return;

            UpdateProfile();

            UpdateExperience(DataContext.ChallengeMaker.Progress);

            var name = Strings.Localize(DataContext.PlayerName, DataContext.PlayerNameArgs);
            // Localizing every frame is unavoidable, but the label is only touched when the result
            // differs from previousName.
            if (name != previousName)
            {
                previousName = name;
                ProfileName.text = name;
            }
        }

        private void UpdateProfile()
        {
            var type = DataContext.PlayerTypeForDisplay;
            
            // Always true on the first call, because playerType starts empty.
            var playerTypeChanged = !playerType.HasValue || playerType != type;
            
            uint? thisPictureId = null;
            var isPictureReady = false;
            var mustRefreshUnity = false;
            var unityPicture = DataContext.Profile.Picture as IUnityPicture;
            if (unityPicture != null)
            {
                // The picture is only asked for a refresh while no icon animation runs.
                if (!animatingIcon)
                {
                    mustRefreshUnity = unityPicture.NeedsRefreshedSinceLastQuery();
                }

                thisPictureId = unityPicture.Id;
                // A picture counts as ready only once its sprite has loaded.
                isPictureReady = unityPicture.Sprite != null;
            }

            OpenState? thisOpenState = null;


            // Only empty slots show an open or closed state, so other player types keep
            // thisOpenState null.
            if (type == PlayerType.None)
            {
                thisOpenState = DataContext.OpenState;
            }

            // True when every cached value matches the slot and no picture refresh is pending; any
            // single difference, e.g. a new picture id, rebuilds the whole picture.
            var unityGameOn = !mustRefreshUnity && !playerTypeChanged && avatarType == DataContext.Profile.CharacterIndex
                              && pictureId == thisPictureId
                              && openState == thisOpenState;
            if (unityGameOn == false)
            {
                bool showExp = false;
                bool showRank = false;
                pictureId = thisPictureId;
                openState = thisOpenState;
                playerType = type;
                avatarType = DataContext.CharacterIndex;
                // Robots outside story mode get a fixed sprite for their player type instead of a
                // profile picture.
                if (playerType.Value.IsRobot() && !DataContext.IsStoryMode)
                {
                    showExp = true;
                    ProfilePic.sprite = ProfileSpriteFactory.Instance.GetProfileSpriteForPlayerType(playerType.GetValueOrDefault());
                    level = DataContext.ChallengeMaker.Progress.Level;
                }
                else
                {
                    // An empty slot's sprite depends on its open state and whether the local
                    // player is treated as closed.
                    if (playerType.Value == PlayerType.None)
                    {
                        level = DataContext.ChallengeMaker.Progress.Level;
                        ProfilePic.sprite = ProfileSpriteFactory.Instance.GetProfileSpriteForNone(DataContext.OpenState, DataContext.TreatLocalAsClosed);
                    }
                    else
                    {
                        // Humans show rank and experience only when the slot allows progress to be
                        // shown.
                        showExp = showRank = DataContext.ShowProgress;
                        // The loaded picture is used only once its sprite exists. Otherwise the
                        // sprite comes from the character index.
                        ProfilePic.sprite = isPictureReady ? unityPicture.Sprite : ProfileSpriteFactory.Instance.GetProfileSpriteForAvatarType((AvatarType) avatarType);
                        level = DataContext.ChallengeMaker.Progress.Level;
                    }
                }
                ProfileName.text = Strings.Localize(DataContext.PlayerName, DataContext.PlayerNameArgs);
            }
        }

        private void UpdateExperience(IProgress progress)
        {
            if (this == null || gameObject == null || DataContext == null)
                return;

            // Without progress data there is nothing to show, so the labels keep whatever they
            // last displayed.
            if (DataContext.ChallengeMaker == null || DataContext.ChallengeMaker.Progress == null)
                return;

            //Difference
            var changed = false;

            //If it has not been initialized yet.
            //If it has been initialized to a different value
            if (!nextLevelProgress.HasValue || nextLevelProgress.Value != progress.NextLevelPercentComplete)
            {
                changed = true;
            }
            
            //If we don't have a playerType, or it's different from DataContext's playerType
            if (!playerType.HasValue || playerType.Value != DataContext.PlayerTypeForDisplay)
            {
                changed = true;
            }

            // Caching the type here lets the next frame's comparison see it as unchanged.
            playerType = DataContext.PlayerTypeForDisplay;

            // The rank label is always shown and the daily-games label is always hidden first; the
            // branches below only adjust the bot and experience parts.
            ProfileRankText.text = Strings.Localize(StringId.Rank, DataContext.ChallengeMaker.Progress.Level);
            ProfileRankText.transform.parent.gameObject.SetActive(true);
            DailyGamesText.transform.parent.gameObject.SetActive(false);

            // Types that are neither human nor robot hide the bot label and leave the experience
            // bar's visibility as it was.
            if (!playerType.Value.IsHumanOrRobot())
            {
                if (BotName != null)
                    BotName.transform.parent.gameObject.SetActive(false);
            }
            else if (playerType.Value.IsRobot() && !DataContext.IsStoryMode)
            {
                if (BotName != null)
                {
                    BotName.transform.parent.gameObject.SetActive(true);
                    BotName.gameObject.SetActive(true);
                    BotName.text = Strings.Localize(playerType.Value.ToBotName());
                }

                //This is a bot, not a player.  Hide Exp
                RankExpText.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                if (BotName != null)
                {
                    BotName.transform.parent.gameObject.SetActive(true);
                    BotName.gameObject.SetActive(false);
                }

                //PlayerType is human.
                if (DataContext.ShowProgress)
                {
                    RankExpText.transform.parent.gameObject.SetActive(true);
                    // Progress outside 0..1 is clamped so the bar never over- or under-fills; e.g.
                    // 1.3 fills fully and -0.2 shows empty.
                    RankExpFill.fillAmount = Mathf.Clamp01(DataContext.ChallengeMaker.Progress.NextLevelPercentComplete);
                    RankExpFill.color = Color.white;
                    
                    RankExpText.gameObject.SetActive(true);
                    // The text pairs experience earned within the current level with the amount
                    // the next level needs.
                    RankExpText.text = Strings.Localize(StringId.ProgressBar, DataContext.ChallengeMaker.Progress.LevelRelativeExperience,
                        DataContext.ChallengeMaker.Progress.ExperienceNeededForNextLevel);
                }
                else
                {
                    // With progress hidden, the bot label is reused as an invite prompt whose text
                    // depends on whether party mode is enabled.
                    RankExpText.transform.parent.gameObject.SetActive(false);
                    DailyGamesText.gameObject.SetActive(false);
                    DailyGamesText.transform.parent.gameObject.SetActive(false);

                    if (BotName != null)
                    {
                        BotName.transform.parent.gameObject.SetActive(true);
                        BotName.gameObject.SetActive(true);
                        if (EntitlementManager.PartyModeEnabled)
                        {
                            BotName.text = Strings.Localize(StringId.OpenFriendsName);
                        }
                        else
                        {
                            BotName.text = Strings.Localize(StringId.InvitePlayers);
                        }
                    }
                }
            }
            // Stored last so the comparison at the top of the next call sees this frame's value.
            nextLevelProgress = progress.NextLevelPercentComplete;
        }
        protected override void OnInitialize()
        {
            // Clearing these caches makes the first UpdateVisuals after binding treat progress as
            // changed and compare pictures afresh.
            nextLevelProgress = null;
            pictureId = null;
            UpdateVisuals();
            if (ActiveBackground != null)
            {
                ActiveBackground.SetActive(DataContext.IsSelected);
            }
        }
    }
}
