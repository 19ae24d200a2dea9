/*
 * Simulation message for a personal best; starting it adds six fireworks to the shared
 * Versus.FireworksToLaunch counter. Its other properties are plain state set and read by the code
 * showing the message. Name is left at its default.
 */
namespace Bellalin.Common.Models.Simulations
{
    using Bellalin.Common.Models.Games;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.PlatformServices;

    internal class PersonalBestMessage : ISimulationMessage
    {
        // Methods
        public PersonalBestMessage()
        {
            this.TargetOpacity = 1f;
        }

        public void Start()
        {
            // Six fireworks, twice as many as the challenge and modifier messages add.
            Versus.FireworksToLaunch += 6;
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
