/*
 * Contract for a picture with a numeric id and a flag for refresh since the last query.
 */
namespace Bellalin.Common.Models.Network.Graphics
{
    public interface IPicture
    {
        uint Id { get; }

        bool NeedsRefreshedSinceLastQuery();
    }
}
