/*
 * Carries one action and its tick to event handlers; ActionsHandled starts at None and is the only
 * settable member, so handlers can write a result back.
 */
using System;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Players
{
    public sealed class ActionEventArgs : EventArgs
    {
        public readonly uint Tick;

        public readonly ActionType ActionType;

        public readonly bool TestingOnly;

        public ActionEventArgs(uint tick, ActionType actionType, bool testingOnly)
        {
            Tick = tick;
            ActionsHandled = ActionType.None;
            ActionType = actionType;
            TestingOnly = testingOnly;
        }

        public ActionType ActionsHandled { get; set; }
    }
}
