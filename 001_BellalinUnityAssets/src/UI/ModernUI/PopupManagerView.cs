/*
 * Shows and hides popup menus over a resizable background. Two sets track the popup states that
 * are open, so the open sound and the background respond to their counts. Show plays the open
 * sound only when both sets are empty. It then places the menu at the background, sizes the
 * background and records the state. Hide destroys the menu through DisposeOfPopup and updates the
 * sets. DisposeOfPopup plays the close sound and hides the backgrounds based on the counts it
 * sees. Start must run before Show for sounds to play.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.Games.States;
using Bellalin.Unity.Assets.Sounds;
using Bellalin.Unity.Assets.Layout;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    public class PopupManagerView : MonoBehaviour
    {
        public ResizableBackground themedBackground;

        private ResizableBackground achievementBackground;
        private UnitySoundPlayer soundPlayer;

        /// <summary>
        /// Hash sets, so showing the same state twice records it once.
        /// </summary>
        private HashSet<IGameState> currentPopups = new HashSet<IGameState>();
        private HashSet<IGameState> achievementPopups = new HashSet<IGameState>();

        public void Start()
        {
            soundPlayer = Camera.main.GetComponent<UnitySoundPlayer>();
        }

        public void Show(IGameState currentState, GameObject currentMenu, IGameState previousState)
        {
            // soundPlayer stays null until Start finds a UnitySoundPlayer on the main camera;
            // while it is null, no open sound plays.
            if ((currentPopups.Count == 0) && (achievementPopups.Count == 0) && soundPlayer != null)
            {
                soundPlayer.Play(SoundEffect.OverlayOpen);
            }

            ResizableBackground background = GetBackgroundFor(currentState);
            bool isGoalPopup = false;
            switch (currentState.GameStateType)
            {
                default:
                    background.transform.localPosition = Vector3.zero;
                    break;
            }

            PopupMenu popupMenu = currentMenu.GetComponent<PopupMenu>();
            popupMenu.transform.localScale = Vector3.one;
            popupMenu.transform.localPosition = background.transform.localPosition;

            // In portrait mode the method returns here. The background is not shown, the state is
            // not recorded and the menu keeps its current parent.
            if (LayoutManager.Instance.IsInPortraitMode())
            {
                return;
            }

            // The background is sized 10 pixels wider than the screen and as tall as the menu.
            background.Show(Screen.width + 10, popupMenu.MenuHeight, true);

            if (isGoalPopup)
            {
                achievementPopups.Add(currentState);
            }
            else
            {
                currentPopups.Add(currentState);
            }

            // Passing false keeps the local scale and position set above, now relative to this
            // view.
            popupMenu.transform.SetParent(transform, false);
        }

        public void Hide(IGameState currentState, GameObject currentMenu, IGameState nextState)
        {
            bool isGoalPopup = false;
            switch (currentState.GameStateType)
            {
                default:
                    break;
            }

            PopupMenu popupMenu = currentMenu.GetComponent<PopupMenu>();
            // Here the menu is disposed before the set changes, so DisposeOfPopup sees the counts
            // from before the removal. The current state is removed from whichever set already
            // holds nextState. In the other branches the set is cleared before disposing.
            if (nextState != null && nextState.UsesStrip)
            {
                DisposeOfPopup(popupMenu, null);

                if (currentPopups.Contains(nextState))
                {
                    currentPopups.Remove(currentState);
                }
                else if (achievementPopups.Contains(nextState))
                {
                    achievementPopups.Remove(currentState);
                }
            }
            else if (isGoalPopup)
            {
                achievementPopups.Clear();
                DisposeOfPopup(popupMenu, null);
            }
            else
            {
                currentPopups.Clear();
                DisposeOfPopup(popupMenu, null);
            }
        }

        private void DisposeOfPopup(object sender, EventArgs e)
        {
            PopupMenu popupMenu = (PopupMenu)sender;
            Destroy(popupMenu.gameObject);

            // The backgrounds hide as soon as either set is empty. The close sound plays only when
            // both are empty. For example, one open regular popup and no achievement popups still
            // hides the backgrounds.
            if ((currentPopups.Count == 0) || (achievementPopups.Count == 0))
            {
                if (currentPopups.Count == 0 && achievementPopups.Count == 0)
                {
                    soundPlayer.Play(SoundEffect.OverlayClose);
                }

                if (achievementBackground != null && achievementBackground.IsShowing)
                {
                    achievementBackground.Hide(true);
                }

                if (themedBackground != null && themedBackground.IsShowing)
                {
                    themedBackground.Hide(true);
                }
            }
        }

        private Camera GetActiveCamera()
        {
            return Camera.main;
        }

        private ResizableBackground GetBackgroundFor(IGameState currentState)
        {
            return themedBackground;
        }
    }
}
