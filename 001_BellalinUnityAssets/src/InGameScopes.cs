using System;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
    /// <summary>
    /// Keeps a world map's assets while the player stays on or next to that world.
    /// </summary>
    public class SelectedWorldResourceScope : ResourceScope
    {
        private BackgroundType background;

        public SelectedWorldResourceScope(BackgroundType background)
        {
            this.background = background;
        }

        public override bool ShouldUnloadAsset(Game game)
        {
            // Full unload when we transition out of states which may transition to a different scene
            // Don't worry about checking the exact background we're loading, just return false if we are still loading the scene
            if (game.ActiveTransitionCount > 0)
            {
                return false;
            }

            // These states may still show or return to the world map, so leaving the map alone
            // does not free it; any other state frees it at once.
            if (game.CurrentState.GameStateType != GameStateType.OVERWORLD &&
                game.CurrentState.GameStateType != GameStateType.WIN_MULTIPLAYER_GAME &&
                game.CurrentState.GameStateType != GameStateType.TILE_OVERWORLD_CONVEYOR_BELT_CUTSCENE &&
                game.CurrentState.GameStateType != GameStateType.TILE_OVERWORLD_ROCKET_GIRL_CUTSCENE &&
                game.CurrentState.GameStateType != GameStateType.CUTSCENE &&
                game.CurrentState.GameStateType != GameStateType.BOOT_GAME)
            {
                return true;
            }
            else if (game.CurrentState.GameStateType == GameStateType.OVERWORLD)
            {
                // Don't unload if we have nearby overworlds
                int desiredWorldIndex = ToWorldIndex(background);
                int currentWorldIndex = ToWorldIndex(game.CurrentBackground);
                // Neighbours are judged by world index, not enum order, so maps one index apart
                // stay loaded, e.g. OVERWORLD_4 (3) and OVERWORLD_5 (4) differ by 1 and are kept,
                // while OVERWORLD_1 (1) and OVERWORLD_2 (7) differ by 6 and are freed.
                return Math.Abs(currentWorldIndex - desiredWorldIndex) > 1;
            }
            else
            {
                // Transitional states and cutscenes keep the map even if a different world is
                // current.
                return false;
            }
        }

        /// <summary>
        /// Maps each world map to its position in the world order, which differs from the enum
        /// numbering. Non-map backgrounds throw, so the current background must be a world map
        /// whenever the state is OVERWORLD.
        /// </summary>
        private int ToWorldIndex(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case BackgroundType.OVERWORLD_1:
                    return 1;
                case BackgroundType.OVERWORLD_2:
                    return 7;
                case BackgroundType.OVERWORLD_3:
                    return 5;
                case BackgroundType.OVERWORLD_4:
                    return 3;
                case BackgroundType.OVERWORLD_5:
                    return 4;
                case BackgroundType.OVERWORLD_6:
                    return 0;
                case BackgroundType.OVERWORLD_7:
                    return 2;
                case BackgroundType.OVERWORLD_8:
                    return 6;
                case BackgroundType.OVERWORLD_9:
                    return 10;
                case BackgroundType.OVERWORLD_10:
                    return 9;
                case BackgroundType.OVERWORLD_11:
                    return 8;
                case BackgroundType.OVERWORLD_12:
                    return 11;
                default:
                    throw new ArgumentException("Cannot convert background to world index: " + backgroundType);
            }
        }
    }

    /// <summary>
    /// Keeps a story level's assets while the background is its world map, its level background or
    /// the EASY_HARD screen.
    /// </summary>
    public class StoryResourceScope : ResourceScope
    {
        private BackgroundType currentOverworld;
        private BackgroundType currentGame;

        public StoryResourceScope(BackgroundType currentOverworld)
        {
            this.currentOverworld = currentOverworld;
            // The constructor accepts either a map or a level background; the paired one is
            // derived so both are kept, and any other background throws here.
            this.currentGame = ToCorrespondingBackground(currentOverworld);
        }

        public override bool ShouldUnloadAsset(Game game)
        {
            // Full unload when we transition out of states which may transition to a different scene
            if (game.ActiveTransitionCount > 0)
            {
                return false;
            }
            else
            {
                // Based only on the background, not the state type, so any state showing one of
                // the three backgrounds keeps the assets.
                return game.CurrentBackground != currentOverworld &&
                    game.CurrentBackground != currentGame &&
                    game.CurrentBackground != BackgroundType.EASY_HARD;
            }
        }

        /// <summary>
        /// Two-way pairing: a map gives its level background and a level background gives its map.
        /// </summary>
        private BackgroundType ToCorrespondingBackground(BackgroundType currentWorld)
        {
            switch (currentWorld)
            {
                case BackgroundType.OVERWORLD_1:
                    return BackgroundType.OVERWORLD_1_GAME;
                case BackgroundType.OVERWORLD_2:
                    return BackgroundType.OVERWORLD_2_GAME;
                case BackgroundType.OVERWORLD_3:
                    return BackgroundType.OVERWORLD_3_GAME;
                case BackgroundType.OVERWORLD_4:
                    return BackgroundType.OVERWORLD_4_GAME;
                case BackgroundType.OVERWORLD_5:
                    return BackgroundType.OVERWORLD_5_GAME;
                case BackgroundType.OVERWORLD_6:
                    return BackgroundType.OVERWORLD_6_GAME;
                case BackgroundType.OVERWORLD_7:
                    return BackgroundType.OVERWORLD_7_GAME;
                case BackgroundType.OVERWORLD_8:
                    return BackgroundType.OVERWORLD_8_GAME;
                case BackgroundType.OVERWORLD_9:
                    return BackgroundType.OVERWORLD_9_GAME;
                case BackgroundType.OVERWORLD_10:
                    return BackgroundType.OVERWORLD_10_GAME;
                case BackgroundType.OVERWORLD_11:
                    return BackgroundType.OVERWORLD_11_GAME;
                case BackgroundType.OVERWORLD_12:
                    return BackgroundType.OVERWORLD_12_GAME;
                case BackgroundType.OVERWORLD_1_GAME:
                    return BackgroundType.OVERWORLD_1;
                case BackgroundType.OVERWORLD_2_GAME:
                    return BackgroundType.OVERWORLD_2;
                case BackgroundType.OVERWORLD_3_GAME:
                    return BackgroundType.OVERWORLD_3;
                case BackgroundType.OVERWORLD_4_GAME:
                    return BackgroundType.OVERWORLD_4;
                case BackgroundType.OVERWORLD_5_GAME:
                    return BackgroundType.OVERWORLD_5;
                case BackgroundType.OVERWORLD_6_GAME:
                    return BackgroundType.OVERWORLD_6;
                case BackgroundType.OVERWORLD_7_GAME:
                    return BackgroundType.OVERWORLD_7;
                case BackgroundType.OVERWORLD_8_GAME:
                    return BackgroundType.OVERWORLD_8;
                case BackgroundType.OVERWORLD_9_GAME:
                    return BackgroundType.OVERWORLD_9;
                case BackgroundType.OVERWORLD_10_GAME:
                    return BackgroundType.OVERWORLD_10;
                case BackgroundType.OVERWORLD_11_GAME:
                    return BackgroundType.OVERWORLD_11;
                case BackgroundType.OVERWORLD_12_GAME:
                    return BackgroundType.OVERWORLD_12;
                default:
                    throw new ArgumentException("Cannot convert BackgroundType to game background: " + currentWorld);
            }
        }
    }
}
