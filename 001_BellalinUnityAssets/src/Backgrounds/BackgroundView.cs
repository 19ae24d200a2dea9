/*
 * Shows the game's current backdrop and animates changes between backdrops. Each frame, Update
 * compares the DataContext's background and state with the values it last saw. A new non-cutscene
 * background starts an asynchronous sprite load through ResourceLoader, plus extra loads for
 * related backdrops, and a prefab copy is built around the sprite once the tracked load finishes.
 * Cutscene backdrops skip loading and are built at once. When a built backdrop is neither shown
 * nor already coming in, TransitionToNextBackground runs a transition object's out and in
 * coroutines, swaps activeBackground and sends Initialize and OnActivate messages to the new
 * backdrop.
 */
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
    /// Every backdrop is parented under this view's transform, so all backdrop positions used here
    /// are local to this view.
    /// </summary>
    public class BackgroundView : ViewBase<Game>
    {
        // ReSharper disable InconsistentNaming
        public GameObject BackgroundPrefab;
        /// <summary>
        /// GetPrefabFor uses this for the twelve puzzle types. Like BackgroundPrefab, it needs a
        /// direct child named Background with a SpriteRenderer, because Update puts the loaded
        /// sprite there.
        /// </summary>
        public GameObject PuzzleBackgroundPrefab;
        /// <summary>
        /// Built at once when the background becomes Cutscene. No sprite is loaded for it and no
        /// Background child is looked up.
        /// </summary>
        public GameObject CutscenePrefab;
        // ReSharper restore InconsistentNaming
        
        private List<AsyncResource> pendingRequests = new List<AsyncResource>();
        /// <summary>
        /// The last background read from DataContext.CurrentBackground. It starts at the enum's
        /// default value, so no load is started if the context already holds that value on the
        /// first frame.
        /// </summary>
        private BackgroundType currentBackground;
        /// <summary>
        /// activeBackground is the backdrop being shown and backgroundToLoad is the newest one
        /// built. Update starts a transition when the two differ and none has begun for it yet.
        /// </summary>
        private GameObjectPlus activeBackground;
        private GameObjectPlus backgroundToLoad;
        /// <summary>
        /// Set by OnInitialize. Until then Update returns at once, so the DataContext is not read
        /// before the view is initialized.
        /// </summary>
        private bool hasLoaded;
        /// <summary>
        /// The load for the most recently requested background. Only its completion builds a
        /// backdrop, and any other finished request in pendingRequests is treated as outdated. It
        /// is null after it completes or after a cutscene is chosen.
        /// </summary>
        private AsyncResource currentRequest;
        /// <summary>
        /// currentState and previousState change only when the game state's type changes, not when
        /// a new state object of the same type appears.
        /// </summary>
        private IGameState currentState;
        /// <summary>
        /// Handed to TransitionOut, so the outgoing transition sees the state from before the
        /// latest type change. It stays null until a second state type has been seen.
        /// </summary>
        private IGameState previousState;
        /// <summary>
        /// Kept so that starting a new transition can set CancelTransitionIn on the one before it.
        /// </summary>
        private ITransition lastTransition;
        /// <summary>
        /// The backdrop that the most recent transition is bringing in.
        /// </summary>
        private GameObjectPlus transitioningBackground;

        public void Start()
        {
            SupportsReset = true;
        }

        public void Update()
        {
            // Nothing is polled until OnInitialize has run, and nothing more is polled once the
            // game view has quit.
            if (!hasLoaded || GameView.HasQuit)
            {
                return;
            }

            // Walks pending loads by index so finished ones can be removed in place, and the i--
            // after RemoveAt stops the next entry being skipped. Example: with three requests
            // where index 0 is done, it is removed and i drops to -1. The loop then checks the
            // former index 1, which now sits at index 0.
            for (var i = 0; i < pendingRequests.Count; i++)
            {
                var pendingRequest = pendingRequests[i];
                if (pendingRequest.IsDone)
                {
                    // Only the latest request becomes a backdrop. Building it with the prefab for
                    // currentBackground is correct, because each new LoadBackground replaces
                    // currentRequest and a cutscene clears it.
                    if (pendingRequest == currentRequest)
                    {
                        // The asset is cast with as, so an asset that is not a Sprite leaves the
                        // renderer with a null sprite instead of throwing.
                        var background = pendingRequest.Asset as Sprite;
                        var nextBackgroundObj = Instantiate(GetPrefabFor(currentBackground));
                        // Passing false keeps the prefab's local transform relative to this view.
                        // Position and scale are then reset, so each built backdrop starts at the
                        // view's origin at unit scale.
                        nextBackgroundObj.transform.SetParent(transform, false);
                        nextBackgroundObj.transform.localPosition = Vector3.zero;
                        nextBackgroundObj.transform.localScale = Vector3.one;
                        // The prefab must have a direct child named exactly Background for this
                        // lookup to find the renderer.
                        var spriteRenderer = nextBackgroundObj.transform.FindChild("Background").GetComponent<SpriteRenderer>();
                        spriteRenderer.sprite = background;

                        // Setting backgroundToLoad is what makes the transition check below fire
                        // in this same frame.
                        backgroundToLoad = new GameObjectPlus(nextBackgroundObj);

                        currentRequest = null;
                    }
                    else
                    {
                        // A finished load that a newer background has superseded is never shown.
                        // It is counted in ResourcesPendingUnload instead.
                        ResourceLoader.ResourcesPendingUnload++;
                    }

                    pendingRequests.RemoveAt(i);
                    i--;
                }
            }

            // A transition starts only once for each built backdrop. transitioningBackground is
            // set when the transition begins, so later frames skip that backdrop until another one
            // is built.
            if (!backgroundToLoad.Equals(activeBackground) && !backgroundToLoad.Equals(transitioningBackground))
            {
                TransitionToNextBackground();
            }

            // This runs after the load-driven transition above but before the cutscene transition
            // below, so only the cutscene transition sees a state change made in this same frame
            // as previousState.
            if (currentState == null || currentState.GameStateType != DataContext.CurrentState.GameStateType)
            {
                previousState = currentState;
                currentState = DataContext.CurrentState;
            }

            // A background change is acted on only once, because currentBackground is updated
            // first and the next frame then sees no difference.
            if (currentBackground != DataContext.CurrentBackground)
            {
                currentBackground = DataContext.CurrentBackground;
                // Cutscenes skip loading: the prefab is built and transitioned in right away,
                // since ToSpriteName has no case for Cutscene. Clearing currentRequest makes any
                // load still in flight for an earlier background count as outdated when it
                // finishes.
                if (currentBackground == BackgroundType.Cutscene)
                {
                    var nextBackgroundObj = Instantiate(GetPrefabFor(currentBackground));
                    nextBackgroundObj.transform.SetParent(transform, false);
                    nextBackgroundObj.transform.localPosition = Vector3.zero;
                    nextBackgroundObj.transform.localScale = Vector3.one;
                    backgroundToLoad = new GameObjectPlus(nextBackgroundObj);
                    currentRequest = null;
                    TransitionToNextBackground();
                }
                else
                {
                    // This only starts the loads. The backdrop is built in a later Update, once
                    // currentRequest reports done.
                    LoadBackground(currentBackground);
                }
            }
        }

        /// <summary>
        /// The twelve puzzle types share PuzzleBackgroundPrefab and Cutscene uses CutscenePrefab.
        /// Default and each non-puzzle king or queen type fall to BackgroundPrefab.
        /// </summary>
        private GameObject GetPrefabFor(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case BackgroundType.GoblinKingPuzzle:
                case BackgroundType.LichKingPuzzle:
                case BackgroundType.JungleKingPuzzle:
                case BackgroundType.SausageKingPuzzle:
                case BackgroundType.QueenBeePuzzle:
                case BackgroundType.QueenOfTheNilePuzzle:
                case BackgroundType.SeaQueenPuzzle:
                case BackgroundType.SnowQueenPuzzle:
                case BackgroundType.DancingQueenPuzzle:
                case BackgroundType.HomecomingKingPuzzle:
                case BackgroundType.QueenOfHeartsPuzzle:
                case BackgroundType.TheKingPuzzle:
                    return PuzzleBackgroundPrefab;
                case BackgroundType.Cutscene:
                    return CutscenePrefab;
                default:
                    return BackgroundPrefab;
            }
        }

        /// <summary>
        /// The out coroutine starts before the in step runs, because transitionIn replaces
        /// activeBackground and TransitionOut must get the old backdrop. nextState is read here, so
        /// the in step uses the state from when the transition began even if it runs later.
        /// </summary>
        private void TransitionToNextBackground()
        {
            IGameState nextState = DataContext.CurrentState;

            var nextBackground = backgroundToLoad;
            // Marking the backdrop here stops Update from starting a second transition for it.
            transitioningBackground = nextBackground;
            // Vector3 is a struct, so this is a copy. Changing it below does not move the object
            // until transitionIn applies it.
            var nextBackgroundPosition = nextBackground.GameObject.transform.localPosition;

            ITransition transition = GetTransitionFor(nextBackground);

            switch (DataContext.CurrentTransition)
            {
                case TransitionType.SlideLeft:
                case TransitionType.SlideRight:
                case TransitionType.SlideUp:
                case TransitionType.SlideDown:
                    // For slides, the incoming backdrop keeps its own y and z but takes the
                    // outgoing backdrop's x.
                    var oldPosition = activeBackground.GameObject.transform.localPosition;
                    nextBackgroundPosition.x = oldPosition.x;
                    break;
            }
            
            // The in step counts one more active transition and tells the captured state the
            // transition started. It makes the new backdrop active while keeping the old one for
            // the coroutine, then initializes the new one and starts TransitionIn. The position is
            // applied here rather than earlier, so a staggered fade can keep the backdrop moved
            // aside until this runs.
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
            // A staggering transition gets the in step as a callback argument to TransitionOut. A
            // non-staggering one gets null, and the step is called directly below.
            var fireAndForget = !transition.StaggerTransitions ? null : transitionIn;

            // Sets CancelTransitionIn on the previous transition before this one replaces it. On
            // the first transition there is nothing to flag.
            if (lastTransition != null)
            {
                lastTransition.CancelTransitionIn = true;
            }
            lastTransition = transition;
            // ActiveTransitionCount rises once here for the out step and once more inside
            // transitionIn, so each transition that reaches its in step adds two.
            ++DataContext.ActiveTransitionCount;
            StartCoroutine(transition.TransitionOut(activeBackground, fireAndForget, nextBackground, DataContext, previousState));

            if (!transition.StaggerTransitions)
            {
                transitionIn();
            }
            else if (DataContext.CurrentTransition == TransitionType.Fade)
            {
                // A staggered fade moves the new backdrop aside to local (1000, 0, 0).
                // transitionIn later puts it back at the position captured before this move.
                nextBackground.GameObject.transform.localPosition = new Vector3(1000, 0, 0);
            }
        }

        protected override void OnInitialize()
        {
            // Unlocks Update. Before this call the DataContext is not read.
            hasLoaded = true;
        }

        /// <summary>
        /// Sends Initialize with the whole DataContext to the backdrop's root object, broadcasts
        /// Initialize with the current main state to the root and its children, then sends
        /// OnActivate. DontRequireReceiver means objects without a matching method are passed over.
        /// BroadcastMessage also reaches the root, so a root Initialize method can receive both
        /// calls.
        /// </summary>
        private void InitializeCurrentBackground()
        {
            activeBackground.GameObject.SendMessage("Initialize", DataContext, SendMessageOptions.DontRequireReceiver);
            activeBackground.GameObject.BroadcastMessage("Initialize", DataContext.CurrentMainState, SendMessageOptions.DontRequireReceiver);
            activeBackground.GameObject.SendMessage("OnActivate", SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>
        /// Builds a new transition object on each call, chosen by DataContext.CurrentTransition.
        /// The four slide types share Slide, which is given the direction. Any other value throws
        /// ArgumentOutOfRangeException.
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
        /// Only the main sprite request is tracked in pendingRequests and becomes currentRequest.
        /// The other requests pass true as the last argument and are not watched here. Example for
        /// GoblinKingPuzzle: the main load is background_goblin_puzzle and the front sprite is
        /// background_goblin_front. The neighbouring worlds add background_sea_puzzle and
        /// background_nile_puzzle.
        /// </summary>
        private void LoadBackground(BackgroundType backgroundType)
        {
            var bgSpriteName = ToSpriteName(backgroundType);
            // The format string uses only argument {1}, so the path is AvatarSpecific/ followed by
            // the sprite name. Example: GoblinKing gives AvatarSpecific/background_goblin_front.
            // ToFolderName is still evaluated as an argument.
            var bgSpritePath = string.Format("AvatarSpecific/{1}", ToFolderName(backgroundType), bgSpriteName);

            var requested = ResourceLoader.LoadResource<Sprite>(bgSpriteName, bgSpritePath, GetScopeFor(backgroundType), false);
            pendingRequests.Add(requested);
            currentRequest = requested;

            // Only puzzle backgrounds return a name here. The matching front sprite is then loaded
            // in story scope alongside the puzzle sprite.
            var concurrentSpriteName = ToConcurrentSpriteName(backgroundType);
            if (concurrentSpriteName != null)
            {
                bgSpritePath = string.Format("AvatarSpecific/{1}", ToFolderName(backgroundType), concurrentSpriteName);
                ResourceLoader.LoadResource<Sprite>(concurrentSpriteName, bgSpritePath, new StoryResourceScope(backgroundType), true);
            }

            // Neighbouring puzzle worlds are requested in their own selected-world scope.
            // Non-puzzle types get null from both lookups and skip these loads.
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
        /// Story states use a story scope unless the background is Default. A Default background in
        /// a story state falls through to the later checks. Example: Default on the title screen
        /// gives TitleResourceScope, and GoblinKing in a state that is neither story nor title
        /// gives BackgroundResourceScope.
        /// </summary>
        private ResourceScope GetScopeFor(BackgroundType background)
        {
            if (DataContext.CurrentState.IsStory && background != BackgroundType.Default)
            {
                return new StoryResourceScope(background);
            }
            if (DataContext.CurrentState.GameStateType == GameStateType.Title)
            {
                return new TitleResourceScope();
            }
            return new BackgroundResourceScope(background);
        }

        /// <summary>
        /// Default and the front types map to names ending in _front, and puzzle types to names
        /// ending in _puzzle. Cutscene or any other unmapped value throws ArgumentException, whose
        /// message mentions folder names.
        /// </summary>
        public static string ToSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.Default:
                    return "background_default_front";
                case BackgroundType.GoblinKing:
                    return "background_goblin_front";
                case BackgroundType.GoblinKingPuzzle:
                    return "background_goblin_puzzle";
                case BackgroundType.LichKing:
                    return "background_lich_front";
                case BackgroundType.LichKingPuzzle:
                    return "background_lich_puzzle";
                case BackgroundType.JungleKing:
                    return "background_jungle_front";
                case BackgroundType.JungleKingPuzzle:
                    return "background_jungle_puzzle";
                case BackgroundType.SausageKing:
                    return "background_sausage_front";
                case BackgroundType.SausageKingPuzzle:
                    return "background_sausage_puzzle";
                case BackgroundType.QueenBee:
                    return "background_bee_front";
                case BackgroundType.QueenBeePuzzle:
                    return "background_bee_puzzle";
                case BackgroundType.QueenOfTheNile:
                    return "background_nile_front";
                case BackgroundType.QueenOfTheNilePuzzle:
                    return "background_nile_puzzle";
                case BackgroundType.SeaQueen:
                    return "background_sea_front";
                case BackgroundType.SeaQueenPuzzle:
                    return "background_sea_puzzle";
                case BackgroundType.SnowQueen:
                    return "background_snow_front";
                case BackgroundType.SnowQueenPuzzle:
                    return "background_snow_puzzle";
                case BackgroundType.DancingQueen:
                    return "background_dancingqueen_front";
                case BackgroundType.DancingQueenPuzzle:
                    return "background_dancingqueen_puzzle";
                case BackgroundType.HomecomingKing:
                    return "background_homecoming_front";
                case BackgroundType.HomecomingKingPuzzle:
                    return "background_homecoming_puzzle";
                case BackgroundType.QueenOfHearts:
                    return "background_hearts_front";
                case BackgroundType.QueenOfHeartsPuzzle:
                    return "background_hearts_puzzle";
                case BackgroundType.TheKing:
                    return "background_theking_front";
                case BackgroundType.TheKingPuzzle:
                    return "background_theking_puzzle";
            }
            // ReSharper restore ArrangeRedundantParentheses

            throw new ArgumentException("Do not know how to convert BackgroundType to folder name: " + backgroundType);
        }

        /// <summary>
        /// Each of the twelve puzzle types returns the front sprite of the same world; for example,
        /// SeaQueenPuzzle gives background_sea_front. Every other type returns null, which
        /// LoadBackground treats as no extra load.
        /// </summary>
        private string ToConcurrentSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.GoblinKingPuzzle:
                    return "background_goblin_front";
                case BackgroundType.LichKingPuzzle:
                    return "background_lich_front";
                case BackgroundType.JungleKingPuzzle:
                    return "background_jungle_front";
                case BackgroundType.SausageKingPuzzle:
                    return "background_sausage_front";
                case BackgroundType.QueenBeePuzzle:
                    return "background_bee_front";
                case BackgroundType.QueenOfTheNilePuzzle:
                    return "background_nile_front";
                case BackgroundType.SeaQueenPuzzle:
                    return "background_sea_front";
                case BackgroundType.SnowQueenPuzzle:
                    return "background_snow_front";
                case BackgroundType.DancingQueenPuzzle:
                    return "background_dancingqueen_front";
                case BackgroundType.HomecomingKingPuzzle:
                    return "background_homecoming_front";
                case BackgroundType.QueenOfHeartsPuzzle:
                    return "background_hearts_front";
                case BackgroundType.TheKingPuzzle:
                    return "background_theking_front";
            }
            // ReSharper restore ArrangeRedundantParentheses

            return null;
        }

        /// <summary>
        /// The type-level twin of ToConcurrentSpriteName: each puzzle type maps to its front type,
        /// and every other type maps to Default.
        /// </summary>
        private BackgroundType ToConcurrentBackground(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.GoblinKingPuzzle:
                    return BackgroundType.GoblinKing;
                case BackgroundType.LichKingPuzzle:
                    return BackgroundType.LichKing;
                case BackgroundType.JungleKingPuzzle:
                    return BackgroundType.JungleKing;
                case BackgroundType.SausageKingPuzzle:
                    return BackgroundType.SausageKing;
                case BackgroundType.QueenBeePuzzle:
                    return BackgroundType.QueenBee;
                case BackgroundType.QueenOfTheNilePuzzle:
                    return BackgroundType.QueenOfTheNile;
                case BackgroundType.SeaQueenPuzzle:
                    return BackgroundType.SeaQueen;
                case BackgroundType.SnowQueenPuzzle:
                    return BackgroundType.SnowQueen;
                case BackgroundType.DancingQueenPuzzle:
                    return BackgroundType.DancingQueen;
                case BackgroundType.HomecomingKingPuzzle:
                    return BackgroundType.HomecomingKing;
                case BackgroundType.QueenOfHeartsPuzzle:
                    return BackgroundType.QueenOfHearts;
                case BackgroundType.TheKingPuzzle:
                    return BackgroundType.TheKing;
            }
            // ReSharper restore ArrangeRedundantParentheses

            return BackgroundType.Default;
        }

        /// <summary>
        /// The front and puzzle types of one world share a folder, Cutscene has its own, and
        /// unmapped values throw. Being public and static, it needs no view instance.
        /// </summary>
        public static string ToFolderName(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case BackgroundType.Default:
                    return "Default";
                case BackgroundType.GoblinKing:
                case BackgroundType.GoblinKingPuzzle:
                    return "GoblinKing";
                case BackgroundType.LichKing:
                case BackgroundType.LichKingPuzzle:
                    return "LichKing";
                case BackgroundType.JungleKing:
                case BackgroundType.JungleKingPuzzle:
                    return "JungleKing";
                case BackgroundType.SausageKing:
                case BackgroundType.SausageKingPuzzle:
                    return "SausageKing";
                case BackgroundType.QueenBee:
                case BackgroundType.QueenBeePuzzle:
                    return "QueenBee";
                case BackgroundType.QueenOfTheNile:
                case BackgroundType.QueenOfTheNilePuzzle:
                    return "QueenOfTheNile";
                case BackgroundType.SeaQueen:
                case BackgroundType.SeaQueenPuzzle:
                    return "SeaQueen";
                case BackgroundType.SnowQueen:
                case BackgroundType.SnowQueenPuzzle:
                    return "SnowQueen";
                case BackgroundType.DancingQueen:
                case BackgroundType.DancingQueenPuzzle:
                    return "DancingQueen";
                case BackgroundType.HomecomingKing:
                case BackgroundType.HomecomingKingPuzzle:
                    return "HomecomingKing";
                case BackgroundType.QueenOfHearts:
                case BackgroundType.QueenOfHeartsPuzzle:
                    return "QueenOfHearts";
                case BackgroundType.TheKing:
                case BackgroundType.TheKingPuzzle:
                    return "TheKing";
                case BackgroundType.Cutscene:
                    return "Cutscene";
            }

            throw new ArgumentException("Do not know how to convert BackgroundType to folder name: " + backgroundType);
        }

        /// <summary>
        /// Orders the twelve puzzle worlds in one chain: QueenOfTheNile, GoblinKing, SeaQueen,
        /// SausageKing, QueenBee, JungleKing, SnowQueen, LichKing, QueenOfHearts, HomecomingKing,
        /// DancingQueen, TheKing. Each returns the one after it. TheKingPuzzle, the last in the
        /// chain, returns null, as does each non-puzzle type.
        /// </summary>
        private BackgroundType? ToNextWorldSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.GoblinKingPuzzle:
                    return BackgroundType.SeaQueenPuzzle;
                case BackgroundType.LichKingPuzzle:
                    return BackgroundType.QueenOfHeartsPuzzle;
                case BackgroundType.JungleKingPuzzle:
                    return BackgroundType.SnowQueenPuzzle;
                case BackgroundType.SausageKingPuzzle:
                    return BackgroundType.QueenBeePuzzle;
                case BackgroundType.QueenBeePuzzle:
                    return BackgroundType.JungleKingPuzzle;
                case BackgroundType.QueenOfTheNilePuzzle:
                    return BackgroundType.GoblinKingPuzzle;
                case BackgroundType.SeaQueenPuzzle:
                    return BackgroundType.SausageKingPuzzle;
                case BackgroundType.SnowQueenPuzzle:
                    return BackgroundType.LichKingPuzzle;
                case BackgroundType.DancingQueenPuzzle:
                    return BackgroundType.TheKingPuzzle;
                case BackgroundType.HomecomingKingPuzzle:
                    return BackgroundType.DancingQueenPuzzle;
                case BackgroundType.QueenOfHeartsPuzzle:
                    return BackgroundType.HomecomingKingPuzzle;
            }
            // ReSharper restore ArrangeRedundantParentheses

            return null;
        }

        /// <summary>
        /// The inverse of ToNextWorldSpriteName over the same chain: each puzzle type returns the
        /// one before it, so GoblinKingPuzzle gives QueenOfTheNilePuzzle. QueenOfTheNilePuzzle, the
        /// first in the chain, returns null, as does each non-puzzle type.
        /// </summary>
        private BackgroundType? ToPreviousWorldSpriteName(BackgroundType backgroundType)
        {
            // ReSharper disable ArrangeRedundantParentheses
            switch (backgroundType)
            {
                case BackgroundType.GoblinKingPuzzle:
                    return BackgroundType.QueenOfTheNilePuzzle;
                case BackgroundType.LichKingPuzzle:
                    return BackgroundType.SnowQueenPuzzle;
                case BackgroundType.JungleKingPuzzle:
                    return BackgroundType.QueenBeePuzzle;
                case BackgroundType.SausageKingPuzzle:
                    return BackgroundType.SeaQueenPuzzle;
                case BackgroundType.QueenBeePuzzle:
                    return BackgroundType.SausageKingPuzzle;
                case BackgroundType.QueenOfTheNilePuzzle:
                    return null;
                case BackgroundType.SeaQueenPuzzle:
                    return BackgroundType.GoblinKingPuzzle;
                case BackgroundType.SnowQueenPuzzle:
                    return BackgroundType.JungleKingPuzzle;
                case BackgroundType.DancingQueenPuzzle:
                    return BackgroundType.HomecomingKingPuzzle;
                case BackgroundType.HomecomingKingPuzzle:
                    return BackgroundType.QueenOfHeartsPuzzle;
                case BackgroundType.QueenOfHeartsPuzzle:
                    return BackgroundType.LichKingPuzzle;
                case BackgroundType.TheKingPuzzle:
                    return BackgroundType.DancingQueenPuzzle;
            }
            // ReSharper restore ArrangeRedundantParentheses

            return null;
        }
    }
}
