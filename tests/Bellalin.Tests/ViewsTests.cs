/*
 * Tests the Unity side of the game. One test presses a keyboard key and checks that Game.Update
 * hands it to the current menu state. Another calls GameView's private UpdateCurrentState through
 * reflection and checks that the state's view is built from a hand-made prefab. Others check that
 * Rewired pad input and rumble are translated, that a scripted run through StartTests.Play raises
 * the controller alert, and that scores are saved to disk. The scenery tests use ForegroundView
 * and BackgroundView with a Game whose one state is a settable SceneryState, built by GameShowing.
 * Those that depend on resource load order or on static game settings run in a second program
 * through StartTests.InSecondProgram. Objects the views look up by name are built by hand as child
 * GameObjects, and private fields are set through reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets;
using Bellalin.Unity.Assets.Backgrounds;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Games.States;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Layout;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Sounds;
using Bellalin.Unity.Assets.Stats;
using Bellalin.Unity.Assets.UI.ModernUI;
using UnityEngine;
using Xunit;

namespace Bellalin.Tests
{
    /// <summary>
    /// The views' side of the game: keys reach the model's states through the keyboard
    /// controller, and each state the game enters gets its view.
    /// </summary>
    public class ViewsTests
    {
        [Fact]
        public void AKeyOnTheKeyboardReachesTheCurrentMenuStateAsItsAction()
        {
            // The same keyboard feeds the input manager and drives the confirmation menu, so the
            // key pressed below reaches the menu through Game.Update.
            var keyboard = new KeyboardController();
            var input = new InputManager(new List<IController> { keyboard });
            var sounds = new GameObject("Main Camera").AddComponent<UnitySoundPlayer>();
            var settings = new Settings();
            var profiles = new PlayerProfileManager();
            bool confirmed = false;
            // The confirm callback records that it ran and asks for a push of GameStateType.None.
            var confirmation = new ConfirmationMenu(keyboard, sounds, null, settings, StringId.AreYouSureExitGame, v =>
            {
                confirmed = true;
                return new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Push);
            }, false);
            var game = new Game(profiles, confirmation, confirmation, null, input, null, settings,
                new LocalSessionManager(input, null, new NotificationManager(), null, null, null, settings), null,
                new PresenceManager(PresenceDetailLevel.None, 0, 0, null, null, null, profiles), null, sounds);

            // The key is held for exactly one game update and then released, because the input
            // state is static and would carry over into later tests.
            UnityEngine.Input.PressKey(KeyCode.Return);
            game.Update(0.1f);
            UnityEngine.Input.ReleaseKey(KeyCode.Return);

            Assert.True(confirmed);
            // Confirming also completes the menu, not just the callback.
            Assert.True(confirmation.IsComplete);
        }

        [Fact]
        public void AStateChangeCreatesTheStatesViewAndHandsItTheState()
        {
            // The strings are built from one "id|text" entry, so the font issue title resolves to
            // "Font problem".
            Strings.LocalizedStrings = new LocalizedStrings((int)StringId.FontIssueTitle + "|Font problem");
            var sounds = new GameObject("Main Camera").AddComponent<UnitySoundPlayer>();
            var alert = new AlertMenu(NullController.Instance, sounds, null, null, PlatformServicesType.SteamWindows, StringId.FontIssueTitle, new ContentString(StringId.FontIssue));
            var popupCanvas = new GameObject("PopupCanvas");
            var popup = new GameObject("Popup");
            // The popup sits under PopupCanvas; the view built below is expected to hang under
            // that canvas, which is the popup's parent.
            popup.transform.SetParent(popupCanvas.transform, false);
            // The alert prefab carries the AlertMenuView, with a Menu child holding Title, Message
            // and Prompt text components.
            var alertPrefab = PlayerLoop.Prefab(new GameObject("Alert"));
            alertPrefab.AddComponent<AlertMenuView>();
            var menu = new GameObject("Menu");
            menu.transform.SetParent(alertPrefab.transform, false);
            foreach (var text in new[] { "Title", "Message", "Prompt" })
            {
                new GameObject(text).AddComponent<TMPro.TextMeshProUGUI>().transform.SetParent(menu.transform, false);
            }

            var gameView = new GameObject("GameView").AddComponent<GameView>();
            // The map is indexed by GameStateType and sized one past the count, and only the Alert
            // slot has a prefab.
            var viewMap = new GameObject[(int)GameStateType._NumberOfGameStateTypes + 1];
            viewMap[(int)GameStateType.Alert] = alertPrefab;
            // The view's private fields are set directly because the test builds the GameView
            // without a scene.
            SetField(gameView, "viewMap", viewMap);
            SetField(gameView, "soundPlayer", sounds);
            SetField(gameView, "popupManager", popup.AddComponent<PopupManagerView>());

            // The third element is a by-reference parameter; reflection writes the method's value
            // for it back into this array, where it is read as the created view.
            var arguments = new object[] { alert, null, null };
            typeof(GameView).GetMethod("UpdateCurrentState", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gameView, arguments);
            var view = (GameObject)arguments[2];

            // The created view is bound to the alert state itself.
            Assert.Same(alert, view.GetComponent<AlertMenuView>().DataContext);
            Assert.Same(popupCanvas.transform, view.transform.parent);
            // The title text is filled from the localized string set at the start of the test.
            Assert.Equal("Font problem", view.transform.FindChild("Menu").FindChild("Title").GetComponent<TMPro.TextMeshProUGUI>().text);
        }

        [Fact]
        public void APadsStartButtonPausesAndItsXButtonChangesTheHandicap()
        {
            var pad = new RewiredController(ControllerId.Gamepad1, "Pad", PlatformType.Xbox);
            // The controller's private Rewired player is pulled out by reflection so the test can
            // attach a joystick and press buttons on it.
            var player = (Rewired.Player)typeof(RewiredController).GetField("player", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pad);
            player.controllers.Joysticks.Add(new Rewired.Joystick(System.Guid.Empty, false));
            // A joystick is attached first so the pad sees a connected controller before input is
            // read.
            pad.TestForControllerConnected();

            player.SetButton(RewiredActions.StartButton, true);
            // With Start held, the first input reported is Pause.
            Assert.Equal(ActionType.Pause, pad.TestForInput()[0].InputType);
            player.SetButton(RewiredActions.StartButton, false);
            // Start is released before X is pressed, and the reported inputs must then include
            // ChangeHandicap.
            player.SetButton(RewiredActions.XButton, true);
            Assert.Contains(pad.TestForInput(), e => e.InputType == ActionType.ChangeHandicap);
        }

        [Fact]
        public void APadRumblesAtFullForceForTheModelsStrongestRumble()
        {
            var player = new Rewired.Player();
            var joystick = new Rewired.Joystick(System.Guid.Empty, true);
            player.controllers.Joysticks.Add(joystick);

            // The strongest rumble level sets both motors to 1 whatever the 0.4 argument is.
            new RewiredRumbler(player).Rumble(RumbleLevel.WhoaNelly, 0.4f);
            Assert.Equal(new[] { 1f, 1f }, joystick.Vibration);
        }

        [Fact]
        public void APadThatDisconnectsDuringPlayRaisesTheAlertUntilItIsBack()
        {
            // Try Arcade Mode from the keyboard, Try Marathon with the pad, the upsell dismissed.
            string[] screens = new StartTests().Play("Down", "Down", "Down", "Enter", "PadPlug", "Down", "PadA", "Backspace", "PadUnplug", "PadPlug");

            // Screen 0 is the one shown before any key, so screens[i + 1] is the screen after key
            // i: index 9 follows Backspace, 10 follows PadUnplug and 11 follows the second
            // PadPlug.
            Assert.StartsWith("Backspace] state: Playing\n", screens[9]);
            Assert.StartsWith("PadUnplug] state: Playing ! PairController\n", screens[10]);
            Assert.Contains("\n    Reconnect Controller Message\n", screens[10]);
            // The alert's title and the board's overlay both name the player (the Steam stand-in's user).
            Assert.Equal(2, screens[10].Split("    Controller Disconnected: " + System.Environment.UserName + "\n").Length - 1);
            // Once the pad is plugged back in, the state is Playing again with no alert on it.
            Assert.StartsWith("PadPlug] state: Playing\n", screens[11]);
        }

        [Fact]
        public void AForegroundClearedWhileItsSpriteStillLoadsStaysCleared()
        {
            // In a copy of the program, whose loads and views are its own.
            StartTests.InSecondProgram(typeof(ViewsTests), nameof(ClearTheForegroundWhileItsSpriteLoads));
        }

        /// <summary>
        /// The multiplayer foreground's sprite waits behind another load; the state clears the
        /// foreground before that sprite is in, and the foreground stays without one afterwards.
        /// </summary>
        private static void ClearTheForegroundWhileItsSpriteLoads()
        {
            // The foreground starts as Multiplayer over the king's background, and is set to None
            // later while its sprite is still loading.
            var state = new SceneryState { Background = BackgroundType.TheKing, Foreground = ForegroundType.Multiplayer };
            var view = NewForegroundView();

            // Queues the king's front sprite first, so loads the view asks for wait behind it
            // until ResourceLoader.Update runs.
            ResourceLoader.LoadResource<Sprite>("background_theking_front", "AvatarSpecific/background_theking_front", new BackgroundResourceScope(BackgroundType.TheKing), false);
            view.Initialize(GameShowing(state));
            view.OnActivate();
            // The foreground is cleared after the view has activated but before
            // ResourceLoader.Update finishes the pending loads.
            state.Foreground = ForegroundType.None;
            view.Update();
            ResourceLoader.Update();
            // This Update runs after the loads complete; the late sprite must not be put back on
            // the cleared foreground.
            view.Update();

            Assert.Null(view.transform.FindChild("Foreground").GetComponent<SpriteRenderer>().sprite);
        }

        /// <summary>
        /// A foreground view with the Foreground, Backdrop and Background children it looks up.
        /// </summary>
        private static ForegroundView NewForegroundView()
        {
            // The view finds its parts by name, so the three children are built with
            // SpriteRenderers under it.
            var view = new GameObject("Scenery").AddComponent<ForegroundView>();
            foreach (var part in new[] { "Foreground", "Backdrop", "Background" })
            {
                new GameObject(part).AddComponent<SpriteRenderer>().transform.SetParent(view.transform, false);
            }

            return view;
        }

        [Fact]
        public void ACutsceneBegunWhileABackdropStillLoadsStaysTheBackdrop()
        {
            StartTests.InSecondProgram(typeof(ViewsTests), nameof(BeginACutsceneWhileABackdropLoads));
        }

        /// <summary>
        /// A puzzle backdrop's sprite waits behind another load; the state turns to a cutscene
        /// before that sprite is in, and the cutscene stays the one backdrop after it.
        /// </summary>
        private static void BeginACutsceneWhileABackdropLoads()
        {
            var state = new SceneryState { Background = BackgroundType.TheKingPuzzle };
            var view = new GameObject("BackgroundImage").AddComponent<BackgroundView>();
            var puzzleBackground = new GameObject("PuzzleBackground");
            new GameObject("Background").AddComponent<SpriteRenderer>().transform.SetParent(puzzleBackground.transform, false);
            // Both prefabs are registered through PlayerLoop.Prefab; the puzzle one has a
            // Background child with a SpriteRenderer.
            view.PuzzleBackgroundPrefab = PlayerLoop.Prefab(puzzleBackground);
            view.CutscenePrefab = PlayerLoop.Prefab(new GameObject("Cutscene"));

            ResourceLoader.LoadResource<Sprite>("background_theking_front", "AvatarSpecific/background_theking_front", new BackgroundResourceScope(BackgroundType.TheKing), false);
            view.Initialize(GameShowing(state));
            // The first Update starts with the puzzle backdrop while the queued front sprite still
            // blocks its loads.
            view.Update();
            // The state turns to a cutscene before the puzzle sprite has loaded.
            state.Background = BackgroundType.Cutscene;
            view.Update();
            ResourceLoader.Update();
            view.Update();

            // Only direct children of the view are compared, since GetComponentsInChildren also
            // returns the view's own transform; instantiated prefabs get the "(Clone)" suffix.
            Assert.Equal(new[] { "Cutscene(Clone)" }, view.GetComponentsInChildren<Transform>().Where(t => t.parent == view.transform).Select(t => t.name));
        }

        [Fact]
        public void TurningToPortraitOnTheTitleMovesTheBackdropAndTheBackgroundByTheOffset()
        {
            // In a copy of the program, whose game settings are its own.
            StartTests.InSecondProgram(typeof(ViewsTests), nameof(TurnTheTitleToPortrait));
        }

        /// <summary>
        /// The title shows the goblin king's background; the screen turns to portrait, where the
        /// game offsets that background by -5.5, and the backdrop and the background move there.
        /// </summary>
        private static void TurnTheTitleToPortrait()
        {
            // With no foreground, only the backdrop and the background are checked.
            var state = new SceneryState { Background = BackgroundType.GoblinKing, Foreground = ForegroundType.None };
            var view = NewForegroundView();

            view.Initialize(GameShowing(state));
            view.OnActivate();
            // The first Update places the scenery in landscape, before the mode changes.
            view.Update();
            // This game setting is static, which is why the test runs in a second program.
            Game.Settings.GameServiceSettings.IsInPortraitMode = true;
            view.Update();

            // After one Update in portrait, both the backdrop and the background are at an x of
            // -5.5.
            Assert.Equal(-5.5f, view.transform.FindChild("Backdrop").localPosition.x);
            Assert.Equal(-5.5f, view.transform.FindChild("Background").localPosition.x);
        }

        [Fact]
        public void ABestScoreSavedOnOneBoardIsKeptForTheNextStartAndIsNotAnotherBoards()
        {
            // The data folder is swapped for a fresh temporary one and restored in the finally
            // block, along with deleting the temporary folder, so other tests keep their own data.
            string data = Application.persistentDataPath;
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ViewsTests-" + System.Guid.NewGuid().ToString("N"));
            Application.SetDataFolder(folder);
            try
            {
                new UnityScoreboardService().SaveHighScore(ScoreboardId.Marathon, new Score(ScoreboardId.Marathon, "Me", 1, 0, 500, PlatformServicesType.SteamLinux, null));
                // A second service instance reads the score back from disk, not from the first
                // instance.
                var scores = new UnityScoreboardService();

                Assert.Equal(500, scores.LoadHighScore(ScoreboardId.Marathon).Value);
                // A score saved for Marathon is not returned for the Heartbeat board.
                Assert.Null(scores.LoadHighScore(ScoreboardId.Heartbeat));
            }
            finally
            {
                Application.SetDataFolder(data);
                System.IO.Directory.Delete(folder, true);
            }
        }

        private static void SetField(GameView gameView, string name, object value)
        {
            // Sets a private instance field of GameView by name through reflection.
            typeof(GameView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gameView, value);
        }

        /// <summary>
        /// A game whose one state is the given one, with the scene's camera and its layout.
        /// </summary>
        private static Game GameShowing(IGameState state)
        {
            var keyboard = new KeyboardController();
            var input = new InputManager(new List<IController> { keyboard });
            // The camera carries the layout manager and the sound player the game is given.
            var camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<LayoutManager>();
            var sounds = camera.AddComponent<UnitySoundPlayer>();
            var settings = new Settings();
            var profiles = new PlayerProfileManager();
            // The state is passed in both positions where the menu test passed its confirmation
            // menu.
            return new Game(profiles, state, state, null, input, null, settings,
                new LocalSessionManager(input, null, new NotificationManager(), null, null, null, settings), null,
                new PresenceManager(PresenceDetailLevel.None, 0, 0, null, null, null, profiles), null, sounds);
        }

        /// <summary>
        /// A state showing the background and foreground that the test sets.
        /// </summary>
        private sealed class SceneryState : GameStateBase
        {
            /// <summary>
            /// The state reports itself as the Title state to its base.
            /// </summary>
            public SceneryState()
                : base(GameStateType.Title)
            {
            }

            public BackgroundType? Background { get; set; }

            public ForegroundType? Foreground { get; set; }

            /// <summary>
            /// The overrides return the settable properties, so a test can change the scenery
            /// between view updates.
            /// </summary>
            public override BackgroundType? BackgroundType
            {
                get { return this.Background; }
            }

            public override ForegroundType? ForegroundType
            {
                get { return this.Foreground; }
            }

            /// <summary>
            /// Nothing runs on update, so the scenery changes only when a test sets it.
            /// </summary>
            public override void OnUpdate(ref float elapsedTime)
            {
            }

            public override bool OnInput(IController controller, ActionType inputType)
            {
                // Every input is reported as unhandled.
                return false;
            }
        }
    }
}
