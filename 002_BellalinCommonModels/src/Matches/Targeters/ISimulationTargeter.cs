/*
 * Picks the simulation an attacker targets from a list. Targeting activates never, after a
 * completed triplet, or after a puzzle segment is removed. Round start, round end and simulation
 * swaps are passed in as notifications.
 */
using Bellalin.Common.Models.Simulations;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Matches.Targeters
{
    public enum TargetActivationType
    {
        None,
        OnTripletCompleted,
        OnPuzzleSegmentRemoved,
    }

    public interface ISimulationTargeter
    {
        TargetActivationType TargetActivationType { get; }
        void Update(float elapsedTime);
        void OnRoundStarted();
        void OnRoundCompleted();
        void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation);
        ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations);
    }
}
