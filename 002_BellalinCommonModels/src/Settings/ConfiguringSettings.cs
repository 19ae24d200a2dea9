/*
 * Holds three float timing values that are set once through the constructor and are read-only
 * afterwards, since each property has a private setter; no units or ranges are checked here.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class ConfiguringSettings
    {
        public float TimeInLobbyBeforeAwayFromKeyboard { get; private set; }

        public float TimeTillAwayFromKeyboard { get; private set; }
        
        public float TimeTillHostBoot { get; private set; }

        public ConfiguringSettings(float timeInLobbyBeforeAwayFromKeyboard, float timeTillAwayFromKeyboard, float timeTillHostBoot)
        {
            this.TimeInLobbyBeforeAwayFromKeyboard = timeInLobbyBeforeAwayFromKeyboard;
            this.TimeTillAwayFromKeyboard = timeTillAwayFromKeyboard;
            this.TimeTillHostBoot = timeTillHostBoot;
        }
    }
}
