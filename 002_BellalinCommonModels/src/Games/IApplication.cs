/*
 * Exposes one call, Quit, for shutting the application down.
 */
namespace Bellalin.Common.Models.Games
{
    public interface IApplication
    {
        void Quit();
    }
}
