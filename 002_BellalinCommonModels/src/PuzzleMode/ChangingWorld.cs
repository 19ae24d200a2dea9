/*
 * Asks the overworld to change world on entry, then stays active until Update has accumulated
 * Duration (2.2 seconds) before completing.
 */
using Bellalin.Common.Models.Games.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class ChangingWorld : IOverworldState
    {
        public const float Pause = 0.2f;
        public const float Duration = 2.2f;

        readonly Bellalin.Common.Models.Games.States.Overworld overworld;
        readonly bool isAdvancing;
        float elapsedTime = 0;

        public ChangingWorld(Bellalin.Common.Models.Games.States.Overworld overworld, bool isAdvancing)
        {
            this.overworld = overworld;
            this.isAdvancing = isAdvancing;
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public OverworldState Id { get { return OverworldState.ChangingWorld; } }

        public void GCFlush()
        {
            // INTENTIONALLY EMPTY
        }

        public void Enter()
        {
            // Reset so a re-entered state waits the full Duration again.
            elapsedTime = 0;
            overworld.ShouldHighlightLevel = false;
            overworld.ChangeWorld(isAdvancing);
        }

        public void Update(ref float elapsedTime)
        {
            // Adds to the field, which the parameter shadows. Unlike several other states, this
            // leaves the caller's elapsed time untouched.
            this.elapsedTime += elapsedTime;
            if (this.elapsedTime >= Duration)
                IsComplete = true;
        }

        public void Refresh()
        {
        }
    }
}
