/*
 * Declares a random source with float and bounded int draws, plus a factory that hands out and
 * resets seeds.
 */
namespace Bellalin.Common.Models.Utilities
{
    public interface IRandomHelper
    {
        float Next();

        int Next(int maxValue);
    }

    public interface IRandomHelperFactory
    {
        int GetIncrementingSeed(bool getNewIfNeeded);

        void SetIncrementingSeed(int incrementingSeed = 0);

        int GetNewRandomSeed();
    }
}
