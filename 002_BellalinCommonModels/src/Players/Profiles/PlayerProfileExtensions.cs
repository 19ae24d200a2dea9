using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Players.Profiles
{
    /// <summary>
    /// Keeps the limits a player chose for a mode in the profile, where they are saved and from
    /// which they are restored the next time the mode is picked.
    /// </summary>
    public static class PlayerProfileExtensions
    {
        public static void UpdatePlayerSettings(this IPlayerProfile profile, MatchModeSettings matchModeSettings)
        {
            LimitSettings limitSettings = LimitSettings.CreateFromMatchModeLimitSettings(matchModeSettings.MatchLimitSetting);
            switch (matchModeSettings.ModeType)
            {
                case ModeType.Freeplay:
                    profile.FreeplaySettings = limitSettings;
                    break;
                case ModeType.Elimination:
                    profile.EliminationSettings = limitSettings;
                    break;
                case ModeType.PuzzleRace:
                    profile.PuzzleRaceSettings = limitSettings;
                    break;
                case ModeType.TugOfWar:
                    profile.TugOfWarSettings = limitSettings;
                    break;
                case ModeType.InfinitePuzzle:
                    profile.InfinipuzzleSettings = limitSettings;
                    break;
                case ModeType.PracticePuzzle:
                    profile.PracticePuzzleSettings = limitSettings;
                    break;
            }
        }
    }
}
