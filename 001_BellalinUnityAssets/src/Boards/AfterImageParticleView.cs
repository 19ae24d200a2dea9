/*
 * Shows an after-image particle as one sprite from the shared after-image atlas: a character image
 * when CharacterIndex is zero or more, otherwise a block image chosen by BlockType. OnInitialize
 * clears the cached avatar so that a sprite is chosen again. Each Update swaps the sprite only
 * when CharacterIndex or BlockType changed, and soft-destroys the view once the particle is
 * inactive. Opacity is shown through GameObjectPlus rather than by scaling.
 */
namespace Bellalin.Unity.Assets.Boards
{
    using Common.Models.BoardPieces;
    using UnityEngine;
using Common.Models.BoardPieces.States;
    using Bellalin.Unity.Assets.BoardPieces;
    using Bellalin.Unity.Assets.UI.ModernUI;

    public class AfterImageParticleView : SpatialView<AfterImageParticle>
    {
        /// <summary>
        /// Cached values from the last sprite choice; null means no choice has been made yet.
        /// </summary>
        int? previousAvatarType = null;
        Common.Models.BoardPieces.BlockType? previousBlockType;

        public AfterImageParticleView()
        {
        }

        protected override void OnSetOpacity(GameObjectPlus gameObjectPlus)
        {
            // Uses the view's own GameObjectPlus rather than the argument; SpatialView passes this
            // same object.
            this.GameObjectPlus.SetOpacity(this.DataContext.Opacity);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // SpatialView.Update has already copied position and rotation this frame before this
            // inactive check runs.
            if (!DataContext.IsActive)
            {
                SoftDestroy();
                return;
            }
            UpdateAvatar();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Resetting only the avatar cache is enough: comparing an int with a null int? yields
            // false, so the next UpdateAvatar picks a sprite even when BlockType is unchanged.
            this.previousAvatarType = null;
            this.UpdateAvatar();
        }

        private void UpdateAvatar()
        {
            // Both values must match to skip; a change to either one re-selects the sprite, even
            // if only the other branch is in use.
            if (this.DataContext.CharacterIndex == previousAvatarType
                && this.DataContext.BlockType == previousBlockType)
                return;

            Sprite spriteIWant;
            // A negative CharacterIndex marks a block after-image; zero or above selects a
            // character image.
            if (this.DataContext.CharacterIndex >= 0)
                spriteIWant = GetSpriteForAvatar();
            else
                spriteIWant = GetSpriteForBlock();

            // GetComponent runs only when the sprite changes, not on every frame.
            this.GetComponent<SpriteRenderer>().sprite = spriteIWant;

            previousAvatarType = DataContext.CharacterIndex;
            this.previousBlockType = this.DataContext.BlockType;
        }

        private Sprite GetSpriteForAvatar()
        {
            Sprite spriteIWant;
            // Atlas slots 0 to 12 hold character images, not in enum order: kings and queens are
            // interleaved, so SeaQueen uses 4 and QueenBee 8. Any other value throws
            // IndexOutOfRangeException, so a new AvatarType needs a case here.
            switch ((Common.Models.Players.AvatarType)this.DataContext.CharacterIndex)
            {
                case Common.Models.Players.AvatarType.GoblinKing:
                    spriteIWant = Atlases.Instance.AfterImages[0];
                    break;
                case Common.Models.Players.AvatarType.LichKing:
                    spriteIWant = Atlases.Instance.AfterImages[1];
                    break;
                case Common.Models.Players.AvatarType.JungleKing:
                    spriteIWant = Atlases.Instance.AfterImages[2];
                    break;
                case Common.Models.Players.AvatarType.SausageKing:
                    spriteIWant = Atlases.Instance.AfterImages[3];
                    break;
                case Common.Models.Players.AvatarType.QueenBee:
                    spriteIWant = Atlases.Instance.AfterImages[8];
                    break;
                case Common.Models.Players.AvatarType.QueenOfTheNile:
                    spriteIWant = Atlases.Instance.AfterImages[9];
                    break;
                case Common.Models.Players.AvatarType.SeaQueen:
                    spriteIWant = Atlases.Instance.AfterImages[4];
                    break;
                case Common.Models.Players.AvatarType.SnowQueen:
                    spriteIWant = Atlases.Instance.AfterImages[10];
                    break;
                case Common.Models.Players.AvatarType.DancingQueen:
                    spriteIWant = Atlases.Instance.AfterImages[5];
                    break;
                case Common.Models.Players.AvatarType.HomecomingKing:
                    spriteIWant = Atlases.Instance.AfterImages[6];
                    break;
                case Common.Models.Players.AvatarType.QueenOfHearts:
                    spriteIWant = Atlases.Instance.AfterImages[7];
                    break;
                case Common.Models.Players.AvatarType.TheKing:
                    spriteIWant = Atlases.Instance.AfterImages[11];
                    break;
                case Common.Models.Players.AvatarType.GrayBlob:
                    spriteIWant = Atlases.Instance.AfterImages[12];
                    break;
                default:
                    throw new System.IndexOutOfRangeException(
                        "this.DataContext.CharacterIndex out of range. There are only 12 characters.");
            }
            return spriteIWant;
        }

        private Sprite GetSpriteForBlock()
        {
            Sprite spriteIWant;
            // Block images follow the character images in slots 13 to 19, from Red through Purple;
            // any other block type throws.
            switch (this.DataContext.BlockType)
            {
                case Common.Models.BoardPieces.BlockType.Red:
                    spriteIWant = Atlases.Instance.AfterImages[13];
                    break;
                case Common.Models.BoardPieces.BlockType.Blue:
                    spriteIWant = Atlases.Instance.AfterImages[14];
                    break;
                case Common.Models.BoardPieces.BlockType.Yellow:
                    spriteIWant = Atlases.Instance.AfterImages[15];
                    break;
                case Common.Models.BoardPieces.BlockType.Green:
                    spriteIWant = Atlases.Instance.AfterImages[16];
                    break;
                case Common.Models.BoardPieces.BlockType.Wildcard:
                    spriteIWant = Atlases.Instance.AfterImages[17];
                    break;
                case Common.Models.BoardPieces.BlockType.Gray:
                    spriteIWant = Atlases.Instance.AfterImages[18];
                    break;
                case Common.Models.BoardPieces.BlockType.Purple:
                    spriteIWant = Atlases.Instance.AfterImages[19];
                    break;
                default:
                    throw new System.IndexOutOfRangeException("this.DataContext.BlockType out of range.");
            }
            return spriteIWant;
        }
    }
}
