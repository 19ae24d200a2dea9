using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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

        /// <summary>
        /// Runs the player program on the shipped data files with a fresh data folder and the keys
        /// given; the screens it printed come back split at each key's "[", and its exit code and
        /// log are kept.
        /// </summary>
        internal string[] Play(params string[] keys)
        {
            var folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--data", folder, "--resources", DataTests.ResourcesFolder }.Concat(keys))
            {
                start.ArgumentList.Add(argument);
            }

            try
            {
                using (var player = Process.Start(start))
                {
                    player.StandardInput.Close();
                    var error = player.StandardError.ReadToEndAsync();
                    var screens = player.StandardOutput.ReadToEnd().Split('[');
                    player.WaitForExit();
                    this.log = error.Result;
                    this.exitCode = player.ExitCode;
                    return screens;
                }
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
