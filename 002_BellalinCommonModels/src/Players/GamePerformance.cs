/*
 * Mutable holder for one game result: a nullable PedestalType, solo-winner and last-place flags,
 * and two achievement flags.
 */
using System;
using Bellalin.Common.Models.Lobby;

namespace Bellalin.Common.Models.Players
{
    public sealed class GamePerformance
    {
        /// <summary>
        /// Chains to the full constructor with no pedestal and both placement flags false.
        /// </summary>
        public GamePerformance()
            : this(pedestalType: null, isSoloWinner: false, isInLastPlace: false)
        {
        }

        public GamePerformance(PedestalType? pedestalType, Boolean isSoloWinner, Boolean isInLastPlace)
        {
            PedestalType = pedestalType;
            IsSoloWinner = isSoloWinner;
            IsInLastPlace = isInLastPlace;
        }

        public Boolean IsInLastPlace { get; set; }

        public Boolean IsSoloWinner { get; set; }

        public PedestalType? PedestalType { get; set; }

        /// <summary>
        /// Neither constructor sets IsAchievement or IsClappingAchievement, so both stay false
        /// until assigned.
        /// </summary>
        public Boolean IsAchievement { get; set; }
        public bool IsClappingAchievement { get; set; }
    }
}
