using System.Collections.Generic;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Matches.Targeters
{
    /// <summary>
    /// Each cleared puzzle segment pushes a new segment onto the opponent holding the fewest
    /// segments; on a tie the first in slot order is chosen.
    /// </summary>
    public class LowestNumberOfBoardsSimulationTargeter : ISimulationTargeter
    {
        public TargetActivationType TargetActivationType
        {
            get { return TargetActivationType.OnPuzzleSegmentRemoved; }
        }

        /// <summary>
        /// The segment counts live in the players' stats, so nothing is kept between rounds or
        /// frames.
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
            ISimulation target = null;
            foreach (ISimulation simulation in simulations)
            {
                if (simulation != attacker && simulation.IsActivelyPlaying && simulation.Player.PlayerType.IsHumanOrRobot()
                    && (target == null || simulation.Player.Stats.Get(StatType.TotalSegmentsInRound) < target.Player.Stats.Get(StatType.TotalSegmentsInRound)))
                {
                    target = simulation;
                }
            }

            return target;
        }
    }
}
