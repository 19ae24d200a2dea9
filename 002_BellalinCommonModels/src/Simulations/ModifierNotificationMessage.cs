/*
 * Simulation message that announces a configuration modifier and, when started, adds three
 * fireworks to the shared Versus.FireworksToLaunch counter. Unlike the other message types shown
 * here, its constructor also sets Name and stores the modifier as the message argument.
 */
namespace Bellalin.Common.Models.Simulations
{
    using Bellalin.Common.Models.Games;
    using Bellalin.Common.Models.Input;
    using Bellalin.Common.Models.PlatformServices;
    using Bellalin.Common.Models.Settings;

    internal class ModifierNotificationMessage : ISimulationMessage
    {
        // Methods
        public ModifierNotificationMessage(ConfigurationModifier configurationModifier)
        {
            this.TargetOpacity = 1f;
            // The modifier is stored untyped as Argument, so readers must cast it back to
            // ConfigurationModifier.
            this.Argument = configurationModifier;
            this.Name = SimulationMessageType.ModifierNotification;
        }

        public void Start()
        {
            // Adds to the shared counter on every Start, the same amount as a completed challenge.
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
