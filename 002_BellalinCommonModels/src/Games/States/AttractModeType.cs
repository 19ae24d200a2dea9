/*
 * Says which attract mode a game state uses, with None at zero.
 */
namespace Bellalin.Common.Models.Games.States
{
    public enum AttractModeType
    {
        None,
        Freeplay,
        Title
    }
}
