/*
 * Shows one player's avatar choice: background, character art, locked or unlocked banner, and name
 * text. OnInitialize records the other players' avatars and human flags, draws the current
 * selection, registers the up and down arrows with ChallengesView, and hooks a ready input to
 * clicks on the profile image. Update polls the AvatarSelector every frame. It redraws only when
 * the chosen avatar changed, another player's avatar or human flag changed, or this player's own
 * human flag changed. Only a change of the chosen avatar plays the scale pulse.
 */
using System;
using System.Collections;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Bellalin.Unity.Assets.Simulations
{
    public class ConfigureAvatarSelectionView : ViewBase<AvatarSelector>
    {
        public TMP_Text AvatarName;
        public Image ProfileImage;
        public Image AvatarImage;
        public Image LockedBanner;
        public Image UnlockedBanner;
        public GameObject UpArrow;
        public GameObject DownArrow;

        public bool IsAnimating { get; set; }

        private bool isHuman;
        /// <summary>
        /// Copies of the other players' avatars and human flags as of the last redraw; they are
        /// sized to the player count at OnInitialize and compared with the model each frame.
        /// </summary>
        private AvatarType[] otherAvatars;
        private bool[] otherPlayersAreHuman;
        /// <summary>
        /// The avatar last drawn; Update redraws when the model's current avatar differs from it.
        /// </summary>
        private AvatarType? selectedAvatar;

        private AvatarType ModelAvatar
        {
            get { return DataContext.CurrentAvatar; }
        }

        private AvatarType[] AvatarsToShow
        {
            get { return DataContext.AvatarsToShow; }
        }

        public void OnDisable()
        {
            // Completing rather than killing snaps the slide-in to its end position when the view
            // is disabled.
            transform.DOComplete();
        }

        public void OnEnable()
        {
            // The view starts at y −15 and moves down by a relative 110 to end at −125; OutBack
            // overshoots slightly before settling.
            transform.localPosition = new Vector3(0f, -15f);
            transform.DOLocalMoveY(-110f, 0.5f).SetRelative().SetEase(Ease.OutBack);
        }

        public override void SoftDestroy()
        {
            transform.DOKill();
            ChallengesView.UnregisterArrows(UpArrow, DownArrow, null, null);
            ProfileImage.GetComponent<Button>().onClick.RemoveAllListeners();
        }

        public void Start()
        {
            // Redraws without a pulse if the model changed between OnInitialize and Start.
            if (selectedAvatar != ModelAvatar)
            {
                selectedAvatar = ModelAvatar;
                UpdateSelection(false);
            }

            CreateTooltip();
        }

        public void Update()
        {
            bool needToUpdateText = false;
            bool updateLabel = false;
            if (selectedAvatar != ModelAvatar)
            {
                selectedAvatar = ModelAvatar;
                needToUpdateText = true;
                // Only a change of the chosen avatar asks for the pulse; changes by other players
                // redraw without it.
                updateLabel = true;
            }
            for (int i = 0; i < DataContext.OtherPlayers.Length; ++i)
            {
                if (otherAvatars[i] != DataContext.OtherPlayers[i].AvatarType
                    || otherPlayersAreHuman[i] != DataContext.OtherPlayers[i].PlayerTypeForDisplay.IsHuman())
                {
                    otherAvatars[i] = DataContext.OtherPlayers[i].AvatarType;
                    otherPlayersAreHuman[i] = DataContext.OtherPlayers[i].PlayerTypeForDisplay.IsHuman();
                    needToUpdateText = true;
                }
            }

            if (isHuman != DataContext.PlayerTypeForDisplay.IsHuman())
            {
                isHuman = DataContext.PlayerTypeForDisplay.IsHuman();
                needToUpdateText = true;
            }

            if (needToUpdateText)
            {
                UpdateSelection(updateLabel);
            }
        }

        protected override void OnInitialize()
        {
            otherAvatars = new AvatarType[DataContext.OtherPlayers.Length];
            otherPlayersAreHuman = new bool[DataContext.OtherPlayers.Length];
            for (int i = 0; i < DataContext.OtherPlayers.Length; ++i)
            {
                otherAvatars[i] = DataContext.OtherPlayers[i].AvatarType;
                otherPlayersAreHuman[i] = DataContext.OtherPlayers[i].PlayerTypeForDisplay.IsHuman();
            }
            CreateTooltip();
            selectedAvatar = ModelAvatar;
            UpdateSelection(false);
            ChallengesView.RegisterArrows(UpArrow, DownArrow, null, null);
            // The listener added here is removed again in SoftDestroy.
            ProfileImage.GetComponent<Button>().onClick.AddListener(OnSelect);
        }

        private void OnSelect()
        {
            TouchController.Instance.AddInput(ActionType.SetReady);
        }

        private void CreateTooltip()
        {
            // A read-only selector leaves the name text as it was.
            if (DataContext.IsReadOnly)
            {
                return;
            }

            AvatarName.text = DataContext.CurrentTooltip.Localize();
        }

        private Speaker ToSpeaker(AvatarType avatarType)
        {
            switch (avatarType)
            {
                default:
                    throw new ArgumentException("Unexpected avatar type");
            }
        }

        private bool IsAvatarAlreadyTaken(AvatarType avatarType)
        {
            for (int i = 0; i < DataContext.OtherPlayers.Length; ++i)
            {
                // Only human players block an avatar, so an avatar held by a non-human player
                // still shows its normal art.
                if (DataContext.OtherPlayers[i].AvatarType == avatarType &&
                    DataContext.OtherPlayers[i].PlayerTypeForDisplay.IsHuman())
                {
                    return true;
                }
            }
            return false;
        }

        private Sprite GetSpriteFor(AvatarType avatarType)
        {
            Sprite[] atlas = Atlases.Instance.AvatarSelectBackgrounds;
            // The atlas is indexed by the avatar's enum value, so its order must follow the enum.
            return atlas[(int)avatarType];
        }

        private IEnumerator FadeIn(GameObjectPlus gameObject)
        {
            Vector3 targetPosition = gameObject.GameObject.transform.localPosition;
            Vector3 startPosition = targetPosition + new Vector3(0f, -0.1f);
            gameObject.SetOpacity(0f);
            // Time advances ten times faster than real time, so the fade and the 0.1-unit rise
            // take about a tenth of a second. The final values are set after the loop because the
            // last step can stop short of 1.
            for (float time = 0f; time < 1f; time += Time.deltaTime * 10f)
            {
                gameObject.SetOpacity(time);
                gameObject.GameObject.transform.localPosition = Vector3.Lerp(startPosition, targetPosition, time);
                yield return null;
            }
            gameObject.GameObject.transform.localPosition = targetPosition;
            gameObject.SetOpacity(1f);
        }

        private void UpdateSelection(bool allowAnimation)
        {
            bool selectedAvatarHasUnderscore = selectedAvatar.HasValue;
            // The banners and the name box height follow whether the model's avatar is unlocked.
            bool isAvatarUnlocked = DataContext.IsAvatarUnlocked(ModelAvatar);
            ProfileImage.sprite = GetSpriteFor(selectedAvatar.GetValueOrDefault());
            AvatarImage.sprite = IsAvatarAlreadyTaken(selectedAvatar.GetValueOrDefault())
                ? Atlases.Instance.AvatarSelectCharactersDisabled[(int)selectedAvatar.GetValueOrDefault()]
                : Atlases.Instance.AvatarSelectCharacters[(int)selectedAvatar.GetValueOrDefault()];
            LockedBanner.gameObject.SetActive(!isAvatarUnlocked);
            UnlockedBanner.gameObject.SetActive(isAvatarUnlocked);
            CreateTooltip();
            AvatarName.GetComponent<RectTransform>().sizeDelta = new Vector2(300, isAvatarUnlocked ? 100 : 140);
            bool doColorAnimation = false;
            // A locked avatar is drawn in black.
            AvatarImage.color = !DataContext.IsAvatarUnlocked(selectedAvatar.GetValueOrDefault()) ? Color.black : Color.white;

            if (allowAnimation)
            {
                // The scale shrinks by 0.05 over 0.1 seconds, then the yoyo loop brings it back,
                // so the view dips and springs back.
                transform.DOScale(-0.05f, 0.1f)
                    .SetRelative()
                    .SetLoops(2, LoopType.Yoyo)
                    .SetEase(Ease.OutQuad);
            }
        }
    }
}
