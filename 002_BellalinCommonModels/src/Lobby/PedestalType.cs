/*
 * Pedestal kinds: none, three sizes, and a separate last-place kind.
 */
namespace Bellalin.Common.Models.Lobby
{
    public enum PedestalType
    {
        None,
        Big,
        Medium,
        Small,
        LastPlace,
    }
}
