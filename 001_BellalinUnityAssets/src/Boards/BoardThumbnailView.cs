/*
 * Renders a small live copy of a game board. It follows the board's offsets, builds views for
 * pieces as the model reports them, shows a respawn countdown, and keeps a framed background
 * matched to the board's character and column count. SetSimulation must be called before
 * OnInitialize, because building the background reads the simulation's slot. Each Update drains
 * the new-piece queue into views under BlocksContainer, and rebuilds the background through
 * BoardBackgroundFactory when the character index or column count changes. SoftDestroyChildren
 * releases the child views, unloads the background's sprites and stops updates until the view is
 * initialized again.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Unity.Assets.BoardPieces;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using DG.Tweening;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.Boards
{
    /// <summary>
    /// Simulates an actual game board
    /// </summary>
    public class BoardThumbnailView : ViewBase<IBoard>
    {
        public GameObject BlockPrefab;
        public GameObject ShipPrefab;
        public GameObject MissilePrefab;

        /// <summary>
        /// The parent for all piece views, found by name in OnInitialize.
        /// </summary>
        private Transform blocksContainer;
        /// <summary>
        /// Captured once in Start. Each Update places the view at this position plus the board's
        /// scaled offsets.
        /// </summary>
        private Vector3 offset;
        private ISimulation simulation;
        private bool hasSoftDestroyedChildren = false;

        private Transform countdown;

        /// <summary>
        /// The last second count shown. The text is rebuilt only when SecondsTillRespawn differs
        /// from it.
        /// </summary>
        private int countdownTick;

        private GameObject currentBackground;
        private GameObject frameBase;

        /// <summary>
        /// The starting value of -1 matches no real board. After each SetFrameIndex these hold the
        /// values the current background was built for.
        /// </summary>
        private int previousCharacterIndex = -1;
        private int previousNumberOfColumns = -1;

        public void SetSimulation(ISimulation simulation)
        {
            this.simulation = simulation;
        }

        public void Start()
        {
            this.offset = this.transform.localPosition;
        }

        public void Update()
        {
            if (this.hasSoftDestroyedChildren)
                return;

            // YOffset is negated, and both offsets are scaled by GameToScreenRatio and halved. For
            // example, an XOffset of 2 moves the view by one GameToScreenRatio to the right.
            this.transform.localPosition = this.offset + new Vector3(DataContext.XOffset, -DataContext.YOffset, 0) * Constants.GameToScreenRatio * 0.5f;

            if (DataContext.MarkersToAdd.Count > 0)
            {
                // Markers are discarded without any view being created, which keeps the list from
                // growing.
                DataContext.MarkersToAdd.Clear();
            }

            // Pops until the model returns null, draining everything added since the last frame.
            // Dead pieces are still popped; they just get no view.
            for (var boardPiece = DataContext.PopNewBoardPiecesAdded(); boardPiece != null; boardPiece = DataContext.PopNewBoardPiecesAdded())
            {
                GameObject sprite = null;

                if (!boardPiece.IsAlive)
                    continue;

                if (boardPiece is IBlock)
                {
                    //a block
                    sprite = ViewFactory.CreateFromPool<IBlock, BlockView>((IBlock)boardPiece, BlockPrefab, ViewType.Block, this.blocksContainer);
                    sprite.GetComponent<BlockView>().SetSimulation(this.simulation);
                }
                else if (boardPiece is IShip)
                {
                    // Ships are created with ViewFactory.Create, not taken from a pool as blocks
                    // and missiles are.
                    sprite = ViewFactory.Create<IShip, ShipThumbnailView>((IShip)boardPiece, ShipPrefab, this.blocksContainer);
                    sprite.GetComponent<ShipThumbnailView>().SetSimulation(this.simulation);
                }
                else if (boardPiece is IMissile)
                {
                    sprite = ViewFactory.CreateFromPool<IMissile, MissileView>((IMissile)boardPiece, MissilePrefab, ViewType.Missile, this.blocksContainer);
                }
            }

            // The countdown is visible only while respawning with ShowCountdown set; in any other
            // state it is hidden.
            if (this.simulation.SimulationState == SimulationState.Respawning &&
                this.simulation.ShowCountdown)
            {
                if (this.countdownTick != this.simulation.SecondsTillRespawn)
                {
                    this.countdownTick = this.simulation.SecondsTillRespawn;
                    // Positive seconds show the localized countdown text with the number, so 3
                    // shows Countdown with 3. Zero or below shows Go.
                    this.countdown.GetComponent<TextMeshPro>().text =
                        this.countdownTick > 0 ? Strings.Localize(StringId.Countdown, this.countdownTick) :
                        Strings.Localize(StringId.Go);
                }

                if (!this.countdown.gameObject.activeSelf)
                    this.countdown.gameObject.SetActive(true);
            }
            else if (this.countdown.gameObject.activeSelf)
                this.countdown.gameObject.SetActive(false);

            // The background is rebuilt only when one of the two values differs from what it was
            // built for.
            if ((this.DataContext.CharacterIndex != this.previousCharacterIndex) ||
                (this.DataContext.NumberOfColumns != this.previousNumberOfColumns))
            {
                this.SetFrameIndex(this.DataContext.NumberOfColumns, this.DataContext.CharacterIndex);
            }
        }

        public override void SoftDestroyChildren()
        {
            if (this.hasSoftDestroyedChildren)
                return;

            // Walks in reverse so the indices stay valid if a view detaches itself. Block views
            // are tried first, then ship views.
            int count = this.blocksContainer.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                var block = this.blocksContainer.GetChild(i).GetComponent<ViewBase<IBlock>>();
                if (block != null)
                {
                    block.SoftDestroy();
                }
                else
                {
                    ViewBase<IShip> shipView =
                        this.blocksContainer.GetChild(i).GetComponent<ViewBase<IShip>>();
                    if (shipView != null)
                    {
                        shipView.SoftDestroy();
                    }
                }
            }

            // The second pass soft-destroys only block views attached directly to this transform.
            count = this.transform.childCount;
            for (int i = count - 1; i >= 0; i--)
            {
                var block = this.transform.GetChild(i).GetComponent<ViewBase<IBlock>>();
                if (block != null)
                {
                    block.SoftDestroy();
                }
            }

            // Unloads and destroys the background built in SetFrameIndex, then drops the
            // simulation reference.
            UnloadBackgrounds();

            this.simulation = null;
            this.hasSoftDestroyedChildren = true;
        }

        protected override void OnInitialize()
        {
            this.blocksContainer = this.transform.FindChild("BlocksContainer");

            // Sends Initialize with the board to every component on this object and its
            // descendants. The loop below then calls Initialize directly on the alignment helpers
            // found on immediate children.
            this.BroadcastMessage("Initialize", this.DataContext);

            for (int i = 0; i < this.transform.childCount; i++)
            {
                var left = this.transform.GetChild(i).GetComponent<LeftAligned>();
                if (left != null)
                {
                    left.Initialize(this.DataContext);
                }

                var right = this.transform.GetChild(i).GetComponent<RightAligned>();
                if (right != null)
                {
                    right.Initialize(this.DataContext);
                }

                var stretch = this.transform.GetChild(i).GetComponent<StretchToFill>();
                if (stretch != null)
                {
                    stretch.Initialize(this.DataContext);
                }
            }

            this.hasSoftDestroyedChildren = false;

            this.countdown = this.transform.FindChild("Countdown");
            // Starts hidden; Update shows it only while the board is respawning.
            this.countdown.gameObject.SetActive(false);

            this.frameBase = this.gameObject.transform.FindChild("Frame").gameObject;
            // Builds the first background. The simulation must already be set, because
            // GetBackground reads its Slot.
            this.SetFrameIndex(this.DataContext.NumberOfColumns, this.DataContext.CharacterIndex);
        }

        private void SetFrameIndex(int numberOfColumns, int characterIndex)
        {
            // Recorded before building, so Update stops asking for a rebuild for these values.
            previousNumberOfColumns = numberOfColumns;
            previousCharacterIndex = characterIndex;

            Vector3 oldLocalPosition = Vector3.zero;
            // Keeps the old background's local position, so a rebuild does not move the frame.
            if (null != currentBackground)
            {
                oldLocalPosition = currentBackground.transform.localPosition;
                UnloadBackgrounds();
            }

            currentBackground = BoardBackgroundFactory.Instance.GetBackground(numberOfColumns, characterIndex, simulation);

            // Passing false keeps the clone's local values instead of its world position; its
            // position and scale are then set explicitly.
            currentBackground.transform.SetParent(frameBase.transform, false);

            currentBackground.transform.localPosition = oldLocalPosition;
            currentBackground.transform.localScale = Vector3.one;

            currentBackground.SetActive(true);
            // The background sprite is tinted black.
            currentBackground.transform.FindChild("Background").GetComponent<SpriteRenderer>().color = Color.black;
        }

        private void UnloadBackgrounds()
        {
            // Chooses which foreground renderers to unload by the board's row count: up to 5 rows
            // means the four edge sprites, more means the marathon sprite.
            if (this.DataContext.NumberOfRows <= 5)
            {
                SpriteRenderer topRenderer = currentBackground.transform.FindChild("ForegroundTop").GetComponent<SpriteRenderer>();
                SpriteRenderer bottomRenderer = currentBackground.transform.FindChild("ForegroundBottom").GetComponent<SpriteRenderer>();
                SpriteRenderer leftRenderer = currentBackground.transform.FindChild("ForegroundLeft").GetComponent<SpriteRenderer>();
                SpriteRenderer rightRenderer = currentBackground.transform.FindChild("ForegroundRight").GetComponent<SpriteRenderer>();

                UnityEngine.Resources.UnloadAsset(topRenderer.sprite);
                UnityEngine.Resources.UnloadAsset(bottomRenderer.sprite);
                UnityEngine.Resources.UnloadAsset(leftRenderer.sprite);
                UnityEngine.Resources.UnloadAsset(rightRenderer.sprite);

                topRenderer.sprite = null;
                bottomRenderer.sprite = null;
                leftRenderer.sprite = null;
                rightRenderer.sprite = null;
            }
            else
            {
                SpriteRenderer marathonRenderer = currentBackground.transform.FindChild("ForegroundMarathon").GetComponent<SpriteRenderer>();

                UnityEngine.Resources.UnloadAsset(marathonRenderer.sprite);

                marathonRenderer.sprite = null;
            }

            SpriteRenderer backgroundRenderer = currentBackground.transform.FindChild("Background").GetComponent<SpriteRenderer>();
            // Sprites loaded through Resources.Load are unloaded explicitly, and the renderer
            // references are cleared before the object is destroyed.
            UnityEngine.Resources.UnloadAsset(backgroundRenderer.sprite);
            backgroundRenderer.sprite = null;

            GameObject.Destroy(currentBackground);
            // Cleared so the next SetFrameIndex sees there is no background to unload.
            currentBackground = null;
        }
    }
}
