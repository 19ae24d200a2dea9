/*
 * Draws a scrolling leaderboard from an IScoreboard data context. It shows pending, error or empty
 * panels for the result state, writes up to six visible rows of rank, name and score into one text
 * block with a profile picture beside each row, and turns touches into row selection. Update
 * relies on the objects that OnInitialize caches. Each frame it compares the context with the
 * state it remembers and calls UpdateScores only when something has changed. RebuildScoreText lays
 * the rows out 0.78 units apart and reuses picture objects keyed by row slot rather than by score
 * index.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Graphics;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using UnityEngine;

namespace Bellalin.Unity.Assets.Leaderboards
{
    class LeaderboardView : ViewBase<IScoreboard>
    {
        public Sprite[] Buttons;

        public Sprite[] Borders;

        public Sprite ProfileBorder;

        public GameObject NoResultsPrefab;

        public GameObject ErrorPrefab;

        public GameObject ProgressPrefab;

        Vector3 originalPosition;

        Vector3 selectedPosition;

        ScoreboardId selectedId;

        ScoreboardType selectedType;

        /// <summary>
        /// Wraps the Scores child so the whole list can be shown, hidden and faded together.
        /// </summary>
        GameObjectPlus scoresContainer;

        AnimateBlock errorView = null;

        AnimateBlock noResultsView = null;

        AnimateBlock pendingView = null;

        /// <summary>
        /// Null until the first Update, so the first frame always counts as a state change.
        /// </summary>
        ScoreboardResultState? previousScoreboardState = null;

        Transform cursor;

        /// <summary>
        /// Keyed by row slot (score index minus ViewportOffset, 0 to 5), so the same objects are
        /// reused as the list scrolls.
        /// </summary>
        Dictionary<int, SpriteRenderer> profilePics;

        Dictionary<int, Transform> profileBorders;

        /// <summary>
        /// Holds the picture id of each score from the last refill, or uint.MaxValue where a score
        /// had no picture; Update compares these ids to spot changed pictures.
        /// </summary>
        uint[] profilePictureIds;

        /// <summary>
        /// Starts at -1 before any selection is seen; Update compares it with SelectedScoreIndex to
        /// trigger a rebuild.
        /// </summary>
        int selectedScore = -1;

        Rect scoreboardBounds;

        float scoreHeight;

        /// <summary>
        /// One text block holds the rank, name and score of every visible row.
        /// </summary>
        TMPro.TextMeshPro names;

        public void Update()
        {
            bool shouldUpdateScoreList = false;
            bool shouldAnimateScoreListChange = false;

            // Initialize Missing UI Views
            var newState = this.DataContext.State;
            // A change in result state, scoreboard type or scoreboard id rebuilds the list with
            // the fade-in and re-evaluates all three status panels.
            if (previousScoreboardState != newState
                || !previousScoreboardState.HasValue
                || selectedType != this.DataContext.SelectedScoreboardType
                || selectedId != this.DataContext.SelectedScoreboardId)
            {
                shouldUpdateScoreList = true;
                shouldAnimateScoreListChange = true;

                selectedId = this.DataContext.SelectedScoreboardId;
                selectedType = this.DataContext.SelectedScoreboardType;

                previousScoreboardState = newState;

                // Each status panel is instantiated from its prefab the first time it is needed;
                // after that it is only toggled and re-animated.
                if (previousScoreboardState == ScoreboardResultState.Success
                    && this.DataContext.Scores.Count == 0
                    && this.noResultsView == null)
                {
                    // Each panel prefab needs a child named Label with a TextMeshPro component for
                    // its message.
                    var noResults = GameObject.Instantiate(this.NoResultsPrefab);
                    noResults.transform.SetParent(this.transform);
                    noResults.transform.localPosition = Vector3.zero;
                    noResults.transform.FindChild("Label").GetComponent<TMPro.TextMeshPro>().text = Strings.Localize(Common.Models.Resources.StringId.LeaderboardEmpty);
                    this.noResultsView = noResults.GetComponent<AnimateBlock>();
                    this.noResultsView.Animate();
                }
                else if (this.noResultsView != null)
                {
                    // While the board is still empty, the empty panel re-animates on every state
                    // or board change even if it is already active; the error and pending panels
                    // re-animate only when they were inactive.
                    if (previousScoreboardState == ScoreboardResultState.Success
                        && this.DataContext.Scores.Count == 0)
                    {
                        this.noResultsView.gameObject.SetActive(true);
                        this.noResultsView.Animate();
                    }
                    else if (this.noResultsView.gameObject.activeSelf)
                    {
                        this.noResultsView.gameObject.SetActive(false);
                        this.noResultsView.StopAllCoroutines();
                    }
                }

                // Error View
                var shouldSeeErrors = newState == ScoreboardResultState.ErrorNotAllowed || newState == ScoreboardResultState.Error;

                if (shouldSeeErrors && this.errorView == null)
                {
                    var error = GameObject.Instantiate(this.ErrorPrefab);
                    error.transform.SetParent(this.transform);
                    error.transform.localPosition = Vector3.zero;
                    // A plain Error passes the controller's input platform and the profile's
                    // services platform into the message, while ErrorNotAllowed gets the generic
                    // unknown-error text.
                    var errorString = newState == ScoreboardResultState.Error ?
                        Strings.Localize(Common.Models.Resources.StringId.LeaderboardCouldNotConnect, this.DataContext.Controller.PlatformInputType, this.DataContext.Profile.PlatformServicesType)
                        : Strings.Localize(Common.Models.Resources.StringId.UnknownError);

                    error.transform.FindChild("Label").GetComponent<TMPro.TextMeshPro>().text = errorString;
                    this.errorView = error.GetComponent<AnimateBlock>();
                    this.errorView.Animate();
                }
                else if (this.errorView != null)
                {
                    if (shouldSeeErrors && !this.errorView.gameObject.activeSelf)
                    {
                        this.errorView.gameObject.SetActive(true);
                        this.errorView.Animate();
                    }
                    else if (!shouldSeeErrors && this.errorView.gameObject.activeSelf)
                    {
                        this.errorView.gameObject.SetActive(false);
                        this.errorView.StopAllCoroutines();
                    }
                }

                // The pending panel shows only while the state is Pending, and it is hidden with
                // its coroutines stopped once any other state arrives.
                if (newState == ScoreboardResultState.Pending && this.pendingView == null)
                {
                    var pending = GameObject.Instantiate(this.ProgressPrefab);
                    pending.transform.SetParent(this.transform);
                    pending.transform.localPosition = Vector3.zero;
                    pending.transform.FindChild("Label").GetComponent<TMPro.TextMeshPro>().text = Strings.Localize(Common.Models.Resources.StringId.Fetching);
                    this.pendingView = pending.GetComponent<AnimateBlock>();
                    this.pendingView.Animate();
                }
                else if (this.pendingView != null)
                {
                    if (newState == ScoreboardResultState.Pending && !this.pendingView.gameObject.activeSelf)
                    {
                        this.pendingView.gameObject.SetActive(true);
                        this.pendingView.Animate();
                    }
                    else if (newState != ScoreboardResultState.Pending && this.pendingView.gameObject.activeSelf)
                    {
                        this.pendingView.gameObject.SetActive(false);
                        this.pendingView.StopAllCoroutines();
                    }
                }
            }

            var needToUpdateProfilePictureIDs = false;
            // Picture checks run only when ids were recorded earlier and no rebuild is already
            // due. A changed count, a picture that needs refreshing or a changed id forces a
            // rebuild without the fade.
            if (profilePictureIds != null && !shouldUpdateScoreList)
            {
                if (profilePictureIds.Length != DataContext.Scores.Count)
                {
                    needToUpdateProfilePictureIDs = true;
                }
                else
                {
                    for (int i = 0; i < DataContext.Scores.Count; i++)
                    {

                        var score = DataContext.Scores[i];
                        if (score.ProfilePicture != null)
                        {
                            if (score.ProfilePicture.NeedsRefreshedSinceLastQuery() || profilePictureIds[i] != score.ProfilePicture.Id)
                            {
                                needToUpdateProfilePictureIDs = true;
                            }
                        }
                    }
                }
            }

            if (needToUpdateProfilePictureIDs)
            {
                shouldUpdateScoreList = true;
            }
            // A selection change alone rebuilds without the fade, so moving the cursor does not
            // flash the list.
            if (selectedScore != DataContext.SelectedScoreIndex)
            {
                selectedScore = DataContext.SelectedScoreIndex;
                shouldUpdateScoreList = true;
            }

            if (shouldUpdateScoreList)
            {
                UpdateScores(shouldAnimateScoreListChange);
            }

            // Touch hit-testing recomputes the rectangle each frame from the container's position:
            // it is 4 wide and extends 6 downward from half a row above the container.
            if (TouchController.Instance.PointsOfLastContact.Count > 0)
            {
                var scorePos = scoresContainer.GameObject.transform.position;
                scorePos.y += scoreHeight / 2f;
                scoreboardBounds = new Rect(scorePos, new Vector2(4.0f, -6.0f));
                foreach (var screenLocation in TouchController.Instance.PointsOfLastContact)
                {
                    // With allowInverse set to true, Contains accepts the rectangle's negative
                    // height.
                    if (scoreboardBounds.Contains(screenLocation, true))
                    {
                        // Row index counted downward in 0.78 rows from the viewport offset. For
                        // example, a touch 1.0 below the top gives offset + -(int)(-1.0/0.78) = offset + 1.
                        var touchedIndex = DataContext.ViewportOffset - (int)((screenLocation.y - scoreboardBounds.y) / scoreHeight);
                        // Touching the row that is already selected sends a SelectOption input.
                        // Touching another row only moves the selection, and the next frame's
                        // index check turns that into a rebuild.
                        if (DataContext.SelectedScoreIndex == touchedIndex)
                        {
                            // Select
                            TouchController.Instance.AddInput(TouchController.Instance, ActionType.SelectOption);
                        }
                        else if (touchedIndex >= 0 && touchedIndex < DataContext.Scores.Count)
                        {
                            // Touches outside the score range, such as below the last score, are
                            // ignored.
                            DataContext.SelectedScoreIndex = touchedIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Caches the Scores container with its Names text and Cursor children, and hides the
        /// cursor until a selection exists. It also records the current scoreboard id and type so
        /// that Update compares against them.
        /// </summary>
        protected override void OnInitialize()
        {
            this.profilePics = new Dictionary<int, SpriteRenderer>();
            this.profileBorders = new Dictionary<int, Transform>();
            this.originalPosition = this.transform.localPosition;
            this.selectedPosition = this.originalPosition + new Vector3(0.0f, 0.1f);
            this.selectedId = this.DataContext.SelectedScoreboardId;
            this.selectedType = this.DataContext.SelectedScoreboardType;

            this.scoresContainer = new GameObjectPlus(this.transform.FindChild("Scores").gameObject);
            // This touch row height matches the 0.78 spacing used to draw rows.
            this.scoreHeight = 0.78f;
            var scorePos = scoresContainer.GameObject.transform.position;
            scorePos.y += scoreHeight / 2f;
            scoreboardBounds = new Rect(scorePos, new Vector2(4.0f, -6.0f));
            this.names = this.scoresContainer.GameObject.transform.FindChild("Names").GetComponent<TMPro.TextMeshPro>();

            this.cursor = this.scoresContainer.GameObject.transform.FindChild("Cursor");
            this.cursor.gameObject.SetActive(false);
        }

        /// <summary>
        /// Rebuilds the text immediately. When animating, it hides the container and restarts
        /// AnimateScoreContainer by name, so a fade already running is replaced rather than
        /// doubled.
        /// </summary>
        void UpdateScores(bool shouldAnimate)
        {
            this.RebuildScoreText();
            if (shouldAnimate)
            {
                scoresContainer.GameObject.SetActive(false);
                this.StopCoroutine("AnimateScoreContainer");
                this.StartCoroutine("AnimateScoreContainer");
            }
        }

        /// <summary>
        /// Shows the container fully transparent, waits 0.1 seconds, then raises opacity by ten
        /// times the frame time each frame. At 60 fps that is about 0.17 per frame, or roughly six
        /// frames, and opacity always ends at exactly 1.
        /// </summary>
        IEnumerator AnimateScoreContainer()
        {
            scoresContainer.GameObject.SetActive(true);
            scoresContainer.SetOpacity(0f);
            yield return new WaitForSeconds(0.1f);
            for (float t = 0f; t < 1f;)
            {
                scoresContainer.SetOpacity(t);
                yield return null;
                t += UnityEngine.Time.deltaTime * 10f;
            }
            scoresContainer.SetOpacity(1f);
        }

        void RebuildScoreText()
        {
            var nameString = new StringBuilder();
            // At most six rows are drawn, starting at ViewportOffset.
            var numberToView = 6;
            var start = DataContext.ViewportOffset;
            // Every cached picture and border is hidden first, and the row loop shows again only
            // the slots it fills.
            foreach (var key in profilePics.Keys)
            {
                // profileBorders uses the same keys, so both dictionaries are always filled
                // together.
                profilePics[key].gameObject.SetActive(false);
                profileBorders[key].gameObject.SetActive(false);
            }

            var viewPortIndex = DataContext.SelectedScoreIndex - start;

            selectedScore = DataContext.SelectedScoreIndex;
            // The cursor sits in the selected row's slot. For example, with ViewportOffset 4 and
            // selection 6 it goes to slot 2, at y = 0.78 × -2 - 0.2 = -1.76.
            cursor.localPosition = new Vector3(1.9f, (0.78f * -viewPortIndex) - 0.2f, 1f);
            // A negative SelectedScoreIndex hides the cursor.
            cursor.gameObject.SetActive(selectedScore >= 0);

            // The id array is refilled only when it is missing or its length differs from the
            // score count.
            if (profilePictureIds == null || profilePictureIds.Length != DataContext.Scores.Count)
            {
                profilePictureIds = new uint[DataContext.Scores.Count];
                for (int i = 0; i < DataContext.Scores.Count; i++)
                {
                    var picture = DataContext.Scores[i].ProfilePicture;
                    if (picture != null)
                    {
                        profilePictureIds[i] = picture.Id;
                    }
                    else
                    {
                        profilePictureIds[i] = uint.MaxValue;
                    }
                }
            }

            for (var i = start; i < start + numberToView && i < this.DataContext.Scores.Count; i++)
            {
                var score = this.DataContext.Scores[i];
                // The selected row is wrapped in a TextMeshPro black color tag. Each row takes
                // three lines: rank and name, then the score, then a blank line.
                var line = this.DataContext.SelectedScoreIndex == i ? "<color=black>{0}. {1}\n{2}\n\n</color>" : "{0}. {1}\n{2}\n\n";
                nameString.AppendFormat(line, Strings.Localize(Common.Models.Resources.StringId.LeaderboardRank, score.Rank), score.PlayerName, Strings.Localize(this.DataContext.ScoreValue, score.Value));

                SpriteRenderer spriteRenderer = null;
                // A slot's picture and border are created once, on the first rebuild that fills
                // that slot. They sit at x 0.45 with the same y spacing as the cursor, and the
                // border is placed at z -1.
                if (!profilePics.ContainsKey(i - start))
                {
                    var profilePic = new GameObject();
                    profilePic.name = "ProfilePic" + (i - start);

                    profilePic.transform.SetParent(scoresContainer.GameObject.transform);
                    profilePic.transform.localScale = Vector3.one;
                    profilePic.transform.localPosition = new Vector3(0.45f, (0.78f * -(i - start)) - 0.2f);
                    profilePic.layer = scoresContainer.GameObject.layer;

                    spriteRenderer = profilePic.AddComponent<SpriteRenderer>();
                    profilePics[i - start] = spriteRenderer;

                    var profilePicBorder = new GameObject();
                    profilePicBorder.name = "ProfilePicBorder" + (i - start);
                    profilePicBorder.transform.SetParent(scoresContainer.GameObject.transform);
                    profilePicBorder.transform.localScale = Vector3.one;
                    profilePicBorder.transform.localPosition = new Vector3(0.45f, (0.78f * -(i - start)) - 0.2f, -1f);
                    profilePicBorder.layer = scoresContainer.GameObject.layer;
                    var borderSpriteRenderer = profilePicBorder.AddComponent<SpriteRenderer>();
                    borderSpriteRenderer.sprite = ProfileBorder;
                    profileBorders[i - start] = profilePicBorder.transform;
                }
                else
                {
                    spriteRenderer = profilePics[i - start];
                    spriteRenderer.gameObject.SetActive(true);
                    profileBorders[i - start].gameObject.SetActive(true);
                }

                var hasPicture = false;
                if (score.ProfilePicture != null)
                {
                    var unityPicture = (IUnityPicture)score.ProfilePicture;
                    spriteRenderer.sprite = unityPicture.Sprite;

                    if (unityPicture.Sprite != null)
                    {
                        var spriteWidth = unityPicture.Sprite.bounds.size.x;
                        if (spriteWidth > 0)
                        {
                            hasPicture = true;
                            // Scaling by 60 / (100 × sprite width) fits any sprite to 0.6 units
                            // wide; a sprite 1.2 units wide gets a scale of 0.5.
                            var scale = 60.0f / (100.0f * spriteWidth);
                            spriteRenderer.transform.localScale = new Vector3(scale, scale, scale);
                        }
                    }
                }

                // A missing, empty or zero-width picture falls back to the avatar sprite for the
                // character index, at scale one.
                if (!hasPicture)
                {
                    spriteRenderer.sprite = ProfileSpriteFactory.Instance.GetProfileSpriteForAvatarType((AvatarType)score.CharacterIndex);
                    spriteRenderer.transform.localScale = Vector3.one;
                }

                // The border copies the picture's scale, so it frames either kind of sprite.
                profileBorders[i - start].transform.localScale = spriteRenderer.transform.localScale;
            }

            // All visible rows reach the single Names text in one assignment.
            names.text = nameString.ToString();
        }
    }
}
