using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Sounds;
using System;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// One entry on the game state stack, with its look and its input handling.
    /// </summary>
    public interface IGameState
    {
        event EventHandler<GameStateChangedEventArgs> StateChanged;
        event EventHandler<GameStatePoppedEventArgs> StatePopped;
        event EventHandler<EventArgs> OverlayClosed;

        bool IsComplete { get; set; }
        /// <summary>
        /// Skips the GC flush on leaving the state.
        /// </summary>
        bool SkipFlush { get; set; } // Should only be used as a special-case if we can't just put the flush in the state exit and we are 100% sure the continue in cache won't die.

        AttractModeType AttractModeType { get; }
        /// <summary>
        /// Null leaves the current background unchanged.
        /// </summary>
        BackgroundType? BackgroundType { get; }

        ForegroundType? ForegroundType { get; }

        TransitionType TransitionType { get; }

        GameStateType GameStateType { get; }

        bool IsGui { get; }
        bool IsTouch { get; }
        bool IsOverlay { get; }
        bool IsAlert { get; }

        bool UsesStrip { get; }
        bool IsStory { get; }

        Music? Music { get; }

        bool BringAvatarToForeground { get; }

        void GCFlush();
        void Enter(IGameState previousGameState);
        /// <summary>
        /// Passed by reference so the state can change the time seen by later steps in the frame.
        /// </summary>
        void Update(ref float elapsedTime);
        /// <summary>
        /// Called instead of Update while an overlay covers this state.
        /// </summary>
        void UpdateWhenBelowOverlay(float elapsedTime);
        void Exit(IGameState previousGameState);
        void ExitWhenBelowOverlay();
        void UpdateAfterTransition(ref float elapsedTime);
        /// <summary>
        /// The return value reports whether the state handled the input.
        /// </summary>
        bool OnInput(IController controller, ActionType input);
        void TransitionStarted();
        void TransitionFinished();
    }
}
