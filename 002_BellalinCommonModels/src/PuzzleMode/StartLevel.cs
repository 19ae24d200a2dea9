/*
 * Starts the selected level. Constructing this state already flags StartLevelScheduled on the
 * overworld, and Enter turns off highlighting and calls StartLevel. Nothing here sets IsComplete.
 */
using Bellalin.Common.Models.Games.States;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class StartLevel : IOverworldState
    {
        readonly Bellalin.Common.Models.Games.States.Overworld overworld;
        public StartLevel(Bellalin.Common.Models.Games.States.Overworld overworld)
        {
            this.overworld = overworld;
            // Set at construction, before Enter runs.
            this.overworld.StartLevelScheduled = true;
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public OverworldState Id { get { return OverworldState.StartLevel; } }

        public void GCFlush()
        {
        }

        public void Enter()
        {
            overworld.ShouldHighlightLevel = false;
            overworld.StartLevel();
        }

        public void Update(ref float elapsedTime)
        {
        }

        public void Refresh()
        {
        }

    }
}
