/*
 * Carries what a practice puzzle needs to start: the level, the index of the level it connects to,
 * the configuration modifiers and whether modifier selection is shown first. Being a struct, it is
 * copied on every assignment and call.
 */
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Games
{
    public struct PracticePuzzleInfo
    {
        public int ConnectingLevelIndex;
        public Level Level;
        public ConfigurationModifierSettings ConfigurationModifierSettings;
        public bool ShowModifierSelectionBeforeStarting;

        public PracticePuzzleInfo(int connectingLevelIndex, Level level, ConfigurationModifierSettings configurationModifierSettings, bool showModifierSelectionBeforeStarting)
            : this()
        {
            ConnectingLevelIndex = connectingLevelIndex;
            Level = level;
            ConfigurationModifierSettings = configurationModifierSettings;
            ShowModifierSelectionBeforeStarting = showModifierSelectionBeforeStarting;
        }
    }
}
