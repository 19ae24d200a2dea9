/*
 * Keeps a block's sprite hierarchy in step with its IBlock model every frame. Start looks up the
 * child renderers under "Template" and builds the BlockAnimationAssistant. OnInitialize resets the
 * cached per-block state, including the soft-destroy flag, so the view can be set up again.
 * OnUpdate compares model fields with cached copies and touches renderers only on a change, then
 * drives the animation, the floating-blocker and countdown tweens and an opacity fade.
 * CacheAnimationViews must fill the static AnimationViews array before any block looks up its
 * view, and SetSimulation must be called before the first OnUpdate that reaches UpdateAnimation.
 */
using System;
using Bellalin.Common.Models;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.BoardPieces.States;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Unity.Assets.AnimationManagement;
using UnityEngine;

namespace Bellalin.Unity.Assets.BoardPieces
{
	public class BlockView : SpatialView<IBlock>
	{
		public Material DefaultMaterial;

		public Material InactiveMaterial;

		public Sprite CountdownOne;

		public Sprite CountdownTwo;

		public Sprite CountdownThree;

		/// <summary>
		/// Child renderers found by name in Start. Until Start runs they are null, which is why
		/// OnInitialize checks each one.
		/// </summary>
		private SpriteRenderer glow;

		private SpriteRenderer dots;

		private SpriteRenderer lockImage;

		private SpriteRenderer latticeImage;

		private SpriteRenderer textGameObject;

		/// <summary>
		/// Last highlight applied to the glow, so the glow is toggled only when the model's value
		/// changes.
		/// </summary>
		private BlockHighlightType blockHighlightType;

		private SpriteRenderer spriteRenderer;

		private GameObject wrappedCopy;

		private BlockAnimationAssistant animationAssistant;

		private ISimulation simulation;

		private BlockAnimationView blockAnimationView;

		/// <summary>
		/// Nullable caches start at null so the first OnUpdate applies the model's value whatever
		/// it is.
		/// </summary>
		private bool? isHidden = null;

		private bool? renderPassThrough = null;

		private bool? renderLocked = null;

		private bool isFirstUpdate;

		/// <summary>
		/// Countdown value last shown. Crossing between zero or less and above zero shows or hides
		/// the number sprite.
		/// </summary>
		private int displayNumber;

		private bool hasBeenSoftDestroyed;

		/// <summary>
		/// Last guide masks used to colour the glow. They are reset to 128, so the glow is
		/// recoloured on the first frame the model's mask differs from that value.
		/// </summary>
		private byte previousGuideColorMask;

		private byte previousDoubleShotSecondaryGuideColorMask;

		/// <summary>
		/// Starts at byte.MaxValue, so the wildcard frame override is evaluated on the first update
		/// unless the mask is itself 255.
		/// </summary>
		private byte previousBlockCollisionMask;

		/// <summary>
		/// Tween clock in seconds, clamped to 0..0.25 for floating blockers and 0..0.5 for the
		/// countdown blocker.
		/// </summary>
		private float floatingBlockTimer;

		/// <summary>
		/// currentOpacity eases toward targetOpacity in OnUpdate. A null target means the next
		/// GetAnimationTransparency call jumps straight to its value.
		/// </summary>
		private float currentOpacity;

		private float? targetOpacity = null;

		private Transform template;

		/// <summary>
		/// Goes false once the model turns inactive, so the material and sorting-layer swap happens
		/// once per initialization.
		/// </summary>
		private bool isBlockActive;

		/// <summary>
		/// Shared by every BlockView. Indexed by GetAnimationView in the order CacheAnimationViews
		/// fills it.
		/// </summary>
		private static BlockAnimationView[] AnimationViews;

		public void Start()
		{
			template = base.transform.FindChild("Template");
			glow = template.FindChild("Glow").GetComponent<SpriteRenderer>();
			glow.gameObject.SetActive(false);
			dots = template.FindChild("Dots").GetComponent<SpriteRenderer>();
			dots.gameObject.SetActive(false);
			lockImage = template.FindChild("Lock").GetComponent<SpriteRenderer>();
			lockImage.gameObject.SetActive(false);
			latticeImage = template.FindChild("Lattice").GetComponent<SpriteRenderer>();
			latticeImage.gameObject.SetActive(false);
			textGameObject = template.FindChild("Number").GetComponent<SpriteRenderer>();
			textGameObject.gameObject.SetActive(false);
			isFirstUpdate = true;
			// spriteRenderer must be found before SetTintForColorMode and the assistant
			// constructor, which both use it.
			spriteRenderer = template.FindChild("TexturePlane").gameObject.GetComponent<SpriteRenderer>();
			SetTintForColorMode();
			// GetAnimationTransparency also seeds currentOpacity here because targetOpacity is
			// still null.
			animationAssistant = new BlockAnimationAssistant(DataContext.BlockState, GetAnimationTransparency(), spriteRenderer, GetAnimationView(), DataContext.ShouldAnimate);
			blockHighlightType = BlockHighlightType.None;
			isHidden = null;
			renderPassThrough = null;
			renderLocked = null;
			displayNumber = 0;
			previousGuideColorMask = 128;
			previousDoubleShotSecondaryGuideColorMask = 128;
			previousBlockCollisionMask = byte.MaxValue;
			SetLockColor();
		}

		public override void SoftDestroy()
		{
			// Guard makes repeated calls no-ops. OnUpdate also stops once this flag is set.
			if (hasBeenSoftDestroyed)
			{
				return;
			}
			if (blockHighlightType != BlockHighlightType.None)
			{
				glow.gameObject.SetActive(false);
			}
			// Releases the model's hold flag. OnInitialize sets it back to true.
			DataContext.IsHeldByView = false;
			simulation = null;
			blockAnimationView = null;
			base.SoftDestroy();
			hasBeenSoftDestroyed = true;
			// Removes any edge-wrap clone created in OnUpdate together with the block.
			if (wrappedCopy != null)
			{
				UnityEngine.Object.Destroy(wrappedCopy);
			}
		}

		public void SetSimulation(ISimulation simulation)
		{
			this.simulation = simulation;
		}

		protected override void OnInitialize()
		{
			// Thumbnails draw at a quarter size: both the game-to-screen ratio and the local scale
			// get the factor 0.25.
			gameToScreenScale = Constants.GameToScreenRatio * (DataContext.IsThumbnail ? 0.25f : 1f);
			if (DataContext.IsThumbnail)
			{
				base.transform.localScale = new Vector3(0.25f, 0.25f, 1f);
			}
			else
			{
				base.transform.localScale = Vector3.one;
			}
			// Runs after the scale is set, before the per-block caches are reset.
			base.OnInitialize();
			blockAnimationView = GetAnimationView();
			blockHighlightType = BlockHighlightType.None;
			isHidden = null;
			renderPassThrough = null;
			renderLocked = null;
			// Forces OnUpdate to redo its one-time setup (z offsets, timer, material, template
			// visibility) for the new model.
			isFirstUpdate = true;
			displayNumber = 0;
			hasBeenSoftDestroyed = false;
			previousGuideColorMask = 128;
			previousDoubleShotSecondaryGuideColorMask = 128;
			previousBlockCollisionMask = byte.MaxValue;
			DataContext.IsHeldByView = true;
			isBlockActive = true;
			if (lockImage != null)
			{
				lockImage.gameObject.SetActive(false);
			}
			if (latticeImage != null)
			{
				latticeImage.gameObject.SetActive(false);
				SpriteExtensions.SetOpacity(latticeImage, 1f);
			}
			if (lockImage != null)
			{
				SetLockColor();
			}
			if (glow != null)
			{
				glow.color = Color.white;
			}
			if (dots != null)
			{
				(dots.GetComponent<Renderer>() as SpriteRenderer).color = Color.white;
				dots.gameObject.SetActive(false);
			}
			if (textGameObject != null)
			{
				textGameObject.gameObject.SetActive(false);
				if (textGameObject != null)
				{
					textGameObject.color = Color.white;
				}
			}
			if (template != null)
			{
				// Hidden until the first OnUpdate, which shows it only if the model's ShouldRender
				// is true.
				template.gameObject.SetActive(false);
			}
			if (spriteRenderer != null)
			{
				SetTintForColorMode();
			}
		}

		protected override void OnSetOpacity(GameObjectPlus gameObjectPlus)
		{
			BlockState blockState = DataContext.BlockState;
			// Virtual blocks and blocks destroyed from a shot take the model's opacity directly.
			// Every other block defers to the base behaviour.
			if (blockState != BlockState.DestroyedFromShot)
			{
				if (DataContext.IsVirtualBlock)
				{
					gameObjectPlus.SetOpacity(DataContext.Opacity);
				}
				else
				{
					base.OnSetOpacity(gameObjectPlus);
				}
			}
			else
			{
				gameObjectPlus.SetOpacity(DataContext.Opacity);
			}
		}

		protected override void OnUpdate()
		{
			if (hasBeenSoftDestroyed)
			{
				return;
			}
			// A dead model triggers one soft destroy. The flag check above then stops further
			// updates.
			if (!DataContext.IsAlive)
			{
				SoftDestroy();
				return;
			}
			if (isFirstUpdate)
			{
				isFirstUpdate = false;
				targetOpacity = null;
				// Re-syncs the assistant with the current state, transparency and view.
				// targetOpacity is cleared first, so opacity starts at its target without a fade.
				animationAssistant.Reset(DataContext.BlockState, GetAnimationTransparency(), spriteRenderer, GetAnimationView(), DataContext.ShouldAnimate);
				// Z offsets swap sign when the block is rotated. With YRotation 0, dots sit at
				// 0.05 and lock, lattice and number at -0.05. Any other rotation flips these, and
				// turns the number 180 degrees.
				dots.transform.localPosition = new Vector3(dots.transform.localPosition.x, dots.transform.localPosition.y, (DataContext.YRotation == 0f) ? 0.05f : (-0.05f));
				glow.gameObject.transform.localPosition = new Vector3(glow.gameObject.transform.localPosition.x, glow.gameObject.transform.localPosition.y, (DataContext.YRotation == 0f) ? 0.01f : (-0.01f));
				lockImage.gameObject.transform.localPosition = new Vector3(lockImage.gameObject.transform.localPosition.x, lockImage.gameObject.transform.localPosition.y, (DataContext.YRotation == 0f) ? (-0.05f) : 0.05f);
				latticeImage.gameObject.transform.localPosition = new Vector3(latticeImage.gameObject.transform.localPosition.x, latticeImage.gameObject.transform.localPosition.y, (DataContext.YRotation == 0f) ? (-0.05f) : 0.05f);
				if (textGameObject.gameObject != null)
				{
					textGameObject.gameObject.transform.localPosition = new Vector3(textGameObject.gameObject.transform.localPosition.x, textGameObject.gameObject.transform.localPosition.y, (DataContext.YRotation == 0f) ? (-0.05f) : 0.05f);
					textGameObject.gameObject.transform.localRotation = Quaternion.Euler(textGameObject.gameObject.transform.localEulerAngles.x, (DataContext.YRotation == 0f) ? 0f : 180f, textGameObject.gameObject.transform.localEulerAngles.z);
				}
				spriteRenderer.gameObject.SetActive(true);
				// A floating blocker that starts pass-through begins collapsed at 0. Others start
				// at 1, which UpdateFloatingBlock clamps to the full 0.25. The countdown blocker
				// always starts at 0, so it grows in.
				floatingBlockTimer = (DataContext.BlockType.IsFloatingBlocker() && DataContext.RenderAsPassThrough) ? 0 : 1;
				if (DataContext.BlockType == BlockType.FloatingBlockerCountdown)
				{
					floatingBlockTimer = 0f;
				}
				spriteRenderer.transform.localEulerAngles = Vector3.zero;
				spriteRenderer.transform.localScale = Vector3.one;
				spriteRenderer.transform.localPosition = Vector3.zero;
				// Restores the default material, since an inactive block may have been switched to
				// InactiveMaterial.
				spriteRenderer.sharedMaterial = DefaultMaterial;
				if (template != null)
				{
					template.gameObject.SetActive(DataContext.ShouldRender);
				}
			}
			if (previousBlockCollisionMask != DataContext.BlockTypeCollisionMask)
			{
				previousBlockCollisionMask = DataContext.BlockTypeCollisionMask;
				TryUpdateWildcardSpecificColors();
			}
			// Thumbnails never show the glow.
			if (blockHighlightType != DataContext.BlockHighlightType && !DataContext.IsThumbnail)
			{
				blockHighlightType = DataContext.BlockHighlightType;
				glow.gameObject.SetActive(blockHighlightType != BlockHighlightType.None);
			}
			if (DataContext.BlockHighlightType == BlockHighlightType.Standard || DataContext.BlockHighlightType == BlockHighlightType.ConnectedWithBelowBlock)
			{
				byte boardsShipGuideColorMask = DataContext.GetBoardsShipGuideColorMask(false);
				// Recolours when the mask changes, and also every frame while the mask is neither
				// 255 nor a single colour.
				if (boardsShipGuideColorMask != previousGuideColorMask || (boardsShipGuideColorMask != byte.MaxValue && !BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(boardsShipGuideColorMask)))
				{
					previousGuideColorMask = boardsShipGuideColorMask;
					glow.color = ColorFactory.BlockTypeMaskToColor(boardsShipGuideColorMask, 1f);
				}
			}
			if (DataContext.BlockHighlightType == BlockHighlightType.ConnectedWithAboveBlock)
			{
				byte secondaryGuideColorMask = DataContext.GetBoardsShipGuideColorMask(true);
				if (secondaryGuideColorMask != previousDoubleShotSecondaryGuideColorMask || (secondaryGuideColorMask != byte.MaxValue && !BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(secondaryGuideColorMask)))
				{
					previousDoubleShotSecondaryGuideColorMask = secondaryGuideColorMask;
					glow.color = ColorFactory.BlockTypeMaskToColor(secondaryGuideColorMask, 1f);
				}
			}
			// Counts a block that is about to become pass-through as pass-through already.
			bool shouldRenderPassThrough = DataContext.RenderAsPassThrough || DataContext.WillRenderAsPassThrough;
			if (!renderPassThrough.HasValue || renderPassThrough != shouldRenderPassThrough)
			{
				renderPassThrough = shouldRenderPassThrough;
				// Countdown blockers skip the appear/disappear sound and leave the dots alone.
				// Other floating blockers always show dots.
				if (DataContext.BlockType != BlockType.FloatingBlockerCountdown)
				{
					if (DataContext.BlockType.IsFloatingBlocker())
					{
						Games.GameView.SoundPlayer.Play(renderPassThrough.Value ? SoundEffect.FloatingBlockerDisappear : SoundEffect.FloatingBlockerAppear);
					}
					dots.gameObject.SetActive(renderPassThrough.Value || DataContext.BlockType.IsFloatingBlocker());
				}
			}
			if (!renderLocked.HasValue || renderLocked.Value != DataContext.RenderLocked)
			{
				renderLocked = DataContext.RenderLocked;
				latticeImage.gameObject.SetActive(renderLocked.GetValueOrDefault());
			}
			// A locked wildcard recolours its lock every frame, following the current mask and
			// opacity.
			if (renderLocked.HasValue && renderLocked.Value && DataContext.BlockType == BlockType.Wildcard)
			{
				SetLockColor();
			}
			if (DataContext.DisplayNumber != displayNumber)
			{
				if (displayNumber > 0 && DataContext.DisplayNumber <= 0)
				{
					textGameObject.gameObject.SetActive(false);
				}
				else if (displayNumber <= 0 && DataContext.DisplayNumber > 0)
				{
					textGameObject.gameObject.SetActive(true);
				}
				displayNumber = DataContext.DisplayNumber;
				// 1 and 2 get their own sprites. Every other value, including 3 and above, shows
				// CountdownThree.
				textGameObject.sprite = ((displayNumber != 1) ? ((displayNumber != 2) ? CountdownThree : CountdownTwo) : CountdownOne);
			}
			// UpdateAnimation calls GetAnimationTransparency, which sets targetOpacity before the
			// fade step below uses it.
			UpdateAnimation();
			UpdateFloatingBlock();
			UpdateCountdownBlocker();
			if (targetOpacity.HasValue && currentOpacity != targetOpacity.Value)
			{
				// Moves 4 opacity units per second toward the target. For example, from 1 to 0.25
				// takes 0.75 / 4 ≈ 0.19 s. The clamps stop it overshooting.
				int direction = Math.Sign(targetOpacity.Value - currentOpacity);
				currentOpacity += direction * 4f * Time.deltaTime;
				if (targetOpacity.HasValue && currentOpacity > targetOpacity.Value && direction > 0)
				{
					currentOpacity = targetOpacity.Value;
				}
				else if (targetOpacity.HasValue && currentOpacity < targetOpacity.Value && direction < 0)
				{
					currentOpacity = targetOpacity.Value;
				}
			}
			// Clones the template once while the block wraps across the board edge. The clone sits
			// 3 units left, or right when rotated, with its texture plane given the same Y
			// rotation. It is destroyed when wrapping ends.
			if (DataContext.IsBeingWrapped && DataContext.ShouldRender && wrappedCopy == null)
			{
				wrappedCopy = UnityEngine.Object.Instantiate<GameObject>(template.gameObject);
				wrappedCopy.transform.SetParent(base.transform);
				Transform texturePlane = wrappedCopy.transform.FindChild("TexturePlane");
				float offsetX = -3f;
				if (DataContext.YRotation != 0f)
				{
					Vector3 localEulerAngles = texturePlane.transform.localEulerAngles;
					localEulerAngles.y = DataContext.YRotation;
					texturePlane.transform.localEulerAngles = localEulerAngles;
					offsetX = 0f - offsetX;
				}
				Vector3 localPosition = Vector3.zero;
				localPosition.x = offsetX;
				wrappedCopy.transform.localPosition = localPosition;
			}
			else if (!DataContext.IsBeingWrapped && wrappedCopy != null)
			{
				UnityEngine.Object.Destroy(wrappedCopy);
			}
			// One-way switch per initialization. Blocks destroyed from a shot keep their material
			// and layer.
			if (!DataContext.IsActive && isBlockActive && DataContext.BlockState != BlockState.DestroyedFromShot)
			{
				isBlockActive = DataContext.IsActive;
				spriteRenderer.sharedMaterial = InactiveMaterial;
				GameObjectPlus.SetSortLayerRecursively(base.gameObject, "AboveBoards", true);
			}
		}

		private void UpdateFloatingBlock()
		{
			// The countdown blocker is excluded here and tweened by UpdateCountdownBlocker
			// instead.
			if (DataContext.BlockType.IsFloatingBlocker() && DataContext.BlockType != BlockType.FloatingBlockerCountdown)
			{
				Transform spriteTransform = spriteRenderer.transform;
				Vector3 startScale = new Vector3(0.1f, 0.1f, 1f);
				Vector3 endScale = Vector3.one;
				Vector3 startPosition = new Vector3(0f, 0.25f, 0f);
				Vector3 endPosition = Vector3.zero;
				Vector3 scaleDelta = endScale - startScale;
				Vector3 positionDelta = endPosition - startPosition;
				float duration = 0.25f;
				// Time runs forward while solid and backward while pass-through, so the sprite
				// grows from 0.1 scale and 0.25 above the centre to full size at the centre, then
				// shrinks back.
				float timeStep = ((!DataContext.RenderAsPassThrough) ? Time.deltaTime : (0f - Time.deltaTime));
				floatingBlockTimer = Math.Min(duration, Math.Max(0f, floatingBlockTimer + timeStep));
				// The sprite is shown while the timer is above zero and hidden once it reaches
				// zero.
				if (floatingBlockTimer > 0f && !spriteRenderer.gameObject.activeSelf)
				{
					spriteRenderer.gameObject.SetActive(true);
				}
				if (DataContext.RenderAsPassThrough)
				{
					spriteTransform.localScale = startScale + ElasticEasing.BackOut(0f, 1f, duration, floatingBlockTimer) * scaleDelta;
					spriteTransform.localPosition = startPosition + ElasticEasing.BackOut(0f, 1f, duration, floatingBlockTimer) * positionDelta;
				}
				else
				{
					spriteTransform.localScale = startScale + ElasticEasing.BackOut(0f, 1f, duration, floatingBlockTimer) * scaleDelta;
					spriteTransform.localPosition = startPosition + ElasticEasing.BackOut(0f, 1f, duration, floatingBlockTimer) * positionDelta;
				}
				if (floatingBlockTimer <= 0f && spriteRenderer.gameObject.activeSelf)
				{
					spriteRenderer.gameObject.SetActive(false);
				}
			}
		}

		private void UpdateCountdownBlocker()
		{
			if (DataContext.BlockType == BlockType.FloatingBlockerCountdown)
			{
				Transform spriteTransform = spriteRenderer.transform;
				Vector3 startScale = new Vector3(0.1f, 0.1f, 1f);
				Vector3 endScale = Vector3.one;
				Vector3 startPosition = new Vector3(0f, 0.5f, 0f);
				Vector3 endPosition = Vector3.zero;
				Vector3 scaleDelta = endScale - startScale;
				Vector3 positionDelta = endPosition - startPosition;
				float duration = 0.5f;
				// Only counts up, so the countdown blocker grows in over 0.5 s from 0.5 above the
				// centre and then stays put.
				floatingBlockTimer = Math.Min(duration, Math.Max(0f, floatingBlockTimer + Time.deltaTime));
				spriteTransform.localScale = startScale + ElasticEasing.BackOut(0f, 1f, duration, floatingBlockTimer) * scaleDelta;
				spriteTransform.localPosition = startPosition + ElasticEasing.BackOut(0f, 1f, duration, floatingBlockTimer) * positionDelta;
			}
		}

		private void TryUpdateWildcardSpecificColors()
		{
			// Only idle, non-generic wildcards get a frame override.
			if (DataContext.BlockType != BlockType.Wildcard || BlockTypeCollisionMaskHelper.IsGenericWildcard(DataContext.BlockTypeCollisionMask) || DataContext.BlockState != BlockState.Idle)
			{
				return;
			}
			// Each mask value from 0 to 15 picks a fixed frame. Any other value leaves the current
			// override in place.
			switch (DataContext.BlockTypeCollisionMask)
			{
			case 0:
				animationAssistant.SetFrameOverride(15);
				break;
			case 1:
				animationAssistant.SetFrameOverride(3);
				break;
			case 2:
				animationAssistant.SetFrameOverride(11);
				break;
			case 3:
				animationAssistant.SetFrameOverride(7);
				break;
			case 4:
				animationAssistant.SetFrameOverride(0);
				break;
			case 5:
				animationAssistant.SetFrameOverride(4);
				break;
			case 6:
				animationAssistant.SetFrameOverride(12);
				break;
			case 7:
				animationAssistant.SetFrameOverride(8);
				break;
			case 8:
				animationAssistant.SetFrameOverride(2);
				break;
			case 9:
				animationAssistant.SetFrameOverride(6);
				break;
			case 10:
				animationAssistant.SetFrameOverride(14);
				break;
			case 11:
				animationAssistant.SetFrameOverride(10);
				break;
			case 12:
				animationAssistant.SetFrameOverride(1);
				break;
			case 13:
				animationAssistant.SetFrameOverride(5);
				break;
			case 14:
				animationAssistant.SetFrameOverride(13);
				break;
			case 15:
				animationAssistant.SetFrameOverride(9);
				break;
			}
		}

		private void SetLockColor()
		{
			if (lockImage != null)
			{
				// Colour.Lerp also blends alpha. For example, model opacity 0.4 gives alpha 1 +
				// 0.667 × (0.4 − 1) ≈ 0.6.
				lockImage.color = Color.Lerp(Color.white, ColorFactory.BlockTypeMaskToColor(DataContext.BlockTypeCollisionMask, DataContext.Opacity), 0.667f);
			}
		}

		private void UpdateAnimation()
		{
			// A change in hidden state swaps the animation view. Hidden blocks are drawn untinted
			// white, and visible ones get the colour-mode tint back.
			if (isHidden != DataContext.IsHidden)
			{
				isHidden = DataContext.IsHidden;
				blockAnimationView = GetAnimationView();
				if (DataContext.IsHidden)
				{
					spriteRenderer.color = Color.white;
				}
				else
				{
					SetTintForColorMode();
					animationAssistant.IsEnabled = DataContext.ShouldAnimate;
				}
			}
			else if (!isHidden.GetValueOrDefault() && DataContext.BlockType == BlockType.ShotBlocker)
			{
				// More than five other blocks in the row picks override 0, two to five picks 1,
				// and one or none picks 2.
				if (DataContext.NumberOfOtherBlocksInRowForShotBlocker >= 6)
				{
					animationAssistant.SetAnimationOverride(0);
				}
				else if (DataContext.NumberOfOtherBlocksInRowForShotBlocker > 1)
				{
					animationAssistant.SetAnimationOverride(1);
				}
				else
				{
					animationAssistant.SetAnimationOverride(2);
				}
			}
			else if (!isHidden.GetValueOrDefault() && DataContext.BlockType.IsFloatingBlocker() && DataContext.BlockType != BlockType.FloatingBlockerCountdown && DataContext.HasJustBeenStruck)
			{
				// Plays the struck animation once and clears the model's flag so it isn't
				// repeated.
				animationAssistant.SetAnimationOverride(2);
				DataContext.HasJustBeenStruck = false;
			}
			else if (!DataContext.RenderAsPassThrough && !animationAssistant.IsPlaying(blockAnimationView))
			{
				// Clears any override once the current view's animation is no longer playing and
				// the block is solid.
				animationAssistant.SetAnimationOverride(-1);
			}
			// Passes 0 while the simulation is on the game-over screen and 1 otherwise. Wildcards
			// are always animated as Idle, whatever their model state.
			animationAssistant.UpdateAnimation((simulation.SimulationState != SimulationState.GameOverScreen) ? 1 : 0, (DataContext.BlockType != BlockType.Wildcard) ? DataContext.BlockState : BlockState.Idle, GetAnimationTransparency(), spriteRenderer, blockAnimationView);
		}

		private float GetAnimationTransparency()
		{
			// Virtual blocks take priority (0.4), then pass-through (1 for floating blockers, 0.25
			// otherwise), then about-to-be-pass-through (0.6), else 1.
			float opacity = 1f;
			if (DataContext.IsVirtualBlock)
			{
				opacity = 0.4f;
			}
			else if (DataContext.RenderAsPassThrough)
			{
				opacity = (DataContext.BlockType.IsFloatingBlocker() ? 1f : 0.25f);
			}
			else if (DataContext.WillRenderAsPassThrough)
			{
				opacity = 0.6f;
			}
			// Only the first call after a reset jumps current to target. Later calls return the
			// current, still-fading value.
			if (!targetOpacity.HasValue)
			{
				currentOpacity = opacity;
			}
			targetOpacity = opacity;
			return currentOpacity;
		}

		private BlockAnimationView GetAnimationView()
		{
			// Indices follow the name order in CacheAnimationViews. Hidden blocks use index 10
			// whatever their type.
			int index = 0;
			if (DataContext.IsHidden)
			{
				index = 10;
			}
			else
			{
				switch (DataContext.BlockType)
				{
				case BlockType.Blue:
					index = 0;
					break;
				case BlockType.Green:
					index = 1;
					break;
				case BlockType.Purple:
					index = 2;
					break;
				case BlockType.Red:
					index = 3;
					break;
				case BlockType.Yellow:
					index = 4;
					break;
				case BlockType.FloatingBlockerEven:
				case BlockType.FloatingBlockerOdd:
					index = 5;
					break;
				case BlockType.FloatingBlockerCountdown:
					index = 6;
					break;
				case BlockType.ShotBlocker:
					index = 7;
					break;
				case BlockType.Wildcard:
					if (BlockTypeCollisionMaskHelper.IsGenericWildcard(DataContext.BlockTypeCollisionMask))
					{
						index = 8;
					}
					else
					{
						index = 9;
					}
					break;
				default:
					// Any block type not listed has no view and throws.
					throw new ArgumentException("Unexpected block type for animation view: " + DataContext.BlockType);
				}
			}
			return AnimationViews[index];
		}

		public static void CacheAnimationViews()
		{
			// Order must match the indices in GetAnimationView.
			string[] managerNames = new string[11]
			{
				"BlueBlockAnimationManager",
				"GreenBlockAnimationManager",
				"PurpleBlockAnimationManager",
				"RedBlockAnimationManager",
				"YellowBlockAnimationManager",
				"FloatingBlockerBlockAnimationManager",
				"CountdownBlockerAnimationManager",
				"ShotBlockerBlockAnimationManager",
				"WildcardBlockAnimationManager",
				"SegmentedWildcardBlockAnimationManager",
				"HiddenBlockAnimationManager"
			};
			AnimationViews = new BlockAnimationView[managerNames.Length];
			for (int i = 0; i < managerNames.Length; i++)
			{
				string managerName = managerNames[i];
				GameObject manager = GameObject.Find(managerName);
				// A missing manager is logged and its slot stays null. Any block mapped to that
				// index then gets a null view.
				if (manager == null)
				{
					Debug.Log($"No animation found for {managerName}");
					continue;
				}
				AnimationViews[i] = manager.GetComponent<BlockAnimationView>();
			}
		}

		private void SetTintForColorMode()
		{
			// The tint depends on both the colour mode and the block type.
			spriteRenderer.color = ColorFactory.GetTintBasedOnColorblindMode(DataContext.ColorMode, DataContext.BlockType);
		}
	}
}
