namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// Turns a finishing place into a podium. Places count from 1; 0 means unplaced, as when
    /// nobody won.
    /// </summary>
    public static class PedestalTypeHelper
    {
        /// <summary>
        /// First to third get the big, medium and small podiums; the lowest place given out in a
        /// lineup of more than one gets the last-place podium, so with places 1, 2, 2 both seconds
        /// stand on it.
        /// </summary>
        public static PedestalType PlaceToPedestalType(int place, int numberOfPlayers, int[] places)
        {
            if (place <= 0)
            {
                return PedestalType.None;
            }

            int lastPlace = 0;
            foreach (int otherPlace in places)
            {
                lastPlace = System.Math.Max(lastPlace, otherPlace);
            }

            if (place == lastPlace && place > 1 && numberOfPlayers > 1)
            {
                return PedestalType.LastPlace;
            }

            switch (place)
            {
                case 1:
                    return PedestalType.Big;
                case 2:
                    return PedestalType.Medium;
                case 3:
                    return PedestalType.Small;
                default:
                    return PedestalType.None;
            }
        }

        public static bool IsWinner(this PedestalType pedestalType)
        {
            return pedestalType == PedestalType.Big;
        }

        /// <summary>
        /// Every podium below the winner's counts as a defeat.
        /// </summary>
        public static bool IsDefeated(this PedestalType pedestalType)
        {
            return pedestalType != PedestalType.None && !pedestalType.IsWinner();
        }
    }
}
