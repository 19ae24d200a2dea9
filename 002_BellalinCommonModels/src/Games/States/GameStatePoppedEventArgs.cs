/*
 * Carries the state type that NavigateBack asks StatePopped handlers to return to.
 */
using System;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class GameStatePoppedEventArgs : EventArgs
    {
        public readonly GameStateType TargetState;

        public GameStatePoppedEventArgs(GameStateType targetState)
        {
            this.TargetState = targetState;
        }
    }
}
