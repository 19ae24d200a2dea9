using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using System.Threading.Tasks;
using Steamworks;
using UnityEngine;
using Xunit;

namespace Bellalin.Tests
{
    /// <summary>
    /// The start: the player program boots the game as the Unity player does and reaches the title menu.
    /// </summary>
    [Collection("The game in this process")]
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
        public void TheLobbysHeaderFlipsToTheMatchLimitTheHostSets()
        {
            string[] screens = this.Play("Down", "Enter", "Escape", "Down", "Enter", "Right");

            Assert.StartsWith("Enter] state: Configuring + LobbySettings", screens[6]);
            Assert.Contains("\n    Round Based Win Limit: 3\n", screens[6]);
            Assert.Contains("\n    Round Based Win Limit: 5\n", screens[7]);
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
                string[] screens = this.PlayHere(null, "Up", "Up", "Enter", "Enter", "Right");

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

        [Fact]
        public void OnlineATugOfWarAttackOnTheHostReachesTheJoinersBoardAsARow()
        {
            // The host is another program on this machine, the joiner a second copy of the player
            // loaded here: they meet in the stand-in's lobby and exchange their messages through its
            // packets. The host's robot clears a segment, and the segment it sends the host's player
            // reaches that board on the joiner.
            string folder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            var start = Player(new[] { "--data", Path.Combine(folder, "host"), "--resources", DataTests.ResourcesFolder });
            start.Environment["TMPDIR"] = folder;
            string network = Path.Combine(folder, "SteamStandInNetwork");
            var joiner = new SecondProgram();
            joiner.LoadFromAssemblyName(new AssemblyName("Steamworks")).GetType("Steamworks.SteamAPI").GetProperty("NetworkFolder").SetValue(null, network);
            var reached = new ManualResetEventSlim();
            Func<bool> lobby = () => Directory.Exists(Path.Combine(network, "lobbies")) && Directory.GetFiles(Path.Combine(network, "lobbies"), "*.json").Length > 0;
            var console = Console.Out;
            var joinerLog = new StringWriter();
            try
            {
                using (var host = Process.Start(start))
                {
                    var hostOutput = host.StandardOutput.ReadToEndAsync();
                    var hostLog = host.StandardError.ReadToEndAsync();
                    var hostKeys = Task.Run(() =>
                    {
                        // Quick Match makes a lobby; its menu turns the mode to Tug of War; once
                        // the joiner is in, slot 3 becomes a robot and the host readies up.
                        foreach (var line in Typed(1000, "Down Enter", lobby, 2000, "Escape", 1000, "Right", 1000, "Escape", 7000, "Right", 500, "Right", 500, "Down", 500, "Left", 500, "Left", 1000, "Enter"))
                        {
                            host.StandardInput.WriteLine(line);
                        }
                    });

                    // The joiner's log and exceptions go to this process's console.
                    Console.SetOut(joinerLog);
                    var screen = new StringWriter();
                    joiner.LoadFromAssemblyName(new AssemblyName("Player")).GetType("UnityPlayer.Program").GetMethod("Run").Invoke(null, new object[]
                    {
                        new[] { "--data", Path.Combine(folder, "joiner"), "--resources", DataTests.ResourcesFolder },
                        new Typist(Typed(lobby, 1000, "Down Enter", 14000).Concat(ReadyWhenWatched(joiner, reached))),
                        screen,
                    });
                    Console.SetOut(console);
                    hostKeys.Wait();
                    host.StandardInput.Close();
                    host.WaitForExit();

                    Assert.True(reached.IsSet, screen + "\n" + hostOutput.Result);
                    Assert.DoesNotContain("Exception", joinerLog.ToString());
                    Assert.DoesNotContain("Exception", hostLog.Result);
                }
            }
            finally
            {
                Console.SetOut(console);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Readies the joiner up once its session is watched for a segment sent to a board, and
        /// ends its keys when that board took it as a row, or after 40 seconds.
        /// </summary>
        private static IEnumerable<string> ReadyWhenWatched(AssemblyLoadContext joiner, ManualResetEventSlim reached)
        {
            Assembly game = joiner.LoadFromAssemblyName(new AssemblyName("Bellalin.Common.Models"));
            object session = Member(Member(Member(joiner.LoadFromAssemblyName(new AssemblyName("Bellalin.Unity.Assets")).GetType("Bellalin.Unity.Assets.Games.GameView"), "Versus"), "SessionManager"), "CurrentSession");
            object target = null;
            EventHandler<EventArgs> watch = (sender, e) =>
            {
                object action = Member(e, "MatchAction");
                if (Member(action, "MatchActionType").ToString() == "AddPuzzleSegment")
                {
                    target = Member(action, "TargetPlayer");
                }
            };
            EventInfo matchAction = game.GetType("Bellalin.Common.Models.Sessions.ISession").GetEvent("MatchAction");
            matchAction.AddEventHandler(session, Delegate.CreateDelegate(matchAction.EventHandlerType, watch.Target, watch.Method));
            Type statType = game.GetType("Bellalin.Common.Models.Stats.StatType");
            MethodInfo get = game.GetType("Bellalin.Common.Models.Stats.IStatTracker").GetMethod("Get", new[] { statType });
            object[] rowsInRound = { Enum.Parse(statType, "RowsInRound") };

            yield return "Enter";
            for (var waited = Stopwatch.StartNew(); !reached.IsSet && waited.ElapsedMilliseconds < 40000; Thread.Sleep(10))
            {
                if (target != null && (int)get.Invoke(Member(target, "Stats"), rowsInRound) > 0)
                {
                    reached.Set();
                }
            }
        }

        /// <summary>
        /// The value of a public property or field, of the object or, given a type, of the type.
        /// </summary>
        private static object Member(object owner, string name)
        {
            var type = owner as Type ?? owner.GetType();
            var instance = owner is Type ? null : owner;
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return property != null ? property.GetValue(instance) : type.GetField(name).GetValue(instance);
        }

        /// <summary>
        /// The lines among the steps, each after the pauses before it: a number of milliseconds,
        /// or a condition waited for (30 seconds at most).
        /// </summary>
        private static IEnumerable<string> Typed(params object[] steps)
        {
            foreach (object step in steps)
            {
                if (step is int)
                {
                    Thread.Sleep((int)step);
                }
                else if (step is Func<bool>)
                {
                    for (var waited = Stopwatch.StartNew(); !((Func<bool>)step)() && waited.ElapsedMilliseconds < 30000; Thread.Sleep(50))
                    {
                    }
                }
                else
                {
                    yield return (string)step;
                }
            }
        }

        /// <summary>
        /// Standard input typed by a test: each line when the steps give it.
        /// </summary>
        private sealed class Typist : TextReader
        {
            private readonly IEnumerator<string> lines;

            public Typist(IEnumerable<string> lines)
            {
                this.lines = lines.GetEnumerator();
            }

            public override string ReadLine()
            {
                return this.lines.MoveNext() ? this.lines.Current : null;
            }
        }

        /// <summary>
        /// The player program and the game loaded anew, as a second program would have them, so
        /// that what the game keeps for its process (its platform services, its one touch
        /// controller, its Steam user) is its own.
        /// </summary>
        private sealed class SecondProgram : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return File.Exists(path) ? this.LoadFromAssemblyPath(path) : null;
            }
        }

        /// <summary>
        /// Runs a static method of this test assembly in a second program loaded here, with the
        /// game of its own: a game starts once in a program, and another test's game may have
        /// started in this one (its one touch controller taken).
        /// </summary>
        internal static object InSecondProgram(Type type, string method)
        {
            return new SecondProgram().LoadFromAssemblyName(type.Assembly.GetName()).GetType(type.FullName)
                .GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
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
                using (var player = Process.Start(Player(arguments)))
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
        /// The player program started with the arguments, its standard streams the test's.
        /// </summary>
        private static ProcessStartInfo Player(IEnumerable<string> arguments)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (var argument in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll") }.Concat(arguments))
            {
                start.ArgumentList.Add(argument);
            }

            return start;
        }

        /// <summary>
        /// As Play, in this process, so that what the test grants here (an app it owns) holds in
        /// the game; the log keeps the exceptions. The objects other tests left, and the scenes
        /// after, are put out of play (the game quit), so that neither side finds the other's
        /// by name or hears the other's log. Steps given (then) go on in the game after the keys.
        /// </summary>
        internal string[] PlayHere(Action then, params string[] keys)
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
                    then?.Invoke();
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

        [Fact]
        public void AModifierTurnedOnInConfigureModifiersIsNamedByItsRowAndTheLobbysHeader()
        {
            string[] screens = (string[])InSecondProgram(typeof(StartTests), nameof(TurnShotBlockersOnInTheFullGame));

            Assert.StartsWith("Enter] state: SelectMultiplayerMode", screens[3]);
            Assert.StartsWith("Enter] state: Configuring + ConfigureModifiersMenu", screens[12]);
            Assert.Matches("Modifier of the Day: False\n    [^\n]*Shot Blockers\n", screens[12]);
            Assert.Contains("\n    Modifiers: Shot Blockers\n", screens[12]);
        }

        /// <summary>
        /// In the full tier (granted to this copy of the game): Quick Match, its settings,
        /// Configure Modifiers; the modifier row's first cell, Shot Blockers, goes from off to
        /// random to on.
        /// </summary>
        private static string[] TurnShotBlockersOnInTheFullGame()
        {
            SteamApps.SetOwned(new AppId_t(484910), true);
            SteamApps.SetOwned(new AppId_t(484920), true);

            // Its lobby is passed through a folder of its own, which no later Quick Match finds.
            SteamAPI.NetworkFolder = Path.Combine(Path.GetTempPath(), "StartTests-" + Guid.NewGuid().ToString("N"));
            try
            {
                return new StartTests().PlayHere(null, "Down", "Enter", "Enter", "Escape", "Down", "Enter", "Down", "Enter", "Down", "Enter", "Enter");
            }
            finally
            {
                Directory.Delete(SteamAPI.NetworkFolder, true);
            }
        }
    }
}
