using System.Collections.Generic;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Wraps the mode's targeter for an online session: only the host picks targets, since its
    /// attacks reach the other machines as match actions. A null inner targeter targets no one, and
    /// neither does a triplet: the host hands out added rows only as tug-of-war segments.
    /// </summary>
    public class NetworkSimulationTargeter : ISimulationTargeter
    {
        public ISimulationTargeter SimulationTargeter { get; set; }

        public bool IsLocalPlayerHost { get; set; }

        public TargetActivationType TargetActivationType
        {
            get { return this.SimulationTargeter == null || this.SimulationTargeter.TargetActivationType == TargetActivationType.OnTripletCompleted ? TargetActivationType.None : this.SimulationTargeter.TargetActivationType; }
        }

        public void Update(float elapsedTime)
        {
            if (this.SimulationTargeter != null)
            {
                this.SimulationTargeter.Update(elapsedTime);
            }
        }

        public void OnRoundStarted()
        {
            if (this.SimulationTargeter != null)
            {
                this.SimulationTargeter.OnRoundStarted();
            }
        }

        public void OnRoundCompleted()
        {
            if (this.SimulationTargeter != null)
            {
                this.SimulationTargeter.OnRoundCompleted();
            }
        }

        public void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation)
        {
            if (this.SimulationTargeter != null)
            {
                this.SimulationTargeter.OnSimulationChange(previousSimulation, newSimulation);
            }
        }

        public ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations)
        {
            return this.IsLocalPlayerHost && this.SimulationTargeter != null ? this.SimulationTargeter.GetTargetForAttack(attacker, simulations) : null;
        }
    }
}
