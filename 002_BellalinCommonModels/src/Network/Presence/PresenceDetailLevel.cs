/*
 * Five presence detail levels, from None (0) to Long (4).
 */
namespace Bellalin.Common.Models.Network.Presence
{
    public enum PresenceDetailLevel
    {
        None,
        ShortNoString,
        ShortScoped,
        Short,
        Long
    }
}
