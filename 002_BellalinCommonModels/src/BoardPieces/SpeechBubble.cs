/*
 * Holds the display state of a speech bubble as a simulation message; every value is a plain
 * settable property with no logic, so any fading or movement comes from code that sets them.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Simulations;
using System;


namespace Bellalin.Common.Models.BoardPieces
{
    public sealed class SpeechBubble : ISimulationMessage
    {
        #region Construction

        public SpeechBubble()
        {
            // Target opacity starts at full (1), while Opacity and StartOpacity start at 0.
            this.TargetOpacity = 1f;
        }

        #endregion Construction
        #region Properties

        public SimulationMessageType Name { get; set; }

        public float Opacity { get; set; }

        public float StartOpacity { get; set; }

        public float TargetOpacity { get; set; }

        public Single Y { get; set; }

        public bool IsFinished { get; set; }

        public Object Argument { get; set; }

        public bool IsWide { get; set; }

        public PlatformType PlatformInputType { get; set; }

        public PlatformServicesType PlatformSystemType { get; set; }

        public bool IsDirty { get; set; }

        #endregion Properties
        #region ISimulationMessage Members

        /// <summary>
        /// Start does nothing, so it needs no particular call order.
        /// </summary>
        public void Start()
        {
        }

        #endregion ISimulationMessage Members
    }
}
