/*
 * Displays a simulation as a thumbnail by positioning it, showing a localized score for a chosen
 * stat, tracking opacity, and tearing itself down once the simulation becomes inactive.
 * OnInitialize binds the child "Board" view to the simulation, finds the board's "Score" text,
 * broadcasts Initialize to the hierarchy, then applies the first opacity, score and position.
 * Update repeats that sync every frame from DataContext. Last applied values are cached so the
 * text and opacity are only touched when something changes. When the simulation reports inactive,
 * children are soft-destroyed once, the object is destroyed, and the flag stops any further
 * updates.
 */
using System.Collections;

using UnityEngine;

using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Boards;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;

using TMPro;

namespace Bellalin.Unity.Assets.Simulations
{
    public class SimulationThumbnailView : ViewBase<ISimulation>
    {
        private GameObject boardGameObject;

        private float opacity = 1f;
        /// <summary>
        /// Set by SoftDestroyChildren; once true, Update and SoftDestroyChildren both return
        /// immediately.
        /// </summary>
        private bool hasSoftDestroyedChildren;

        private TextMeshPro playerScoreText;
        private bool scoreHidden;
        private bool isShowingStat;

        private StatType? statToShow;

        /// <summary>
        /// Nullable so the first comparison with an int score is always unequal, forcing the first
        /// render.
        /// </summary>
        private int? previousPlayerScore;
        private int scoresToWin;

        public StatType? StatToShow
        {
            get { return statToShow; }
            set { statToShow = value; }
        }

        public Vector3 Position
        {
            get;
            private set;
        }

        public void SetPosition(Vector3 position)
        {
            Position = position;
            UpdatePosition();
        }

        public void Update()
        {
            // After teardown nothing else runs, even while Destroy is still pending.
            if (hasSoftDestroyedChildren)
            {
                return;
            }

            if (!DataContext.IsActive)
            {
                // Children are soft-destroyed before the object itself is destroyed.
                SoftDestroyChildren();
                Destroy(gameObject);
                return;
            }

            UpdatePosition();
            UpdatePlayerScore();
            UpdateOpacity();

            var centerPosition = new Vector3(0f, 0f, -100f);
            const float scale = 2f;
            // Example with scale 2: slot 0 gives -3, slot 3 gives 3, spreading four slots
            // symmetrically around the centre.
            float playerCenterX = scale * (DataContext.Slot - 1.5f);
            Vector3 playerPosition = new Vector3(centerPosition.x + playerCenterX, 0) + centerPosition;
        }

        public override void SoftDestroyChildren()
        {
            if (hasSoftDestroyedChildren)
            {
                return;
            }

            boardGameObject.GetComponent<BoardThumbnailView>().SoftDestroyChildren();

            hasSoftDestroyedChildren = true;
        }

        protected override void OnInitialize()
        {
            LayoutManager.Instance.ResetCamera();
            // The hierarchy must contain a child named "Board" with a BoardThumbnailView, and
            // "Score" under it; otherwise these lookups fail.
            boardGameObject = gameObject.transform.FindChild("Board").gameObject;
            var boardView = boardGameObject.GetComponent<BoardThumbnailView>();
            boardView.Initialize(DataContext.Board);
            boardView.SetSimulation(DataContext);

            playerScoreText = boardGameObject.transform.FindChild("Score").gameObject.GetComponent<TextMeshPro>();
            isShowingStat = true;
            previousPlayerScore = null;
            hasSoftDestroyedChildren = false;

            // Sends Initialize with the simulation to this object and every descendant that
            // handles it.
            BroadcastMessage("Initialize", DataContext);
            UpdateOpacity();
            UpdatePlayerScore();
            UpdatePosition();
        }

        private void UpdatePlayerScore()
        {
            // A change in HideScore toggles the text and resets isShowingStat, so the checks below
            // start from the new visibility.
            if (DataContext.HideScore != scoreHidden)
            {
                scoreHidden = DataContext.HideScore;
                playerScoreText.gameObject.SetActive(!scoreHidden);
                isShowingStat = !scoreHidden;
            }

            if (scoreHidden)
            {
                return;
            }

            // With no stat selected the text is hidden but the cached score is kept.
            if (!StatToShow.HasValue)
            {
                if (isShowingStat)
                {
                    playerScoreText.gameObject.SetActive(false);
                    isShowingStat = false;
                }
                return;
            }

            if (!isShowingStat)
            {
                playerScoreText.gameObject.SetActive(true);
                isShowingStat = true;
            }

            int playerScore = DataContext.Player.Stats.Get(StatToShow.Value);
            // Re-localizes only when the score or the target changes; for example, score 3 with
            // ScoreToWin 5 is formatted once and reused until either value moves.
            if (playerScore != previousPlayerScore || scoresToWin != DataContext.ScoreToWin)
            {
                string scoreString = Strings.Localize(DataContext.ScoreStringId, playerScore,
                    DataContext.ScoreToWin);
                playerScoreText.text = scoreString;
                previousPlayerScore = playerScore;
                scoresToWin = DataContext.ScoreToWin;
            }
        }

        private void UpdatePosition()
        {
            // Y is negated and Z taken from the simulation's Z, also negated, so a larger Z places
            // the thumbnail further toward negative local z.
            transform.localPosition = new Vector3(Position.x, -Position.y, -DataContext.Z);
        }

        private void UpdateOpacity()
        {
            // Compared with a tolerance; because the cache starts at 1, a context opacity of 1 on
            // the first call applies nothing.
            if (System.Math.Abs(opacity - DataContext.Opacity) > Constants.FloatEqualityDelta)
            {
                opacity = DataContext.Opacity;
                GameObjectPlus.SetOpacity(DataContext.Opacity);
            }
        }

        private IEnumerator FadeOut(GameObjectPlus gameObjectPlus)
        {
            float opacity = 1;
            // Steps down by 0.1 per frame until the value drops below zero, roughly ten frames,
            // then destroys the faded object.
            while (opacity >= 0f)
            {
                gameObjectPlus.SetOpacity(opacity);
                yield return null;
                opacity -= 0.1f;
            }
            Destroy(gameObjectPlus.GameObject);
        }

        private IEnumerator FadeIn(GameObjectPlus gameObjectPlus)
        {
            float opacity = 0;
            while (opacity < 1f)
            {
                gameObjectPlus.SetOpacity(opacity);
                yield return null;
                opacity += 0.1f;
            }
            // Snaps to exactly 1, since repeated 0.1 steps can stop just short of it.
            gameObjectPlus.SetOpacity(1f);
        }
    }
}
