using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Unity.Assets.AnimationManagement;
using UnityEngine;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	/// <summary>
	/// An avatar on the story map: the character's base frame placed at the avatar's level plus
	/// its offset (map Y is flipped, as for the levels), and no sprite while the avatar is hidden
	/// or has no character.
	/// </summary>
	public class AvatarView : ViewBase<OverworldAvatar>
	{
		private SpriteRenderer spriteRenderer;

		private CharacterAnimationView characterAnimationManager;

		private float shotTime;

		public void Update()
		{
			var avatarType = DataContext.AvatarType;
			spriteRenderer.sprite = avatarType.HasValue && !DataContext.IsHidden
				? characterAnimationManager.CharacterBaseFrames[(int)avatarType.Value]
				: null;

			// Avatars stay at -2 in front of the levels; the depth offset (player nearest, hidden
			// far back) orders them among themselves.
			transform.localPosition = new Vector3(
				DataContext.AvatarPosition.X + DataContext.AvatarXOffset,
				-(DataContext.AvatarPosition.Y + DataContext.AvatarYOffset),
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
			Update();
		}
	}
}
