/*
 * Names how the state stack changes: pop, push, replace, replace a non-overlay state, or show an
 * alert.
 */
namespace Bellalin.Common.Models.Games.States
{
    public enum GameStateChangeType
    {
        Pop,
        Push,
        Replace,
        ReplaceNonOverlay,
        Alert,
    }
}
