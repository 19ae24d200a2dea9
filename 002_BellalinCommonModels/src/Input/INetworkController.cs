/*
 * A controller bound to one PlayerId, whose actions are scheduled for a given tick together with
 * an InputConstraint.
 */
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    public interface INetworkController : IController
    {
        PlayerId PlayerId { get; }

        bool PauseInput { get; set; }

        void Clear();
        void Disconnect();
        void ScheduleAction(uint tick, ActionType action, InputConstraint inputConstraint);
    }
}
