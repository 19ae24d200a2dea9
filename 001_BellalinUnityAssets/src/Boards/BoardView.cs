/*
 * Renders one player's board. Each frame it positions the board from the model's offsets, turns
 * queued row markers and new blocks, ships and missiles into child views under BlocksContainer,
 * rebuilds the background when the character or column count changes, and emits glow particles for
 * shots and completed patterns. It also drives the respawn countdown. SetSimulation must be called
 * before Update runs, because Update reads the simulation's slot, state and countdown.
 * OnInitialize must already have located the named child objects. SoftDestroyChildren releases
 * every child view, unhooks the PatternComplete handler and stops updates until OnInitialize runs
 * again.
 */
using System;
using UnityEngine;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Particles;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.BoardPieces;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Particles;
using Bellalin.Unity.Assets.UI.ModernUI;
using Bellalin.Unity.Assets.Resources;
using TMPro;
using IBlock = Bellalin.Common.Models.BoardPieces.IBlock;
using ISimulation = Bellalin.Common.Models.Simulations.ISimulation;
using StringId = Bellalin.Common.Models.Resources.StringId;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets.Boards
{
    public class BoardView : ViewBase<IBoard>
    {
        public GameObject BlockPrefab;
        public GameObject MissilePrefab;
        public GameObject ShipPrefab;
        public GameObject ShipGuidePrefab;
        public GameObject RowMarkerPrefab;
        public GameObject LatticePrefab;
        public GameObject RowShiftPrefab;

        /// <summary>
        /// Both start at -1, so the first Update sees a mismatch and builds the background, unless
        /// SetFrameIndex has already run and recorded the real values.
        /// </summary>
        private int previousCharacterIndex = -1;
        private int previousNumberOfColumns = -1;

        private GameObject currentBackground;
        private GameObject frameBase;
        private Transform blocksContainer;
        /// <summary>
        /// The local position is captured in Start, and Update adds the model's offsets to this
        /// base each frame, so the offsets never accumulate.
        /// </summary>
        private Vector3 offset;
        private ISimulation simulation;
        /// <summary>
        /// SoftDestroyChildren sets this flag and OnInitialize clears it; while it is true, Update
        /// does nothing.
        /// </summary>
        private bool hasSoftDestroyedChildren;

        private float shiftSeparatorYPosition;
        private float targetLatticePosition = -0.3f;

        private ParticleContainerView particles;

        private Transform countdown;
        private int countdownTick;
        private int currentShotInSequence;

        private string targetLayerName;
        /// <summary>
        /// Counts the seconds left before the ship's sorting layer is reapplied; scanCount sets how
        /// long the wait after that is.
        /// </summary>
        private float scanForBadLayers;
        private int scanCount;
        private GameObject shipGameObject;

        private Color solidBackgroundColor = Color.black;
        /// <summary>
        /// Setting a different colour tints the background's child sprite named Background at once
        /// if a background exists; otherwise UpdateBackground applies the stored colour when it
        /// builds one. Assigning the same colour does nothing.
        /// </summary>
        public Color SolidBackgroundColor
        {
            get { return solidBackgroundColor; }
            set
            {
                if (solidBackgroundColor != value)
                {
                    solidBackgroundColor = value;
                    if (currentBackground != null)
                    {
                        var bg = currentBackground.transform.FindChild("Background").gameObject.GetComponent<SpriteRenderer>();
                        bg.color = value;
                    }
                }
            }
        }

        private int backgroundGeneration = 1;

        /// <summary>
        /// Switches the simulation this board listens to, unhooking the old PatternComplete handler
        /// first so the board never gets the event twice. The argument must not be null, because
        /// the handler is attached to it directly.
        /// </summary>
        public void SetSimulation(ISimulation simulation)
        {
            if (this.simulation != null)
            {
                this.simulation.PatternComplete -= OnPatternComplete;
            }

            this.simulation = simulation;
            this.simulation.PatternComplete += OnPatternComplete;

            // The frame, layer name and layer scan are set up only once the board model is
            // present, and targetLayerName is assigned nowhere else; slot 0, for example, gives
            // the layer Blocks1.
            if (this.simulation != null && DataContext != null)
            {
                SetFrameIndex();

                targetLayerName = "Blocks" + (this.simulation.Slot + 1);
                // Restarts the layer backoff, so the ship is re-sorted about one second from now.
                scanForBadLayers = 1;
                scanCount = 1;
                RefreshLayers();
            }
        }

        public void Start()
        {
            offset = transform.localPosition;
        }

        public void Update()
        {
            if (hasSoftDestroyedChildren) return;

            // Confetti is a one-shot request: the flag is cleared right after firing, so it fires
            // on a single frame.
            if (DataContext.EmitConfettiFromTop)
            {
                ConfettiMachine.FireConfettiFromTop();
                DataContext.EmitConfettiFromTop = false;
            }

            // The Y offset is negated, so a positive YOffset moves the board down along Unity's
            // upward Y axis; both offsets are scaled from game units by GameToScreenRatio.
            transform.localPosition = offset + new Vector3(DataContext.XOffset, -DataContext.YOffset, 0) * Constants.GameToScreenRatio;

            // Drains the queue from its end, so markers queued together are created last-first,
            // and removing the final item never shifts the rest of the list.
            while (DataContext.MarkersToAdd.Count > 0)
            {
                var newMarker = DataContext.MarkersToAdd[DataContext.MarkersToAdd.Count - 1];
                DataContext.MarkersToAdd.RemoveAt(DataContext.MarkersToAdd.Count - 1);

                GameObject markerObject;
                if (newMarker.IsLattice)
                {
                    markerObject = ViewFactory.Create<RowMarker, LatticeView>(newMarker, LatticePrefab, blocksContainer);
                }
                else if (newMarker.IsRowShift)
                {
                    markerObject = ViewFactory.Create<RowMarker, RowShiftView>(newMarker, RowShiftPrefab, blocksContainer);
                }
                else
                {
                    markerObject = ViewFactory.Create<RowMarker, RowMarkerView>(newMarker, RowMarkerPrefab, blocksContainer);
                }
                // Markers build the slot's layer name straight from the simulation instead of
                // using targetLayerName.
                GameObjectPlus.SetSortLayerRecursively(markerObject, "Blocks" + (this.simulation.Slot + 1), true);
            }

            // PopNewBoardPiecesAdded returning null ends the loop; pieces that are already dead
            // get no view.
            for (var boardPiece = DataContext.PopNewBoardPiecesAdded(); boardPiece != null; boardPiece = DataContext.PopNewBoardPiecesAdded())
            {
                GameObject newObject = null;

                if (!boardPiece.IsAlive) continue;

                if (boardPiece.PieceType == Common.Models.BoardPieces.PieceType.Block)
                {
                    var block = boardPiece as IBlock;
                    newObject = ViewFactory.CreateFromPool<IBlock, BlockView>(block, BlockPrefab, ViewType.Block, blocksContainer);
                    var blockView = newObject.GetComponent<BlockView>();
                    // The pooled block view gets the simulation passed to it explicitly.
                    blockView.SetSimulation(this.simulation);
                }
                else if (boardPiece.PieceType == Common.Models.BoardPieces.PieceType.Ship)
                {
                    newObject = ViewFactory.CreateFromPool<Common.Models.BoardPieces.IShip, ShipView>((Common.Models.BoardPieces.IShip)boardPiece, ShipPrefab, ViewType.Ship, blocksContainer);

                    newObject.GetComponent<ShipView>().SetSimulation(this.simulation);
                    // The ship is kept so the layer backoff at the end of Update can re-sort it
                    // later.
                    shipGameObject = newObject;

                    // Each ship also gets a second pooled view, the guide, bound to the same ship
                    // model.
                    var guide = ViewFactory.CreateFromPool<Common.Models.BoardPieces.IShip, ShipGuideView>((Common.Models.BoardPieces.IShip)boardPiece, ShipGuidePrefab, ViewType.ShipGuide, blocksContainer);

                    // A new ship restarts the layer backoff at one second.
                    scanForBadLayers = 1;
                    scanCount = 1;

                    guide.GetComponent<ShipGuideView>().SetSimulation(this.simulation);
                }
                else if (boardPiece.PieceType == Common.Models.BoardPieces.PieceType.Missile || boardPiece.PieceType == Common.Models.BoardPieces.PieceType.Dud)
                {
                    newObject = ViewFactory.CreateFromPool<Common.Models.BoardPieces.IMissile, MissileView>((Common.Models.BoardPieces.IMissile)boardPiece, MissilePrefab, ViewType.Missile, blocksContainer);
                }

                GameObjectPlus.SetSortLayerRecursively(newObject, targetLayerName, true);
            }

            // A change in either value needs a different frame; SetFrameIndex records both, so
            // this fires once per change.
            if (DataContext.CharacterIndex != previousCharacterIndex || DataContext.NumberOfColumns != previousNumberOfColumns)
            {
                SetFrameIndex();
            }

            if (DataContext.BlockShotAtLastFrame != null && DataContext.ShouldDisplayShotParticles && !GameView.IsPaused)
            {
                // Finds the board centre in cells so particles can be placed relative to the
                // middle of the board; with 5 columns, for example, the X centre is (5 - 1) / 2 =
                // 2.
                var boardYCenter = (DataContext.NumberOfRows - 1) / 2;
                var boardXCenter = (DataContext.NumberOfColumns - 1) / 2;
                // The glow colour comes from the mask that GetNextMissileColorMask returns for the
                // shot block.
                var outlineMask = Common.Models.BoardPieces.MissileColorConverter.GetNextMissileColorMask(
                    DataContext.BlockShotAtLastFrame, 255);
                var color = ColorFactory.BlockTypeMaskToColor(outlineMask, .5f);

                // The scale lambda shrinks faster particles: a magnitude of 0 gives 1.25 and one
                // of 0.85 gives 0.5. The emit count grows as the shot block's Y gets smaller: Y =
                // 2 gives (12.5 - 2) * 5 = 52.5, truncated to 52 particles. They start in a band
                // 0.5 wide around the block's column and running from its Y to 12.5, offset by the
                // board centre.
                float fastestSpeed = .85f;
                float fastedSpeedSquareRoot = Mathf.Sqrt(fastestSpeed);
                ParticleDescription description = new ParticleDescription(ParticleName.Glow, true)
                    .RunFor(.55f)
                    .WithStartingOpacity(.8f)
                    .WithStartingColor(color.r, color.g, color.b)
                    .Emit((int)((12.5f - DataContext.BlockShotAtLastFrame.Y) * 5))
                    .FadeOut(.55f)
                    .ScaleWithVelocity(magnitude => .5f + .75f * (1f - (Mathf.Sqrt(magnitude) / fastedSpeedSquareRoot)))
                    .StartingSpeedUsingTheta(0f, 360f, .15f, fastestSpeed)
                    .WithFriction(.005f)
                    .StartingBetween(DataContext.BlockShotAtLastFrame.X - .25f - boardXCenter,
                                       DataContext.BlockShotAtLastFrame.Y - boardYCenter,
                                       DataContext.BlockShotAtLastFrame.X + .25f - boardXCenter,
                                       (12.5f) - boardYCenter);
                // When the returned mask is not 255 and covers more than one colour, each particle
                // takes a random colour from that mask instead of the single tint.
                if (outlineMask != 255 && !Common.Models.BoardPieces.BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(outlineMask))
                {
                    description.WithRandomStartingColor(outlineMask);
                }

                particles.AddParticle(description);
            }

            // Update the countdown timer
            if (simulation.SimulationState == Bellalin.Common.Models.Simulations.SimulationState.Respawning && simulation.ShowCountdown)
            {
                // The text is rebuilt only when SecondsTillRespawn changes: positive values show
                // the localized countdown with the number, and zero or below shows Go.
                if (countdownTick != simulation.SecondsTillRespawn)
                {
                    countdownTick = simulation.SecondsTillRespawn;
                    countdown.GetComponent<TextMeshPro>().text = countdownTick > 0 ? Strings.Localize(StringId.Countdown, countdownTick) : Strings.Localize(StringId.Go);
                }
                if (!countdown.gameObject.activeSelf) countdown.gameObject.SetActive(true);
            }
            else if (countdown.gameObject.activeSelf)
            {
                countdown.gameObject.SetActive(false);
            }


            // Backoff for reapplying the ship's sorting layer. After a reset (scanCount 1, one
            // second), the waits become 2³ = 8, then 3³ = 27, then 4³ = 64 seconds. The timer
            // keeps running down while there is no ship, so the first reapply happens on the first
            // frame a ship exists once it has expired.
            scanForBadLayers -= Time.deltaTime;
            if (scanForBadLayers <= 0 && shipGameObject != null)
            {
                scanCount++;
                scanForBadLayers = scanCount * scanCount * scanCount;

                GameObjectPlus.SetSortLayerRecursively(shipGameObject, targetLayerName, true);
            }
        }

        /// <summary>
        /// Reapplies the slot layer to the ship and all its descendants; if no ship exists yet,
        /// there is nothing to do.
        /// </summary>
        private void RefreshLayers()
        {
            if (shipGameObject != null)
            {
                GameObjectPlus.SetSortLayerRecursively(shipGameObject, targetLayerName, true);
            }
        }

        /// <summary>
        /// Releases every child view through SoftDestroy, once only; later calls return at once
        /// until OnInitialize clears the flag.
        /// </summary>
        public override void SoftDestroyChildren()
        {
            if (hasSoftDestroyedChildren)
            {
                return;
            }

            // Walks the children from the last index down, so the remaining indices stay valid if
            // a SoftDestroy detaches its child. Each child is checked as a block, then a ship,
            // then a missile view, and only the first match is soft-destroyed.
            var childrenToCheck = blocksContainer.childCount;
            for (int i = childrenToCheck - 1; i >= 0; i--)
            {
                var blockChild = blocksContainer.GetChild(i).GetComponent<ViewBase<IBlock>>();
                if (blockChild != null)
                {
                    blockChild.SoftDestroy();
                    continue;
                }

                var shipChild = blocksContainer.GetChild(i).GetComponent<ViewBase<Common.Models.BoardPieces.IShip>>();
                if (shipChild != null)
                {
                    shipChild.SoftDestroy();
                    continue;
                }

                var missileChild = blocksContainer.GetChild(i).GetComponent<ViewBase<Common.Models.BoardPieces.IMissile>>();
                if (missileChild != null)
                {
                    missileChild.SoftDestroy();
                    continue;
                }
            }

            // The particle containers are released after the board pieces.
            var boardParticleContainer = gameObject.transform.FindChild("BoardParticleContainer").gameObject;
            var boardParticleContainerView = boardParticleContainer.GetComponent<BoardParticleContainerView>();
            boardParticleContainerView.SoftDestroy();
            particles.SoftDestroyChildren();

            // Block views that sit directly under the board, outside BlocksContainer, are released
            // too.
            var childrenToCheckTotal = transform.childCount;
            for (int i = childrenToCheckTotal - 1; i >= 0; i--)
            {
                var child = transform.GetChild(i).GetComponent<ViewBase<IBlock>>();
                if (child != null)
                {
                    child.SoftDestroy();
                }
            }

            // Unhooking the handler keeps a released board from reacting to later PatternComplete
            // events. Because simulation becomes null, SetSimulation must be called again before
            // Update resumes.
            if (simulation != null)
            {
                simulation.PatternComplete -= OnPatternComplete;
            }
            
            simulation = null;
            hasSoftDestroyedChildren = true;
        }

        /// <summary>
        /// Finds the named child objects, binds the particle container and alignment helpers to the
        /// board model, and sizes the shadow and target marker for the column count.
        /// </summary>
        protected override void OnInitialize()
        {
            var boardParticleContainer = gameObject.transform.FindChild("BoardParticleContainer").gameObject;
            var boardParticleContainerView = boardParticleContainer.GetComponent<BoardParticleContainerView>();
            boardParticleContainerView.Initialize(DataContext.ParticleContainer);

            // frameBase must be found before SetFrameIndex below, because UpdateBackground parents
            // a new background under it.
            frameBase = gameObject.transform.FindChild("Frame").gameObject;

            particles = transform.FindChild("ParticleContainer").transform.GetComponent<ParticleContainerView>();

            if (simulation != null && DataContext != null)
            {
                SetFrameIndex();
            }

            blocksContainer = transform.FindChild("BlocksContainer");

            // BroadcastMessage calls Initialize, with the model as its argument, on every
            // component of this object and its descendants that defines it.
            BroadcastMessage("Initialize", DataContext);

            // Direct children that carry alignment or stretch helpers are also initialized
            // explicitly with the board model.
            for (int i = 0; i < transform.childCount; i++)
            {
                var leftAligned = transform.GetChild(i).GetComponent<LeftAligned>();
                if (leftAligned != null)
                {
                    leftAligned.Initialize(DataContext);
                }

                var rightAligned = transform.GetChild(i).GetComponent<RightAligned>();
                if (rightAligned != null)
                {
                    rightAligned.Initialize(DataContext);
                }

                var stretchToFill = transform.GetChild(i).GetComponent<StretchToFill>();
                if (stretchToFill != null)
                {
                    stretchToFill.Initialize(DataContext);
                }
            }

            hasSoftDestroyedChildren = false;

            shiftSeparatorYPosition = 0;

            // Five-column boards use the first shadow sprite, and every other column count uses
            // the second.
            transform.FindChild("Shadow").GetComponent<SpriteRenderer>().sprite = (DataContext.NumberOfColumns == 5)
                ? Atlases.Instance.BoardShadows[0]
                : Atlases.Instance.BoardShadows[1];

            countdown = transform.FindChild("Countdown");
            countdown.gameObject.SetActive(false);

            var targets = transform.FindChild("Block Targets");
            var newPos = targets.localPosition;
            // Subtracting -1.2 places the targets 1.2 units above the blocks container; a
            // container at y -3, for example, puts them at y -1.8.
            newPos.y = blocksContainer.transform.localPosition.y - -1.2f;
            targets.transform.localPosition = newPos;
        }

        /// <summary>
        /// Records the character index and column count that Update compares against, then rebuilds
        /// the background for them.
        /// </summary>
        private void SetFrameIndex()
        {
            ++backgroundGeneration;
            previousNumberOfColumns = DataContext.NumberOfColumns;
            previousCharacterIndex = DataContext.CharacterIndex;
            UpdateBackground();
        }

        /// <summary>
        /// The background object is created only once, under frameBase at its local origin
        /// (localPos is still zero whenever no background existed), and later calls reuse it. Each
        /// call asks the factory to load art for the recorded column count, character index and
        /// simulation asynchronously. It then shows the background and reapplies the solid colour.
        /// </summary>
        private void UpdateBackground()
        {
            var localPos = Vector3.zero;
            if (null != currentBackground)
            {
                localPos = currentBackground.transform.localPosition;
            }

            var newBackground = currentBackground;
            if (currentBackground == null)
            {
                newBackground = BoardBackgroundFactory.Instance.CreateNewBoard();
                newBackground.transform.SetParent(frameBase.transform, false);
                newBackground.transform.localPosition = localPos;
                currentBackground = newBackground;
            }
            
            BoardBackgroundFactory.Instance.LoadBackgroundAsync(newBackground, previousNumberOfColumns, previousCharacterIndex, simulation);

            currentBackground.SetActive(true);

            var bg = currentBackground.transform.FindChild("Background").gameObject.GetComponent<SpriteRenderer>();
            bg.color = solidBackgroundColor;
        }
        /// <summary>
        /// Maps columns 1 to 6 onto the matching chain-link view type; any other value throws
        /// ArgumentException.
        /// </summary>
        private ViewType GetChainViewType(int column)
        {
            switch (column)
            {
                case 1:
                    return ViewType.ChainLink1;
                case 2:
                    return ViewType.ChainLink2;
                case 3:
                    return ViewType.ChainLink3;
                case 4:
                    return ViewType.ChainLink4;
                case 5:
                    return ViewType.ChainLink5;
                case 6:
                    return ViewType.ChainLink6;
                default:
                    throw new ArgumentException("Value of column in BoardView.GetChainViewType is not in the valid range of 1-6");
            }
        }

        /// <summary>
        /// When a pattern completes, emits a line of glow particles at a fixed y of -4.6. There are
        /// 12 per column, spread over ±0.3 per column around the board's world x, so a 5-column
        /// board gives 60 particles across ±1.5. The colour comes from the shot block as in Update,
        /// and nothing is emitted while paused or when the model turns shot particles off.
        /// </summary>
        void OnPatternComplete(object sender, EventArgs eventArgs)
        {
            if (DataContext.ShouldDisplayShotParticles && !GameView.IsPaused)
            {
                var outlineMask = Common.Models.BoardPieces.MissileColorConverter.GetNextMissileColorMask(
                                    DataContext.BlockShotAtLastFrame, 255);
                var color = ColorFactory.BlockTypeMaskToColor(outlineMask, .5f);

                float width = DataContext.NumberOfColumns * .3f;
                int numParticles = DataContext.NumberOfColumns * 12;
                float minSpeed = 0f;
                float maxSpeed = 3f;

                var azureSonicDescription = new ParticleDescription(ParticleName.Glow, false);
                azureSonicDescription
                    .Emit(numParticles)
                    .RunFor(.8f)
                    .FadeOut(.7f)
                    .WithFriction(0.025f)
                    .WithStartingOpacity(.6f)
                    .WithStartingColor(color.r, color.g, color.b)
                    .ScaleBetween(0.4f, 1.2f)
                    .StartingSpeedsBetween(0f, 0f, minSpeed, maxSpeed)
                    .StartingBetween(transform.position.x - width, -4.6f, transform.position.x + width, -4.6f)
                    .AtZ(-.25f);

                particles.AddParticle(azureSonicDescription);
            }
        }
    }
}
