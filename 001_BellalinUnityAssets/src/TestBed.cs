/*
 * Scene harness for exercising the match countdown. Start finds a child named Label holding a
 * TextMeshPro, and the sound player on the main camera. Update drives the countdown of the shared
 * GameView.Versus match by hand. Pressing R builds a fresh local match, with some players' primary
 * stat one below the score to win, and starts its countdown. Once started, a new match is built
 * whenever the countdown state is null, so the countdown repeats.
 */
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.Games;
using UnityEngine;

namespace Bellalin.Unity.Assets
{
#pragma warning disable 169
    // ReSharper disable once CheckNamespace
    internal class TestBed : MonoBehaviour
#pragma warning restore 169
    {
        public GameObject FireworkPrefab;
        private TMPro.TextMeshPro label;
        private bool hasStarted;
        private Particles.ParticleContainerView particles;

        private Sounds.UnitySoundPlayer soundPlayer;

        public void Start()
        {
            label = transform.FindChild("Label").GetComponent<TMPro.TextMeshPro>();
            soundPlayer = Camera.main.gameObject.GetComponent<Sounds.UnitySoundPlayer>();
        }

        public void Update()
        {
            // Stays null when there is no versus game or no match, or when the match's
            // CountingDown is null; the null case leads to the restart branch below.
            Common.Models.Matches.States.CountingDown countingDown = null;
            if (GameView.Versus != null)
            {
                if (GameView.Versus.Match != null)
                {
                    countingDown = GameView.Versus.Match.CountingDown;
                }
            }
            if (UnityEngine.Input.GetKeyDown(KeyCode.R) && GameView.Versus != null)
            {
                GameView.Versus.SessionManager.CreateLocalSession(Common.Models.Input.NullController.Instance);
                GameView.Versus.CreateMatch();
                var settings = new Settings();
                // The match mode comes from a fixed index into a new Settings object's list of
                // available modes.
                var matchModeSettings = settings.MatchModesAvailable[6];
                var numberOfPlayers = RandomHelper.RandomBetweenInt(0, 4);
                for (var i = 0; i < numberOfPlayers; i++)
                {
                    // Each chosen player's primary stat is set to one below ScoreToWin, for
                    // example 9 when ScoreToWin is 10; GetValueOrDefault gives the stat type's
                    // default when the mode has none.
                    GameView.Versus.Match.Players[i].Stats.Set(matchModeSettings.PrimaryStat.GetValueOrDefault(), matchModeSettings.MatchLimitSetting.ScoreToWin - 1);
                }
                GameView.Versus.Match.StartCountDown();
                hasStarted = true;
            }
            if (countingDown == null)
            {
                if (hasStarted)
                {
                    GameView.Versus.SessionManager.CreateLocalSession(Common.Models.Input.NullController.Instance);
                    GameView.Versus.CreateMatch();
                    var settings = new Settings();
                    var matchModeSettings = settings.MatchModesAvailable[6];
                    var numberOfPlayers = RandomHelper.RandomBetweenInt(0, 4);
                    for (var i = 0; i < numberOfPlayers; i++)
                    {
                        GameView.Versus.Match.Players[i].Stats.Set(matchModeSettings.PrimaryStat.GetValueOrDefault(), matchModeSettings.MatchLimitSetting.ScoreToWin - 1);
                    }
                    GameView.Versus.Match.StartCountDown();
                }
                return;
            }
            // Shows the first countdown animation's elapsed time with two decimals.
            label.text = $"{countingDown.Animations[0].ElapsedTime:N2}";
            var deltaTime = Time.deltaTime;
            // The frame time is copied into a local because Update takes it by ref and may change
            // it.
            countingDown.Update(ref deltaTime);
        }
    }
}
