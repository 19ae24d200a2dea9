/*
 * Names which panel the configuring view shows: options, stats or avatar selection.
 */
namespace Bellalin.Common.Models.Lobby
{
    public enum ConfiguringState
    {
        ShowingOptions,
        ShowingStats,
        ShowingAvatarSelection,
    }
}
