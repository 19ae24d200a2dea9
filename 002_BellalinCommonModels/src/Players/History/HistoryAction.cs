/*
 * Immutable record yielded by PlayerHistory.ApplyRemoteData for each decoded history entry. It
 * holds the entry's kind, the rebuilt action flags, whether the entry opened the log and whether
 * it is the first playing action. It also holds two integers whose meaning depends on the kind,
 * such as rows added, a scaled defeat score or checkpoint data.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Players.History
{
    public struct HistoryAction
    {
        public readonly HistoryType HistoryType;
        public readonly ActionType Action;
        public readonly bool PlayerStarted;
        public readonly bool FirstPlayingAction;
        public readonly int AdditionalInfo1;
        public readonly int AdditionalInfo2;

        public HistoryAction(HistoryType historyType, ActionType action, 
            bool playerStarted, bool firstPlayingAction, 
            int additionalInfo1, int additionalInfo2)
        {
            this.HistoryType = historyType;
            this.Action = action;
            this.PlayerStarted = playerStarted;
            this.FirstPlayingAction = firstPlayingAction;
            this.AdditionalInfo1 = additionalInfo1;
            this.AdditionalInfo2 = additionalInfo2;
        }
    }
}
