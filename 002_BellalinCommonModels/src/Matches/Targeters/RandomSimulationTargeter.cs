using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Each completed triplet attacks one opponent, picked at random among those still playing.
    /// </summary>
    public class RandomSimulationTargeter : ISimulationTargeter
    {
        public TargetActivationType TargetActivationType
        {
            get { return TargetActivationType.OnTripletCompleted; }
        }

        /// <summary>
        /// The pick is made afresh for each attack, so nothing is kept between rounds or frames.
        /// </summary>
        public void Update(float elapsedTime)
        {
        }

        public void OnRoundStarted()
        {
        }

        public void OnRoundCompleted()
        {
        }

        public void OnSimulationChange(ISimulation previousSimulation, ISimulation newSimulation)
        {
        }

        public ISimulation GetTargetForAttack(ISimulation attacker, List<ISimulation> simulations)
        {
            var opponents = simulations.FindAll(simulation => simulation != attacker && simulation.IsActivelyPlaying && simulation.Player.PlayerType.IsHumanOrRobot());
            return opponents.Count == 0 ? null : opponents[RandomHelper.SharedRandom.Next(opponents.Count)];
        }
    }
}
