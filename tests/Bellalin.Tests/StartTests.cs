using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

namespace Bellalin.Tests
{
    /// <summary>
    /// The start: the player program boots the game as the Unity player does and reaches the title menu.
    /// </summary>
    public class StartTests
    {
        private int exitCode;
        private string log;

        [Fact]
        public void TheProgramReachesTheTitleMenuAndMovesItsSelection()
        {
            string[] screens = this.Play("Down");

            Assert.Equal(0, this.exitCode);
            Assert.StartsWith("start] state: Title", screens[1]);
            Assert.StartsWith("Down] state: Title", screens[2]);
            Assert.NotEqual(Focused(screens[1]), Focused(screens[2]));
        }

        [Fact]
        public void TheTrialStoryMapOffersTheUpgradeAndItsFirstLevelOpensOnItsCutscene()
        {
            string[] screens = this.Play("Down", "Down", "Enter", "Backspace", "Enter");

            Assert.StartsWith("Enter] state: Overworld + ArcadeTrialExpired", screens[4]);
            Assert.StartsWith("Backspace] state: Overworld\n", screens[5]);
            Assert.StartsWith("Enter] state: CutscenePlayer", screens[6]);
            Assert.NotEqual(string.Empty, screens[6].Split('\n')[1].Trim());
        }

        [Fact]
        public void QuickMatchReachesTheLobbyWithoutAnError()
        {
            string[] screens = this.Play("Down", "Enter");

            Assert.StartsWith("Enter] state: Configuring", screens[3]);
            Assert.DoesNotContain("Exception:", this.log);
        }

        [Fact]
        public void ArcadeMarathonStartsAMatchThatTheKeysPlayAndPause()
        {
            string[] screens = this.Play("Down", "Down", "Down", "Enter", "Down", "Enter", "Backspace", "Left", "Enter", "Escape");

            // Try Arcade Mode, Try Marathon; the trial's upsell comes up a second into the
            // round and Backspace dismisses it; the round goes on under Left and Enter.
            Assert.StartsWith("Enter] state: SelectMode", screens[5]);
            Assert.StartsWith("Enter] state: Playing", screens[7]);
            Assert.StartsWith("Backspace] state: Playing\n", screens[8].Replace("\r", string.Empty));
            Assert.StartsWith("Left] state: Playing\n", screens[9].Replace("\r", string.Empty));
            Assert.StartsWith("Enter] state: Playing\n", screens[10].Replace("\r", string.Empty));
            Assert.StartsWith("Escape] state: Playing + Pausing", screens[11]);
            Assert.Contains("  > Resume", screens[11]);
        }

        [Fact]
        public void AnArcadeRoundEndsInTheResultsLobbyWithItsScore()
        {
            // Shots fired without aiming mismatch, which adds rows until the board is full and
            // the round ends; the keys after that play further rounds.
            var round = Enumerable.Repeat(new[] { "Enter", "Right", "Enter", "Left" }, 30).SelectMany(k => k);
            string[] screens = this.Play(new[] { "Down", "Down", "Down", "Enter", "Down", "Enter", "Backspace" }.Concat(round).ToArray());

            Assert.Contains(screens, s => s.Contains("] state: Configuring\n") && s.Contains("\n    Blocks Destroyed\n"));
            Assert.DoesNotContain("ArcadeMedalsAndStats", this.log);
        }

        [Fact]
        public void TheFullTierOpensItsStatsFromExtras()
        {
            SteamApps.SetOwned(new AppId_t(484910), true);
            SteamApps.SetOwned(new AppId_t(484920), true);
            try
            {
                string[] screens = this.PlayHere("Up", "Up", "Enter", "Enter", "Right");

                Assert.StartsWith("Enter] state: SelectExtra\n  > Stats", screens[4]);
                Assert.StartsWith("Enter] state: Challenges", screens[5]);
                Assert.Contains("Overall Stats", screens[5]);
                Assert.Contains("Medal Winner Description", screens[6]);
                Assert.DoesNotContain("Exception", this.log);
            }
            finally
            {
                SteamApps.SetOwned(new AppId_t(484910), false);
                SteamApps.SetOwned(new AppId_t(484920), false);
            }
        }

        /// <summary>
        /// Runs the player program on the shipped data files with a fresh data folder and the keys
        /// given; the screens it printed come back split at each key's "[", and its exit code and
        /// log are kept.
        /// </summary>
        internal string[] Play(params string[] keys)
        {
            return InDataFolder(keys, arguments =>
            {
                var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
                foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll") }.Concat(arguments))
                {
                    start.ArgumentList.Add(argument);
                }

                using (var player = Process.Start(start))
                {
                    player.StandardInput.Close();
                    var error = player.StandardError.ReadToEndAsync();
                    var screens = player.StandardOutput.ReadToEnd();
                    player.WaitForExit();
                    this.log = error.Result;
                    this.exitCode = player.ExitCode;
                    return screens;
                }
            });
        }

        /// <summary>
        /// As Play, in this process, so that what the test grants here (an app it owns) holds in
        /// the game; the log keeps the exceptions. The objects other tests left, and the scenes
        /// after, are put out of play (the game quit), so that neither side finds the other's
        /// by name or hears the other's log.
        /// </summary>
        private string[] PlayHere(params string[] keys)
        {
            var exceptions = new StringWriter();
            Application.LogCallback logged = (message, stackTrace, type) =>
            {
                if (type == LogType.Exception)
                {
                    exceptions.WriteLine(message);
                }
            };
            Application.logMessageReceived += logged;
            try
            {
                return InDataFolder(keys, arguments =>
                {
                    PutAway();
                    var screen = new StringWriter();
                    this.exitCode = UnityPlayer.Program.Run(arguments, TextReader.Null, screen);
                    this.log = exceptions.ToString();
                    return screen.ToString();
                });
            }
            finally
            {
                Application.logMessageReceived -= logged;

                // As when the player ends: the game lets go of the log it listens to.
                foreach (var game in UnityEngine.Object.FindObjectsOfType<Bellalin.Unity.Assets.Games.GameView>())
                {
                    game.OnApplicationQuit();
                }
                PutAway();
            }
        }

        private static void PutAway()
        {
            foreach (var root in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null))
            {
                root.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs the program with a fresh data folder, the shipped data files and the keys; the
        /// screens it printed come back split at each key's "[".
        /// </summary>
        private static string[] InDataFolder(string[] keys, Func<string[], string> run)
        {
            var folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            try
            {
                return run(new[] { "--data", folder, "--resources", DataTests.ResourcesFolder }.Concat(keys).ToArray()).Split('[');
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        private static int Focused(string screen)
        {
            return screen.Split('\n').ToList().FindIndex(line => line.StartsWith("  > "));
        }
    }
}
