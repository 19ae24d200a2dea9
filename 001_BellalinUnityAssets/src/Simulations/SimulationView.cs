/*
 * A Unity component that mirrors one ISimulation (its DataContext) onto a "Board" child object
 * each frame and turns touch or mouse contact on that board into column inputs. OnInitialize finds
 * the child views by name, initializes them, and runs the per-frame updates once so the first
 * frame is already correct. Update then refreshes position, opacity, labels, score text,
 * background color, touch handling and column line visibility in that order. Most steps cache the
 * last value they applied in a field and touch Unity objects only when it changes. Once the
 * simulation is no longer active, children are soft-destroyed, the object is destroyed, and
 * hasSoftDestroyedChildren turns later Update calls into no-ops.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Boards;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using System;
using TMPro;
using UnityEngine;
using GameObjectPlus = Bellalin.Unity.Assets.GameObjectPlus;

namespace Bellalin.Unity.Assets.Simulations
{
    /// <summary>
    /// Bound to a single simulation through DataContext, which ViewBase supplies before
    /// OnInitialize runs.
    /// </summary>
    public class SimulationView : ViewBase<ISimulation>
    {
        public GameObject BoardColumnPrefab;

        /// <summary>
        /// Opacity starts at 1, so the first UpdateOpacity pushes a value only when the simulation
        /// is not fully opaque.
        /// </summary>
        public SimulationView()
        {
            previousNumberOfColumns = 5;
            opacity = 1;
        }

        /// <summary>
        /// Only the x component is used; UpdatePosition takes y and z from the simulation.
        /// </summary>
        public Vector3 Position { get; set; }

        private GameObject boardGameObject;
        private BoardView boardView;
        private TextMeshPro playerScoreText;
        private TextMeshPro playerScoreDefeatedText;
        /// <summary>
        /// Null until the first score render, which forces that render to happen.
        /// </summary>
        private int? previousPlayerScore;
        private ContentString? previousAdditionalStatText;
        private int previousNumberOfColumns;
        private float opacity;
        private byte previousGuideColorMask;
        private GameObject columnContainer;
        private StatType? statToShow;
        private bool isShowingStat;
        private GameObject backgroundVerticalLines5;
        private GameObject backgroundVerticalLines7;
        /// <summary>
        /// Filled once, from whichever line set matches the board's column count at the first state
        /// change.
        /// </summary>
        private Renderer[] activeVerticalLineRenderers;
        private SimulationState lastSimStateForVerticalLinesCheck;
        private bool isUsingVerticalLines;
        private int scoresToWin;
        /// <summary>
        /// OnInitialize sets this to -1, which cannot match a count of zero or more, so the first
        /// background check always recolors.
        /// </summary>
        private int previousBlocksShotInSequence;
        /// <summary>
        /// Seven slots named Column1 to Column7; a 5-column board lights only slots 1 to 5.
        /// </summary>
        private GameObject[] columnHighlights;
        private bool hasSoftDestroyedChildren;
        private bool isDefeated;
        private Transform playerScoreMask;
        private RequiredRowGuideView requiredRowGuideView;
        

        public void Update()
        {
            // After a soft destroy, all per-frame work stops while the Destroy call takes effect.
            if (hasSoftDestroyedChildren)
            {
                return;
            }

            // An inactive simulation tears down its child views first and then removes this whole
            // object.
            if (!DataContext.IsActive)
            {
                SoftDestroyChildren();
                Destroy(gameObject);
                return;
            }

            UpdatePosition();
            UpdateOpacity();
            UpdateLabels();
            UpdatePlayerScore();
            SetBoardBackgroundColor();
            DetectBoardTouches();
            UpdateVerticalBackgroundLines();
        }
        
        public override void SoftDestroyChildren()
        {
            // The flag makes repeated calls harmless, whether they come from Update or from
            // outside.
            if (hasSoftDestroyedChildren)
            {
                return;
            }

            requiredRowGuideView.SoftDestroyChildren();
            boardGameObject.GetComponent<BoardView>().SoftDestroyChildren();
            hasSoftDestroyedChildren = true;
        }

        private Transform disconnectGameObject;

        protected override void OnInitialize()
        {
            LayoutManager.Instance.ResetCamera();
            boardGameObject = gameObject.transform.FindChild("Board").gameObject;
            boardView = boardGameObject.GetComponent<BoardView>();
            // The board view must be initialized before the row guide view is read from it and
            // initialized.
            boardView.Initialize(DataContext.Board);
            boardView.SetSimulation(DataContext);
            requiredRowGuideView = boardView.GetComponent<RequiredRowGuideView>();
            requiredRowGuideView.Initialize(DataContext.RowGuide);
            columnContainer = boardGameObject.transform.FindChild("ColumnContainer").gameObject;
            var blocksContainerTransform = boardGameObject.transform.FindChild("BlocksContainer");
            var voiceState = blocksContainerTransform.GetComponent<VoiceStateView>();
            // The `as` cast passes null when the simulation does not implement IPlayerHost.
            voiceState.Initialize(DataContext as IPlayerHost);
            playerScoreText = boardGameObject.transform.FindChild("PlayerScore").FindChild("Normal").gameObject.GetComponent<TextMeshPro>();
            playerScoreDefeatedText = boardGameObject.transform.FindChild("PlayerScore").FindChild("Defeated").gameObject.GetComponent<TextMeshPro>();
            playerScoreMask = boardGameObject.transform.FindChild("PlayerScore").FindChild("Mask");
            // Starting as shown lets the first UpdatePlayerScore hide the labels if there is
            // nothing to show.
            isShowingStat = true;

            disconnectGameObject = boardGameObject.transform.FindChild("ControllerDisconnected");
            disconnectGameObject.FindChild("Alert").GetComponent<TextMeshPro>().text = Strings.Localize(StringId.ControllerDisconnected, DataContext.Player.Name);
            
            // All is the mask used when there is no ship guide, so without a guide only the
            // blocks-shot count triggers the first recolor.
            previousGuideColorMask = (byte)GuideColorMask.All;
            previousPlayerScore = null;
            previousAdditionalStatText = null;
            
            backgroundVerticalLines5 = boardGameObject.transform.FindChild("ColumnLines5").gameObject;
            backgroundVerticalLines7 = boardGameObject.transform.FindChild("ColumnLines7").gameObject;
            lastSimStateForVerticalLinesCheck = SimulationState.None;
            isUsingVerticalLines = false;
            previousBlocksShotInSequence = -1;

            hasSoftDestroyedChildren = false;
            // The array is sized for the largest board; children are looked up as "Column1"
            // through "Column7".
            columnHighlights = new GameObject[7];
            var columnHighlightsArrayTransform = boardGameObject.transform.FindChild("ColumnHighlights").transform;
            for (int i = 0; i < columnHighlights.Length; i++)
            {
                columnHighlights[i] = columnHighlightsArrayTransform.FindChild("Column" + (i + 1)).gameObject;
            }
            

            // Lets every component on this object and its children run its own Initialize with the
            // same simulation.
            BroadcastMessage("Initialize", DataContext);

            UpdateOpacity();
            UpdatePosition();
            UpdateLabels();
            UpdatePlayerScore();
            // Columns are rebuilt only when the container's child count differs from the cached
            // count, which the constructor sets to 5.
            if (columnContainer.transform.childCount != previousNumberOfColumns)
            {
                UpdateBoardColumns();
            }

            // Sort layer names are 1-based, so slot 0 uses "Player1", and its score mask uses
            // "GuideMask1".
            GameObjectPlus.SetSortLayerRecursively(gameObject, "Player" + (DataContext.Slot + 1), false);
            GameObjectPlus.SetSortLayerRecursively(playerScoreMask.gameObject, "GuideMask" + (DataContext.Slot + 1), true);
        }

        private void UpdateVerticalBackgroundLines()
        {
            // Work runs only on a state change, not every frame.
            if (DataContext.SimulationState != lastSimStateForVerticalLinesCheck)
            {
                lastSimStateForVerticalLinesCheck = DataContext.SimulationState;

                // Lines appear only for a touch or mouse controller, and only while the simulation
                // is Playing.
                isUsingVerticalLines = (DataContext.Player.LocalController.Id == ControllerId.TouchOrMouse && DataContext.SimulationState == SimulationState.Playing);
                // Any column count other than 5 uses the 7-column line set.
                if (DataContext.Board.NumberOfColumns == 5)
                {
                    backgroundVerticalLines5.SetActive(isUsingVerticalLines);
                    backgroundVerticalLines7.SetActive(false);
                }
                else
                {
                    backgroundVerticalLines5.SetActive(false);
                    backgroundVerticalLines7.SetActive(isUsingVerticalLines);
                }

                // Collected only once; later state changes reuse these renderers even if the
                // active set would differ.
                if (activeVerticalLineRenderers == null)
                {
                    GameObject activeGameObject = DataContext.Board.NumberOfColumns == 5 ? backgroundVerticalLines5 : backgroundVerticalLines7;
                    Transform transform = activeGameObject.transform;
                    activeVerticalLineRenderers = new Renderer[transform.childCount];
                    for (int i = 0; i < activeVerticalLineRenderers.Length; i++)
                    {
                        activeVerticalLineRenderers[i] = transform.GetChild(i).gameObject.GetComponent<Renderer>();
                    }
                }
            }
        }

        private void DetectBoardTouches()
        {
            // No touch input is handled outside Playing, while paused, or just after a pause.
            if (DataContext.SimulationState != SimulationState.Playing || DataContext.IsPaused || DataContext.HasRecentlyPaused())
            {
                return;
            }

            var localController = DataContext.Player.LocalController;
            
            var touchController = TouchController.Instance;
            // Touches count only if this player's controller is the touch controller itself or the
            // controller linked to it.
            var isControllerOnThisSimulation = localController.Equals(TouchController.Instance) || (touchController.LinkedController != null && touchController.LinkedController.Equals(localController));
            if (!isControllerOnThisSimulation)
            {
                return;
            }

            Rect activeBoardRect;
            Rect activeBoardPotentialHitRect;
            
            const float BOARD_GIRTH = 0.6f;
            // Each cell is 0.6 units, so 7 columns give a width of 4.2 and 12 rows a height of
            // 7.2.
            float width = DataContext.Board.NumberOfColumns * BOARD_GIRTH * 100f / 100f;
            float height = DataContext.Board.NumberOfRows * BOARD_GIRTH * 100f / 100f;

            // Half sizes center the rectangle on the board's origin, for example from -2.1 to 2.1
            // horizontally.
            float xOffset = width / 2f;
            float yOffset = height / 2f;

            // Both branches build the same centered rectangle and use it as the hit rectangle too.
            switch (DataContext.Board.NumberOfColumns)
            {
                case 5:
                    activeBoardRect = new Rect(-xOffset, -yOffset, width, height);
                    activeBoardPotentialHitRect = activeBoardRect;
                    break;
                case 7:
                default:
                    activeBoardRect = new Rect(-xOffset, -yOffset, width, height);
                    activeBoardPotentialHitRect =  activeBoardRect;
                    break;
            }
            
            // Touch positions are taken relative to this view's local position, so the
            // zero-centered rectangle covers this board.
            Vector2 ourTransform = transform.localPosition;

            int highlightIndex = -1;
            foreach (var pointOfContact in touchController.PointsOfCurrentContact)
            {
                Vector2 touchPointRelativeToActiveBoardCenterAspectRatioAgnostic = pointOfContact.Position - ourTransform;
                if (activeBoardPotentialHitRect.Contains(touchPointRelativeToActiveBoardCenterAspectRatioAgnostic))
                {
                    // Example: 7 columns, xMin -2.1, touch x 0.3 gives (2.4 / 4.2) * 7 = 4.0,
                    // which is column 4; the clamp keeps results in 0 to N-1.
                    int column = (int)(DataContext.Board.NumberOfColumns * ((touchPointRelativeToActiveBoardCenterAspectRatioAgnostic.x - activeBoardRect.xMin) / activeBoardRect.width));
                    column = Mathf.Clamp(column, 0, DataContext.Board.NumberOfColumns - 1);

                    int entryRow = (int)(DataContext.Board.NumberOfRows * ((touchPointRelativeToActiveBoardCenterAspectRatioAgnostic.y - activeBoardRect.yMin) / activeBoardRect.height));
                    // Flips the row so 0 is the top. Example: 12 rows, yMin -3.6, y 3.5 gives
                    // 11.83, truncated to 11, then 12 - 11 - 1 = 0.
                    entryRow = Mathf.Clamp((DataContext.Board.NumberOfRows - entryRow - 1), 0, DataContext.Board.NumberOfRows - 1);

                    float columnOffset = DataContext.GetLowestRowOfColumnThatCanBeTouched(column);

                    // A touch counts only when its row index is at or past the column's touchable
                    // limit.
                    if (entryRow >= columnOffset)
                    {
                        // Column indices map directly onto the seven highlights for 7 columns, but
                        // shift by one on 5-column boards, so column 0 lights Column2.
                        highlightIndex = column + (DataContext.Board.NumberOfColumns == 7 ? 0 : 1);
                    }
                }
            }

            // When no point qualifies, the index stays -1 and every highlight is turned off.
            for (int i = 0; i < columnHighlights.Length; i++)
            {
                columnHighlights[i].SetActive(i == highlightIndex);
            }

            // The same hit test runs over the last-contact points; the first one that qualifies
            // sends a single column input and ends the loop.
            foreach (Vector2 pointOfContact in touchController.PointsOfLastContact)
            {
                Vector2 touchPointRelativeToActiveBoardCenterAspectRatioAgnostic = pointOfContact - ourTransform;
                if (activeBoardPotentialHitRect.Contains(touchPointRelativeToActiveBoardCenterAspectRatioAgnostic))
                {
                    int column = (int)(DataContext.Board.NumberOfColumns * ((touchPointRelativeToActiveBoardCenterAspectRatioAgnostic.x - activeBoardRect.xMin) / activeBoardRect.width));
                    column = Mathf.Clamp(column, 0, DataContext.Board.NumberOfColumns - 1);

                    int entryRow = (int)(DataContext.Board.NumberOfRows * ((touchPointRelativeToActiveBoardCenterAspectRatioAgnostic.y - activeBoardRect.yMin) / activeBoardRect.height));
                    entryRow = Mathf.Clamp((DataContext.Board.NumberOfRows - entryRow - 1), 0, DataContext.Board.NumberOfRows - 1);

                    float columnOffset = DataContext.GetLowestRowOfColumnThatCanBeTouched(column);

                    if (entryRow >= columnOffset)
                    {
                        ClickOnColumn(column);
                        break;
                    }
                }
            }
        }

        private void SetBoardBackgroundColor()
        {
            // Without a ship guide the mask falls back to All.
            byte guideColorMask = DataContext.Ship != null && DataContext.Ship.ShipGuide != null ? DataContext.Ship.ShipGuide.GuideColorMask : (byte)GuideColorMask.All;
            // Recolors when the mask changes, when the blocks-shot count changes, or every frame
            // while the mask is neither All nor exactly one color.
            if (guideColorMask != previousGuideColorMask ||
                (guideColorMask != (byte) GuideColorMask.All && !Common.Models.BoardPieces.BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(guideColorMask) || DataContext.CurrentBlocksShotInSequence != previousBlocksShotInSequence))
            {
                // With no ship guide, opacity is 0, so the blended color carries no guide tint.
                float guideColorOpacity = DataContext.Ship != null && DataContext.Ship.ShipGuide != null ? DataContext.Ship.ShipGuide.Opacity : 0f;
                Color colorToUse = ColorFactory.BlockTypeMaskToColor(guideColorMask, guideColorOpacity);

                previousGuideColorMask = guideColorMask;
                previousBlocksShotInSequence = DataContext.CurrentBlocksShotInSequence;
                // 0 shots gives black, 1 blends 20% toward the guide color and 2 blends 60%; any
                // other count leaves the background unchanged.
                switch (DataContext.CurrentBlocksShotInSequence)
                {
                    case 0:
                        boardView.SolidBackgroundColor = Color.black;
                        break;
                    case 1:
                        boardView.SolidBackgroundColor = Color.Lerp(Color.black, colorToUse, .2f);
                        break;
                    case 2:
                        boardView.SolidBackgroundColor = Color.Lerp(Color.black, colorToUse, .6f);
                        break;
                }

                // Touch column lines take the full guide color, not the blended background.
                if (isUsingVerticalLines && activeVerticalLineRenderers != null)
                {
                    for (int i = 0; i < activeVerticalLineRenderers.Length; i++)
                    {
                        if (activeVerticalLineRenderers[i] != null)
                        {
                            activeVerticalLineRenderers[i].material.color = colorToUse;
                        }
                    }
                }
            }
        }

        private void UpdateBoardColumns()
        {
        }
        private void ClickOnColumn(int column)
        {
            // Only local players feed touch input into the controller.
            if (DataContext.Player.PlayerType == PlayerType.Local)
            {
                // Column is encoded as a bit above bit 15: column 0 sets 0x10000, column 6 sets
                // 0x400000.
                TouchController.Instance.AddInput(DataContext.Player.LocalController, (ActionType)(0x10000L << column));
            }
        }

        private void UpdatePosition()
        {
            // Simulation Y grows downward on screen, so it is negated and scaled; Z is negated so
            // larger values move the view toward the camera.
            transform.localPosition = new Vector3(Position.x, -DataContext.Y * Constants.GameToScreenRatio, -DataContext.Z);
        }

        private void UpdateOpacity()
        {
            // The tolerance avoids re-applying opacity on tiny float differences.
            if (Math.Abs(opacity - DataContext.Opacity) > Constants.FloatEqualityDelta)
            {
                opacity = DataContext.Opacity;
                GameObjectPlus.SetOpacity(DataContext.Opacity);
            }
        }

        private void UpdateLabels()
        {
            // Shows the disconnect alert only while the player's controller is reported
            // disconnected.
            disconnectGameObject.gameObject.SetActive(DataContext.Player.IsControllerDisconnected);
            // The board is hidden while the simulation state is None, even when ShowBoard is true.
            boardGameObject.SetActive(DataContext.ShowBoard && DataContext.SimulationState != SimulationState.None);
        }

        private void UpdatePlayerScore()
        {
            // The label hides when the current stat and the extra text are both null.
            if (DataContext.HideScore || (DataContext.StatToShow == null && DataContext.AdditionalStatText == null))
            {
                // isShowingStat makes the hide happen once instead of every frame.
                if (isShowingStat)
                {
                    playerScoreText.gameObject.SetActive(false);
                    playerScoreDefeatedText.gameObject.SetActive(false);
                    playerScoreMask.gameObject.SetActive(false);
                    isShowingStat = false;
                }
                return;
            }

            statToShow = DataContext.StatToShow;
            // When showing again, the normal or defeated label is chosen from the last known
            // defeat state.
            if (!isShowingStat)
            {
                playerScoreText.gameObject.SetActive(!isDefeated);
                playerScoreDefeatedText.gameObject.SetActive(isDefeated);
                playerScoreMask.gameObject.SetActive(true);
                isShowingStat = true;
            }

            // On the game-over screen the text stays frozen at its last value.
            if (DataContext.SimulationState == SimulationState.GameOverScreen)
            {
                return;
            }

            // -1 stands for "no stat" when only the extra text is shown.
            int playerScoreToUse = statToShow != null ? DataContext.Player.Stats.Get(statToShow.Value) : -1;

            // Redraws when the score, the extra text or the score target changes; a null previous
            // score forces the first draw.
            if (playerScoreToUse != previousPlayerScore || previousPlayerScore == null || !DataContext.AdditionalStatText.Equals(previousAdditionalStatText) || scoresToWin != DataContext.ScoreToWin)
            {
                previousAdditionalStatText = DataContext.AdditionalStatText;
                string scoreToDisplay;
                if (statToShow != null)
                {
                    if (DataContext.AdditionalStatText == null)
                    {
                        scoreToDisplay = Strings.Localize(DataContext.ScoreStringId, playerScoreToUse, DataContext.ScoreToWin);
                    }
                    else
                    {
                        // The extra text follows the score, separated by four spaces.
                        scoreToDisplay = Strings.Localize(DataContext.ScoreStringId, playerScoreToUse, DataContext.ScoreToWin) + "    " + Strings.Localize(DataContext.AdditionalStatText.Value);
                    }
                }
                else
                {
                    // This branch is reached only when the extra text is set, because the earlier
                    // return covers the case where both are null.
                    scoreToDisplay = Strings.Localize(DataContext.AdditionalStatText.Value);
                }

                playerScoreText.text = scoreToDisplay;
                playerScoreDefeatedText.text = scoreToDisplay;
                previousPlayerScore = playerScoreToUse;
                scoresToWin = DataContext.ScoreToWin;
            }

            // In PracticePuzzle, a defeat switches to the defeated label; in other modes the
            // normal label stays. The mask shows whenever either label is active.
            if (DataContext.SimulationState == SimulationState.Defeated)
            {
                isDefeated = true;
                playerScoreText.gameObject.SetActive(!isDefeated || DataContext.ModeType != ModeType.PracticePuzzle);
                playerScoreDefeatedText.gameObject.SetActive(isDefeated && DataContext.ModeType == ModeType.PracticePuzzle);
                playerScoreMask.gameObject.SetActive(playerScoreText.gameObject.activeSelf || playerScoreDefeatedText.gameObject.activeSelf);
            }
            else
            {
                // Outside defeat, the normal label is always the one shown.
                isDefeated = false;
                playerScoreText.gameObject.SetActive(!isDefeated);
                playerScoreDefeatedText.gameObject.SetActive(isDefeated);
                playerScoreMask.gameObject.SetActive(playerScoreText.gameObject.activeSelf || playerScoreDefeatedText.gameObject.activeSelf);
            }
        }
    }
}
