using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode;

namespace Bellalin.Unity.Assets
{
    // Unload when finishing/concluding online game
    public class MultiplayerGameScope : ResourceScope
    {
        /// <summary>
        /// Unlike the other scopes, this does not wait for active transitions.
        /// </summary>
        public override bool ShouldUnloadAsset(Game game)
        {
            switch (game.CurrentState.GameStateType)
            {
                case GameStateType.POST_MULTIPLAYER:
                case GameStateType.QUIT_MULTIPLAYER:
                case GameStateType.WIN_MULTIPLAYER_GAME:
                case GameStateType.QUIT_HOTSEAT_MP_SCREEN_TRANSITIONER:
                    return true;
                case GameStateType.OVERWORLD:
                    // Cast relies on OVERWORLD states always being Overworld instances; otherwise
                    // this throws.
                    Overworld overworld = (Overworld) game.CurrentState;
                    // Assets are kept while a multiplayer level is selected on the map, so going
                    // back to the map to pick another match does not free them.
                    return overworld.SelectedLevel.LevelType != LevelType.MULTIPLAYER;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Like MultiplayerGameScope, but also freed on any return to the map, even with a multiplayer
    /// level selected.
    /// </summary>
    public class ChallengeUnlockedScope : ResourceScope
    {
        public override bool ShouldUnloadAsset(Game game)
        {
            switch (game.CurrentState.GameStateType)
            {
                case GameStateType.OVERWORLD:
                case GameStateType.POST_MULTIPLAYER:
                case GameStateType.QUIT_MULTIPLAYER:
                case GameStateType.WIN_MULTIPLAYER_GAME:
                case GameStateType.QUIT_HOTSEAT_MP_SCREEN_TRANSITIONER:
                    return true;
                default:
                    return false;
            }
        }
    }
}
