/*
 * Says how modifiers may be listed: none, only one, or any combination.
 */
namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public enum ConfigurationModifierListingType
    {
        None,
        OnlyOneModifier,
        AnyCombination
    }
}
