/*
 * Produces the title and description text for a brag.
 */
namespace Bellalin.Common.Models.Bragging
{
    public interface IBragResolver
    {
        string GenerateTitle(BragInfo info);
        string GenerateDescription(BragInfo info);
    }
}
