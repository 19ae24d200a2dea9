using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Backgrounds.Transitions;
using Bellalin.Unity.Assets.Games;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Bellalin.Unity.Assets.Backgrounds
{
    /// <summary>
    /// Keeps the backdrop in step with DataContext.CurrentBackground. Sprites load through
    /// ResourceLoader, each backdrop is built from one of three prefabs, and the old and new
    /// backdrops are handed to an ITransition.
    /// </summary>
    public class BackgroundView : ViewBase<Game>
    {
        // ReSharper disable InconsistentNaming
        public GameObject BackgroundPrefab;
        public GameObject PuzzleBackgroundPrefab;
        public GameObject CutscenePrefab;
        // ReSharper restore InconsistentNaming
        
        private List<AsyncResource> pendingRequests = new List<AsyncResource>();
        /// <summary>
        /// Last background type taken from DataContext. Update loads a new backdrop only when this
        /// differs from DataContext.CurrentBackground.
        /// </summary>
        private BackgroundType currentBackground;
        /// <summary>
        /// activeBackground is the backdrop being shown and backgroundToLoad is the newest one
        /// built. Update starts a transition whenever the two differ.
        /// </summary>
        private GameObjectPlus activeBackground;
        private GameObjectPlus backgroundToLoad;
        private bool hasLoaded;
        private AsyncResource currentRequest;
        private IGameState currentState;
        /// <summary>
        /// The state before currentState, passed to TransitionOut.
        /// </summary>
        private IGameState previousState;
        /// <summary>
        /// Kept so that the next transition can cancel this one's pending transition-in.
        /// </summary>
        private ITransition lastTransition;

        public void Start()
        {
            SupportsReset = true;
        }

        public void Update()
        {
            // OnInitialize sets hasLoaded, and everything below reads DataContext, so nothing runs
            // before that or after the game has quit.
            if (!hasLoaded || GameView.HasQuit)
            {
                return;
            }

            // Finished requests are removed in place, and i is stepped back after each RemoveAt so
            // the element that shifts into slot i is not skipped.
            for (var i = 0; i < pendingRequests.Count; i++)
            {
                var pendingRequest = pendingRequests[i];
                if (pendingRequest.IsDone)
                {
                    // A request is shown only if no later LoadBackground has replaced it. When
                    // backgrounds change quickly, only the last requested one is built.
                    if (pendingRequest == currentRequest)
                    {
                        var background = pendingRequest.Asset as Sprite;
                        var nextBackgroundObj = Instantiate(GetPrefabFor(currentBackground));
                        nextBackgroundObj.transform.SetParent(transform, false);
                        nextBackgroundObj.transform.localPosition = Vector3.zero;
                        nextBackgroundObj.transform.localScale = Vector3.one;
                        // The prefab must contain a child named "Background" with a
                        // SpriteRenderer, or this line throws.
                        var spriteRenderer = nextBackgroundObj.transform.FindChild("Background").GetComponent<SpriteRenderer>();
                        spriteRenderer.sprite = background;

                        backgroundToLoad = new GameObjectPlus(nextBackgroundObj);

                        currentRequest = null;
                    }
                    else
                    {
                        // A request that was replaced before it finished is never displayed.
                        ResourceLoader.ResourcesPendingUnload++;
                    }

                    pendingRequests.RemoveAt(i);
                    i--;
                }
            }

            // Also covers the case where a backdrop built above in this same frame starts its
            // transition right away.
            if (!backgroundToLoad.Equals(activeBackground))
            {
                TransitionToNextBackground();
            }

            // Only the state type is compared, so a new state object of the same type is not
            // treated as a change.
            if (currentState == null || currentState.GameStateType != DataContext.CurrentState.GameStateType)
            {
                previousState = currentState;
                currentState = DataContext.CurrentState;

                if (DataContext.CurrentState.GameStateType == GameStateType.TransitionNextLevel ||
                    DataContext.CurrentState.GameStateType == GameStateType.TransitionSelectedLevel)
                {
                    // Default is not a puzzle type, so ToConcurrentBackground returns Default
                    // here.
                    var concurrentBackgroundType = ToConcurrentBackground(BackgroundType.Default);
                    ForegroundView.LoadSprite(concurrentBackgroundType, ForegroundType.Avatar, false);

                    var avatarSpriteName = ToSpriteName(BackgroundType.Default);
                    var avatarPath = string.Format("AvatarSpecific/{1}", ToFolderName(BackgroundType.Default), avatarSpriteName);
                    // Unlike the main request in LoadBackground, this preload passes true and is
                    // not added to pendingRequests, so this view never displays it.
                    ResourceLoader.LoadResource<Sprite>(avatarSpriteName, avatarPath, new BackgroundResourceScope(BackgroundType.Default), true);
                }
                else if (DataContext.CurrentState.GameStateType == GameStateType.TransitionMapSelectProfile)
                {
                    var avatarBackgroundType = DataContext.ActiveProfilesBackground;
                    var avatarSpriteName = ToSpriteName(avatarBackgroundType);
                    var avatarPath = string.Format("AvatarSpecific/{1}", ToFolderName(avatarBackgroundType), avatarSpriteName);
                    ResourceLoader.LoadResource<Sprite>(avatarSpriteName, avatarPath, new BackgroundResourceScope(avatarBackgroundType), true);
                }
            }

            // A cutscene needs no sprite, so its prefab is built and transitioned to in this
            // frame. Every other type waits for its async request and appears in a later Update.
            if (currentBackground != DataContext.CurrentBackground)
            {
                currentBackground = DataContext.CurrentBackground;
                if (currentBackground == BackgroundType.Cutscene)
                {
                    var nextBackgroundObj = Instantiate(GetPrefabFor(currentBackground));
                    nextBackgroundObj.transform.SetParent(transform, false);
                    nextBackgroundObj.transform.localPosition = Vector3.zero;
                    nextBackgroundObj.transform.localScale = Vector3.one;
                    backgroundToLoad = new GameObjectPlus(nextBackgroundObj);
                    TransitionToNextBackground();
                }
                else
                {
                    LoadBackground(currentBackground);
                }
            }
        }

        /// <summary>
        /// The twelve story puzzle types share one prefab, Cutscene has its own, and everything
        /// else, including Default and the story start types, uses BackgroundPrefab.
        /// </summary>
        private GameObject GetPrefabFor(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case BackgroundType.StoryGoblinPuzzle:
                case BackgroundType.StoryLichPuzzle:
                case BackgroundType.StoryJunglePuzzle:
                case BackgroundType.StorySausagePuzzle:
                case BackgroundType.StoryBeePuzzle:
                case BackgroundType.StoryNilePuzzle:
                case BackgroundType.StorySeaPuzzle:
                case BackgroundType.StorySnowPuzzle:
                case BackgroundType.StoryDancingQueenPuzzle:
                case BackgroundType.StoryHomecomingPuzzle:
                case BackgroundType.StoryHeartsPuzzle:
                case BackgroundType.StoryKingPuzzle:
                    return PuzzleBackgroundPrefab;
                case BackgroundType.Cutscene:
                    return CutscenePrefab;
                default:
                    return BackgroundPrefab;
            }
        }

        /// <summary>
        /// Starts the out-phase on the current backdrop. The in-phase, which swaps
        /// activeBackground, runs either right away or when the transition invokes it.
        /// </summary>
        private void TransitionToNextBackground()
        {
            IGameState nextState = DataContext.CurrentState;

            var nextBackground = backgroundToLoad;
            var nextBackgroundPosition = nextBackground.GameObject.transform.localPosition;

            ITransition transition = GetTransitionFor(nextBackground);

            // For slides, the new backdrop takes the old one's x. Its y and z stay at its own
            // position, which is zero for backdrops built in Update.
            switch (DataContext.CurrentTransition)
            {
                case TransitionType.SlideLeft:
                case TransitionType.SlideRight:
                case TransitionType.SlideUp:
                case TransitionType.SlideDown:
                    var oldPosition = activeBackground.GameObject.transform.localPosition;
                    nextBackgroundPosition.x = oldPosition.x;
                    break;
            }
            
            // ActiveTransitionCount is raised once here for the in-phase and once below for the
            // out-phase. activeBackground changes only when this runs.
            Action transitionIn = () =>
            {
                ++DataContext.ActiveTransitionCount;
                nextState.TransitionStarted();

                var temp = activeBackground;
                activeBackground = nextBackground;
                activeBackground.GameObject.transform.localPosition = nextBackgroundPosition;
                InitializeCurrentBackground();

                StartCoroutine(transition.TransitionIn(activeBackground, nextState, temp, DataContext));
            };
            // Null means TransitionOut gets no callback, and the in-phase is started directly
            // after it below.
            var fireAndForget = !transition.StaggerTransitions ? null : transitionIn;

            // Stops an earlier transition from bringing in its backdrop once a newer change has
            // begun.
            if (lastTransition != null)
            {
                lastTransition.CancelTransitionIn = true;
            }
            lastTransition = transition;
            ++DataContext.ActiveTransitionCount;
            // activeBackground is still the old backdrop here, so the out-phase always acts on
            // what is currently shown.
            StartCoroutine(transition.TransitionOut(activeBackground, fireAndForget, nextBackground, DataContext, previousState));

            if (!transition.StaggerTransitions)
            {
                transitionIn();
            }
            else if (DataContext.CurrentTransition == TransitionType.Fade)
            {
                // A staggered fade keeps the new backdrop at x = 1000 until transitionIn moves it
                // to nextBackgroundPosition.
                nextBackground.GameObject.transform.localPosition = new Vector3(1000, 0, 0);
            }
        }

        protected override void OnInitialize()
        {
            hasLoaded = true;
        }

        /// <summary>
        /// Order matters: the root gets Initialize(DataContext), then the root and all children get
        /// Initialize(CurrentMainState), then the root gets OnActivate. Objects without these
        /// methods are skipped.
        /// </summary>
        private void InitializeCurrentBackground()
        {
            activeBackground.GameObject.SendMessage("Initialize", DataContext, SendMessageOptions.DontRequireReceiver);
            activeBackground.GameObject.BroadcastMessage("Initialize", DataContext.CurrentMainState, SendMessageOptions.DontRequireReceiver);
            activeBackground.GameObject.SendMessage("OnActivate", SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// A new instance is returned each time because CancelTransitionIn is set per instance. Any
        /// TransitionType not listed throws.
        /// </summary>
        private ITransition GetTransitionFor(GameObjectPlus gameObject)
        {
            switch (DataContext.CurrentTransition)
            {
                case TransitionType.Fade:
                    return new Fade();
                case TransitionType.CrossFade:
                    return new CrossFade();
                case TransitionType.SlideLeft:
                case TransitionType.SlideRight:
                case TransitionType.SlideUp:
                case TransitionType.SlideDown:
                    return new Slide(DataContext.CurrentTransition);
                case TransitionType.FallOver:
                    return new FallOver();
                case TransitionType.Zoom:
                    return new Zoom();
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Only the main sprite is tracked for display. The rest are preloads. For
        /// StoryGoblinPuzzle, it requests background_goblin_puzzle and preloads
        /// background_goblin_front, background_sea_puzzle (next world) and background_nile_puzzle
        /// (previous world).
        /// </summary>
        private void LoadBackground(BackgroundType backgroundType)
        {
            var bgSpriteName = ToSpriteName(backgroundType);
            var bgSpritePath = string.Format("AvatarSpecific/{1}", ToFolderName(backgroundType), bgSpriteName);

            var requested = ResourceLoader.LoadResource<Sprite>(bgSpriteName, bgSpritePath, GetScopeFor(backgroundType), false);
            pendingRequests.Add(requested);
            // Overwriting currentRequest is what marks any earlier request that has not finished
            // as replaced.
            currentRequest = requested;

            var concurrentSpriteName = ToConcurrentSpriteName(backgroundType);
            if (concurrentSpriteName != null)
            {
                bgSpritePath = string.Format("AvatarSpecific/{1}", ToFolderName(backgroundType), concurrentSpriteName);
                ResourceLoader.LoadResource<Sprite>(concurrentSpriteName, bgSpritePath, new StoryResourceScope(backgroundType), true);
            }

            var nextWorldBackgroundType = ToNextWorldSpriteName(backgroundType);
            if (nextWorldBackgroundType != null)
            {
                var spriteName = ToSpriteName(nextWorldBackgroundType.Value);
                bgSpritePath = string.Format("AvatarSpecific/{1}", ToFolderName(nextWorldBackgroundType.Value), spriteName);
                ResourceLoader.LoadResource<Sprite>(spriteName, bgSpritePath, new SelectedWorldResourceScope(nextWorldBackgroundType.Value), true);
            }

            var previousWorldBackgroundType = ToPreviousWorldSpriteName(backgroundType);
            if (previousWorldBackgroundType != null)
            {
                var spriteName = ToSpriteName(previousWorldBackgroundType.Value);
                bgSpritePath = string.Format("AvatarSpecific/{1}", ToFolderName(previousWorldBackgroundType.Value), spriteName);
                ResourceLoader.LoadResource<Sprite>(spriteName, bgSpritePath, new SelectedWorldResourceScope(previousWorldBackgroundType.Value), true);
            }
        }

        /// <summary>
        /// The story check comes first, so a story state showing Default falls through to the title
        /// check and then to BackgroundResourceScope.
        /// </summary>
        private ResourceScope GetScopeFor(BackgroundType background)
        {
            if (DataContext.CurrentState.IsStory && background != BackgroundType.Default)
            {
                return new StoryResourceScope(background);
            }
            if (DataContext.CurrentState.GameStateType == GameStateType.TitleScreen ||
                DataContext.CurrentState.GameStateType == GameStateType.TransitionTitle)
            {
                return new TitleResourceScope();
            }
            return new BackgroundResourceScope(background);
        }

        /// <summary>
        /// Throws for Cutscene and any type not listed. Update never sends Cutscene to
        /// LoadBackground, which is what calls this.
        /// </summary>
        public static string ToSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.Default:
                    return "background_default_front";
                case BackgroundType.StoryGoblinStart:
                    return "background_goblin_front";
                case BackgroundType.StoryGoblinPuzzle:
                    return "background_goblin_puzzle";
                case BackgroundType.StoryLichStart:
                    return "background_lich_front";
                case BackgroundType.StoryLichPuzzle:
                    return "background_lich_puzzle";
                case BackgroundType.StoryJungleStart:
                    return "background_jungle_front";
                case BackgroundType.StoryJunglePuzzle:
                    return "background_jungle_puzzle";
                case BackgroundType.StorySausageStart:
                    return "background_sausage_front";
                case BackgroundType.StorySausagePuzzle:
                    return "background_sausage_puzzle";
                case BackgroundType.StoryBeeStart:
                    return "background_bee_front";
                case BackgroundType.StoryBeePuzzle:
                    return "background_bee_puzzle";
                case BackgroundType.StoryNileStart:
                    return "background_nile_front";
                case BackgroundType.StoryNilePuzzle:
                    return "background_nile_puzzle";
                case BackgroundType.StorySeaStart:
                    return "background_sea_front";
                case BackgroundType.StorySeaPuzzle:
                    return "background_sea_puzzle";
                case BackgroundType.StorySnowStart:
                    return "background_snow_front";
                case BackgroundType.StorySnowPuzzle:
                    return "background_snow_puzzle";
                case BackgroundType.StoryDancingQueenStart:
                    return "background_dancingqueen_front";
                case BackgroundType.StoryDancingQueenPuzzle:
                    return "background_dancingqueen_puzzle";
                case BackgroundType.StoryHomecomingStart:
                    return "background_homecoming_front";
                case BackgroundType.StoryHomecomingPuzzle:
                    return "background_homecoming_puzzle";
                case BackgroundType.StoryHeartsStart:
                    return "background_hearts_front";
                case BackgroundType.StoryHeartsPuzzle:
                    return "background_hearts_puzzle";
                case BackgroundType.StoryKingStart:
                    return "background_theking_front";
                case BackgroundType.StoryKingPuzzle:
                    return "background_theking_puzzle";
            }
            // ReSharper restore ArrangeRedundantParentheses

            throw new ArgumentException("Do not know how to convert BackgroundType to folder name: " + backgroundType);
        }

        /// <summary>
        /// Only puzzle types have a companion front sprite. Null means there is nothing to preload.
        /// This must match ToConcurrentBackground for the same world.
        /// </summary>
        private string ToConcurrentSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.StoryGoblinPuzzle:
                    return "background_goblin_front";
                case BackgroundType.StoryLichPuzzle:
                    return "background_lich_front";
                case BackgroundType.StoryJunglePuzzle:
                    return "background_jungle_front";
                case BackgroundType.StorySausagePuzzle:
                    return "background_sausage_front";
                case BackgroundType.StoryBeePuzzle:
                    return "background_bee_front";
                case BackgroundType.StoryNilePuzzle:
                    return "background_nile_front";
                case BackgroundType.StorySeaPuzzle:
                    return "background_sea_front";
                case BackgroundType.StorySnowPuzzle:
                    return "background_snow_front";
                case BackgroundType.StoryDancingQueenPuzzle:
                    return "background_dancingqueen_front";
                case BackgroundType.StoryHomecomingPuzzle:
                    return "background_homecoming_front";
                case BackgroundType.StoryHeartsPuzzle:
                    return "background_hearts_front";
                case BackgroundType.StoryKingPuzzle:
                    return "background_theking_front";
            }
            // ReSharper restore ArrangeRedundantParentheses

            return null;
        }

        /// <summary>
        /// Every non-puzzle type, Default included, maps to Default.
        /// </summary>
        private BackgroundType ToConcurrentBackground(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.StoryGoblinPuzzle:
                    return BackgroundType.StoryGoblinStart;
                case BackgroundType.StoryLichPuzzle:
                    return BackgroundType.StoryLichStart;
                case BackgroundType.StoryJunglePuzzle:
                    return BackgroundType.StoryJungleStart;
                case BackgroundType.StorySausagePuzzle:
                    return BackgroundType.StorySausageStart;
                case BackgroundType.StoryBeePuzzle:
                    return BackgroundType.StoryBeeStart;
                case BackgroundType.StoryNilePuzzle:
                    return BackgroundType.StoryNileStart;
                case BackgroundType.StorySeaPuzzle:
                    return BackgroundType.StorySeaStart;
                case BackgroundType.StorySnowPuzzle:
                    return BackgroundType.StorySnowStart;
                case BackgroundType.StoryDancingQueenPuzzle:
                    return BackgroundType.StoryDancingQueenStart;
                case BackgroundType.StoryHomecomingPuzzle:
                    return BackgroundType.StoryHomecomingStart;
                case BackgroundType.StoryHeartsPuzzle:
                    return BackgroundType.StoryHeartsStart;
                case BackgroundType.StoryKingPuzzle:
                    return BackgroundType.StoryKingStart;
            }
            // ReSharper restore ArrangeRedundantParentheses

            return BackgroundType.Default;
        }

        /// <summary>
        /// The start and puzzle types of one world share a folder.
        /// </summary>
        public static string ToFolderName(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case BackgroundType.Default:
                    return "Default";
                case BackgroundType.StoryGoblinStart:
                case BackgroundType.StoryGoblinPuzzle:
                    return "GoblinKing";
                case BackgroundType.StoryLichStart:
                case BackgroundType.StoryLichPuzzle:
                    return "LichKing";
                case BackgroundType.StoryJungleStart:
                case BackgroundType.StoryJunglePuzzle:
                    return "JungleKing";
                case BackgroundType.StorySausageStart:
                case BackgroundType.StorySausagePuzzle:
                    return "SausageKing";
                case BackgroundType.StoryBeeStart:
                case BackgroundType.StoryBeePuzzle:
                    return "QueenBee";
                case BackgroundType.StoryNileStart:
                case BackgroundType.StoryNilePuzzle:
                    return "QueenOfTheNile";
                case BackgroundType.StorySeaStart:
                case BackgroundType.StorySeaPuzzle:
                    return "SeaQueen";
                case BackgroundType.StorySnowStart:
                case BackgroundType.StorySnowPuzzle:
                    return "SnowQueen";
                case BackgroundType.StoryDancingQueenStart:
                case BackgroundType.StoryDancingQueenPuzzle:
                    return "DancingQueen";
                case BackgroundType.StoryHomecomingStart:
                case BackgroundType.StoryHomecomingPuzzle:
                    return "HomecomingKing";
                case BackgroundType.StoryHeartsStart:
                case BackgroundType.StoryHeartsPuzzle:
                    return "QueenOfHearts";
                case BackgroundType.StoryKingStart:
                case BackgroundType.StoryKingPuzzle:
                    return "TheKing";
                case BackgroundType.Cutscene:
                    return "Cutscene";
            }

            throw new ArgumentException("Do not know how to convert BackgroundType to folder name: " + backgroundType);
        }

        /// <summary>
        /// Next-world order: Nile, Goblin, Sea, Sausage, Bee, Jungle, Snow, Lich, Hearts,
        /// Homecoming, DancingQueen, King. King and non-puzzle types return null.
        /// </summary>
        private BackgroundType? ToNextWorldSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.StoryGoblinPuzzle:
                    return BackgroundType.StorySeaPuzzle;
                case BackgroundType.StoryLichPuzzle:
                    return BackgroundType.StoryHeartsPuzzle;
                case BackgroundType.StoryJunglePuzzle:
                    return BackgroundType.StorySnowPuzzle;
                case BackgroundType.StorySausagePuzzle:
                    return BackgroundType.StoryBeePuzzle;
                case BackgroundType.StoryBeePuzzle:
                    return BackgroundType.StoryJunglePuzzle;
                case BackgroundType.StoryNilePuzzle:
                    return BackgroundType.StoryGoblinPuzzle;
                case BackgroundType.StorySeaPuzzle:
                    return BackgroundType.StorySausagePuzzle;
                case BackgroundType.StorySnowPuzzle:
                    return BackgroundType.StoryLichPuzzle;
                case BackgroundType.StoryDancingQueenPuzzle:
                    return BackgroundType.StoryKingPuzzle;
                case BackgroundType.StoryHomecomingPuzzle:
                    return BackgroundType.StoryDancingQueenPuzzle;
                case BackgroundType.StoryHeartsPuzzle:
                    return BackgroundType.StoryHomecomingPuzzle;
            }
            // ReSharper restore ArrangeRedundantParentheses

            return null;
        }

        /// <summary>
        /// The exact inverse of ToNextWorldSpriteName. Changing the world order means editing both
        /// methods.
        /// </summary>
        private BackgroundType? ToPreviousWorldSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.StoryGoblinPuzzle:
                    return BackgroundType.StoryNilePuzzle;
                case BackgroundType.StoryLichPuzzle:
                    return BackgroundType.StorySnowPuzzle;
                case BackgroundType.StoryJunglePuzzle:
                    return BackgroundType.StoryBeePuzzle;
                case BackgroundType.StorySausagePuzzle:
                    return BackgroundType.StorySeaPuzzle;
                case BackgroundType.StoryBeePuzzle:
                    return BackgroundType.StorySausagePuzzle;
                case BackgroundType.StoryNilePuzzle:
                    // Nile is the first world, so there is no previous one to preload.
                    return null;
                case BackgroundType.StorySeaPuzzle:
                    return BackgroundType.StoryGoblinPuzzle;
                case BackgroundType.StorySnowPuzzle:
                    return BackgroundType.StoryJunglePuzzle;
                case BackgroundType.StoryDancingQueenPuzzle:
                    return BackgroundType.StoryHomecomingPuzzle;
                case BackgroundType.StoryHomecomingPuzzle:
                    return BackgroundType.StoryHeartsPuzzle;
                case BackgroundType.StoryHeartsPuzzle:
                    return BackgroundType.StoryLichPuzzle;
                case BackgroundType.StoryKingPuzzle:
                    return BackgroundType.StoryDancingQueenPuzzle;
            }
            // ReSharper restore ArrangeRedundantParentheses

            return null;
        }
    }
}
