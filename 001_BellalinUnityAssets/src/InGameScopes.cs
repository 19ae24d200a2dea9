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
            if (game.CurrentState.GameStateType != GameStateType.Overworld &&
                game.CurrentState.GameStateType != GameStateType.CutscenePlayer)
            {
                return true;
            }
            else if (game.CurrentState.GameStateType == GameStateType.Overworld)
            {
                // Don't unload if we have nearby overworlds
                int desiredWorldIndex = ToWorldIndex(background);
                int currentWorldIndex = ToWorldIndex(game.CurrentBackground);
                // Neighbours are judged by world index, not enum order, so maps one index apart
                // stay loaded, e.g. SausageKing (3) and QueenBee (4) differ by 1 and are kept,
                // while QueenOfTheNile (1) and GoblinKing (7) differ by 6 and are freed.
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
        /// whenever the state is Overworld.
        /// </summary>
        private int ToWorldIndex(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case BackgroundType.QueenOfTheNilePuzzle:
                    return 1;
                case BackgroundType.GoblinKingPuzzle:
                    return 7;
                case BackgroundType.SeaQueenPuzzle:
                    return 5;
                case BackgroundType.SausageKingPuzzle:
                    return 3;
                case BackgroundType.QueenBeePuzzle:
                    return 4;
                case BackgroundType.JungleKingPuzzle:
                    return 0;
                case BackgroundType.SnowQueenPuzzle:
                    return 2;
                case BackgroundType.LichKingPuzzle:
                    return 6;
                case BackgroundType.QueenOfHeartsPuzzle:
                    return 10;
                case BackgroundType.HomecomingKingPuzzle:
                    return 9;
                case BackgroundType.DancingQueenPuzzle:
                    return 8;
                case BackgroundType.TheKingPuzzle:
                    return 11;
                default:
                    throw new ArgumentException("Cannot convert background to world index: " + backgroundType);
            }
        }
    }

    /// <summary>
    /// Keeps a story level's assets while the background is its world map or its level background.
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
                    game.CurrentBackground != currentGame;
            }
        }

        /// <summary>
        /// Two-way pairing: a map gives its level background and a level background gives its map.
        /// </summary>
        private BackgroundType ToCorrespondingBackground(BackgroundType currentWorld)
        {
            switch (currentWorld)
            {
                case BackgroundType.QueenOfTheNile:
                    return BackgroundType.QueenOfTheNilePuzzle;
                case BackgroundType.GoblinKing:
                    return BackgroundType.GoblinKingPuzzle;
                case BackgroundType.SeaQueen:
                    return BackgroundType.SeaQueenPuzzle;
                case BackgroundType.SausageKing:
                    return BackgroundType.SausageKingPuzzle;
                case BackgroundType.QueenBee:
                    return BackgroundType.QueenBeePuzzle;
                case BackgroundType.JungleKing:
                    return BackgroundType.JungleKingPuzzle;
                case BackgroundType.SnowQueen:
                    return BackgroundType.SnowQueenPuzzle;
                case BackgroundType.LichKing:
                    return BackgroundType.LichKingPuzzle;
                case BackgroundType.QueenOfHearts:
                    return BackgroundType.QueenOfHeartsPuzzle;
                case BackgroundType.HomecomingKing:
                    return BackgroundType.HomecomingKingPuzzle;
                case BackgroundType.DancingQueen:
                    return BackgroundType.DancingQueenPuzzle;
                case BackgroundType.TheKing:
                    return BackgroundType.TheKingPuzzle;
                case BackgroundType.QueenOfTheNilePuzzle:
                    return BackgroundType.QueenOfTheNile;
                case BackgroundType.GoblinKingPuzzle:
                    return BackgroundType.GoblinKing;
                case BackgroundType.SeaQueenPuzzle:
                    return BackgroundType.SeaQueen;
                case BackgroundType.SausageKingPuzzle:
                    return BackgroundType.SausageKing;
                case BackgroundType.QueenBeePuzzle:
                    return BackgroundType.QueenBee;
                case BackgroundType.JungleKingPuzzle:
                    return BackgroundType.JungleKing;
                case BackgroundType.SnowQueenPuzzle:
                    return BackgroundType.SnowQueen;
                case BackgroundType.LichKingPuzzle:
                    return BackgroundType.LichKing;
                case BackgroundType.QueenOfHeartsPuzzle:
                    return BackgroundType.QueenOfHearts;
                case BackgroundType.HomecomingKingPuzzle:
                    return BackgroundType.HomecomingKing;
                case BackgroundType.DancingQueenPuzzle:
                    return BackgroundType.DancingQueen;
                case BackgroundType.TheKingPuzzle:
                    return BackgroundType.TheKing;
                default:
                    throw new ArgumentException("Cannot convert BackgroundType to game background: " + currentWorld);
            }
        }
    }
}
