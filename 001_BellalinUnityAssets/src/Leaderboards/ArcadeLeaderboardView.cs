/*
 * Shows an arcade game's scoreboard in a panel that animates in on initialization and out once the
 * bound state reports completion. The slot view is created on first initialization and reused
 * afterwards, being refilled from the data context each time.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Lobby;
using Bellalin.Unity.Assets.UI.ModernUI;
using DG.Tweening;
using UnityEngine;

namespace Bellalin.Unity.Assets.Leaderboards {
    public class ArcadeLeaderboardView : ViewBase<ArcadeLeaderboard> {
        public GameObject LeaderboardSlotViewPrefab;
        public UIPanelAnimation TransitionAnimation;
        public Transform leaderboardParent;

        /// <summary>
        /// Stops Update from restarting the exit animation every frame after completion; cleared on
        /// each initialization so a reused view can exit again.
        /// </summary>
        private bool playingExitAnimation;
        private LeaderboardSlotView leaderboardSlotView;
        
        protected override void OnInitialize() {
            if (leaderboardSlotView == null) {
                leaderboardSlotView = Instantiate(LeaderboardSlotViewPrefab).GetComponent<LeaderboardSlotView>();
                leaderboardSlotView.transform.SetParent(leaderboardParent, false);
                leaderboardSlotView.transform.localPosition = Vector3.zero;
                leaderboardSlotView.transform.localScale = Vector3.one;
            }
            
            leaderboardSlotView.Initialize((Common.Models.Stats.Scoreboard)DataContext.Scoreboard);
            leaderboardSlotView.DisableBoardArrows();
            playingExitAnimation = false;
            TransitionAnimation.AnimateIn(false, 0.25f);
        }

        public void OnDisable() {
            // Kills DOTween tweens targeting this transform so none keep running while disabled.
            transform.DOKill();
        }

        private void Update() {
            if (DataContext.IsComplete && !playingExitAnimation) {
                playingExitAnimation = true;
                TransitionAnimation.AnimateOut(false, 0.25f, null);
            }
        }
    }
}
