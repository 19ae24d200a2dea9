/*
 * Waits half a second after entry, then marks itself complete and tells the overworld to auto-move
 * to the next level. Its Id reports WaitingToStartLevel.
 */
using Bellalin.Common.Models.Games.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    internal class WaitAndMoveToNextLevel : IOverworldState
    {
        float delay = 0;
        float timeRemaining = 0;
        bool automaticallyStartNextMatch;

        readonly Bellalin.Common.Models.Games.States.Overworld overworld;
        public WaitAndMoveToNextLevel(Bellalin.Common.Models.Games.States.Overworld overworld, bool automaticallyStartNextMatch)
        {
            this.overworld = overworld;
            this.automaticallyStartNextMatch = automaticallyStartNextMatch;
        }

        public OverworldState Id { get { return OverworldState.WaitingToStartLevel; } }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
        }

        public void Enter()
        {
            IsComplete = false;
            // The countdown Update runs down before the move.
            delay = 0.5f;
            overworld.ShouldHighlightLevel = false;
        }

        public void Update(ref float elapsedTime)
        {
            if (IsComplete)
                return;
            if (delay > 0)
            {
                delay -= elapsedTime;
                if (delay <= 0.0f) {
                    // Marked complete before the move, so any later Update returns at once.
                    IsComplete = true;
                    overworld.AutomaticallyMoveToNextLevel(automaticallyStartNextMatch);
                }
            }
            // Clears the caller's elapsed time on every frame, waiting or not, so this state
            // always consumes the frame's time.
            elapsedTime = 0;
        }

        public void Refresh()
        {
        }
    }
}
