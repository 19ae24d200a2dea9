/*
 * Plays the end-of-round medal and stat reveal for one simulation slot. OnInitialize creates three
 * reusable medal views and hides the score panel. SetConfiguring then stores the shared
 * Configuring and fills the stats text. The first Update after that starts the medal and score
 * coroutines once. The medal coroutine drains the player's pending experience animations, pairs
 * each with the medal of the same id as that medal appears, and tweens the experience in
 * whole-number steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using static Bellalin.Unity.Assets.Games.GameView;
using Bellalin.Unity.Assets.Resources;
using DG.Tweening;
using UnityEngine;
using TMPro;

namespace Bellalin.Unity.Assets.Simulations
{
    public class ArcadeMedalsAndStats : ViewBase<SimulationToConfigure>
    {
        public const string NORMAL_LABEL_COLOR = "#FFAE5FFF";
        /// <summary>
        /// Each stat becomes one line of the form "label: value", with the label coloured and a
        /// closing newline, so lines can be appended one after another.
        /// </summary>
        private const string STAT_STRING_FORMAT = "<color=#FFAE5FFF>{0}:</color> {1}\n";
        private const int MAX_NUMBER_OF_MEDALS = 3;

        [Header("Exp Animation")]
        public float DelayBeforeScorePop;
        public float DelayBeforeFirstMedal;
        public float DurationBetweenMedals;
        public float ExpRaiseDuration;
        public Ease ExpRaiseEase;

        [Header("Prefabs")]
        public GameObject MedalPrefab;

        [Header("Links")]
        public GameObject ScoreContainer;
        public TMP_Text ScoreLabelText;
        public TMP_Text ScoreAmountText;
        public GameObject StatsContainer;
        public TMP_Text StatsText;

        /// <summary>
        /// Filled lazily in OnInitialize and kept across reinitializations; StartMedals fills them
        /// by medal index.
        /// </summary>
        private ArcadeConfigureSimulationMedalView[] medalViews = new ArcadeConfigureSimulationMedalView[3];
        private Nullable<float> nextLevelProgress;
        /// <summary>
        /// Cleared by OnInitialize and set by the first Update that has a DataContext, so the
        /// animations start once per initialization.
        /// </summary>
        private bool launchedAnimations;
        /// <summary>
        /// Must be set through SetConfiguring before Update runs, since Update and UpdateStats read
        /// IsMultiplayerMenu from it.
        /// </summary>
        private Configuring configuring;

        public void SetConfiguring(Configuring configuring)
        {
            this.configuring = configuring;
            UpdateVisuals(true);
        }

        private void SelectSlot()
        {
            // Only the host's own simulation moves the shared selection to its slot.
            if (this.configuring.HostSimulation == this.DataContext)
            {
                this.configuring.SelectedIndex = this.DataContext.Slot;
            }
        }

        public void SetPosition(Vector3 position)
        {
        }

        public void Update()
        {
            if (DataContext == null)
            {
                return;
            }

            if (!launchedAnimations)
            {
                StartCoroutine(StartMedals(DataContext.Medals, DataContext.Player, DataContext.ChallengeMaker.Progress));
                // The score panel is shown only outside the multiplayer menu; inside it, the
                // panel's parent is hidden instead.
                if (ScoreContainer != null && !this.configuring.IsMultiplayerMenu)
                {
                    StartCoroutine(ShowScore());
                }
                else if (ScoreContainer != null)
                {
                    ScoreContainer.transform.parent.gameObject.SetActive(false);
                }

                launchedAnimations = true;
            }

            UpdateVisuals(false);
        }

        public void OnDisable()
        {
            transform.DOKill();
            if (ScoreContainer != null)
            {
                ScoreContainer.transform.DOKill();
            }
        }

        public override void SoftDestroy()
        {
            transform.DOKill();
            if (ScoreContainer != null)
            {
                ScoreContainer.transform.DOKill();
            }
            base.SoftDestroy();
        }

        public override void SoftDestroyChildren()
        {
            base.SoftDestroyChildren();
        }

        public void ModifierMidFlip()
        {
            ConfigurationModifierDescription modifiers = configuring.ActiveModifiers;
            DOTween.Restart("ModifierFlipPost");
        }

        private void UpdateVisuals(bool firstTime)
        {
            // Stats are written only on the firstTime call, and only when the slot is in its stats
            // state and shows a human or robot player.
            if (firstTime && DataContext.CurrentConfiguringState == ConfiguringState.ShowingStats
                && DataContext.PlayerTypeForDisplay.IsHumanOrRobot())
            {
                UpdateStats(DataContext.LobbyStats, DataContext.Stats);
            }
        }

        private IEnumerator ShowScore()
        {
            yield return new WaitForSeconds(DelayBeforeScorePop);

            ScoreContainer.transform.parent.gameObject.SetActive(true);
            ScoreContainer.SetActive(true);

            // The sound comes half a second after the panel appears.
            yield return new WaitForSeconds(0.5f);

            SoundPlayer.Play(SoundEffect.HeroStatAwarded);
        }

        private IEnumerator StartMedals(IMedal[] medals, IPlayer player, IProgress progress)
        {
            yield return new WaitForSeconds(DelayBeforeFirstMedal);

            // Pending animations are first drained into two parallel lists so each medal can look
            // up its experience by id; the lists stay null when nothing is pending.
            List<ChallengeAndMedalId> medalsSeen = null;
            List<int> xpSeen = null;
            ChallengeAndMedalId nextMedal = 0;
            int xp = 0;
            while (progress.GetPendingAnimation(out nextMedal, out xp))
            {
                if (medalsSeen == null)
                {
                    medalsSeen = new List<ChallengeAndMedalId>();
                    xpSeen = new List<int>();
                }

                medalsSeen.Add(nextMedal);
                xpSeen.Add(xp);
            }

            for (int i = 0; i < medals.Length; i++)
            {
                SoundPlayer.Play(SoundEffect.MedalAwarded);
                medalViews[i].SetMedal(medals[i], player, DataContext.MedalMultiplier);

                if (medalsSeen != null)
                {
                    for (int j = 0; j < medalsSeen.Count; j++)
                    {
                        // Only the first pending entry with this id is used and removed, so a
                        // duplicate id is paid out by a later medal or by the total at the end.
                        if (medalsSeen[j] == medals[i].Id)
                        {
                            TriggerExpAnimation(progress, xpSeen[j]);
                            medalsSeen.RemoveAt(j);
                            xpSeen.RemoveAt(j);
                            break;
                        }
                    }
                }

                yield return new WaitForSeconds(DurationBetweenMedals);
            }

            // Experience whose id matched no shown medal is summed into one tween. For example,
            // pending (A, 50), (B, 30), (C, 20) with medals A and B animates 50 and 30 with their
            // medals, then 20.
            if (medalsSeen != null)
            {
                int xpRemaining = 0;
                for (int medalIndex = 0; medalIndex < medalsSeen.Count; ++medalIndex)
                {
                    xpRemaining += xpSeen[medalIndex];
                }
                if (xpRemaining > 0)
                {
                    TriggerExpAnimation(progress, xpRemaining);
                }
            }
        }

        private void TriggerExpAnimation(IProgress progress, int expGained)
        {
            int previousValue = 0;
            // The tween raises x from 0 to expGained, and each step passes only the growth of its
            // floored value, so the steps add up to expGained. For example, x at 2.7, 5.1 and 10
            // sends 2, 3 and 5.
            DOTween.To(
                x =>
                {
                    if (configuring != null && !configuring.IsComplete)
                    {
                        progress.AnimateExperience(Mathf.FloorToInt(x) - previousValue);
                    }
                    // previousValue advances even when a step is skipped because configuring is
                    // complete, so later steps never carry the skipped amount.
                    previousValue = Mathf.FloorToInt(x);
                },
                0,
                expGained,
                ExpRaiseDuration)
                .SetEase(ExpRaiseEase);
        }

        private void UpdateStats(StatType[] stats, IStatTracker statTracker)
        {
            // With a score panel outside the multiplayer menu, the first stat is shown large in
            // that panel, and the loop below starts at index 1 to skip it.
            if (stats.Length > 0 && ScoreContainer != null && !this.configuring.IsMultiplayerMenu)
            {
                var statDesc = ConfigureStatsView.StatLabels[stats[0]];
                ScoreLabelText.text = statDesc.One(false).Localize();
                ScoreAmountText.text = statDesc.Two.Localize(statDesc.Three(statTracker.Get(stats[0])));
            }
            else if (ScoreContainer != null)
            {
                ScoreContainer.transform.parent.gameObject.SetActive(false);
            }
            
            StringBuilder builder = new StringBuilder();
            for (int i = (ScoreContainer != null && !this.configuring.IsMultiplayerMenu) ? 1 : 0; i < stats.Length; ++i)
            {
                var statDesc = ConfigureStatsView.StatLabels[stats[i]];
                // Stats whose value format is the seconds-only time string go through
                // TimeToString, so they can switch to a minutes or hours format. All other stats
                // localize their value directly.
                Func<float, string> statFunc = statDesc.Two == StringId.SecondsOnlyTimeStatValue ? new Func<float, string>(TimeToString) : (f => statDesc.Two.Localize(f));
                // The third member of the label entry turns the tracked value into the number that
                // gets formatted.
                string statValue = statFunc(statDesc.Three(statTracker.Get(stats[i])));

                builder.AppendFormat(STAT_STRING_FORMAT, statDesc.One(this.configuring.IsMultiplayerMenu).Localize(), statValue);
            }
            StatsText.text = builder.ToString();
        }

        private string TimeToString(float time)
        {
            // minutes is the remainder after hours. For example, 3725 gives hours 1,
            // minutes 2 and seconds 5.
            var seconds = time % 60;
            // Seconds stay fractional because they come from the float remainder. For example, 125
            // gives hours 0 and minutes 2, so the minutes format is used with seconds 5. 3600
            // gives hours 1 and minutes 0 and still uses the hours format.
            var totalMinutes = (int)(time / 60f);
            var hours = totalMinutes / 60;
            var minutes = totalMinutes % 60;

            if (hours > 0)
                return StringId.HoursTimeStatValue.Localize(hours, minutes, seconds);

            if (minutes > 0)
                return StringId.MinutesTimeStatValue.Localize(minutes, seconds);
            return StringId.SecondsOnlyTimeStatValue.Localize(seconds);
        }

        protected override void OnInitialize()
        {
            nextLevelProgress = null;
            // Existing views are reused and only deactivated, so reinitializing adds no new
            // instances under this transform.
            for (int i = 0; i < medalViews.Length; ++i)
            {
                if (medalViews[i] == null)
                {
                    medalViews[i] = Instantiate(MedalPrefab).GetComponent<ArcadeConfigureSimulationMedalView>();
                    medalViews[i].transform.SetParent(transform);
                    medalViews[i].transform.localScale = Vector3.one;
                }

                medalViews[i].Deactivate();
            }

            if (this.ScoreContainer != null)
            {
                this.ScoreContainer.SetActive(false);
                this.ScoreContainer.transform.parent.gameObject.SetActive(false);
            }
            // Lets the next Update start the medal and score animations again.
            launchedAnimations = false;
        }
    }
}
