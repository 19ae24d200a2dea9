/*
 * Gameplay view for the Playing state that binds pausing to the "Menu" item and a restart command
 * to the "Reset" item; restarting queues a ResetPuzzle action on the touch controller.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.Input;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class PlayingView : GameplayView<Playing>
    {
        public PlayingView() : base()
        {
        }

        public override void Update()
        {
            base.Update();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Computed once at initialization, so the restart item's visibility does not follow
            // later changes to touch or story mode.
            bool showRestart = DataContext.IsTouch && DataContext.IsStoryMode;

            MenuItemView.BindActionToMenu("Menu", DataContext.PauseCommand);

            ControllerCommand restartCommand =
                new ControllerCommand(
                    StringId.RestartGame,
                    Restart,
                    (controller) =>
                    {
                        // Hidden outside touch story play; otherwise enabled only while
                        // CanResetPuzzle is true, which is read each time the state is queried.
                        return showRestart ? (DataContext.CanResetPuzzle ? CommandState.Enabled : CommandState.Disabled) : CommandState.Hidden;
                    });

            MenuItemView.BindActionToMenu("Reset", restartCommand);
        }

        private void Restart(IController controller)
        {
            TouchController.Instance.AddInput(TouchController.Instance, ActionType.ResetPuzzle);
        }
    }
}
