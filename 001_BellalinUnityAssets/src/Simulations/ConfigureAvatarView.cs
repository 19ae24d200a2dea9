namespace Bellalin.Unity.Assets.Simulations
{
	using Bellalin.Common.Models.DancingAvatars;
	using System;
	using System.Collections;
	using System.Diagnostics.CodeAnalysis;

	using UnityEngine;

	/// <summary> View of a DancingAvatar. </summary>
	/// <seealso cref="ViewBase{T}" />
	public class ConfigureAvatarView : ViewBase<DancingAvatar>
    {
		/// <summary> The avatar prefab. </summary>
		private GameObject avatarPrefab;

		/// <summary> The avatar. </summary>
		private GameObject avatar;

		/// <summary> The pedestal. </summary>
		private Transform pedestal;

		/// <summary> Index of the avatar. </summary>
		private int playerAvatar = 0;

		/// <summary> Type of the pedestal. </summary>
		private Common.Models.Lobby.PedestalType? pedestalType;

		/// <summary> The bring to front. </summary>
		private bool bringToFront;

		/// <summary> The removing. </summary>
		private bool removing = false;

		/// <summary> Gets or sets a value indicating whether this instance is loaded. </summary>
		/// <value> <c>true</c> if this instance is loaded; otherwise, <c>false</c>. </value>
		public bool IsLoaded { get; set; }

		/// <summary> Updates the avatar. </summary>
		[ExcludeFromCodeCoverage]
		public void Update()
        {
			this.UpdatePedestal(false);

			// The layer is reapplied recursively only when the flag changes, not on every frame.
			if (this.bringToFront != this.DataContext.BringAvatarToForeground)
			{
				this.bringToFront = this.DataContext.BringAvatarToForeground;

				string layerName = this.bringToFront
										? "Branding"
										: "Default";

				GameObjectPlus.SetLayerRecursively(this.gameObject, layerName);
			}

			if(this.DataContext.ShouldHide)
			{
				// The request is cleared before acting on it, so removal starts only once.
				this.DataContext.ShouldHide = false;
				this.RemoveAvatar(false);
			}
        }

		/// <summary> Cleans up resources. </summary>
		[ExcludeFromCodeCoverage]
		public void CleanUpResources()
		{
			this.CleanUpResources(this.avatar);
		}

		/// <summary>
		/// Cleans up resources.
		/// </summary>
		/// <param name="avatar">The avatar.</param>
		[ExcludeFromCodeCoverage]
		public void CleanUpResources(GameObject avatar)
		{
			if(avatar != null)
			{
				avatar.GetComponent<DancingAvatarView>().CleanUpResources();
			}
		}

		/// <summary> Initializes this instance. </summary>
		[ExcludeFromCodeCoverage]
		protected override void OnInitialize()
		{
			this.avatarPrefab = this.transform.FindChild("Avatar").gameObject;
			this.avatarPrefab.SetActive(false);

			this.pedestal = this.transform.FindChild("Pedestal");
			this.pedestal.gameObject.SetActive(false);
			// This runs before the avatar is positioned, so GetAvatarPosition can see the pedestal
			// type. The first run skips the fade.
			this.UpdatePedestal(true);

			this.playerAvatar = this.DataContext.CharacterIndex;

			// Place the avatar in the same place as the prefab avatar
			this.avatar = ViewFactory.Create<DancingAvatar, DancingAvatarView>(this.DataContext, this.avatarPrefab, this.transform);
			var voiceState = this.avatar.GetComponent<VoiceStateView>();
			voiceState.Initialize(this.DataContext);
			// The avatar stays hidden until AnimateAvatarIn shows it after any delay.
			this.avatar.SetActive(false);

			// Animate in the avatar
			this.StartCoroutine(this.AnimateAvatarIn(this.avatar,
				this.avatarPrefab.transform.localPosition + new Vector3(0f, -4f, 0f),
				this.GetAvatarPosition(this.avatarPrefab.transform.localPosition)));
		}

		/// <summary> Updates the pedestal. </summary>
		/// <param name="isFirstRun"> if set to <c>true</c> [is first run]. </param>
		[ExcludeFromCodeCoverage]
		private void UpdatePedestal(bool isFirstRun)
		{
			// The field starts as null, so the first call applies any type the data context
			// already has. After that, only a change does anything, which keeps the per-frame call
			// cheap.
			if(this.pedestalType != this.DataContext.PedestalType)
			{
				this.pedestalType = this.DataContext.PedestalType;

				// Only show the pedestal when it has a visible type.
				pedestal.gameObject.SetActive(
					this.pedestalType != Common.Models.Lobby.PedestalType.None);
				if(pedestalType != Common.Models.Lobby.PedestalType.None)
				{
					// Find the sprite on the pedestal prefab.
					var sprite = pedestal.GetComponent<SpriteRenderer>();

					// Then point the prefabs' sprite to the new sprite from the atlas.
					var atlas = Bellalin.Unity.Assets.UI.ModernUI.Atlases.Instance;
					// The atlas is indexed from zero while the pedestal type value is offset
					// by one, so a type whose value is n uses atlas element n - 1.
					Sprite pedestalsSprite = atlas.Pedestals[(int)this.pedestalType.Value - 1];
					sprite.sprite = pedestalsSprite;

					float yOffset = 0f;
					// Types without a case here, such as LastPlace, keep a y offset of 0.
					switch(this.DataContext.PedestalType.Value)
					{
						case Common.Models.Lobby.PedestalType.Small: yOffset = -4.3f; break;
						case Common.Models.Lobby.PedestalType.Medium: yOffset = -4.4f; break;
						case Common.Models.Lobby.PedestalType.Big: yOffset = -4.5f; break;
					}

					// Make sure its positioned correctly.
					pedestal.gameObject.transform.localPosition = 
						new Vector3(0, yOffset, 10);

					// Don't animated if this is the initial pedestal set.
					if(!isFirstRun)
					{ 
						this.StartCoroutine(
							this.FadeIn(
								new GameObjectPlus(pedestal.gameObject)));
					}
				}
			}
		}

		/// <summary> Fades in a child. </summary>
		/// <param name="child"> The new child. </param>
		/// <returns> Next animation in the series. </returns>
		[ExcludeFromCodeCoverage]
		private IEnumerator FadeIn(GameObjectPlus child)
		{
			child.SetOpacity(0f);

			for(float i = 0f; i < 1f; i += Time.deltaTime)
			{
				child.SetOpacity(i);

				yield return null;
			}

			child.SetOpacity(1f);
		}

		/// <summary> Fades out the pedestal. </summary>
		/// <param name="child"> The pedestal. </param>
		/// <returns> Next animation in the series. </returns>
		[ExcludeFromCodeCoverage]
		private IEnumerator FadeOutPedestal(GameObjectPlus child)
		{
			child.SetOpacity(1f);

			// At 4 per second the fade-out takes about 0.25 s. The fade-in above takes about 1 s.
			for(float i = 0f; i < 1f; i += Time.deltaTime * 4f)
			{
				child.SetOpacity(1f - i);

				yield return null;
			}

			child.SetOpacity(0f);
			// Resetting the type to None makes the next Update see a change, so UpdatePedestal
			// deactivates the pedestal once the fade has finished.
			this.DataContext.PedestalType = Common.Models.Lobby.PedestalType.None;
		}

		/// <summary> Removes the avatar. </summary>
		/// <param name="addNextAvatar"> if set to <c>true</c> [add next avatar after]. </param>
		[ExcludeFromCodeCoverage]
		private void RemoveAvatar(bool addNextAvatar)
        {
			if(this.avatar != null)
            {
				// A running AnimateAvatarIn checks this flag and stops moving the avatar. The flag
				// is not cleared here, so for this view it stays set.
				this.removing = true;

                this.StartCoroutine(this.AnimateAvatarOut(this.avatar, this.avatar.transform.localPosition, 
					this.avatarPrefab.transform.localPosition + new Vector3(0, -4, 0), addNextAvatar, 0));

				// Also fade out the pedestal.
				this.StartCoroutine(this.FadeOutPedestal(new GameObjectPlus(pedestal.gameObject)));
            }

			// The field is cleared at once, but the coroutine keeps its own reference, so the
			// slide-out still finishes on the old avatar.
			this.avatar = null;
        }

		/// <summary> Animates the avatar out. </summary>
		/// <param name="avatar"> The avatar. </param>
		/// <param name="start"> The start. </param>
		/// <param name="stop"> The stop. </param>
		/// <param name="addNextAvatar"> if set to <c>true</c> [add next avatar]. </param>
		/// <param name="delay"> The delay. </param>
		/// <returns>Enumerable items for a Coroutine.</returns>
		[ExcludeFromCodeCoverage]
		private IEnumerator AnimateAvatarOut(GameObject avatar, Vector3 start, Vector3 stop, bool addNextAvatar, float delay)
		{
			// Add delay
			for(float timer = 0; timer < delay; timer += Time.deltaTime)
			{
				yield return null;
			}

			// Won't be set when bringing in a character next time
			this.DataContext.CanChangeAvatar = false;

			// Animation
			avatar.transform.localPosition = start;
			var delta = stop - start;
			// At 8 per second the slide-out takes about 0.125 s.
			for(float i = 0f; i < 1f; i += Time.deltaTime * 8)
			{
				avatar.transform.localPosition = start + delta * i;

				yield return null;
			}

			// Clean up and be done
			this.CleanUpResources(avatar);
			// This destroys the coroutine's parameter, because the field was already nulled when
			// removal began.
			Destroy(avatar);

			// Will be set when done bringing in a character
			this.DataContext.CanChangeAvatar = true;
			// The avatar can be changed again, but this view is then marked disabled.
			this.DataContext.IsEnabled = false;
		}

		/// <summary> Animates the avatar in. </summary>
		/// <param name="avatar"> The avatar. </param>
		/// <param name="start"> The start. </param>
		/// <param name="stop"> The stop. </param>
		/// <returns>Enumerable items for a Coroutine.</returns>
		[ExcludeFromCodeCoverage]
		private IEnumerator AnimateAvatarIn(GameObject avatar, Vector3 start, Vector3 stop)
		{
			if (this.avatar != null && this.gameObject != null && !this.removing)
			{
				// Add delay
				if (this.DataContext.Delay > 0f)
				{
					// The delay is used up here, so it applies once.
					yield return new WaitForSeconds(this.DataContext.Delay);
					this.DataContext.Delay = 0f;
				}

				if (!this.removing)
				{
					// Animation
					avatar.transform.localPosition = start;
					avatar.gameObject.SetActive(true);
				}

				var delta = stop - start;
				// At 10 per second the slide takes about 0.1 s. The loop stops early if removal
				// begins.
				for (float i = 0f; i < 1f && !this.removing; i += Time.deltaTime * 10)
				{
					avatar.transform.localPosition = start + delta * i;

					yield return null;
				}

				if (!this.removing)
				{
					avatar.transform.localPosition = stop;

					// Will be set when done bringing in a character
					this.DataContext.CanChangeAvatar = true;
				}
			}
		}

		/// <summary> Gets the avatar position based on pedestal offset. </summary>
		/// <param name="defaultPosition"> The default position. </param>
		/// <returns>The location with offset added.</returns>
		[ExcludeFromCodeCoverage]
		private Vector3 GetAvatarPosition(Vector3 defaultPosition)
        {
			if(this.pedestalType.HasValue)
			{ 
				switch(this.pedestalType.Value)
				{
					// A smaller pedestal raises the avatar more. With the prefab at y = 0 on a
					// Small pedestal, the avatar slides from -4 to 0.8.
					case Common.Models.Lobby.PedestalType.Small: return defaultPosition + new Vector3(0f, 0.8f, 0f);
					case Common.Models.Lobby.PedestalType.Medium: return defaultPosition + new Vector3(0f, 0.6f, 0f);
					case Common.Models.Lobby.PedestalType.Big: return defaultPosition + new Vector3(0f, 0.4f, 0f);
				}
			}

			return defaultPosition;
		}
    }
}
