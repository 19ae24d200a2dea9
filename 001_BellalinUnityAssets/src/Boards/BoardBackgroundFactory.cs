/*
 * Builds board frame objects by cloning a template prefab and setting the sprites on its named
 * child renderers for a given column count and character index. Column counts of 7 or more select
 * the 13-wide marathon layout, and anything smaller selects the 5-wide layout. GetBackground loads
 * per-avatar sprites from Resources and shows either four edge pieces or a single marathon piece.
 * LoadBackgroundAsync picks frames out of the shared sprite atlases by index arithmetic instead.
 * Both methods check the character index through CharacterIndexToAvatar and put the background
 * mask on a sorting layer derived from the simulation slot.
 */
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using Bellalin.Unity.Assets.BoardPieces;
using Bellalin.Unity.Assets.UI.ModernUI;
using System;
using UnityEngine;

namespace Bellalin.Unity.Assets.Boards
{
    public class BoardBackgroundFactory : MonoBehaviour
    {
        /// <summary>
        /// The constructor sets this, so it refers to the most recently constructed factory;
        /// BoardThumbnailView reaches the factory through it.
        /// </summary>
        public static BoardBackgroundFactory Instance { get; private set; }
        /// <summary>
        /// Cloned by CreateNewBoard and GetBackground. It must have children named ForegroundTop,
        /// ForegroundBottom, ForegroundLeft, ForegroundRight, Background and BackgroundMask, plus
        /// ForegroundMarathon for GetBackground, or the FindChild lookups below return null and the
        /// next call throws.
        /// </summary>
        public GameObject BoardTemplateGameObject;

        public BoardBackgroundFactory()
        {
            Instance = this;
        }

        public GameObject CreateNewBoard()
        {
            return Instantiate(BoardTemplateGameObject);
        }

        public void LoadBackgroundAsync(GameObject newBoard, int columns, int characterIndex, ISimulation simulation)
        {
            // Seven or more columns select the 13-wide layout, so 6 columns give 5 and 7 columns
            // give 13.
            int size = columns >= 7 ? 13 : 5;
            // An index outside 0–12 throws here, before any renderer is changed.
            AvatarType avatar = CharacterIndexToAvatar(characterIndex);
            Sprite[] frames = size == 5 ? Atlases.Instance.BoardFrames : Atlases.Instance.MarathonBoardFrames;
            // The 5-wide atlas holds four frames per character and the marathon atlas two. For
            // characterIndex 2, the 5-wide layout uses top frames[8] and bottom frames[10], and
            // the marathon layout uses top frames[4] and bottom frames[5].
            int topFrameIndex = size > 5 ? 2 : 4;
            int bottomFrameIndex = size > 5 ? 1 : 2;

            SpriteRenderer srTop = newBoard.transform.FindChild("ForegroundTop").GetComponent<SpriteRenderer>();
            srTop.sprite = frames[(characterIndex * topFrameIndex) + 0];
            SpriteRenderer srBottom = newBoard.transform.FindChild("ForegroundBottom").GetComponent<SpriteRenderer>();
            srBottom.sprite = frames[(characterIndex * topFrameIndex) + bottomFrameIndex];
            SpriteRenderer srLeft = newBoard.transform.FindChild("ForegroundLeft").GetComponent<SpriteRenderer>();
            // The side pieces always come from the 5-wide atlas with a stride of four, at offset 3
            // for left and 1 for right. For example, index 2 uses frames 11 and 9.
            srLeft.sprite = Atlases.Instance.BoardFrames[(characterIndex * 4) + 3];
            SpriteRenderer srRight = newBoard.transform.FindChild("ForegroundRight").GetComponent<SpriteRenderer>();
            srRight.sprite = Atlases.Instance.BoardFrames[(characterIndex * 4) + 1];

            SpriteRenderer srBackground = newBoard.transform.FindChild("Background").GetComponent<SpriteRenderer>();
            SpriteRenderer srBackgroundMask = newBoard.transform.FindChild("BackgroundMask").GetComponent<SpriteRenderer>();
            Sprite backgroundSprite = size == 5 ? Atlases.Instance.BoardFrameBackground : Atlases.Instance.MarathonBoardFrameBackground;

            // The marathon board is wider, so each side piece moves 0.6 units outward. The shift
            // is added to the current local position, so every call on the same board moves the
            // pieces again.
            if (size == 13)
            {
                Vector3 localPosition = srLeft.transform.localPosition;
                localPosition.x -= 0.6f;
                srLeft.transform.localPosition = localPosition;

                Vector3 localPosition2 = srRight.transform.localPosition;
                localPosition2.x += 0.6f;
                srRight.transform.localPosition = localPosition2;
            }

            srBackground.sprite = backgroundSprite;
            srBackgroundMask.sprite = backgroundSprite;

            // Slot is zero-based, so slot 0 puts the mask on sorting layer "Mask1". That layer
            // must exist.
            srBackgroundMask.sortingLayerName = "Mask" + (simulation.Slot + 1);
        }

        public GameObject GetBackground(int columns, int characterIndex, ISimulation simulation)
        {
            // The caller gets a fully dressed clone and owns it; BoardThumbnailView later unloads
            // its loaded sprites and destroys it.
            GameObject backgroundGameObject = Instantiate(BoardTemplateGameObject);

            int size = columns >= 7 ? 13 : 5;
            AvatarType avatar = CharacterIndexToAvatar(characterIndex);

            // The 5-wide layout uses four edge sprites at paths like
            // Avatars/{avatar}/Foreground5Top, and the marathon piece is switched off.
            if (size == 5)
            {
                SpriteRenderer srTop = backgroundGameObject.transform.FindChild("ForegroundTop").GetComponent<SpriteRenderer>();
                SpriteRenderer srBottom = backgroundGameObject.transform.FindChild("ForegroundBottom").GetComponent<SpriteRenderer>();
                SpriteRenderer srLeft = backgroundGameObject.transform.FindChild("ForegroundLeft").GetComponent<SpriteRenderer>();
                SpriteRenderer srRight = backgroundGameObject.transform.FindChild("ForegroundRight").GetComponent<SpriteRenderer>();
                srTop.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/{0}/Foreground{1}Top", avatar, size));
                srBottom.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/{0}/Foreground{1}Bottom", avatar, size));
                srLeft.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/{0}/Foreground{1}Left", avatar, size));
                srRight.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/{0}/Foreground{1}Right", avatar, size));

                //Hide the marathon - but we need to make sure that it's there for 13
                backgroundGameObject.transform.FindChild("ForegroundMarathon").gameObject.SetActive(false);
            }
            else
            {
                // The 13-wide layout uses the single sprite Avatars/{avatar}/Foreground13 and
                // switches off the four edge pieces.
                SpriteRenderer srMarathon = backgroundGameObject.transform.FindChild("ForegroundMarathon").GetComponent<SpriteRenderer>();
                srMarathon.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/{0}/Foreground{1}", avatar, size));

                //Hide the regular blend
                backgroundGameObject.transform.FindChild("ForegroundTop").gameObject.SetActive(false);
                backgroundGameObject.transform.FindChild("ForegroundBottom").gameObject.SetActive(false);
                backgroundGameObject.transform.FindChild("ForegroundLeft").gameObject.SetActive(false);
                backgroundGameObject.transform.FindChild("ForegroundRight").gameObject.SetActive(false);
            }

            SpriteRenderer srBackground = backgroundGameObject.transform.FindChild("Background").GetComponent<SpriteRenderer>();
            // The background and its mask both show the sprite at Avatars/Background5 or
            // Avatars/Background13.
            srBackground.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/Background{0}", size));

            SpriteRenderer srBackgroundMask = backgroundGameObject.transform.FindChild("BackgroundMask").GetComponent<SpriteRenderer>();
            srBackgroundMask.sprite = UnityEngine.Resources.Load<Sprite>(string.Format("Avatars/Background{0}", size));
            srBackgroundMask.sortingLayerName = "Mask" + (simulation.Slot + 1);

            return backgroundGameObject;
        }

        /// <summary>
        /// The cast relies on AvatarType's numeric values lining up with character indexes 0–12.
        /// Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private AvatarType CharacterIndexToAvatar(int slot)
        {
            if (slot >= 0 && slot < 13)
            {
                return (AvatarType)slot;
            }
            else
            {
                throw new ArgumentOutOfRangeException("slot", "Only 12 characters available.");
            }
        }
    }
}
