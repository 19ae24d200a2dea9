/*
 * Shows a foreground sprite over a game's background and keeps the backdrop, background and
 * foreground at the game's X offsets. OnInitialize finds the child transforms and resets their x.
 * OnActivate, and then UpdateForeground on each Update, compare the game's foreground type with
 * the cached one. Non-multiplayer sprites come at once from the Foregrounds atlas; multiplayer
 * sprites load asynchronously and are shown on a later Update once the request is done. Every
 * foreground reuses the one "Foreground" child renderer. Update does nothing further once the
 * game's background differs from the one captured at initialization.
 */
using System;
using Bellalin.Common;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Backgrounds.Transitions;
using Bellalin.Unity.Assets.Boards;
using Bellalin.Unity.Assets.Layout;
using DG.Tweening;
using UnityEngine;

namespace Bellalin.Unity.Assets.Backgrounds
{
	public class ForegroundView : ViewBase<Game>
	{
		/// <summary>
		/// The single child SpriteRenderer named "Foreground"; each new foreground sprite is
		/// assigned to it, replacing the previous one.
		/// </summary>
		private SpriteRenderer foreground;

		/// <summary>
		/// Foreground type last acted on; UpdateForeground compares it with the game's value to
		/// detect a change.
		/// </summary>
		private ForegroundType currentForeground;

		/// <summary>
		/// Wraps the "Foreground" object while one has been created; it is set back to null only
		/// when the type becomes None.
		/// </summary>
		private GameObjectPlus? activeForeground;

		/// <summary>
		/// Captured once in OnInitialize and used for every sprite lookup; Update stops early once
		/// the game's background no longer matches it.
		/// </summary>
		private BackgroundType currentBackground;

		private Transform backdrop;

		private Transform background;

		/// <summary>
		/// Offsets last applied or cached; Update calls UpdatePositions only when the game's values
		/// differ from these.
		/// </summary>
		private float foregroundXOffset;

		private float backgroundXOffset;

		/// <summary>
		/// Cached BringAvatarToForeground value, so the sorting layer is rewritten only when the
		/// flag flips.
		/// </summary>
		private bool avatarInForeground;

		/// <summary>
		/// Asynchronous load started for a multiplayer sprite; Update polls it and clears it once
		/// the sprite is used.
		/// </summary>
		private AsyncResource pendingRequest;

		/// <summary>
		/// Builds an asset path and a resource scope, then starts an asynchronous sprite load. Both
		/// name helpers throw ArgumentException for backgrounds with no case, such as every Puzzle
		/// variant.
		/// </summary>
		public static AsyncResource LoadSprite(
			BackgroundType background,
			ForegroundType foreground,
			bool isStory)
		{
			const string AssetPrefix = "AvatarSpecific/{1}";

			// The format string uses only index 1, so for LichKing multiplayer the path is
			// "AvatarSpecific/foreground_lich_multiplayer"; CurrentAssetFolder still runs and can
			// throw.
			var assetName = string.Format(AssetPrefix, CurrentAssetFolder(background), CurrentForegroundAssetName(background, foreground));
			// The Default background never gets a story scope, even when isStory is true.
			if (background == BackgroundType.Default && isStory) {
				isStory = false;
			}
			var resourceScope 
				= isStory ? (ResourceScope)new StoryResourceScope(background)
					: new BackgroundResourceScope(background);

			return ResourceLoader.LoadResource<Sprite>(CurrentForegroundAssetName(background, foreground), assetName, resourceScope, false);
		}

		/// <summary>
		/// Synchronous lookup of a foreground by index in the Foregrounds atlas list.
		/// </summary>
		public static Sprite GetSprite(
			BackgroundType background,
			ForegroundType foreground,
			bool isStory)
		{
			// Index 0 stays for any background without a case, and for Default unless the
			// foreground is Singleplayer outside story. Examples: SnowQueenPuzzle gives 7; Default
			// with Singleplayer and isStory false gives 2.
			var atlasIndex = 0;
			switch (background)
			{
				case BackgroundType.Default:
					if (foreground == ForegroundType.Singleplayer && !isStory) {
						atlasIndex = 2;
					}
					break;

				case BackgroundType.GoblinKing:
				case BackgroundType.GoblinKingPuzzle:
					atlasIndex = 0;
					break;

				case BackgroundType.LichKing:
				case BackgroundType.LichKingPuzzle:
					atlasIndex = 1;
					break;

				case BackgroundType.JungleKing:
				case BackgroundType.JungleKingPuzzle:
					atlasIndex = 2;
					break;

				case BackgroundType.SausageKing:
				case BackgroundType.SausageKingPuzzle:
					atlasIndex = 3;
					break;

				case BackgroundType.QueenBee:
				case BackgroundType.QueenBeePuzzle:
					atlasIndex = 4;
					break;

				case BackgroundType.QueenOfTheNile:
				case BackgroundType.QueenOfTheNilePuzzle:
					atlasIndex = 5;
					break;

				case BackgroundType.SeaQueen:
				case BackgroundType.SeaQueenPuzzle:
					atlasIndex = 6;
					break;

				case BackgroundType.SnowQueen:
				case BackgroundType.SnowQueenPuzzle:
					atlasIndex = 7;
					break;

				case BackgroundType.DancingQueen:
				case BackgroundType.DancingQueenPuzzle:
					atlasIndex = 8;
					break;

				case BackgroundType.HomecomingKing:
				case BackgroundType.HomecomingKingPuzzle:
					atlasIndex = 9;
					break;

				case BackgroundType.QueenOfHearts:
				case BackgroundType.QueenOfHeartsPuzzle:
					atlasIndex = 10;
					break;

				case BackgroundType.TheKing:
				case BackgroundType.TheKingPuzzle:
					atlasIndex = 11;
					break;
			}
			return Assets.UI.ModernUI.Atlases.Instance.Foregrounds[atlasIndex];
		}

		public ForegroundView() {}

		/// <summary>
		/// Per frame: bail out without data or after a background change, apply changed offsets,
		/// sync the sorting layer, react to a foreground change, then consume a finished load.
		/// </summary>
		public void Update()
		{
			if (DataContext == null)
			{
				return;
			}

			if (DataContext.CurrentBackground != currentBackground)
			{
				// Backgrounds are destroyed soon after the game has updated, so we
				// can't actually do much with a background change.
				return;
			}

			if (DataContext.ForegroundXOffset != foregroundXOffset || DataContext.BackgroundXOffset != backgroundXOffset)
			{
				UpdatePositions();
			}

			// The flag is cached only while a foreground exists. If it flips while none exists,
			// the mismatch remains, so the layer is set on the first frame after a foreground
			// appears.
			if (activeForeground.HasValue && avatarInForeground != DataContext.BringAvatarToForeground) {
				avatarInForeground = DataContext.BringAvatarToForeground;
				var layerName = avatarInForeground ? "AboveBoards" : "Default";
				GameObjectPlus.SetSortLayerRecursively(activeForeground.Value.GameObject, layerName, true);
			}

			// A load started here is picked up only once IsDone is true, which may be a later
			// frame.
			UpdateForeground();
			// The request is cleared before the object is created, so each finished load is
			// consumed only once.
			if (pendingRequest != null && pendingRequest.IsDone && gameObject != null) {
				var sprite = (Sprite)pendingRequest.Asset;
				pendingRequest = null;
				activeForeground = new GameObjectPlus(CreateForeground(sprite));
			}
		}

		/// <summary>
		/// Applies the game's initial foreground using the background that OnInitialize captured,
		/// so OnInitialize must run first. isStory is always false here, so LoadSprite uses a
		/// background scope.
		/// </summary>
		public void OnActivate()
		{
			currentForeground = DataContext.CurrentForeground;
			if (currentForeground != ForegroundType.None) {
				if (currentForeground == ForegroundType.Multiplayer) {
					pendingRequest = LoadSprite(currentBackground, currentForeground, false);
				}
				else {
					var sprite = GetSprite(currentBackground, currentForeground, false);
					pendingRequest = null;
					activeForeground = new GameObjectPlus(CreateForeground(sprite));
				}
			}
		}

		/// <summary>
		/// Needs children named Foreground, Backdrop and Background. Foreground stays hidden until
		/// CreateForeground assigns a sprite.
		/// </summary>
		protected override void OnInitialize()
		{
			currentBackground = DataContext.CurrentBackground;
			foreground = transform.FindChild("Foreground").GetComponent<SpriteRenderer>();
			foreground.gameObject.SetActive(false);

			// Reset any prior position data
			backdrop = transform.FindChild("Backdrop");
			background = transform.FindChild("Background");
			// Only x is reset; y and z keep their scene values. This matches the zero offsets the
			// fields hold by default.
			var backdropPosition = backdrop.localPosition;
			var foregroundPosition = background.localPosition;
			backdropPosition.x = 0;
			foregroundPosition.x = 0;
			backdrop.localPosition = backdropPosition;
			background.localPosition = foregroundPosition;
		}

		/// <summary>
		/// Acts only when the type changed. The old sprite is cleared first, so for Multiplayer the
		/// renderer stays empty until Update consumes the load.
		/// </summary>
		private void UpdateForeground()
		{
			var current = DataContext.CurrentForeground;
			if (currentForeground != current)
			{
				currentForeground = current;
				if (activeForeground != null)
				{
					activeForeground.Value.SetSprite(null);
				}
				if (currentForeground != ForegroundType.None) {
					if (currentForeground == ForegroundType.Multiplayer) {
						pendingRequest = LoadSprite(currentBackground, currentForeground, false);
					}
					else {
						var sprite = GetSprite(currentBackground, currentForeground, false);
						pendingRequest = null;
						activeForeground = new GameObjectPlus(CreateForeground(sprite));
					}
				}
				else
				{
					// Drops any pending load, so a load started earlier cannot bring a
					// foreground back after it is cleared.
					pendingRequest = null;
					activeForeground = null;
				}
			}
		}

		/// <summary>
		/// Both offsets are cached even without a foreground, so Update stops calling this until
		/// they change again. The background offset moves the backdrop and the background.
		/// </summary>
		private void UpdatePositions()
		{
			foregroundXOffset = DataContext.ForegroundXOffset;
			backgroundXOffset = DataContext.BackgroundXOffset;
			var backdropPosition = backdrop.localPosition;
			var backgroundPosition = background.localPosition;
			backdropPosition.x = backgroundXOffset;
			backgroundPosition.x = backgroundXOffset;
			backdrop.localPosition = backdropPosition;
			background.localPosition = backgroundPosition;
			// The foreground's x moves only when one exists; CreateForeground reads the game's
			// current offset itself.
			if (activeForeground != null)
			{
				var currentForeground = activeForeground.Value;
				var currentPos = currentForeground.GameObject.transform.localPosition;
				currentPos.x = foregroundXOffset;
				currentForeground.GameObject.transform.localPosition = currentPos;
			}
		}

		/// <summary>
		/// Places the sprite at the layout's bottom plus half the sprite's height, less 0.1.
		/// Example: a sprite 4 units tall with BottomRight.y of -5.4 gets y = -5.4 + 2 - 0.1 =
		/// -3.5. It always returns the same child object.
		/// </summary>
		private GameObject CreateForeground(Sprite sprite)
		{
			foreground.sprite = sprite;
			var sink = sprite.bounds.extents.y - 0.1f;
			var position = foreground.transform.localPosition;
			position.y = LayoutManager.Instance.BottomRight.y + sink;
			foreground.transform.localPosition = position;
			foreground.gameObject.SetActive(true);
			// Caching both offsets here makes Update's comparison treat these values as already
			// applied.
			foregroundXOffset = DataContext.ForegroundXOffset;
			var withOffset = foreground.transform.localPosition;
			withOffset.x = foregroundXOffset;
			foreground.transform.localPosition = withOffset;
			backgroundXOffset = DataContext.BackgroundXOffset;
			return foreground.gameObject;
		}

		/// <summary>
		/// Maps each base background to a folder named like it. Any other value throws
		/// ArgumentException, including every Puzzle variant.
		/// </summary>
		static string CurrentAssetFolder(BackgroundType background)
		{

			switch (background) {
			case BackgroundType.Default: return "Default";
			case BackgroundType.GoblinKing: return "GoblinKing";
			case BackgroundType.LichKing: return "LichKing";
			case BackgroundType.JungleKing: return "JungleKing";
			case BackgroundType.SausageKing: return "SausageKing";
			case BackgroundType.QueenBee: return "QueenBee";
			case BackgroundType.QueenOfTheNile: return "QueenOfTheNile";
			case BackgroundType.SeaQueen: return "SeaQueen";
			case BackgroundType.SnowQueen: return "SnowQueen";
			case BackgroundType.DancingQueen: return "DancingQueen";
			case BackgroundType.HomecomingKing: return "HomecomingKing";
			case BackgroundType.QueenOfHearts: return "QueenOfHearts";
			case BackgroundType.TheKing: return "TheKing";

			default:
				throw new ArgumentException("Unable to convert BackgroundType to asset folder name: " + background);
			}
		}

		/// <summary>
		/// Multiplayer picks the "_multiplayer" name; any other foreground value, including None,
		/// picks the "_singleplayer" name.
		/// </summary>
		static string CurrentForegroundAssetName(BackgroundType background, ForegroundType foreground)
		{
			switch (background)
			{
			case BackgroundType.Default:
				return foreground == ForegroundType.Multiplayer ? "foreground_default_multiplayer" : "foreground_jungle_singleplayer";
			case BackgroundType.GoblinKing:
				return foreground == ForegroundType.Multiplayer ? "foreground_goblin_multiplayer" : "foreground_goblin_singleplayer";
			case BackgroundType.LichKing:
				return foreground == ForegroundType.Multiplayer ? "foreground_lich_multiplayer" : "foreground_lich_singleplayer";
			case BackgroundType.JungleKing:
				return foreground == ForegroundType.Multiplayer ? "foreground_jungle_multiplayer" : "foreground_jungle_singleplayer";
			case BackgroundType.SausageKing:
				return foreground == ForegroundType.Multiplayer ? "foreground_sausage_multiplayer" : "foreground_sausage_singleplayer";
			case BackgroundType.QueenBee:
				return foreground == ForegroundType.Multiplayer ? "foreground_bee_multiplayer" : "foreground_bee_singleplayer";
			case BackgroundType.QueenOfTheNile:
				return foreground == ForegroundType.Multiplayer ? "foreground_nile_multiplayer" : "foreground_nile_singleplayer";
			case BackgroundType.SeaQueen:
				return foreground == ForegroundType.Multiplayer ? "foreground_sea_multiplayer" : "foreground_sea_singleplayer";
			case BackgroundType.SnowQueen:
				return foreground == ForegroundType.Multiplayer ? "foreground_snow_multiplayer" : "foreground_snow_singleplayer";
			case BackgroundType.DancingQueen:
				return foreground == ForegroundType.Multiplayer ? "foreground_dancingqueen_multiplayer" : "foreground_dancingqueen_singleplayer";
			case BackgroundType.HomecomingKing:
				return foreground == ForegroundType.Multiplayer ? "foreground_homecoming_multiplayer" : "foreground_homecoming_singleplayer";
			case BackgroundType.QueenOfHearts:
				return foreground == ForegroundType.Multiplayer ? "foreground_hearts_multiplayer" : "foreground_hearts_singleplayer";
			case BackgroundType.TheKing:
				return foreground == ForegroundType.Multiplayer ? "foreground_theking_multiplayer" : "foreground_theking_singleplayer";

			default:
				throw new ArgumentException("Unable to convert background type to foreground short name: " + background);
			}
		}

	}
}
