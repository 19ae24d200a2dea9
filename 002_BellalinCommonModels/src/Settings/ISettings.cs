/*
 * Gathers the game's settings groups behind one interface, from attract, audio and boards to
 * matches, modes, game services and supported cultures. Most groups are read-only. Match mode,
 * puzzle and round settings have setters, so they can be replaced whole. The methods rebuild the
 * match mode settings, switch to the expo presets, or disable modifiers from an unsigned mask.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using System.Globalization;

namespace Bellalin.Common.Models.Settings
{
    public interface ISettings
    {
        AttractSettings AttractSettings { get; }
        AudioSettings AudioSettings { get; }
        LocalPlayerSettings LocalPlayerSettings { get; }
        AISettings[] AISettings { get; }
        AvatarType[] AvatarsAvailable { get; }
        int[] AvatarsAvailableInts { get; }
        ShipSettings ShipSettings { get; }
        BlockSettings BlockSettings { get; }
        MissileSettings MissileSettings { get; }
        BoardSettings BoardSettings { get; }
        ShockWaveSettings ShockWaveSettings { get; }
        BoardPieceFactorySettings BoardPieceFactorySettings { get; }
        ConfiguringSettings ConfiguringSettings { get; }
        MatchSettings MatchSettings { get; }
        /// <summary>
        /// Single player, multiplayer and online multiplayer modes are three separate arrays, so
        /// one ModeType can appear in several of them.
        /// </summary>
        ModeType[] SinglePlayerModes { get; }
        ModeType[] MultiPlayerModes { get; }
        ModeType[] OnlineMultiPlayerModes { get; }
        GameServiceSettings GameServiceSettings { get; }
        MatchModeSettings[] MatchModesAvailable { get; }
        /// <summary>
        /// The only setter among the match groups, so the active match mode can be swapped while
        /// MatchModesAvailable stays fixed.
        /// </summary>
        MatchModeSettings MatchModeSettings { get; set; }
        MatchPlayerSettings MatchPlayerSettings { get; }
        NotificationSettings NotificationSettings { get; }
        PuzzleSettings PuzzleSettings { get; set; }
        RoundSettings RoundSettings { get; set; }
        SimulationSettings SimulationSettings { get; }
        ExpoSettings ExpoSettings { get; }
        CultureInfo[] SupportedCultures { get; }

        void CreateMatchModeSettings();
        /// <summary>
        /// unlockedModifiers is a uint, so the mask holds up to 32 bits.
        /// </summary>
        void DisableLockedModifiers(uint unlockedModifiers);
        void SetToExpoMode();
        void SetToSinglePlayerExpoMode();
    }
}
