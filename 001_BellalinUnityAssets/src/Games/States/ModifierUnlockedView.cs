/*
 * Shows the screen for unlocking one configuration modifier. OnInitialize localizes the modifier's
 * title and its description with arguments, picks the icon through GetPathFor, and places a pooled
 * player profile where the ProfileContainer placeholder sits before hiding it. It then plays the
 * level-up sound and fires confetti. While the screen is shown, Update turns any touch into a
 * SelectOption input. SoftDestroyChildren returns the profile to the pool and kills tweens on the
 * animated parts before the base teardown.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Lobby;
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
using System;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;


namespace Bellalin.Unity.Assets.Games.States
{
	public class ModifierUnlockedView : ViewBase<ModifierUnlockedMenu>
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

        private PlayerProfileView profile = null;

		public ModifierUnlockedView()
			: base()
		{
		}
		/// <summary>
		/// The profile reference is cleared after SoftDestroy, so repeated teardown does not
		/// release it again. Tweens on the root, the Message, Pedestal and ModifierContainer
		/// children under Info, and both flowers are killed before the base class tears down its
		/// children.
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
		/// Any touch counts as a select action, so tapping anywhere on the screen acts like
		/// pressing the confirm button.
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
			// The modifier enum is mapped to a StringId for its name, while the description
			// carries its own StringId and formatting arguments.
			this.Title.text = Strings.Localize(StringIdHelper.ToStringId(this.DataContext.ConfigurationModifier));
			this.ModifierIcon.sprite = this.GetPathFor(this.DataContext.ConfigurationModifier);
			this.Description.text = Strings.Localize(this.DataContext.Description.StringId, this.DataContext.Description.Arguments);

			ModifierUnlockedView profileScreen = this;
			// The profile is parented to the placeholder's parent, not the placeholder, because
			// the placeholder is deactivated later and would hide it.
			PlayerProfileView playerProfile = ViewFactory.CreateFromPool<ILobbySlot, PlayerProfileView>(new ProfileHolder(profileScreen.DataContext.Profile), profileScreen.ProfilePrefab, ViewType.PlayerProfileView, profileScreen.ProfileContainer.parent).GetComponent<PlayerProfileView>();

			playerProfile.transform.localPosition = new Vector3(350, -300);

			playerProfile.transform.localPosition = profileScreen.ProfileContainer.localPosition;

			RectTransform playerTransform = playerProfile.GetComponent<RectTransform>();

			playerTransform.pivot = new Vector2(0.5f, 0.5f);
			// The centred pivot and the fixed 462-unit width keep the profile centred on the
			// placeholder's local position.
			playerTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, 462);
			this.profile = playerProfile;

			this.ProfileContainer.gameObject.SetActive(false);

			GameView.SoundPlayer.Play(SoundEffect.LevelUp);

			ConfettiMachine.FireConfettiFromBottomCorners();
		}

		/// <summary>
		/// Maps each of the eleven supported modifiers to its icon sprite in the shared atlas. Any
		/// other value throws ArgumentException, which stops OnInitialize, so a new modifier needs
		/// a case here before its unlock screen can be shown.
		/// </summary>
		private Sprite GetPathFor(ConfigurationModifier configurationModifier)
		{
			switch(configurationModifier)
			{
				case ConfigurationModifier.Wildcards:
					return Atlases.Instance.ModifierWildcards;
				case ConfigurationModifier.ShotBlockers:
					return Atlases.Instance.ModifierShotBlockers;
				case ConfigurationModifier.FloatingBlockers:
					return Atlases.Instance.ModifierFloatingBlockers;
				case ConfigurationModifier.DoubleShot:
					return Atlases.Instance.ModifierDoubleShot;
				case ConfigurationModifier.RepeatedColorLock:
					return Atlases.Instance.ModifierRepeatedColorLock; 
				case ConfigurationModifier.Sprouts:
					return Atlases.Instance.ModifierSprouts;
				case ConfigurationModifier.StaggeredBlockLock:
					return Atlases.Instance.ModifierStaggeredBlockLock;
				case ConfigurationModifier.ColumnFlip:
					return Atlases.Instance.ModifierColumnFlip; 
				case ConfigurationModifier.SecondShotPassThrough:
					return Atlases.Instance.ModifierSecondShotPassThrough;
				case ConfigurationModifier.NoRepeatedColumns3:
					return Atlases.Instance.ModifierNoRepeatedColumns3;
				case ConfigurationModifier.RowShift:
					return Atlases.Instance.ModifierRowShift;
				default:
					throw new ArgumentException("Unable to convert configuration modifier to asset name: " + configurationModifier); 
			}
		}
	}
}
