/*
 * Drives one level marker on the puzzle-mode overworld map, reading everything it shows from its
 * Overworld data context. Assigning LevelId splits the id into world and level numbers, sets the
 * label text, chooses the background sprites and may add a cutscene button. Each frame, Update
 * asks UpdateTexture to compare progress flags with cached copies, spawn floating cue objects and
 * refresh sprites when a flag changes. Update also runs a selection state machine, fades the
 * cutscene button, animates the infinipuzzle block field when it is set, bobs the cues and cycles
 * the boss flag. OnInitialize must run before a real id is assigned, because the setter writes to
 * the renderers and label that it finds; SoftDestroy destroys the spawned children. The
 * AnimateStar coroutine flies the practice-puzzle star to the practice level and then asks
 * Container to create that level.
 */
using System;
using System.Collections;
using Bellalin.Unity.Assets.Backgrounds;
using static Bellalin.Unity.Assets.Games.GameView;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI.ModernUI;
using Bellalin.Common.Models;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Tweens.Easings;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    /// <summary>
    /// Bound to an Overworld as DataContext, which supplies the selected world and selected level,
    /// the transition flags and the per-level progress queries used throughout.
    /// </summary>
    public class LevelView : ViewBase<Overworld>
    {
        /// <summary>
        /// AnimateStar calls CreatePracticeLevel on this, so it must be set before that coroutine
        /// reaches that step; SoftDestroy clears it.
        /// </summary>
        public LevelsView Container { get; set; }
        /// <summary>
        /// Prefabs instantiated as children: the available-cue prefabs from UpdateTexture, Skipped
        /// from SetNormalBackground, BossCleared from SetSpecialBackground and CutsceneButton from
        /// the LevelId setter.
        /// </summary>
        public GameObject SkipTokenAvailable;
        public GameObject PracticePuzzleAvailable;
        public GameObject ModifierAvailable;
        public GameObject InfinipuzzleBlock;
        public GameObject Bosses;
        public GameObject CutsceneButton;
        public GameObject Skipped;
        public GameObject BossCleared;

        /// <summary>
        /// Only the value -1 disables the override; any other value replaces levelId in the
        /// progress queries (cleared, skipped, latest, squashed, detail index), while label text
        /// and level-type lookups still use LevelId.
        /// </summary>
        public int LevelIdOverride { get; set; }

        /// <summary>
        /// Ids encode world and level: 129 gives worldNumber 1 and levelNumber 1 + 29 = 30, and a
        /// remainder of 98 or 99 shows the world number followed by a star sprite. Assigning the
        /// current id again does nothing, and negative ids only store the value and skip all visual
        /// setup.
        /// </summary>
        public int LevelId
        {
            get { return levelId; }

            set
            {
                if (levelId == value)
                {
                    return;
                }

                levelId = value;

                // worldIndex is captured at assignment and later picks the per-world platform,
                // decoration and connector sprites, so it reflects the world that was selected at
                // that moment.
                worldIndex = DataContext.SelectedWorldIndex;
                if (levelId >= 0)
                {
                    var worldNumber = LevelId / 100;
                    var levelNumber = 1 + (LevelId % 100);
                    // Trial worlds show only the bare level number, with rich text off so the text
                    // is displayed literally.
                    if (DataContext.SelectedWorld != null && DataContext.SelectedWorld.IsTrialWorld)
                    {
                        label.text = levelNumber.ToString();
                        label.gameObject.SetActive(true);
                        label.richText = false;
                    }
                    else if (levelNumber < 99)
                    {
                        label.text = Strings.Localize(StringId.OverworldLevel, worldNumber, levelNumber);
                        label.gameObject.SetActive(true);
                        label.richText = false;
                    }
                    else
                    {
                        // Rich text must be on so TextMeshPro renders the sprite tag; this branch
                        // leaves the label's active state unchanged.
                        label.text = Strings.Localize(StringId.OverworldLevel, worldNumber,
                            "<sprite=\"PlatformButtons\" name=\"Star\">");
                        label.richText = true;
                    }
                    var labelColor = label.color;
                    labelColor.a = 1;
                    label.color = labelColor;
                    // Rest position that the Idle branch of Update eases the marker back toward.
                    startingPosition = transform.localPosition;

                    // The flags are cached in fields so that UpdateTexture can detect a change and
                    // rebuild the background only when one of them flips.
                    var isCleared = DataContext.IsCleared(GetLevelIdWithPossibleOverride());
                    var isLatestLevel = DataContext.IsLatestLevel(GetLevelIdWithPossibleOverride());
                    var isSkipped = DataContext.IsSkipped(GetLevelIdWithPossibleOverride());
                    this.isCleared = isCleared;
                    this.isLatestLevel = isLatestLevel;
                    this.isSkipped = isSkipped;

                    // Midpoints (infinipuzzles, boss battles and remainder 99) use the special
                    // sprites; all other levels use the world's platform sprites.
                    if (LevelIsMidpoint)
                    {
                        SetSpecialBackground();
                    }
                    else
                    {
                        SetNormalBackground();
                    }

                    // Seeds the shared floating height used by Float: 1.2 above the selected
                    // level, 0.644 otherwise.
                    currentBaseY = DataContext.SelectedLevelId == levelId
                        ? BaseSelectedDoodadPosition
                        : BaseDoodadPosition;

                    // HasCutscene needs cutscene support, a cleared level and at least one
                    // cutscene; the button is created on each assignment that passes this test.
                    if (HasCutscene)
                    {
                        var cutsceneButton = Instantiate(CutsceneButton);
                        cutsceneButton.transform.SetParent(transform);
                        cutsceneButton.gameObject.SetActive(HasCutscene);

                        // Label Button with the amount of cutscenes.
                        var cutsceneAmount = cutsceneButton.transform.FindChild("Label")
                            .GetComponent<TextMeshPro>();
                        // The button label is the localized play prompt, built from the platform's
                        // input and system types.
                        cutsceneAmount.text = Strings.Localize(StringId.PlayCutscene,
                            DataContext.PlatformInputType, DataContext.PlatformSystemType);

                        var position = cutsceneButton.transform.localPosition;
                        // Above, Left and Right sit 1 unit out and Below uses a fixed -0.6; any
                        // position not listed keeps the prefab's own local position.
                        float cutsceneIconOffset = 1;
                        switch (CutscenePosition)
                        {
                            case CutsceneIconPosition.Above:
                                position.x = 0;
                                position.y = cutsceneIconOffset;
                                break;
                            case CutsceneIconPosition.Below:
                                position.x = 0;
                                position.y = -0.6f;
                                break;
                            case CutsceneIconPosition.Left:
                                position.x = -cutsceneIconOffset;
                                position.y = 0;
                                break;
                            case CutsceneIconPosition.Right:
                                position.x = cutsceneIconOffset;
                                position.y = 0;
                                break;
                        }

                        cutsceneButton.transform.localPosition = position;
                        this.cutsceneButton = new GameObjectPlus(cutsceneButton.gameObject);
                        // The button starts fully transparent and is active only if this level is
                        // the selected one; Update then fades it in.
                        cutsceneDelay = 3;
                        cutsceneTimer = 0;
                        this.cutsceneButton.SetOpacity(0);
                        this.cutsceneButton.GameObject.SetActive(LevelId == DataContext.SelectedLevelId);
                    }
                }
            }
        }

        /// <summary>
        /// Base heights for the floating cues: one for normal markers and a higher one for the
        /// selected marker.
        /// </summary>
        private float BaseDoodadPosition = 0.644f;
        private float BaseSelectedDoodadPosition = 1.2f;

        /// <summary>
        /// Selection animation states; Update forces Idle on every frame in which another level is
        /// selected.
        /// </summary>
        private enum LevelViewState
        {
            Idle,
            WaitingToHighlight,
            Highlighting,
            WaitingToSelect,
            Selected,
        }

        /// <summary>
        /// Runs its steps in a fixed order each frame: refresh textures and cues, stop the cutscene
        /// coroutines once, drive selection and the cutscene fade, run the state switch, move the
        /// block, float the cues, react to the squash count and cycle the boss flag.
        /// </summary>
        public void Update()
        {
            // Ids of 0 or below skip UpdateTexture, so the initial -1 never spawns cues.
            if (DataContext != null && LevelId > 0)
            {
                UpdateTexture();
            }
            // isStopped latches true, so the cutscene button's coroutines are stopped only the
            // first time a transition is seen with the level complete.
            if (DataContext.IsTransitioning && DataContext.IsComplete && !isStopped)
            {
                isStopped = true;
                if (cutsceneButton.GameObject != null)
                {
                    var cutsceneButtonView = cutsceneButton.GameObject.GetComponent<CutsceneButtonView>();
                    cutsceneButtonView.StopAllCoroutines();
                }
            }
            if (DataContext.SelectedLevelId == levelId)
            {
                // Only the step from Idle, with ShouldHighlightLevel set, enters
                // WaitingToHighlight with a 0.05 s wait; any other frame in which this level is
                // selected sets Selected.
                if (state == LevelViewState.Idle && DataContext.ShouldHighlightLevel)
                {
                    state = LevelViewState.WaitingToHighlight;
                    timer = 0.05f;
                }
                else
                {
                    state = LevelViewState.Selected;
                }
                // A hidden button is shown at zero opacity with a 1 s delay. After the delay,
                // cutsceneTimer rises 5 per second, so opacity goes from 0 to 1 in 0.2 s.
                if (HasCutscene && cutsceneButton.GameObject != null)
                {
                    if (!cutsceneButton.GameObject.activeSelf)
                    {
                        cutsceneButton.GameObject.SetActive(true);
                        cutsceneButton.SetOpacity(0);
                        cutsceneTimer = 0;
                        cutsceneDelay = 1;
                    }
                    else if (cutsceneTimer < 1)
                    {
                        if (cutsceneDelay > 0)
                        {
                            cutsceneDelay -= Time.deltaTime;
                        }
                        else
                        {
                            cutsceneTimer += (Time.deltaTime*5);
                            cutsceneButton.SetOpacity(Mathf.Clamp(cutsceneTimer, 0, 1));
                        }
                    }
                }
            }
            else
            {
                state = LevelViewState.Idle;
                // When this level is deselected, cutsceneTimer falls 5 per second to fade the
                // button out and deactivates it once the timer is below zero. The timer keeps
                // decreasing while the button is hidden; the reset to 0 on reselection starts the
                // next fade-in from zero.
                if (HasCutscene && cutsceneButton.GameObject != null)
                {
                    if (cutsceneButton.GameObject.activeSelf && cutsceneTimer < 0)
                    {
                        cutsceneButton.GameObject.SetActive(false);
                    }
                    else
                    {
                        cutsceneTimer -= (Time.deltaTime*5);
                        cutsceneButton.SetOpacity(Mathf.Clamp(cutsceneTimer, 0, 1));
                    }
                }
            }

            switch (state)
            {
                // The two waiting states count timer down and advance when it reaches zero; a
                // timer that is already zero leaves the state where it is.
                case LevelViewState.WaitingToHighlight:
                    if (timer > 0)
                    {
                        timer -= Time.deltaTime;
                        if (timer <= 0)
                        {
                            timer = 0;
                            state = LevelViewState.Highlighting;
                        }
                    }
                    break;
                // Scale follows 1 + 0.1 * sin(pi * progress) over 0.2 s: progress 0.5 gives 1.1
                // and progress 1 returns to 1.0, after which a 0.4 s wait leads to Selected.
                case LevelViewState.Highlighting:
                    var highlightTime = 0.2f;
                    timer = Math.Min(highlightTime, timer + Time.deltaTime);
                    var progress = timer/highlightTime;
                    var scale = 1.0f + 0.1f*(float) Math.Sin(Math.PI*progress);
                    transform.localScale = new Vector3(scale, scale, 1);
                    if (progress >= 1.0f)
                    {
                        timer = 0.4f;
                        state = LevelViewState.WaitingToSelect;
                    }
                    break;
                case LevelViewState.WaitingToSelect:
                    if (timer > 0)
                    {
                        timer -= Time.deltaTime;
                        if (timer <= 0)
                        {
                            timer = 0;
                            state = LevelViewState.Selected;
                        }
                    }
                    break;
                case LevelViewState.Selected:
                    break;
                // Idle moves position and scale by the fraction timer of the remaining distance
                // each frame; timer only shrinks here, so the easing stops once it reaches zero.
                default:
                    timer = Math.Max(0, timer - Time.deltaTime);
                    if (transform.localPosition != startingPosition)
                    {
                        var position = Vector3.Lerp(transform.localPosition, startingPosition, timer);
                        transform.localPosition = position;
                    }
                    if (transform.localScale != Vector3.one)
                    {
                        var restScale = Vector3.Lerp(transform.localScale, Vector3.one, timer);
                        transform.localScale = restScale;
                    }
                    break;
            }

            // The block alternates between a rest period (0.5 s for a three-segment level, 1 s
            // otherwise) and a move. At the start of each move, direction flips when x is beyond
            // plus or minus 0.25. Because direction starts at 0, the block only hops in place
            // until it is outside those bounds.
            if (LevelIsMidpoint && infinipuzzleBlock != null)
            {
                if (!isMoving)
                {
                    moveTimer += Time.deltaTime;
                    var maxMoveTimer = IsFirstInfinipuzzle ? 0.5f : 1.0f;
                    if (moveTimer > maxMoveTimer)
                    {
                        isMoving = true;
                        moveTimer = 0;
                        startingInfinipuzzleBlockPosition = infinipuzzleBlock.transform.localPosition;
                        startingInfinipuzzleBlockRotation = infinipuzzleBlock.transform.localEulerAngles;

                        var bounds = 0.25f;
                        if (direction >= 0 && startingInfinipuzzleBlockPosition.x > bounds)
                        {
                            direction = -1;
                        }
                        else if (direction <= 0 && startingInfinipuzzleBlockPosition.x < -bounds)
                        {
                            direction = 1;
                        }
                    }
                }
                else
                {
                    var transitionTime = IsFirstInfinipuzzle ? 0.25f : 0.5f;
                    moveTimer = Math.Min(transitionTime, moveTimer + Time.deltaTime);

                    // For a non-three-segment block with direction 1, progress 0.5 puts it 0.2 to
                    // the right and 0.25 up at the top of the hop; three-segment blocks also turn
                    // -90 degrees times direction about z on each move.
                    var progress = moveTimer/transitionTime;
                    var moveAmount = IsFirstInfinipuzzle ? 0.2f : 0.4f;
                    var moveDistance = moveAmount*direction;
                    var hopAmount = IsFirstInfinipuzzle ? 0.05f : 0.25f;
                    var rotateAmount = IsFirstInfinipuzzle ? -90f*direction : 0;

                    var startPos = startingInfinipuzzleBlockPosition;
                    startPos.x += moveDistance*progress;
                    startPos.y += hopAmount*(float) Math.Sin(Math.PI*progress);
                    infinipuzzleBlock.transform.localPosition = startPos;
                    var startRot = startingInfinipuzzleBlockRotation;
                    startRot.z += rotateAmount*progress;
                    infinipuzzleBlock.transform.localEulerAngles = startRot;

                    if (moveTimer >= transitionTime)
                    {
                        moveTimer = 0;
                        isMoving = false;
                    }
                }
            }

            // Only one of the skip-token, modifier and practice cues floats per frame, in that
            // priority, and the practice cue is left alone while AnimateStar moves it. The skipped
            // marker floats separately, and each Float call advances the shared phase again.
            if (skipTokenCue != null)
            {
                Float(skipTokenCue);
            }
            else if (modifierUnlockedCue != null)
            {
                Float(modifierUnlockedCue);
            }
            else if (practicePuzzleCue != null && !isAnimatingStar)
            {
                Float(practicePuzzleCue);
            }
            if (levelSkipped != null)
            {
                Float(levelSkipped);
            }

            // timesSquashed starts at 0, so a nonzero count on the first frame also triggers this.
            // Normal levels get the world's cleared platform. Three-segment levels take the first
            // midpoint branch, so the second branch serves the four- and twelve-segment types, and
            // both show the four-segment sprite. Boss and remainder-99 midpoints are left
            // unchanged.
            var newTimesSquashed = DataContext.TimeSquashed(GetLevelIdWithPossibleOverride());
            if (newTimesSquashed != timesSquashed)
            {
                timesSquashed = newTimesSquashed;
                if (!LevelIsMidpoint)
                {
                    var sprite = GetClearedSprite(worldIndex);
                    backgroundSprite.sprite = sprite;
                    backgroundSprite.transform.localPosition = Vector3.zero;
                    detailSprite.transform.localPosition = new Vector3(0f, 0f, -1f);
                    label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
                }
                else if (IsThreeSegmentInfinipuzzle)
                {
                    backgroundSprite.sprite = Atlases.Instance.Infinipuzzle3ClearedSprite;
                    backgroundSprite.transform.localPosition = Vector3.zero;
                    detailSprite.transform.localPosition = new Vector3(0f, 0f, -1f);
                    label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
                }
                else if (IsThreeSegmentInfinipuzzle || IsFourSegmentInfinipuzzle || IsTwelveSegmentInfinipuzzle)
                {
                    backgroundSprite.sprite = Atlases.Instance.Infinipuzzle4ClearedSprite;
                    backgroundSprite.transform.localPosition = Vector3.zero;
                    detailSprite.transform.localPosition = new Vector3(0f, 0f, -1f);
                    label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
                }
            }

            // The flag advances 5 sprite frames per second through indices 0 to 3 and wraps back
            // to 0; for example, bossFlagIndex 2.7 shows FlagSprites[2].
            if (bossClearedCue != null)
            {
                bossFlagIndex += Time.deltaTime*5.0f;
                if (bossFlagIndex >= 4)
                {
                    bossFlagIndex = 0;
                }
                var index = Mathf.FloorToInt(bossFlagIndex);
                bossClearedCue.sprite = Atlases.Instance.FlagSprites[index];
            }
        }

        /// <summary>
        /// Atlas lookups indexed by the world index captured in the LevelId setter.
        /// </summary>
        private Sprite GetClearedSprite(int world)
        {
            return Atlases.Instance.ClearedPlatforms[world];
        }

        private Sprite GetNormalSprite(int world)
        {
            return Atlases.Instance.NormalPlatforms[world];
        }

        /// <summary>
        /// Decorations are stored four per world, so world 2 with detail 3 reads index 11.
        /// </summary>
        private Sprite GetDetailSprite(int world, int i)
        {
            return Atlases.Instance.PlatformDecorations[world*4 + i];
        }

        /// <summary>
        /// Bobs a cue around currentBaseY. skipTokenCueTimer is a phase in [0, 1) that advances
        /// 0.25 per second, giving one bob every 4 s. The base moves 4 units per second toward 1.2
        /// or 0.644, depending on selection. A phase of 0.25 puts the cue 0.075 above its base.
        /// </summary>
        private void Float(GameObject gameObject)
        {
            var localPosition = gameObject.transform.localPosition;
            skipTokenCueTimer += Time.deltaTime*0.25f;
            if (skipTokenCueTimer >= 1)
            {
                skipTokenCueTimer--;
            }

                var target = DataContext.SelectedLevelId == GetLevelIdWithPossibleOverride()
                    ? BaseSelectedDoodadPosition
                    : BaseDoodadPosition;
                if (currentBaseY < target)
                {
                    currentBaseY = Mathf.Min(currentBaseY + Time.deltaTime*4, target);
                }
                else
                {
                    currentBaseY = Mathf.Max(currentBaseY - Time.deltaTime*4, target);
                }
                localPosition.y = currentBaseY + 0.075f*Mathf.Sin(Mathf.PI*2*skipTokenCueTimer);

            gameObject.transform.localPosition = localPosition;
        }

        /// <summary>
        /// Shared base height for every floating cue: the LevelId setter seeds it and Float eases
        /// it.
        /// </summary>
        private float currentBaseY;

        /// <summary>
        /// Destroys each child this view spawned and clears the reference, so that the null checks
        /// in UpdateTexture and SetNormalBackground see each one as absent; the cutscene button is
        /// cleared through Nullify.
        /// </summary>
        public override void SoftDestroy()
        {
            base.SoftDestroy();

            Container = null;
            if (infinipuzzleBlock != null)
            {
                Destroy(infinipuzzleBlock);
                infinipuzzleBlock = null;
            }
            if (cutsceneButton.GameObject != null)
            {
                Destroy(cutsceneButton.GameObject);
                cutsceneButton.Nullify();
            }
            if (levelSkipped != null)
            {
                Destroy(levelSkipped);
                levelSkipped = null;
            }
            if (skipTokenCue != null)
            {
                Destroy(skipTokenCue);
                skipTokenCue = null;
            }
            if (practicePuzzleCue != null)
            {
                Destroy(practicePuzzleCue);
                practicePuzzleCue = null;
            }
            if (modifierUnlockedCue != null)
            {
                Destroy(modifierUnlockedCue);
                modifierUnlockedCue = null;
            }
            if (bossClearedCue != null)
            {
                Destroy(bossClearedCue.gameObject);
                bossClearedCue = null;
            }
        }

        /// <summary>
        /// Finds the Sprite, Detail, Shadow, Path and Number children by name, so the prefab must
        /// contain them, and resets the visuals to a blank, fully opaque state.
        /// </summary>
        protected override void OnInitialize()
        {
            backgroundSprite = transform.FindChild("Sprite").GetComponent<SpriteRenderer>();
            backgroundSprite.transform.localPosition = Vector3.zero;
            detailSprite = transform.FindChild("Detail").GetComponent<SpriteRenderer>();
            detailSprite.transform.localPosition = new Vector3(0, 0, -1);
            detailSprite.sprite = null;

            shadowSprite = transform.FindChild("Shadow");
            // The shadow stays hidden until a floating cue or the skipped marker turns it on.
            shadowSprite.gameObject.SetActive(false);
            shadowSprite.transform.localPosition = new Vector3(0, 0.14f, -0.05f);

            pathSprite = transform.FindChild("Path").GetComponent<SpriteRenderer>();
            pathSprite.sprite = null;
            pathSprite.transform.localPosition = new Vector3(0f, 0f, 0.1f);

            // This runs before the label is looked up, which works only because a negative id
            // skips all label work. Setting -1 also means the next real id differs from the stored
            // one, so the setter's early return cannot skip setup.
            LevelId = -1;

            label = transform.FindChild("Number").GetComponent<TextMeshPro>();
            label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
            label.text = string.Empty;

            isAnimatingStar = false;

            transform.localScale = Vector3.one;

            isCleared = false;
            var color = backgroundSprite.color;
            color.a = 1;
            backgroundSprite.color = color;
            detailSprite.color = color;
            pathSprite.color = color;
        }

        private int GetLevelIdWithPossibleOverride()
        {
            return LevelIdOverride == -1 ? levelId : LevelIdOverride;
        }

        /// <summary>
        /// Called every frame. Each cue is spawned at most once while its field stays non-null, and
        /// cues are never removed here when the flags change later.
        /// </summary>
        private void UpdateTexture()
        {
            var isCleared = DataContext.IsCleared(GetLevelIdWithPossibleOverride());
            var isClearedBoss = DataContext.IsCleared(GetLevelIdWithPossibleOverride(), true);
            var isLatestLevel = DataContext.IsLatestLevel(GetLevelIdWithPossibleOverride());
            var isSkipped = DataContext.IsSkipped(GetLevelIdWithPossibleOverride());
            if (isCleared != this.isCleared || isLatestLevel != this.isLatestLevel || isSkipped != this.isSkipped)
            {
                this.isCleared = isCleared;
                this.isLatestLevel = isLatestLevel;
                this.isSkipped = isSkipped;
                if (LevelIsMidpoint)
                {
                    SetSpecialBackground();
                }
                else
                {
                    SetNormalBackground();
                }
            }

            // The skip-token cue needs a remainder of 14 (the level labelled 15, for example id
            // 214) outside trial worlds, while IsCleared with its second argument true is false
            // for this level.
            if (!isClearedBoss && LevelAwardsSkipToken && skipTokenCue == null)
            {
                skipTokenCue = Instantiate(SkipTokenAvailable);
                skipTokenCue.transform.SetParent(transform, false);
                skipTokenCue.transform.localPosition = new Vector3(0, 0.644f, -1);
                shadowSprite.gameObject.SetActive(true);
            }

            // The practice cue needs an uncleared four-segment infinipuzzle while
            // ShouldShowPracticePuzzle is false. Because of the if/else, the modifier cue is
            // considered only when this outer condition fails.
            if (!isCleared && IsFourSegmentInfinipuzzle && practicePuzzleCue == null)
            {
                if (!DataContext.ShouldShowPracticePuzzle)
                {
                    practicePuzzleCue = Instantiate(PracticePuzzleAvailable);
                    practicePuzzleCue.transform.SetParent(transform, false);
                    practicePuzzleCue.transform.localPosition = new Vector3(0, 0.644f, -1);
                    // Starting phases of 0.66 here, 0.33 for the modifier cue and 0.25 for the
                    // skipped marker set where each object begins its bob cycle.
                    skipTokenCueTimer = 0.66f;
                    shadowSprite.gameObject.SetActive(true);

                    // When the boss-cleared flag is already set, the star animation starts at once
                    // from phase 0.
                    if (isClearedBoss)
                    {
                        skipTokenCueTimer = 0;
                        StartCoroutine(AnimateStar());
                    }
                }
            }
            else if (!isClearedBoss && CanUnlockModifier && modifierUnlockedCue == null && ModifierToUnlock != ConfigurationModifier.None)
            {
                // The modifier cue also needs a modifier other than None for this id.
                modifierUnlockedCue = Instantiate(ModifierAvailable);
                modifierUnlockedCue.transform.SetParent(transform, false);
                modifierUnlockedCue.transform.localPosition = new Vector3(0, 0.644f, -1);
                skipTokenCueTimer = 0.33f;
                shadowSprite.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Marks the data context so the practice puzzle is hidden and auto move waits. After 0.5 s
        /// the star rises 0.5 with an elastic back-out, spins to 360 degrees, then flies to the
        /// practice level. It flashes the overlay when camera shaders are supported, creates the
        /// level, and finally destroys the star and releases auto move.
        /// </summary>
        private IEnumerator AnimateStar()
        {
            isAnimatingStar = true;
            DataContext.ShouldShowPracticePuzzle = false;
            DataContext.ShouldWaitToAutoMove = true;

            var star = practicePuzzleCue.transform;
            var startPosition = star.localPosition;
            var targetPosition = startPosition + new Vector3(0, 0.5f);
            var deltaPosition = targetPosition - startPosition;
            yield return new WaitForSeconds(0.5f);
            SoundPlayer.Play(SoundEffect.PracticePuzzleUnlockedStart);

            var runtime = 1.0f;
            // Each loop stops with t just under runtime, so the line after it snaps to the exact
            // target.
            for (var t = 0f; t < runtime; t+=Time.deltaTime)
            {
                star.localPosition = startPosition + ElasticEasing.BackOut(0, 1.0f, runtime, t)*deltaPosition;
                yield return null;
            }
            star.localPosition = targetPosition;

            var startRotation = star.localEulerAngles;
            var targetRotation = new Vector3(0, 0, 360);
            var deltaRotation = targetRotation - startRotation;
            runtime = 1.0f;
            for (var t = 0f; t < runtime; t+=Time.deltaTime)
            {
                star.localEulerAngles = startRotation + CubicEasing.Ease(0, 1.0f, runtime, t)*deltaRotation;
                yield return null;
            }
            star.localEulerAngles = targetRotation;

            yield return new WaitForSeconds(0.1f);
            startPosition = targetPosition;
            // Map positions have y pointing down, so y is negated and the result is made relative
            // to this marker, the star's parent. A practice level at (3, 2) with the marker at (1,
            // -1) gives a target of (2, -1).
            targetPosition = Overworld.GetPositionFor(DataContext.PracticePuzzleLevel).ToUnityVector();
            targetPosition.y *= -1;
            targetPosition -= transform.localPosition;
            deltaPosition = targetPosition - startPosition;
            runtime = 0.75f;
            for (var t = 0f; t < runtime; t+=Time.deltaTime)
            {
                star.localPosition = startPosition + ElasticEasing.BackIn(0, 1.0f, runtime, t)*deltaPosition;
                yield return null;
            }
            star.localPosition = targetPosition;
            SoundPlayer.Play(SoundEffect.PracticePuzzleUnlockedFinish);

            UnityStandardAssets.ImageEffects.ScreenOverlay screenOverlay = null;
            var originalIntensity = 0f;
            // The overlay intensity ramps from 0 to 1 at 16 per second, about 1/16 s, while
            // BackgroundManager's override flag is held.
            if (PlatformServicesView.Instance.GameServiceSettings.SupportsCameraShaders)
            {
                BackgroundManager.OverrideScreenOverlay = true;

                screenOverlay = Camera.main.GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>();
                originalIntensity = screenOverlay.intensity;
                screenOverlay.intensity = 0;
                screenOverlay.enabled = true;
                for (var t = 0f; t < 1; t+=Time.deltaTime * 16)
                {
                    screenOverlay.intensity = t;
                    yield return null;
                }
            }

            star.gameObject.SetActive(false);

            // The practice puzzle is shown and a 0.2 shake is set while the flash is at full
            // intensity, just before the container creates the practice level.
            DataContext.ShouldShowPracticePuzzle = true;
            DataContext.ShakeTimer = 0.2f;

            Container.CreatePracticeLevel();

            // The fade-out runs at 8 per second, then the overlay's original intensity is restored
            // and the override flag is released.
            if (PlatformServicesView.Instance.GameServiceSettings.SupportsCameraShaders)
            {
                for (var t = 0f; t < 1; t+=Time.deltaTime * 8)
                {
                    screenOverlay.intensity = 1-t;

                    yield return null;
                }
                screenOverlay.enabled = false;
                screenOverlay.intensity = originalIntensity;

                BackgroundManager.OverrideScreenOverlay = false;
            }

            // isAnimatingStar stays true until here, so Update does not float the star during any
            // step above.
            yield return new WaitForSeconds(0.5f);
            Destroy(star.gameObject);
            DataContext.ShouldWaitToAutoMove = false;
            isAnimatingStar = false;
        }

        /// <summary>
        /// Cleared and not skipped shows the world's cleared platform; otherwise the normal
        /// platform is shown and the sprite offsets are reset.
        /// </summary>
        private void SetNormalBackground()
        {
            label.transform.localPosition = new Vector3(0f, -0.1f, -1f);

            var sprite = isCleared && !isSkipped ? GetClearedSprite(worldIndex) : GetNormalSprite(worldIndex);
            backgroundSprite.sprite = sprite;
            if (!isCleared || isSkipped)
            {
                backgroundSprite.transform.localPosition = new Vector3(0, 0f, 0);
                detailSprite.transform.localPosition = backgroundSprite.transform.localPosition + new Vector3(0, 0, -1);
            }

            // A skipped level gets its marker only once; later calls just toggle the existing
            // marker's visibility.
            if (isSkipped && levelSkipped == null)
            {
                levelSkipped = Instantiate(Skipped);
                levelSkipped.transform.SetParent(transform);
                levelSkipped.transform.localPosition = new Vector3(0, 0.5f, -1);
                skipTokenCueTimer = 0.25f;
                shadowSprite.gameObject.SetActive(true);
            }
            else if (levelSkipped != null)
            {
                levelSkipped.SetActive(isSkipped);
            }

            detailIndex = DataContext.GetLevelFor(GetLevelIdWithPossibleOverride()).DetailIndex;
            // Detail indices of 4 or more leave the detail sprite as it was, because each world
            // has only four decorations.
            if (detailIndex < 4)
            {
                var extraDetailSprite = GetDetailSprite(worldIndex, detailIndex);
                detailSprite.sprite = extraDetailSprite;
            }
        }

        /// <summary>
        /// Level types are tested in the order three-segment, four-segment, twelve-segment, boss.
        /// Anything else, such as remainder 99, becomes the practice-puzzle marker with a road
        /// sprite and no label, and the twelve-segment branch leaves the shadow's position
        /// unchanged.
        /// </summary>
        private void SetSpecialBackground()
        {
            if (IsThreeSegmentInfinipuzzle)
            {
                backgroundSprite.sprite = isCleared ? Atlases.Instance.Infinipuzzle3ClearedSprite : Atlases.Instance.Infinipuzzle3Sprite;
                backgroundSprite.transform.localPosition = new Vector3(0f, 0f);
                detailSprite.transform.localPosition = backgroundSprite.transform.localPosition + new Vector3(0, 0, -1);
                label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
                shadowSprite.transform.localPosition = new Vector3(0, 0.24f, -0.05f);
            }
            else if (IsFourSegmentInfinipuzzle)
            {
                backgroundSprite.sprite = isCleared ? Atlases.Instance.Infinipuzzle4ClearedSprite : Atlases.Instance.Infinipuzzle4Sprite;
                backgroundSprite.transform.localPosition = new Vector3(0f, 0f);
                detailSprite.transform.localPosition = backgroundSprite.transform.localPosition + new Vector3(0, 0, -1);
                label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
                shadowSprite.transform.localPosition = new Vector3(0, 0.24f, -0.05f);
            }
            else if (IsTwelveSegmentInfinipuzzle)
            {
                backgroundSprite.sprite = isCleared ? Atlases.Instance.Infinipuzzle12ClearedSprite : Atlases.Instance.Infinipuzzle12Sprite;
                backgroundSprite.transform.localPosition = new Vector3(0f, 0f);
                detailSprite.transform.localPosition = backgroundSprite.transform.localPosition + new Vector3(0, 0, -1);
                label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
            }
            else if (IsBossBattle)
            {
                backgroundSprite.sprite = Atlases.Instance.SpecialSprite;
                backgroundSprite.transform.localPosition = new Vector3(0f, 0f, 0);
                detailSprite.transform.localPosition = backgroundSprite.transform.localPosition + new Vector3(0, 0, -1);
                label.transform.localPosition = new Vector3(0f, -0.1f, -1f);
                shadowSprite.transform.localPosition = new Vector3(0, 0.3f, -0.05f);

                // The flag is spawned once when IsCleared with its second argument true reports
                // this level; Update then animates it.
                if (DataContext.IsCleared(GetLevelIdWithPossibleOverride(), true) && bossClearedCue == null)
                {
                    var cue = Instantiate(BossCleared);
                    bossClearedCue = cue.GetComponent<SpriteRenderer>();
                    bossClearedCue.transform.SetParent(transform, false);
                    bossClearedCue.transform.localPosition = new Vector3(-0.5f, 0f, -1);
                }
            }
            else
            {
                backgroundSprite.sprite = Atlases.Instance.PracticePuzzleSprite;
                backgroundSprite.transform.localPosition = new Vector3(0f, 0f, 0);
                detailSprite.transform.localPosition = backgroundSprite.transform.localPosition + new Vector3(0, 0, -1);
                label.transform.localPosition = new Vector3(0f, -0.1f, -1f);

                pathSprite.sprite = GetPathSprite();
                // The road is placed and rotated from the selected world's practice-puzzle
                // settings and sits at z 0.1, behind the marker.
                var position = DataContext.SelectedWorld.PracticePuzzleRoadPosition.ToUnityVector();
                position.z = 0.1f;
                pathSprite.transform.localPosition = position;
                pathSprite.transform.localEulerAngles = DataContext.SelectedWorld.PracticePuzzleRoadDirection.ToEulerAngles();

                label.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Trial worlds never allow a modifier. World index 0 allows one only for id 129 (level 30
        /// of world 1), and other worlds allow one for three-segment infinipuzzles.
        /// </summary>
        private bool CanUnlockModifier
        {
            get
            {
                if (DataContext.SelectedWorld.IsTrialWorld)
                {
                    return false;
                }

                if (DataContext.SelectedWorldIndex == 0)
                {
                    return levelId == 100 + 29;
                }
                return IsThreeSegmentInfinipuzzle;
            }
        }

        private ConfigurationModifier ModifierToUnlock
        {
            // The modifier is looked up from levelId through UnlockableSettings, and None is
            // returned whenever CanUnlockModifier is false.
            get { return CanUnlockModifier ? UnlockableSettings.LevelIdToConfigurationModifier(levelId) : ConfigurationModifier.None; }
        }

        private bool LevelAwardsSkipToken
        {
            get
            {
                if (DataContext.SelectedWorld.IsTrialWorld)
                {
                    return false;
                }
                var levelNumber = LevelId%100;
                return levelNumber == 14;
            }
        }

        /// <summary>
        /// The midpoint test and the early return for remainder 99 run before the Levels entry is
        /// read.
        /// </summary>
        private bool IsThreeSegmentInfinipuzzle
        {
            get
            {
                var levelNumber = LevelId%100;
                if (!LevelIsMidpoint || levelNumber == 99)
                {
                    return false;
                }
                return DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.InfinipuzzleThreeSegment;
            }
        }

        private bool IsFourSegmentInfinipuzzle
        {
            get
            {
                var levelNumber = LevelId % 100;
                if (!LevelIsMidpoint || levelNumber == 99)
                {
                    return false;
                }
                return DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.InfinipuzzleFourSegment;
            }
        }

        private bool IsTwelveSegmentInfinipuzzle
        {
            get
            {
                var levelNumber = LevelId%100;
                if (!LevelIsMidpoint || levelNumber == 99)
                {
                    return false;
                }
                return DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.InfinipuzzleTwelveSegments;
            }
        }

        /// <summary>
        /// Remainder 99 counts as a midpoint by itself and short-circuits before any Levels lookup;
        /// otherwise the entry must be an infinipuzzle type or a boss battle.
        /// </summary>
        private bool LevelIsMidpoint
        {
            get
            {
                var levelNumber = LevelId%100;
                return levelNumber == 99 ||
                       DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.InfinipuzzleThreeSegment ||
                       DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.InfinipuzzleFourSegment ||
                       DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.InfinipuzzleTwelveSegments ||
                       DataContext.SelectedWorld.Levels[levelNumber].LevelType == LevelType.BossBattle;
            }
        }

        /// <summary>
        /// This property and those below return false (CutscenePosition returns Above) for
        /// remainders past the end of Levels instead of indexing the array.
        /// </summary>
        private bool IsFirstInfinipuzzle
        {
            get
            {
                var levelNumber = LevelId%100;
                if (levelNumber >= DataContext.SelectedWorld.Levels.Length)
                {
                    return false;
                }
                return DataContext.SelectedWorld.Levels[levelNumber].LevelType ==
                       LevelType.InfinipuzzleThreeSegment;
            }
        }

        private bool IsSecondInfinipuzzle
        {
            get
            {
                var levelNumber = LevelId % 100;
                if (levelNumber >= DataContext.SelectedWorld.Levels.Length)
                {
                    return false;
                }
                return
                    DataContext.SelectedWorld.Levels[levelNumber].LevelType ==
                       LevelType.InfinipuzzleFourSegment ||
                    DataContext.SelectedWorld.Levels[levelNumber].LevelType ==
                       LevelType.InfinipuzzleTwelveSegments;
            }
        }

        private bool IsBossBattle
        {
            get
            {
                var levelNumber = LevelId%100;
                if (levelNumber >= DataContext.SelectedWorld.Levels.Length)
                {
                    return false;
                }
                return DataContext.SelectedWorld.Levels[levelNumber].LevelType ==
                       LevelType.BossBattle;
            }
        }

        /// <summary>
        /// The cleared check uses LevelId directly rather than the override.
        /// </summary>
        private bool HasCutscene
        {
            get
            {
                var levelNumber = LevelId%100;
                if (levelNumber >= DataContext.SelectedWorld.Levels.Length)
                {
                    return false;
                }
                return DataContext.SupportsCutscenes &&
                       DataContext.IsCleared(LevelId) &&
                       DataContext.SelectedWorld.Levels[levelNumber].Cutscenes.Length > 0;
            }
        }

        /// <summary>
        /// Only the first cutscene's position is used; the setter reads this after HasCutscene has
        /// confirmed at least one cutscene exists.
        /// </summary>
        private CutsceneIconPosition CutscenePosition
        {
            get
            {
                var levelNumber = LevelId%100;
                if (levelNumber >= DataContext.SelectedWorld.Levels.Length)
                {
                    return CutsceneIconPosition.Above;
                }
                return DataContext.SelectedWorld.Levels[levelNumber].Cutscenes[0].Position;
            }
        }

        private Sprite GetPathSprite()
        {
            return Atlases.Instance.PlatformConnectors[worldIndex];
        }

        /// <summary>
        /// Cached progress flags compared each frame by UpdateTexture.
        /// </summary>
        private bool isCleared;
        private bool isSkipped;
        private SpriteRenderer backgroundSprite;
        private SpriteRenderer pathSprite;
        private GameObject levelSkipped;
        private GameObject skipTokenCue;
        private GameObject practicePuzzleCue;
        private GameObject modifierUnlockedCue;
        private GameObject infinipuzzleBlock;
        private TextMeshPro label;

        private int levelId;
        private bool isLatestLevel;
        private float moveTimer;
        private bool isMoving;
        private Vector3 startingPosition;
        private Vector3 startingInfinipuzzleBlockPosition;
        private Vector3 startingInfinipuzzleBlockRotation;
        /// <summary>
        /// Block movement direction: -1, 0 or 1.
        /// </summary>
        private int direction;
        /// <summary>
        /// Countdown or progress time shared by the selection states.
        /// </summary>
        private float timer;
        private LevelViewState state = LevelViewState.Idle;
        private GameObjectPlus cutsceneButton;
        private float cutsceneTimer;
        /// <summary>
        /// Bob phase in [0, 1) shared by every floating cue.
        /// </summary>
        private float skipTokenCueTimer;
        /// <summary>
        /// Last squash count seen, compared in Update to trigger the cleared sprite.
        /// </summary>
        private int timesSquashed;
        private SpriteRenderer detailSprite;
        private int detailIndex;
        private int worldIndex;
        private bool isAnimatingStar;
        private Transform shadowSprite;
        private SpriteRenderer bossClearedCue;
        /// <summary>
        /// Fractional flag frame in [0, 4), floored to pick a sprite.
        /// </summary>
        private float bossFlagIndex;
        private bool isStopped;
        /// <summary>
        /// Seconds left before the cutscene button fades in.
        /// </summary>
        private float cutsceneDelay;
    }
}
