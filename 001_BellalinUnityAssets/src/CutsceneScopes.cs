using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;

namespace Bellalin.Unity.Assets
{
    public class PanelResourceScope : ResourceScope
    {
        /// <summary>
        /// Stored as int so it can be ordered against the player's current panel.
        /// </summary>
        private int panelId;

        public PanelResourceScope(PanelId panelId)
        {
            this.panelId = (int) panelId;
        }

        public override bool ShouldUnloadAsset(Game game)
        {
            // While we are still in the transition from gameplay to cutscene, don't unload this scene's assets
            if (game.ActiveTransitionCount > 0)
            {
                return false;
            }
            else
            {
                // Any state other than the cutscene player counts as having left the cutscene, so
                // every panel is freed.
                CutscenePlayer currentState = game.CurrentState as CutscenePlayer;
                // Only panels already passed are freed; the current panel and later ones stay,
                // e.g. panel 3 is freed once the player reaches panel 4.
                return currentState == null || panelId < (int) currentState.CurrentPanelId;
            }
        }
    }

    /// <summary>
    /// Cutscene-wide assets, kept for the whole cutscene regardless of panel.
    /// </summary>
    public class CutsceneResourceScope : ResourceScope
    {
        public override bool ShouldUnloadAsset(Game game)
        {
            // While we are still in the transition from gameplay to cutscene, don't unload this scene's assets
            if (game.ActiveTransitionCount > 0)
            {
                return false;
            }
            else
            {
                // Just unload whenever we stop cutscene-ing
                return game.CurrentState.GameStateType != GameStateType.CutscenePlayer;
            }
        }
    }
}
