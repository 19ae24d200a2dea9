/*
 * Turns Unity key presses into the game's action flags each time the base class polls for input,
 * and always reports the keyboard as connected. Most keys add flags only in the frame they go
 * down. Escape and Backspace/Delete also keep a held state, so that a matching stop action is
 * added once on release. Several keys share flags: the arrows and A/D give the same left and right
 * flags.
 */
using Bellalin.Common.Models.Input;
using UnityEngine;
using ActionType = Bellalin.Common.Models.Input.ActionType;

namespace Bellalin.Unity.Assets.Input
{
    public class KeyboardController : ControllerBase
    {
        public KeyboardController() : base(ControllerId.Keyboard, PlatformType.Keyboard)
        {
        }

        /// <summary>
        /// Sets IsConnected to true and returns true only if it was false before, so repeated calls
        /// return false.
        /// </summary>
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
                // Enter and Return also add KeyboardEnter as a separate input, while Space does
                // not; if Space and Enter go down in the same frame, KeyboardEnter is skipped.
                if (!spaceDown)
                {
                    AddInput(ActionType.KeyboardEnter);
                }
                AddInput(ActionType.Fire | ActionType.SetReady | ActionType.SelectOption);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
            {
                // Escape raises back/menu on press and StopLongPause on the first frame after
                // release, which always comes at least one frame after the press.
                isPausing = true;
                AddInput(ActionType.KeyboardCloseMenu | ActionType.Pause);
            }
            else if (isPausing && !UnityEngine.Input.GetKey(KeyCode.Escape))
            {
                AddInput(ActionType.StopLongPause);
                isPausing = false;
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Backspace) || UnityEngine.Input.GetKeyDown(KeyCode.Delete))
            {
                // Backspace or Delete raises drop on press, and StopDropout once neither key
                // is held.
                isDropping = true;
                AddInput(ActionType.CloseMenu | ActionType.StartDropout);
            }
            else if(isDropping && !UnityEngine.Input.GetKey(KeyCode.Backspace) && !UnityEngine.Input.GetKey(KeyCode.Delete))
            {
                isDropping = false;
                AddInput(ActionType.StopDropout);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha1))
            {
                AddInput(ActionType.Change);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.Alpha2))
            {
                AddInput(ActionType.ChangeHandicap);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.UpArrow))
            {
                // Up arrow also adds Fire, unlike W, which adds only MenuUp.
                AddInput(ActionType.MenuUp | ActionType.Fire);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.DownArrow))
            {
                AddInput(ActionType.MenuDown);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.LeftArrow))
            {
                AddInput(ActionType.MoveShipLeft | ActionType.MenuLeft);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.RightArrow))
            {
                AddInput(ActionType.MoveShipRight | ActionType.MenuRight);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.A))
            {
                AddInput(ActionType.MoveShipLeft | ActionType.MenuLeft);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.D))
            {
                AddInput(ActionType.MoveShipRight | ActionType.MenuRight);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.W))
            {
                AddInput(ActionType.MenuUp);
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.S))
            {
                AddInput(ActionType.MenuDown);
            }
        }

        /// <summary>
        /// Both flags persist between polls, which is what lets a release be detected in a later
        /// frame.
        /// </summary>
        private bool isDropping;
        private bool isPausing;
    }
}
