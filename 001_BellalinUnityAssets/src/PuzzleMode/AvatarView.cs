using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Unity.Assets.AnimationManagement;
using UnityEngine;
using Vector2 = Bellalin.Common.Models.Utilities.Vector2;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	/// <summary>
	/// An avatar on the story map: the character's base frame placed at the avatar's level plus
	/// its offset (map Y is flipped, as for the levels), and no sprite while the avatar is hidden
	/// or has no character. When the avatar's level changes it walks there, and on arriving
	/// refreshes the avatar's state, which takes the next step of a move or completes it.
	/// </summary>
	public class AvatarView : ViewBase<OverworldAvatar>
	{
		private SpriteRenderer spriteRenderer;

		private CharacterAnimationView characterAnimationManager;

		private float shotTime;

		private Vector2 shownPosition;

		public void Update()
		{
			var avatarType = DataContext.AvatarType;
			spriteRenderer.sprite = avatarType.HasValue && !DataContext.IsHidden
				? characterAnimationManager.CharacterBaseFrames[(int)avatarType.Value]
				: null;

			// The walk covers five tiles a second, three times that on a quick move; on arriving the
			// avatar's state is refreshed.
			Vector2 toTarget = DataContext.AvatarPosition - shownPosition;
			if (toTarget.Length > 0f)
			{
				float step = Overworld.TileSize * 5f * (DataContext.IsMovingQuickly ? 3f : 1f) * Time.deltaTime;
				shownPosition = toTarget.Length > step ? shownPosition + toTarget * (step / toTarget.Length) : DataContext.AvatarPosition;
				if ((DataContext.AvatarPosition - shownPosition).Length == 0f && DataContext.CurrentState != null)
				{
					DataContext.CurrentState.Refresh();
				}
			}

			// Avatars stay at -2 in front of the levels; the depth offset (player nearest, hidden
			// far back) orders them among themselves.
			transform.localPosition = new Vector3(
				shownPosition.X + DataContext.AvatarXOffset,
				-(shownPosition.Y + DataContext.AvatarYOffset),
				-2f + DataContext.AvatarZOffset * 0.1f);

			// The shot fired on choosing a level plays its frames at 16 a second; when they run
			// out the avatar celebrates, which starts the level.
			if (DataContext.AnimationState == CharacterAnimationState.JustShot)
			{
				shotTime += Time.deltaTime;
				if (shotTime * 16f >= characterAnimationManager.ShootingFrames.Length)
				{
					shotTime = 0f;
					DataContext.AnimationState = CharacterAnimationState.Celebrate;
				}
			}
		}

		protected override void OnInitialize()
		{
			spriteRenderer = gameObject.AddComponent<SpriteRenderer>();
			characterAnimationManager = GameObject.Find("CharacterAnimationManager").GetComponent<CharacterAnimationView>();
			shownPosition = DataContext.AvatarPosition;
			Update();
		}
	}
}
