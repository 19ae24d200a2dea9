// Plays the Unity player's part: sets the data folders, builds the scenes, runs the frames with a fixed time step,
// feeds the keys given on the command line or standard input, and prints the game state and the texts on screen.
// Keys on the command line are played one after another as fast as the frames run; with keys from standard input
// the frames run in real time, also while no key comes.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Bellalin.Common.Models.Commands;
using Bellalin.Unity.Assets.Games;
using TMPro;
using UnityEngine;

namespace UnityPlayer
{
    /// <summary>
    /// The player program. Options: --data FOLDER (saves, settings and logs; default PlayerData in the working
    /// folder), --resources FOLDER (default 001_BellalinUnityAssets/Resources in the working folder or above it);
    /// then the keys to press (Up, Down, Left, Right, Enter, Escape, Space, Backspace, 1, 2, W, A, S, D, ...).
    /// Without keys it reads them from standard input, one or more a line.
    /// </summary>
    public static class Program
    {
        private const float Step = 1f / 30f;
        private const int SettledFrames = 60;
        private const int MaxFrames = 600;

        private static readonly Regex Tags = new Regex("<[^>]*>");

        private static BlockingCollection<string> pending;
        private static Stopwatch clock;
        private static long frames;

        private static readonly Dictionary<string, KeyCode> Aliases = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase)
        {
            { "Up", KeyCode.UpArrow }, { "Down", KeyCode.DownArrow }, { "Left", KeyCode.LeftArrow }, { "Right", KeyCode.RightArrow },
            { "Enter", KeyCode.Return }, { "Esc", KeyCode.Escape }, { "1", KeyCode.Alpha1 }, { "2", KeyCode.Alpha2 },
        };

        public static int Main(string[] args)
        {
            // The engine's log goes to standard error; standard output shows the screen.
            var screen = Console.Out;
            Console.SetOut(Console.Error);
            return Run(args, Console.In, screen);
        }

        /// <summary>Runs the game until Application.Quit (exit code 0) or the end of the keys.</summary>
        public static int Run(string[] args, TextReader input, TextWriter output)
        {
            var data = Path.GetFullPath("PlayerData");
            var resources = Path.GetFullPath(".");
            while (!Directory.Exists(Path.Combine(resources, "001_BellalinUnityAssets", "Resources")) && Path.GetDirectoryName(resources) != null)
            {
                resources = Path.GetDirectoryName(resources);
            }

            resources = Path.Combine(resources, "001_BellalinUnityAssets", "Resources");
            var keys = new List<string>();
            pending = new BlockingCollection<string>();
            clock = null;
            frames = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                {
                    data = Path.GetFullPath(args[++i]);
                }
                else if (args[i] == "--resources" && i + 1 < args.Length)
                {
                    resources = Path.GetFullPath(args[++i]);
                }
                else
                {
                    keys.Add(args[i]);
                }
            }

            Application.logMessageReceived += (message, stackTrace, type) =>
            {
                if (type == LogType.Exception)
                {
                    Console.WriteLine(stackTrace);
                }
            };
            Application.SetDataFolder(data);

            // A Unity player runs with the system's culture; a process with none (the invariant one) gets the
            // culture of the system's language.
            if (CultureInfo.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CreateSpecificCulture(CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                    .First(c => c.EnglishName == Application.systemLanguage.ToString()).Name);
            }

            Steamworks.SteamAPI.DataFolder = Path.Combine(data, "Steam");
            UnityEngine.Resources.RootFolder = resources;
            Application.LoadLevelHook = Scene.Load;
            Scene.BuildStart();
            if (Settle(output, "start", 2 * SettledFrames))
            {
                return 0;
            }

            // Keys from standard input come while the game runs on in real time, as a Unity player's frames go on
            // between presses (another program in an online game keeps sending meanwhile).
            if (keys.Count == 0)
            {
                var reading = new Thread(() =>
                {
                    foreach (var key in Lines(input).SelectMany(l => l.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries)))
                    {
                        pending.Add(key);
                    }

                    pending.CompleteAdding();
                }) { IsBackground = true };
                clock = Stopwatch.StartNew();
                reading.Start();
            }

            foreach (var key in keys.Count > 0 ? keys : Pending())
            {
                KeyCode code;
                if (Pad(key, true))
                {
                    Frame();
                    Pad(key, false);
                }
                else if (!Aliases.TryGetValue(key, out code) && !Enum.TryParse(key, true, out code))
                {
                    output.WriteLine("Unknown key: " + key);
                    continue;
                }
                else
                {
                    UnityEngine.Input.PressKey(code);
                    Frame();
                    UnityEngine.Input.ReleaseKey(code);
                }
                if (Settle(output, key, 0))
                {
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// The pad's keys, on the first pad the game builds (it reads Rewired player 0): PadPlug plugs a joystick into
        /// it (or back in), PadUnplug pulls it out, PadA holds its A button for the key's frame (down, then up).
        /// False when the key is not one of them.
        /// </summary>
        private static bool Pad(string key, bool down)
        {
            var player = Rewired.ReInput.players.GetPlayer(0);
            if (key.Equals("PadA", StringComparison.OrdinalIgnoreCase))
            {
                player.SetButton(RewiredActions.AButton, down);
            }
            else if (key.Equals("PadPlug", StringComparison.OrdinalIgnoreCase) || key.Equals("PadUnplug", StringComparison.OrdinalIgnoreCase))
            {
                if (player.controllers.joystickCount == 0)
                {
                    player.controllers.Joysticks.Add(new Rewired.Joystick(Guid.Empty, false));
                }

                player.controllers.Joysticks[0].isConnected = key.Equals("PadPlug", StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>The keys read from standard input, each when it comes; frames run while none is waiting.</summary>
        private static IEnumerable<string> Pending()
        {
            while (!pending.IsCompleted && !Application.quitRequested)
            {
                string key;
                if (pending.TryTake(out key))
                {
                    yield return key;
                }
                else
                {
                    Frame();
                }
            }
        }

        /// <summary>One frame; with keys from standard input, not before its time comes.</summary>
        private static void Frame()
        {
            PlayerLoop.RunFrame(Step);
            if (clock != null && ++frames * Step * 1000 > clock.ElapsedMilliseconds)
            {
                Thread.Sleep((int)(frames * Step * 1000 - clock.ElapsedMilliseconds));
            }
        }

        private static IEnumerable<string> Lines(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                yield return line;
            }
        }

        /// <summary>
        /// Runs frames until the screen has not changed for two seconds (at least minFrames), then prints it;
        /// true when the game quit.
        /// </summary>
        private static bool Settle(TextWriter output, string after, int minFrames)
        {
            string last = null;
            for (int frame = 0, same = 0; frame < MaxFrames && (same < SettledFrames || frame < minFrames) && !Application.quitRequested && pending.Count == 0; frame++)
            {
                Frame();
                var now = Screen();
                same = now == last ? same + 1 : 0;
                last = now;
            }

            output.WriteLine("[" + after + "] " + (Application.quitRequested ? "quit" : Screen()));
            output.Flush();
            return Application.quitRequested;
        }

        /// <summary>The game state (main + overlay ! alert) and the active texts, the focused menu item marked, disabled ones noted.</summary>
        private static string Screen()
        {
            var game = GameView.Game;
            var state = game == null ? "(loading)" : game.CurrentMainState?.GameStateType.ToString()
                + (game.CurrentOverlayState == null ? string.Empty : " + " + game.CurrentOverlayState.GameStateType)
                + (game.CurrentAlertState == null ? string.Empty : " ! " + game.CurrentAlertState.GameStateType);
            var texts = UnityEngine.Object.FindObjectsOfType<TMP_Text>()
                .Where(t => t.enabled && Tags.Replace(t.text, string.Empty).Trim().Length > 0)
                .Select(t => new { Text = Tags.Replace(t.text, string.Empty).Trim().Replace("\n", " | "), Item = t.GetComponent<MenuItemView>() })
                .Select(t => (t.Item?.HasFocus == true ? "  > " : "    ") + t.Text
                    + (t.Item?.DataContext?.GetCommandState() == CommandState.Disabled ? " (disabled)" : string.Empty));
            return "state: " + state + Environment.NewLine + string.Join(Environment.NewLine, texts);
        }
    }
}
