/*
 * Builds and runs the overworld map for the selected world. On initialization it places a pooled
 * level view for each level, plus the practice puzzle when it is unlocked. It also creates one
 * avatar view per avatar model and a particle container under this transform. Each frame, Update
 * shakes the map, tracks whichever avatar is actively moving, and eases this transform toward a
 * clamped, negated camera target so the map slides under the avatar. It then hit-tests the last
 * touch points against level and arrow positions and reports selections through TakeActionOnLevel.
 * The camera bounds and the scrolling decision are computed once in OnInitialize.
 */
using System.Collections;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.Boards;
using static Bellalin.Unity.Assets.Games.GameView;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	public class LevelsView : ViewBase<Overworld>
	{
		/// <summary>
		/// Screen aspect ratio (width divided by height) above which the map scrolls in landscape;
		/// at or below it the camera target is fixed once at the origin.
		/// </summary>
		private const float MinScrollingResolution = 1.7777778f;

		public GameObject LevelPrefab;
		public GameObject MaskPrefab;
		public GameObject SilhouettePrefab;
		public Sprite LevelDot;
        public GameObject WorldTransitionArrowPrefab;

        /// <summary>
        /// Transform of the view for activeAvatar, looked up in avatarViews by SetActiveAvatar and
        /// followed by the camera.
        /// </summary>
        private Transform avatar;
		
		/// <summary>
		/// Avatar x seen on the last frame it moved; starting at float.MaxValue makes the first
		/// tracked movement snap the camera instead of easing it.
		/// </summary>
		private float avatarX;
		
		/// <summary>
		/// Eased position actually written to this transform each frame, while cameraTarget is
		/// where it is heading.
		/// </summary>
		private Vector3 cameraPosition;
		
		/// <summary>
		/// Set to this view's own transform, so moving the "camera" slides the whole map, which is
		/// why UpdateCameraPosition negates x.
		/// </summary>
		private Transform cameraObject;
		
		private Vector3 cameraTarget;
		
		/// <summary>
		/// The four bounds clamp the camera target and are filled once in OnInitialize from the
		/// orthographic size and the screen aspect.
		/// </summary>
		private float leftBound;
		
		private float rightBound;
		
		private float bottomBound;
		
		private float topBound;
		
		/// <summary>
		/// Grows while the avatar keeps moving away from its last still position, which shrinks the
		/// lerp factor so the camera catches up faster; it is reset to 0 once the target is
		/// reached.
		/// </summary>
		private float laggedDamping;
		
		private Vector2 lastAvatarStillPosition;
		
		private bool shouldScroll;
		
		/// <summary>
		/// Counts down in Update. On the frame it crosses zero the camera is re-aimed, and while it
		/// is above 2.9 level selection is ignored.
		/// </summary>
		private float snapBackTimer;

		private OverworldAvatar activeAvatar;
        
        /// <summary>
        /// One view transform per avatar model; a model added twice keeps only its last view.
        /// </summary>
        private Dictionary<OverworldAvatar, Transform> avatarViews = new Dictionary<OverworldAvatar, Transform>();
		
		/// <summary>
		/// Guards against creating the practice level a second time.
		/// </summary>
		private bool showingPuzzleLevel;
		
		private GameObject background;
		
		/// <summary>
		/// Last LastEnterOrExitUpdateTick handled; starting at -1 makes the first differing tick
		/// force the background toggle.
		/// </summary>
		private int previousEnterOrExitTick;

        /// <summary>
        /// Soft-destroys every LevelView child and the last BoardParticleContainerView found among
        /// the direct children. Children are collected in a first pass and torn down in a second,
        /// so the index loop over transform children does not run during destruction.
        /// </summary>
        public override void SoftDestroyChildren()
        {
            base.SoftDestroyChildren();

            BoardParticleContainerView particleContainerView = null;

            var children = new List<LevelView>();

            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);
                var levelView = child.GetComponent<LevelView>();

                if (levelView != null)
                {
                    children.Add(levelView);
                }

                var particleContainer = child.GetComponent<BoardParticleContainerView>();
                if (particleContainer != null)
                {
                    particleContainerView = particleContainer;
                }
            }

            for (int i = 0; i < children.Count; i++)
            {
                children[i].SoftDestroy();
            }

            if (particleContainerView != null)
            {
                particleContainerView.SoftDestroy();
            }
        }
		
		/// <summary>
		/// Adds the practice level after initialization once it becomes unlocked, and does nothing
		/// if it is already shown.
		/// </summary>
		public void CreatePracticeLevel()
		{
			if (DataContext.IsCurrentWorldPracticePuzzleUnlocked() && !showingPuzzleLevel)
			{
				showingPuzzleLevel = true;
				var levelGameObject = CreateLevelGameObject(DataContext.SelectedWorld.PracticePuzzleInfo.Level, Vector3.zero);
			}
		}
		
		protected override void OnInitialize()
		{
			background = transform.FindChild("Background").gameObject;
			cameraObject = transform;
			
			var previousPosition = Vector3.zero;
			var connectingPosition = Vector3.zero;
			var index = 0;
			// The position of the level at ConnectingLevelIndex is kept for the practice level; if
			// no index matches, connectingPosition stays at zero.
			foreach (var level in DataContext.SelectedWorld.Levels)
			{
				var levelGameObject = CreateLevelGameObject(level, previousPosition);
				previousPosition = levelGameObject.transform.localPosition;
				if (index == DataContext.SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex)
				{
					connectingPosition = previousPosition;
				}

				index++;
			}
			
			if (DataContext.IsCurrentWorldPracticePuzzleUnlocked())
			{
				showingPuzzleLevel = true;
				var levelGameObject = CreateLevelGameObject(DataContext.SelectedWorld.PracticePuzzleInfo.Level, connectingPosition);
			}
			
			cameraPosition = cameraObject.transform.localPosition;
			// Avatar views sit at z = -2, between the levels at -1 and the particle container at
			// -6.
			for (int i = 0; i < DataContext.Avatars.Count; i++)
            {
                OverworldAvatar avatarModel = DataContext.Avatars[i];
                var avatarPrefab = new GameObject("Avatar");
                var avatarView = avatarPrefab.AddComponent<AvatarView>();
                avatarPrefab.transform.SetParent(this.transform, false);
                avatarPrefab.transform.localScale = Vector3.one;
                avatarPrefab.transform.localPosition = new Vector3(0f, 0f, -2f);
                
                avatarView.Initialize(avatarModel);
                avatarViews[avatarModel] = avatarPrefab.transform;
            }

			// orthographicSize is half the view height in world units, so multiplying by the
			// aspect gives half the view width. For example, size 4.5 on a 1600x900 screen gives
			// cameraOffset 8, so leftBound is -1.6, rightBound 1.6, bottomBound -0.9 and topBound
			// 0.9.
			var cameraSize = Camera.main.orthographicSize;
			var cameraOffset = cameraSize * Screen.width / Screen.height;

			leftBound = cameraOffset - 9.6f;
			rightBound = 9.6f - cameraOffset;
			bottomBound = cameraSize - 5.4f;
			topBound = 5.4f - cameraSize;

			laggedDamping = 0;
			
			var aspectRatio = (float)Screen.width / Screen.height;
			// Scrolling is on in portrait, or when the screen is wider than
			// MinScrollingResolution; otherwise the target is set once here to the origin, clamped
			// to the bounds.
			shouldScroll = LayoutManager.Instance.IsInPortraitMode() || aspectRatio > MinScrollingResolution;
			
			if (!shouldScroll)
			{
				UpdateCameraPosition(Vector3.zero);
			}
			
			// The particle container is cloned from a scene object found by name, renamed, placed
			// at z = -6, and moved onto the Overworld layer with its children.
			var particleContainerPrefab = GameObject.Find("ParticleContainerPrefab");

			var particleContainerView = Instantiate(particleContainerPrefab);
			particleContainerView.name = "ParticleContainer";
			particleContainerView.transform.SetParent(this.transform, false);
			particleContainerView.transform.localScale = Vector3.one;
			particleContainerView.transform.localPosition = new Vector3(0f, 0f, -6f);
			particleContainerView.GetComponent<BoardParticleContainerView>().Initialize(DataContext.Particles);
			GameObjectPlus.SetLayerRecursively(particleContainerView, "Overworld");

			// SetActiveAvatar has to run before the silhouette block below, because that block
			// reads avatar.localPosition.
			SetActiveAvatar();
			
			// Forces the first moving frame in Update to snap the camera rather than ease it.
			avatarX = float.MaxValue;

			if (DataContext.ShowSilhouette)
			{
			    var maskGameObject = Instantiate(MaskPrefab);
			    maskGameObject.transform.SetParent(this.transform);
			    
			    var silhouetteGameObject = Instantiate(SilhouettePrefab);
			    silhouetteGameObject.transform.SetParent(transform);
			    silhouetteGameObject.gameObject.transform.localPosition = avatar.localPosition;
			    // 3/5 gives a starting scale of 0.6, the same value AnimateSilhouette eases from.
			    silhouetteGameObject.transform.localScale = new Vector3(3.0f, 3.0f, 1.0f)/5;

			    StartCoroutine(AnimateSilhouette(maskGameObject, silhouetteGameObject));
			}

			previousEnterOrExitTick = -1;
		}

        /// <summary>
        /// Waits 0.5 s, sets ResourceLoader.ShouldUnloadAll, then waits 0.7 s more. It then grows
        /// the silhouette from 0.6 to 10 with cubic easing; t advances by 0.8 per second, so the
        /// growth takes about 1.25 s. ShowSilhouette is cleared once t reaches 0.4, about 0.5 s
        /// into the growth, and both objects are destroyed at the end.
        /// </summary>
        private IEnumerator AnimateSilhouette(GameObject maskGameObject, GameObject silhouetteGameObject)
        {
            DataContext.SilhouetteStarting = false;
            yield return new WaitForSeconds (0.5f);
            ResourceLoader.ShouldUnloadAll = true;
            yield return new WaitForSeconds(0.7f);

            var scale = 0.6f;
            var targetScale = 10.0f;
            
            var t = 0f;
            while (t<1 )
            {
                silhouetteGameObject.transform.localScale = CubicEasing.Ease(scale, targetScale, 1f, t)*Vector3.one;

                if (t >= 0.4f)
                {
                    DataContext.ShowSilhouette = false;
                }
                
                yield return null;
                
                t += Time.deltaTime*0.8f;
            }
            
            Destroy (maskGameObject);
            Destroy(silhouetteGameObject);
        }
        
        protected void Update()
		{
			if (DataContext == null)
			{
				return;
			}

			// ShakeTimer counts down here. While it is positive, the map jitters by up to 0.025 on
			// each axis, and on the frame it runs out the position is reset to zero.
			if (DataContext.ShakeTimer > 0)
			{
				DataContext.ShakeTimer -= Time.deltaTime;

				if (DataContext.ShakeTimer > 0)
				{
					var randomOffsetX = 0.025f - RandomHelper.RandomBetween(0, 0.05f);
					var randomOffsetY = 0.025f - RandomHelper.RandomBetween(0, 0.05f);
					transform.localPosition = new Vector3(randomOffsetX, randomOffsetY, 0f);
				}
				else
				{
					transform.localPosition = Vector3.zero;
				}
			}
			
			// Re-resolves the avatar transform whenever the model's actively moving avatar
			// changes.
			if (activeAvatar != DataContext.ActivelyMovingAvatar)
			{
				SetActiveAvatar();
			}

			if (avatar == null || activeAvatar == null || activeAvatar.IsHidden)
			{
				return;
			}

			// Update target camera position
			if (shouldScroll)
			{
				// The target is recomputed only when the avatar's x changes; a still avatar
				// instead refreshes lastAvatarStillPosition.
				if (avatarX != avatar.localPosition.x)
				{
					UpdateCameraPosition(avatar.localPosition);
					// On the first tracked frame (avatarX still float.MaxValue) or during a
					// transition, the camera jumps straight to the target.
					if (avatarX == float.MaxValue || DataContext.IsTransitioning)
					{
						cameraPosition = cameraTarget;
						cameraObject.transform.localPosition = cameraPosition;
					}
					avatarX = avatar.localPosition.x;
				}
				else
				{
					lastAvatarStillPosition = avatar.localPosition;
				}
			}
			else
			{
				lastAvatarStillPosition = avatar.localPosition;
			}

			// Move camera position
			if (cameraTarget.Equals(cameraPosition))
			{
				laggedDamping = 0;
				lastAvatarStillPosition = avatar.localPosition;
			}
			else
			{
				Vector2 currentAvatarPosition = avatar.localPosition;

				// If they've been idle we want to reset the damping to make the movement smoother when they attempt to move again
				if ((lastAvatarStillPosition - currentAvatarPosition).sqrMagnitude > 2.0f*2.0f)
				{
					// Damping converges toward 0.8, the fixed point of d = 0.975d + 0.02, so
					// lerpMagnitude falls from 0.925 toward 0.125. The camera first closes 7.5% of
					// the gap per frame and up to 87.5% once movement persists; one step from 0
					// gives d = 0.02 and a factor of 0.905.
					laggedDamping = (0.975f*laggedDamping) + 0.02f;
				}
				var lerpMagnitude = Mathf.Clamp(0.925f - laggedDamping, 0f, 1f);
				cameraPosition = lerpMagnitude*cameraPosition + (1 - lerpMagnitude)*cameraTarget;
				// Within 0.015 of the target the camera snaps onto it, so the Equals check above
				// can succeed and reset the damping.
				if ((cameraPosition - cameraTarget).sqrMagnitude <= 0.015f*0.015f)
				{
					cameraPosition = cameraTarget;
				}
				cameraObject.transform.localPosition = cameraPosition;
			}

			// Scroll back to the avatar's latest position if doing nothing
			if (snapBackTimer > 0)
			{
			    // Only the frame on which the timer crosses zero re-aims the camera: at the avatar
			    // when scrolling, otherwise at the origin.
			    snapBackTimer -= Time.deltaTime;
				if (snapBackTimer <= 0)
				{
					if (shouldScroll)
					{
						UpdateCameraPosition(avatar.localPosition);
					}
					else
					{
						UpdateCameraPosition(Vector3.zero);
					}
				}
			}
			
			// Comparing against the model's tick makes the toggle run once per change rather than
			// every frame.
			if (DataContext.LastEnterOrExitUpdateTick != previousEnterOrExitTick)
			{
				// Hack to force a redraw
				previousEnterOrExitTick = DataContext.LastEnterOrExitUpdateTick;
				background.SetActive(false);
				background.SetActive(true);
			}

			TestForLevelSelect();
		}

		/// <summary>
		/// Places two black LevelDot sprites on the Overworld layer at 45% and 55% of the way from
		/// endingPosition toward startingPosition, both at endingPosition's depth.
		/// </summary>
		private void CreateDots(int levelId, Vector3 startingPosition, Vector3 endingPosition)
		{
			var delta = startingPosition - endingPosition;

			{
				var go = new GameObject();
				go.name = "Level" + levelId + "Connector1";
				GameObjectPlus.SetLayerRecursively(go, "Overworld");
				go.AddComponent<SpriteRenderer>();
				go.GetComponent<SpriteRenderer>().sprite = LevelDot;
				go.GetComponent<SpriteRenderer>().color = Color.black;
				go.transform.SetParent (transform, false);
				Vector3 newPosition = endingPosition + delta * 0.45f;
				newPosition.z = endingPosition.z;
				go.transform.localPosition = newPosition;
			}

			GameObject go_ = new GameObject ();
			go_.name = "Level" + levelId + "Connector2";
			GameObjectPlus.SetLayerRecursively(go_, "Overworld");
			go_.AddComponent<SpriteRenderer> ();
			go_.GetComponent<SpriteRenderer> ().sprite = LevelDot;
			go_.GetComponent<SpriteRenderer> ().color = Color.black;
			go_.transform.SetParent (transform, false);
			Vector3 newPosition_ = endingPosition + delta * 0.55f;
			newPosition_.z = endingPosition.z;
			go_.transform.localPosition = newPosition_;
		}

		/// <summary>
		/// Takes a LevelView from the pool and positions it from Overworld.GetPositionFor, with Y
		/// flipped and z = -1. It then copies the level ids and this container onto the view.
		/// </summary>
		private GameObject CreateLevelGameObject(Level level, Vector3 previousPosition)
		{
			var levelGameObject = ViewFactory.CreateFromPool<Overworld, LevelView>(DataContext, LevelPrefab, ViewType.LevelType, transform);
			GameObjectPlus.SetLayerRecursively(levelGameObject, "Overworld");
			var position = Overworld.GetPositionFor(level);
			
			levelGameObject.name = "Level " + level.Id;
			levelGameObject.transform.localPosition = new Vector3(position.X, -position.Y, -1);
			
			var levelView = levelGameObject.GetComponent<LevelView>();
			levelView.LevelIdOverride = level.LevelIdOverride;
			levelView.LevelId = level.Id;
			levelView.Container = this;
			
			return levelGameObject;
		}

		/// <summary>
		/// Adopts the model's actively moving avatar. When that avatar is null or has no view, the
		/// previous avatar transform is kept, and Update skips camera work while activeAvatar is
		/// null.
		/// </summary>
		private void SetActiveAvatar()
		{
			activeAvatar = DataContext.ActivelyMovingAvatar;
			if (activeAvatar != null && avatarViews.ContainsKey(activeAvatar))
            {
                avatar = avatarViews[activeAvatar];
				lastAvatarStillPosition = avatar.localPosition;
			}
		}

		/// <summary>
		/// Only x follows the input; y is replaced by the current camera y before clamping. X is
		/// negated after clamping because the map itself moves opposite to the avatar. For example,
		/// avatar x 3 with rightBound 1.6 gives a target x of -1.6.
		/// </summary>
		private void UpdateCameraPosition(Vector3 position)
		{
			var position_ = position;
			position_.y = cameraPosition.y;
			var outputPosition = new Vector3(position_.x, position_.y, position_.z);

			// Make sure we don't focus off-screen
			if (outputPosition.x < leftBound)
			{
				outputPosition.x = leftBound;
			}
			else if (outputPosition.x > rightBound)
			{
				outputPosition.x = rightBound;
			}

			if (outputPosition.y < bottomBound)
			{
				outputPosition.y = bottomBound;
			}
			else if (outputPosition.y > topBound)
			{
				outputPosition.y = topBound;
			}

			// Negate for magic Unity causes non-negated coordinates to be stupid
			outputPosition.x = -outputPosition.x;

			cameraTarget = new Vector3(outputPosition.x, outputPosition.y, cameraPosition.z);
		}

		/// <summary>
		/// Converts each last-contact point into map space by subtracting this transform's
		/// position. It then tests every level (reported by index), the practice level (reported as
		/// 99) and each world transition arrow (100 when it leads to the next world, otherwise -1).
		/// Every hit calls TakeActionOnLevel, so overlapping targets can report more than one
		/// action.
		/// </summary>
		private void TestForLevelSelect()
		{
            if (snapBackTimer > 2.9f)
            {
                // To prevent weirdness with when a user clicks the level select, ignore any level select for the timer delay period directly after the up input
                return;
            }
			
			var position = transform.localPosition;
			foreach (Vector3 testLocation in TouchController.Instance.PointsOfLastContact)
			{
				for (var i = 0; i < DataContext.SelectedWorld.Levels.Length; i++)
				{
					var level = DataContext.SelectedWorld.Levels[i];
                    TestClickOnLevel(testLocation, position, level, i);
				}

				TestClickOnLevel(testLocation, position, DataContext.SelectedWorld.PracticePuzzleInfo.Level, 99);

				foreach (var worldTransitionArrow in DataContext.SelectedWorld.WorldTransitionArrows)
				{				    
				    var testLocation2 = (Vector2)(testLocation - position);
				    
					var worldTransitionArrowPosition = Overworld.GetPositionFor(worldTransitionArrow);
					// Arrows use a square of half-width 0.42; Y is added because map positions are
					// placed with Y flipped.
					if (Mathf.Abs(testLocation2.x - worldTransitionArrowPosition.X) <= 0.42000002f &&
						Mathf.Abs(testLocation2.y + worldTransitionArrowPosition.Y) <= 0.42000002f)
					{
						DataContext.TakeActionOnLevel(worldTransitionArrow.LeadsToNextWorld ? 100 : -1);
					}
				}
			}
		}

		/// <summary>
		/// The hit box is a square of half-width 0.6 around the level, and the model Y is added
		/// because levels sit at -Y. For example, a level at (2, 1) is drawn at (2, -1), and a
		/// touch at (2.5, -0.7) hits it.
		/// </summary>
		private void TestClickOnLevel(Vector3 touchPoint, Vector3 transformOffset,
            Level level, int levelIndex)
		{
            var testLocation = touchPoint - transformOffset;

            var levelPosition = Overworld.GetPositionFor(level);
            if (Mathf.Abs(testLocation.x - levelPosition.X) <= 0.6f &&
                Mathf.Abs(testLocation.y + levelPosition.Y) <= 0.6f)
            {
                DataContext.TakeActionOnLevel(levelIndex);
            }	
		}
		
	}
}
