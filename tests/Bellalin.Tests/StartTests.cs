using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

namespace Bellalin.Tests
{
    /// <summary>
    /// The start: the player program boots the game as the Unity player does and reaches the title menu.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void TheProgramReachesTheTitleMenuAndMovesItsSelection()
        {
            var folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            var resources = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "001_BellalinUnityAssets", "Resources");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--data", folder, "--resources", resources, "Down" })
            {
                start.ArgumentList.Add(argument);
            }

            try
            {
                using (var player = Process.Start(start))
                {
                    player.StandardInput.Close();
                    var log = player.StandardError.ReadToEndAsync();
                    var screens = player.StandardOutput.ReadToEnd().Split('[');
                    player.WaitForExit();
                    log.Wait();

                    Assert.Equal(0, player.ExitCode);
                    Assert.StartsWith("start] state: Title", screens[1]);
                    Assert.StartsWith("Down] state: Title", screens[2]);
                    Assert.NotEqual(Focused(screens[1]), Focused(screens[2]));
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

        [Fact]
        public void TheTrialStoryMapOffersTheUpgradeAndItsFirstLevelOpensOnItsCutscene()
        {
            var folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            var resources = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "001_BellalinUnityAssets", "Resources");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--data", folder, "--resources", resources, "Down", "Down", "Enter", "Backspace", "Enter" })
            {
                start.ArgumentList.Add(argument);
            }

            try
            {
                using (var player = Process.Start(start))
                {
                    player.StandardInput.Close();
                    var log = player.StandardError.ReadToEndAsync();
                    var screens = player.StandardOutput.ReadToEnd().Split('[');
                    player.WaitForExit();
                    log.Wait();

                    Assert.StartsWith("Enter] state: Overworld + ArcadeTrialExpired", screens[4]);
                    Assert.StartsWith("Backspace] state: Overworld\n", screens[5]);
                    Assert.StartsWith("Enter] state: CutscenePlayer", screens[6]);
                    Assert.NotEqual(string.Empty, screens[6].Split('\n')[1].Trim());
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

        [Fact]
        public void QuickMatchReachesTheLobbyWithoutAnError()
        {
            var folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            var resources = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "001_BellalinUnityAssets", "Resources");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--data", folder, "--resources", resources, "Down", "Enter" })
            {
                start.ArgumentList.Add(argument);
            }

            try
            {
                using (var player = Process.Start(start))
                {
                    player.StandardInput.Close();
                    var log = player.StandardError.ReadToEndAsync();
                    var screens = player.StandardOutput.ReadToEnd().Split('[');
                    player.WaitForExit();
                    log.Wait();

                    Assert.StartsWith("Enter] state: Configuring", screens[3]);
                    Assert.DoesNotContain("Exception:", log.Result);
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

        [Fact]
        public void ArcadeMarathonStartsAMatchThatTheKeysPlayAndPause()
        {
            var folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            var resources = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "001_BellalinUnityAssets", "Resources");
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--data", folder, "--resources", resources,
                "Down", "Down", "Down", "Enter", "Down", "Enter", "Backspace", "Left", "Enter", "Escape" })
            {
                start.ArgumentList.Add(argument);
            }

            try
            {
                using (var player = Process.Start(start))
                {
                    player.StandardInput.Close();
                    var log = player.StandardError.ReadToEndAsync();
                    var screens = player.StandardOutput.ReadToEnd().Split('[');
                    player.WaitForExit();
                    log.Wait();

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

        private static string SourceFile([CallerFilePath] string path = null)
        {
            return path;
        }
    }
}
