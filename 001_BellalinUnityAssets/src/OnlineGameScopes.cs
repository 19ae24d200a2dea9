/*
 * Two scopes that ask to unload their assets once the game's current state is the overworld, and
 * keep them in every other state. Unlike the cutscene and story scopes, neither waits for
 * ActiveTransitionCount to reach zero first.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode;

namespace Bellalin.Unity.Assets
{
    // Unload when finishing/concluding online game
    public class MultiplayerGameScope : ResourceScope
    {
        public override bool ShouldUnloadAsset(Game game)
        {
            // Only Overworld returns true, so the cutscene player and any other state keep the
            // assets.
            switch (game.CurrentState.GameStateType)
            {
                case GameStateType.Overworld:
                    return true;
                default:
                    return false;
            }
        }
    }

    public class ChallengeUnlockedScope : ResourceScope
    {
        public override bool ShouldUnloadAsset(Game game)
        {
            switch (game.CurrentState.GameStateType)
            {
                case GameStateType.Overworld:
                    return true;
                default:
                    return false;
            }
        }
    }
}
