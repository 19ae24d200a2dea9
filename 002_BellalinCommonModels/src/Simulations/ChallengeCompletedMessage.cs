/*
 * Simulation message for a completed challenge; starting it adds three fireworks to the shared
 * Versus.FireworksToLaunch counter. Its other properties are plain state that the code showing the
 * message sets and reads. Name is not set here and keeps its default value.
 */
namespace Bellalin.Common.Models.Simulations
{
    using Bellalin.Common.Models.Games;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.PlatformServices;

    internal class ChallengeCompletedMessage : ISimulationMessage
    {
        // Methods
        public ChallengeCompletedMessage()
        {
            // The message fades toward full opacity; Opacity itself starts at the float default of
            // 0.
            this.TargetOpacity = 1f;
        }

        public void Start()
        {
            // Each Start call adds three more, so starting the same message twice queues six.
            Versus.FireworksToLaunch += 3;
        }

        // Properties
        public SimulationMessageType Name { get; set; }

        public float Opacity { get; set; }

        public float StartOpacity { get; set; }

        public float TargetOpacity { get; set; }

        public float Y { get; set; }

        public bool IsFinished { get; set; }

        public object Argument { get; set; }

        public bool IsWide { get; set; }

        public PlatformType PlatformInputType { get; set; }

        public PlatformServicesType PlatformSystemType { get; set; }
    }
}
