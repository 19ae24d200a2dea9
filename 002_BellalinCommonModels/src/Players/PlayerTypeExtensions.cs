/*
 * Sorts PlayerType values into humans, robots or both, and maps robot levels to display-name ids.
 * IsHumanOrRobot and IsRobot test ranges of the enum's numeric order, while IsHuman tests two
 * exact values.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Players
{
    public static class PlayerTypeExtensions
    {
        public static bool IsHuman(this PlayerType playerType)
        {
            // Compares exact values, so this result does not depend on enum order.
            return playerType == PlayerType.Local || playerType == PlayerType.Network;
        }

        /// <summary>
        /// Relies on enum order: every value from Local through Network counts. New PlayerType values
        /// must be placed with this range in mind.
        /// </summary>
        public static bool IsHumanOrRobot(this PlayerType playerType)
        {
            return playerType >= PlayerType.Local && playerType <= PlayerType.Network;
        }

        public static bool IsRobot(this PlayerType playerType)
        {
            // Both bounds are inclusive, so RobotBeginner and RobotNightmare count, along with any
            // value declared between them.
            return playerType >= PlayerType.RobotBeginner && playerType <= PlayerType.RobotNightmare;
        }

        public static StringId ToBotName(this PlayerType playerType)
        {
            // The range check runs first, so non-robots throw before the switch. A value inside
            // the robot range but absent from the switch still reaches the default throw.
            if (!IsRobot(playerType))
            {
                throw new ArgumentException("Given player type is not a robot: " + playerType);
            }

            switch (playerType)
            {
                case PlayerType.RobotBeginner:  return StringId.RobotBeginner;
                case PlayerType.RobotEasy:      return StringId.RobotEasy;
                case PlayerType.RobotMedium:    return StringId.RobotMedium;
                case PlayerType.RobotHard:      return StringId.RobotHard;
                case PlayerType.RobotNightmare: return StringId.RobotNightmare;
                default: throw new ArgumentException("Given player type is not a robot: " + playerType);
            }
        }
    }
}
