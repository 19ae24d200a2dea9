/*
 * Shows the screen for unlocking the maximum-modifiers reward. OnInitialize fills the title, icon
 * and description, creates a pooled player profile at the position of the ProfileContainer
 * placeholder, hides that placeholder, plays the level-up sound and fires confetti. While the
 * screen is up, any touch is turned into a SelectOption input. SoftDestroyChildren returns the
 * profile and stops tweens before the base teardown.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Particles;
using Bellalin.Unity.Assets.Simulations;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI;
using Bellalin.Unity.Assets.UI.ModernUI;

namespace Bellalin.Unity.Assets.Games.States
{
	public class MaxModifierUnlockedView : ViewBase<MaxModifiersUnlockedMenu>
	{
		[Header("Prefabs")]
		public GameObject ProfilePrefab;

		[Header("Links")]
		public Image ModifierIcon;
		
		public Image Flower1;
		
		public Image Flower2;
		public Image Pedestal;
		public TMP_Text Description;
		public TMP_Text Title;
		public Transform ProfileContainer;

        private PlayerProfileView profile;

		public MaxModifierUnlockedView()
			: base()
		{
		}
		/// <summary>
		/// The profile is soft-destroyed and cleared first, so a second call does not release it
		/// twice. Tweens on this transform and its animated children are then killed so they do not
		/// keep running on pooled objects.
		/// </summary>
		public override void SoftDestroyChildren()
		{
            if (this.profile != null)
            {
                this.profile.SoftDestroy();
                this.profile = null;
            }

			DOTween.Kill(this.transform);

			Transform infoContainer = this.transform.FindChild("Info");

			DOTween.Kill(infoContainer.FindChild("Message"));
			DOTween.Kill(infoContainer.FindChild("Pedestal"));
			DOTween.Kill(infoContainer.FindChild("ModifierContainer"));
			DOTween.Kill(Flower1.transform);
			DOTween.Kill(Flower2.transform);
			
			base.SoftDestroyChildren();
		}

		/// <summary>
		/// Any recorded touch point counts as pressing select, so tapping anywhere dismisses or
		/// confirms the screen.
		/// </summary>
		public void Update()
		{
			if(TouchController.Instance.PointsOfLastContact.Count > 0)
			{
				TouchController.Instance.AddInput(TouchController.Instance, Common.Models.Input.ActionType.SelectOption);
			}
		}

		protected override void OnInitialize()
		{
			this.Title.text = Strings.Localize(StringId.MaxModifiersName);
			this.ModifierIcon.sprite = Atlases.Instance.ModifierMaxModifiers;
			this.Description.text = Strings.Localize(this.DataContext.Description);

			MaxModifierUnlockedView profileScreen = this;
			// The profile is parented to the container's parent rather than to the container
			// itself, because the container is deactivated below and would hide its children.
			PlayerProfileView playerProfile = ViewFactory.CreateFromPool<ILobbySlot, PlayerProfileView>(new ProfileHolder(profileScreen.DataContext.Profile), profileScreen.ProfilePrefab, ViewType.PlayerProfileView, profileScreen.ProfileContainer.parent).GetComponent<PlayerProfileView>();

			playerProfile.transform.localPosition = profileScreen.ProfileContainer.localPosition;

			RectTransform playerTransform = playerProfile.GetComponent<RectTransform>();

			playerTransform.pivot = new Vector2(0.5f, 0.5f);
			// The pivot is centred and the width is fixed at 462 units, so the profile lines up
			// centred on the placeholder's position.
			playerTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 462);
			this.profile = playerProfile;

			// The placeholder is only a position marker; hiding it leaves just the real profile
			// visible.
			this.ProfileContainer.gameObject.SetActive(false);

			GameView.SoundPlayer.Play(SoundEffect.LevelUp);

			ConfettiMachine.FireConfettiFromBottomCorners();
		}
	}
}
