/*
 * Base for screen states that a caller drives through Update and OnInput, and that ask to move to
 * another state by raising events rather than changing states themselves. NavigateTo raises
 * StateChanged with the next state and the kind of change. NavigateBack raises StatePopped with a
 * target state type, and CloseOverlay raises OverlayClosed. When a delay is given, or the shared
 * ChangingCulture flag is set, the event is held in a stored action. Update then runs
 * UpdateAfterTransition instead of OnUpdate until the delay runs out and culture loading has
 * finished. Virtual properties supply defaults that subclasses override to describe the screen.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Sounds;
using System;

namespace Bellalin.Common.Models.Games.States
{
    public abstract class GameStateBase : IGameState
    {
        public event EventHandler<GameStateChangedEventArgs> StateChanged;
        public event EventHandler<GameStatePoppedEventArgs> StatePopped;
        public event EventHandler<EventArgs> OverlayClosed;

	    /// <summary>
	    /// Shared by every state. While it is true, any navigation is deferred, even one with no
	    /// delay, and Update releases it once the flag turns false.
	    /// </summary>
	    public static bool ChangingCulture { get; set; }
		public static bool TakingScreenshot { get; set; }

        /// <summary>
        /// Set true as soon as navigation is requested, even before a delayed event fires, and
        /// reset by Enter. Subclasses can read it to ignore input once they are leaving.
        /// </summary>
        public bool IsComplete { get; set; }
        public bool SkipFlush { get; set; }

        public GameStateBase(GameStateType gameStateType)
        {
            GameStateType = gameStateType;
        }

        public virtual AttractModeType AttractModeType
        {
            get
            {
                return AttractModeType.None;
            }
        }

        public virtual BackgroundType? BackgroundType
        {
            get { return null; }
        }

        public virtual ForegroundType? ForegroundType
        {
            get { return Games.ForegroundType.None; }
        }

        public virtual TransitionType TransitionType
        {
            get { return Games.TransitionType.CrossFade; }
        }

        public virtual Music? Music
        {
            get { return null; }
        }

        public GameStateType GameStateType { get; private set; }

        public virtual bool IsGui
        {
            get { return false; }
        }

        public virtual bool IsTouch
        {
            get { return false; }
        }

        public virtual bool IsOverlay
        {
            get { return false; }
        }

        public virtual bool IsAlert
        {
            get { return false; }
        }

        public virtual bool UsesStrip
        {
            get { return false; }
        }

        public virtual bool BringAvatarToForeground
        {
            get { return false; }
        }

        public virtual bool IsStory
        {
            get{ return false; }
        }

        /// <summary>
        /// Target used by the parameterless NavigateBack. It is None unless a subclass overrides
        /// it.
        /// </summary>
        protected virtual GameStateType DefaultBackTarget
        {
            get { return GameStateType.None; }
        }

        /// <summary>
        /// Pending delayed navigation: the time left (in elapsedTime units), the event to raise,
        /// and whether one is waiting. A second request before the first fires overwrites all
        /// three, so only the latest one is raised.
        /// </summary>
        private float timeToNavigate;
        private Action navigateAction;
        private bool delayedNavigation;

        /// <summary>
        /// Drops all StateChanged and StatePopped handlers, so a delayed navigation that fires
        /// afterwards raises nothing.
        /// </summary>
        public void GCFlush()
        {
            StateChanged = null;
            StatePopped = null;
        }

        public virtual void Enter(IGameState previousGameState)
        {
            // Clears the flag left by the navigation that last led away from this state, so an
            // override that skips base keeps it set.
            this.IsComplete = false;
        }

        public virtual void Exit(IGameState nextGameState)
        {}

        public virtual void ExitWhenBelowOverlay()
        {}

        public virtual void UpdateAfterTransition(ref float elapsedTime)
        {
        }

        public abstract void OnUpdate(ref float elapsedTime);

        /// <summary>
        /// Subclasses put their per-frame logic in OnUpdate; this wrapper stops calling it once a
        /// delayed navigation is pending.
        /// </summary>
        public void Update(ref float elapsedTime)
        {
            if(delayedNavigation)
            {
				UpdateAfterTransition(ref elapsedTime);

                // Counts down only when a delay was given. A zero delay queued only because of
                // ChangingCulture skips straight to the culture check.
                if(timeToNavigate > 0)
                {
                    timeToNavigate -= elapsedTime;
                    if(timeToNavigate < 0)
                    {
                        // Passes the unused part of the frame on. With 0.2 left and a 0.3 frame,
                        // timeToNavigate becomes -0.1 and elapsedTime becomes 0.1.
                        elapsedTime = -timeToNavigate;
                    }
                }

				if (timeToNavigate <= 0 && !ChangingCulture) // If the player changes culture hold off on navigating until the culture has been loaded.
				{
					delayedNavigation = false;
					navigateAction();
				}
				else
				{
					// Zeroed after UpdateAfterTransition has used it, so the caller is told no
					// time passed while the navigation is still waiting.
					elapsedTime = 0;
				}
            }
            else
            {
                OnUpdate(ref elapsedTime);
            }
        }

        public virtual void UpdateWhenBelowOverlay(float elapsedTime)
        {}

        public abstract bool OnInput(IController controller, ActionType inputType);

        public virtual void TransitionStarted()
        {}

        public virtual void TransitionFinished()
        {}

        protected void NavigateTo(IGameState gameState, GameStateChangeType changeType)
        {
            NavigateTo(gameState, changeType, 0f);
        }

        protected void NavigateTo(IGameState gameState, GameStateChangeType changeType, float timeToDelay)
        {
            // Marked complete immediately, even when the event is only queued.
            IsComplete = true;
            
            // If the player changes culture hold off on navigating until the culture has been loaded.
            if(timeToDelay > 0 || ChangingCulture)
            {
                // The delegate reads StateChanged when it finally runs, so the handlers present at
                // that time are the ones invoked.
                Action action = delegate
                                {
                                    if(StateChanged != null)
                                    {
                                        StateChanged(this, new GameStateChangedEventArgs(gameState, changeType));
                                    }
                                };

                delayedNavigation = true;
                timeToNavigate = timeToDelay;
                navigateAction = action;
            }
            else
            {
                if (StateChanged != null)
                {
                    StateChanged(this, new GameStateChangedEventArgs(gameState, changeType));
                }
            }
        }

        protected void NavigateBack()
        {
            NavigateBack(DefaultBackTarget);
        }

        protected void NavigateBack(GameStateType targetState)
        {
            NavigateBack(targetState, 0f);
        }

        protected void NavigateBack(GameStateType targetState, float timeToDelay)
        {
            IsComplete = true;

            // If the player changes culture hold off on navigating until the culture has been loaded.
            if (timeToDelay > 0 || ChangingCulture)
            {
                Action action = delegate
                                {
                                    if(StatePopped != null)
                                    {
                                        StatePopped(this, new GameStatePoppedEventArgs(targetState));
                                    }
                                };
                
                delayedNavigation = true;
                timeToNavigate = timeToDelay;
                navigateAction = action;
            }
            else
            {
                if (StatePopped != null)
                {
                    StatePopped(this, new GameStatePoppedEventArgs(targetState));
                }
            }
        }

        protected void NavigateUsing(GameStateChangeRequest request, IVersus versus)
        {
            NavigateUsing(request, versus, 0);
        }

        /// <summary>
        /// Pop goes back to request.NextStateType. The three push-or-replace kinds build the next
        /// state through versus.CreateGameState with the request's controller. Any other change
        /// type does nothing.
        /// </summary>
        protected void NavigateUsing(GameStateChangeRequest request, IVersus versus, float delay)
        {
            switch(request.ChangeType)
            {
                case GameStateChangeType.Pop:
                    NavigateBack(request.NextStateType, delay);
                    break;
                case GameStateChangeType.Push:
                    IGameState pushState = versus.CreateGameState(request.NextStateType, request.Controller);
                    NavigateTo(pushState, request.ChangeType, delay);
                    break;
                case GameStateChangeType.Replace:
                    IGameState replaceState = versus.CreateGameState(request.NextStateType, request.Controller);
                    NavigateTo(replaceState, request.ChangeType, delay);
                    break;
                case GameStateChangeType.ReplaceNonOverlay:
                    IGameState replaceNonOverlayState = versus.CreateGameState(request.NextStateType, request.Controller);
                    NavigateTo(replaceNonOverlayState, request.ChangeType, delay);
                    break;
            }
        }

        protected void CloseOverlay()
        {
            if(OverlayClosed != null)
            {
                OverlayClosed(this, EventArgs.Empty);
            }
        }
    }
}
