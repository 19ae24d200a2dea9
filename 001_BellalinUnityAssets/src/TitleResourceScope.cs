/*
 * Never asks for its assets to be unloaded, whatever the game state.
 */
using Bellalin.Common.Models.Games;

namespace Bellalin.Unity.Assets
{
    public class TitleResourceScope : ResourceScope
    {
        public override bool ShouldUnloadAsset(Game game)
        {
            return false;
        }
    }
}
