using Bellalin.Common.Models.Input;
using UnityEngine;
using ActionType = Bellalin.Common.Models.Input.ActionType;

namespace Bellalin.Unity.Assets.Input
{
    public class KeyboardController : ControllerBase
    {
        public KeyboardController() : base(ControllerId.KeyboardMouse0, PlatformType.Unknown)
        {
        }

        public override bool TestForControllerConnected()
        {
            var origConnected = IsConnected;
            IsConnected = true;
            return origConnected != IsConnected;
        }

        protected override void OnTestForInput()
        {
            var spaceDown = UnityEngine.Input.GetKeyDown(KeyCode.Space);
            if (spaceDown || UnityEngine.Input.GetKeyDown(KeyCode.KeypadEnter) || UnityEngine.Input.GetKeyDown(KeyCode.Return))
            {
                if (!spaceDown)
                {
                    AddInput(ActionType.SwitchToAction);
                }
                AddInput(ActionType.AnyInputAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
            {
                // Escape raises back/menu on press and CommandMenu on the first frame after
                // release, which always comes at least one frame after the press.
                isPausing = true;
                AddInput(ActionType.GoBackAction | ActionType.ShowGameMenuAction);
            }
            else if (isPausing && !UnityEngine.Input.GetKey(KeyCode.Escape))
            {
                AddInput(ActionType.CommandMenu);
                isPausing = false;
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Backspace) || UnityEngine.Input.GetKeyDown(KeyCode.Delete))
            {
                // Backspace or Delete raises drop on press, and ShowNewGameAction once neither key
                // is held.
                isDropping = true;
                AddInput(ActionType.ShowContinueAction | ActionType.Keyboard_Drop);
            }
            else if(isDropping && !UnityEngine.Input.GetKey(KeyCode.Backspace) && !UnityEngine.Input.GetKey(KeyCode.Delete))
            {
                isDropping = false;
                AddInput(ActionType.ShowNewGameAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha1))
            {
                AddInput(ActionType.ShowHelpScreenAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha2))
            {
                AddInput(ActionType.ShowInformationScreenAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.UpArrow))
            {
                AddInput(ActionType.MoveUpAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.DownArrow))
            {
                AddInput(ActionType.MoveDownAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.LeftArrow))
            {
                AddInput(ActionType.RotateCcwAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.RightArrow))
            {
                AddInput(ActionType.RotateCwAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.A))
            {
                AddInput(ActionType.MoveLeftAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.D))
            {
                AddInput(ActionType.MoveRightAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.W))
            {
                AddInput(ActionType.MenuUpAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.S))
            {
                AddInput(ActionType.MoveDownAction);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Home))
            {
                AddInput(ActionType.Stats_testqa);
            }
            // Holding LeftCommand with DownArrow also raises MoveDownAction in the same frame.
            // Likewise, LeftCommand with UpArrow below raises only the cheat.
            if (UnityEngine.Input.GetKeyDown(KeyCode.PageUp) || (UnityEngine.Input.GetKey(KeyCode.LeftCommand) && UnityEngine.Input.GetKeyDown(KeyCode.DownArrow)))
            {
                AddInput(ActionType.Cheat_UnlockNextStage);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.End))
            {
                AddInput(ActionType.ToggleDebugWhale);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.PageDown) || (UnityEngine.Input.GetKey(KeyCode.LeftCommand) && UnityEngine.Input.GetKeyDown(KeyCode.UpArrow)))
            {
                AddInput(ActionType.Cheat_RebuyAll);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.LeftControl) ||
                UnityEngine.Input.GetKeyDown(KeyCode.RightControl))
            {
                AddInput(ActionType.Cheat_NextBoardType);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.I))
            {
                AddInput(ActionType.Cheat_ExportSaveBytes);
            }
        }

        private bool isDropping;
        private bool isPausing;
    }
}
