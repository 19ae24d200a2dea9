/*
 * Carries the state to move to, and how it should be placed, from NavigateTo to StateChanged
 * handlers.
 */
using System;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class GameStateChangedEventArgs : EventArgs
    {
        public readonly IGameState NextState;
        public readonly GameStateChangeType ChangeType;

        public GameStateChangedEventArgs(IGameState nextState, GameStateChangeType changeType)
        {
            this.NextState = nextState;
            this.ChangeType = changeType;
        }
    }
}
