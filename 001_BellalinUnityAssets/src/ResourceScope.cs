/*
 * Pairs an AsyncResource request with a rule for when to unload it.
 */
using Bellalin.Common.Models.Games;

namespace Bellalin.Unity.Assets
{
    public abstract class ResourceScope
    {
        public AsyncResource Request { get; set; }

        public abstract bool ShouldUnloadAsset(Game game);
    }
}
