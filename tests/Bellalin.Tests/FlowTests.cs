/*
 * Drives the game's menus end to end through the real Game, Title and Versus objects, pressing
 * actions one frame at a time and checking which game state and options result. Flow builds the
 * whole object graph from a set of platform services and exposes Press and Choose. Press queues
 * one action on NullControllerInput and runs one 0.1-second Game.Update, in which TestForInput
 * hands that action to the game. Choose builds on Press by stepping MenuDown until the wanted
 * option is selected. The Steam tests wrap Flow in OnSteamWithTheFullGame, which grants app
 * ownership in a temporary data folder and undoes it afterwards; Flow and the tests also write
 * static state such as PoolManager, AchievementTracker.Instance and Strings.LocalizedStrings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Notifications;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Trials;
using Steamworks;
using TMPro;
using Tumblestone.PlatformSpecific;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Fake = Bellalin.Tests.StoryTests.Fake;

namespace Bellalin.Tests
{
    /// <summary>
    /// The menus as the game runs them: Game and Versus joined as GameView joins them, with the
    /// game's own settings, input pressed by the null controller and the null platform pieces.
    /// </summary>
    public class FlowTests
    {
        [Fact]
        public void TitleOffersTheOptionsOfTheEntitlement()
        {
            // The full game and the viral entitlement give different title menus. Order matters:
            // Assert.Equal compares the arrays element by element, and Choose relies on this same
            // order to count its MenuDown presses.
            Assert.Equal(
                new[] { StringId.PlayPuzzleModeNewGame, StringId.StartMultiPlayer, StringId.StartArcade, StringId.ViewQuests, StringId.ViewExtras, StringId.ExitGame },
                new Flow(Entitlement.FullEntitlement).Options);
            Assert.Equal(
                new[] { StringId.UpgradeToStarterPack, StringId.QuickMatch, StringId.ViewQuests, StringId.TryStoryMode, StringId.TryArcadeMode, StringId.ViewExtras, StringId.ExitGame },
                new Flow(Entitlement.ViralEntitlement).Options);
        }

        [Fact]
        public void ArcadeLeadsToModeSelectionAndBackReturnsToTitle()
        {
            var flow = new Flow(Entitlement.FullEntitlement);

            // Choose steps down to StartArcade and selects it, which opens the mode selection
            // listing Marathon.
            flow.Choose(StringId.StartArcade);
            Assert.Equal(GameStateType.SelectMode, flow.Game.CurrentState.GameStateType);
            Assert.Contains(StringId.Marathon, flow.Options);

            // CloseMenu acts as back from the mode selection and returns to the title rather than
            // offering to quit.
            flow.Press(ActionType.CloseMenu);
            Assert.Equal(GameStateType.Title, flow.Game.CurrentState.GameStateType);
        }

        [Fact]
        public void AnArcadeGamesExitToLobbyOpensTheLobby()
        {
            var flow = new Flow(Entitlement.FullEntitlement);
            flow.Choose(StringId.StartArcade);
            flow.Choose(StringId.Marathon);
            // Each Press also advances the game by 0.1 seconds, so this loop is what lets the
            // countdown run out before the round is paused.
            while (flow.Versus.Match.MatchState == MatchState.CountingDown)
            {
                flow.Press(ActionType.Fire);
            }

            // Pause opens the in-game menu that offers ExitToLobby; leaving the arcade game this
            // way lands in the lobby's Configuring state.
            flow.Press(ActionType.Pause);
            flow.Choose(StringId.ExitToLobby);

            Assert.Equal(GameStateType.Configuring, flow.Game.CurrentState.GameStateType);
        }

        [Fact]
        public void ConfirmingExitQuitsAndCancellingReturns()
        {
            var flow = new Flow(Entitlement.FullEntitlement);

            // Exit first opens a confirmation menu. The first round cancels with CloseMenu and
            // checks that Quit was not called; the second confirms with SelectOption and expects
            // exactly one call on QuitCounter.
            flow.Choose(StringId.ExitGame);
            Assert.Equal(GameStateType.ConfirmationMenu, flow.Game.CurrentState.GameStateType);
            flow.Press(ActionType.CloseMenu);
            Assert.Equal(GameStateType.Title, flow.Game.CurrentState.GameStateType);
            Assert.Equal(0, flow.App.Quits);

            flow.Choose(StringId.ExitGame);
            flow.Press(ActionType.SelectOption);
            Assert.Equal(1, flow.App.Quits);
        }

        [Fact]
        public void OptionsMenuChangesTheProfilesSetting()
        {
            var flow = new Flow(Entitlement.FullEntitlement);
            // The volume is read before the menu changes it, so the test can expect exactly one
            // step up.
            int volume = flow.Profile.SoundVolume;

            flow.Choose(StringId.ViewExtras);
            flow.Choose(StringId.ViewSettings, ActionType.SelectOption);
            Assert.Equal(GameStateType.OptionsMenu, flow.Game.CurrentState.GameStateType);
            // MenuRight on the SoundVolume option raises the value instead of selecting it.
            // Closing the options menu then returns to the extras menu, and by then the profile
            // already holds the new value.
            flow.Choose(StringId.SoundVolume, ActionType.MenuRight);
            flow.Press(ActionType.CloseMenu);

            Assert.Equal(volume + 1, flow.Profile.SoundVolume);
            Assert.Equal(GameStateType.SelectExtra, flow.Game.CurrentState.GameStateType);
        }

        [Fact]
        public void ArcadeTrialTimeOutEndsTheRoundInTheResultsLobby()
        {
            // The viral entitlement offers the trial modes, and its arcade trial has the play-time
            // limit this test runs into.
            var flow = new Flow(Entitlement.ViralEntitlement);
            flow.Choose(StringId.TryArcadeMode);
            flow.Choose(StringId.TryMarathon);
            // The simulation is taken before play so its ElapsedPlayTime can be watched. The loop
            // below presses until 60 seconds of play have passed or the game has already gone to
            // Configuring, with each Press adding 0.1 seconds.
            var simulation = flow.Versus.Match.Simulations[0];
            flow.Press(ActionType.Fire);
            while (simulation.ElapsedPlayTime < 60 && flow.Game.CurrentState.GameStateType != GameStateType.Configuring)
            {
                // The viral upsell of the first second is dismissed back to play.
                flow.Press(flow.Game.CurrentState.GameStateType == GameStateType.ArcadeTrialExpired ? ActionType.CloseMenu : ActionType.Fire);
            }

            // One more frame past the limit must raise the trial-expired screen. CloseMenu is then
            // pressed until the state changes, and the round ends in the lobby's Configuring
            // state.
            flow.Press(ActionType.Fire);
            Assert.Equal(GameStateType.ArcadeTrialExpired, flow.Game.CurrentState.GameStateType);
            while (flow.Game.CurrentState.GameStateType == GameStateType.ArcadeTrialExpired)
            {
                flow.Press(ActionType.CloseMenu);
            }

            Assert.Equal(GameStateType.Configuring, flow.Game.CurrentState.GameStateType);
        }

        [Fact]
        public void AfterAnHourOfPlayTheTitleAsksForARatingThatOpensTheStorePage()
        {
            // The rating prompt needs the Steam platform services, so this test runs inside
            // OnSteamWithTheFullGame.
            OnSteamWithTheFullGame(flow =>
            {
                // 3601 seconds is one past an hour of marathon play. A single frame with no input
                // is enough for the title to notice the stat and open RateGameMenu.
                flow.Profile.Stats.Set(StatType.SecondsElapsedSinceFirstBlockShotInMarathon, 3601);
                flow.Game.Update(0.1f);
                Assert.Equal(GameStateType.RateGameMenu, flow.Game.CurrentState.GameStateType);

                // Console.Out is swapped for a StringWriter so the message written when the store
                // page opens can be compared. The finally block restores the console even if the
                // press throws, so later tests keep their output.
                var screen = new StringWriter();
                var console = Console.Out;
                Console.SetOut(screen);
                try
                {
                    flow.Press(ActionType.SelectOption);
                }
                finally
                {
                    Console.SetOut(console);
                }

                // The captured text must be exactly that one line, naming the app id SteamUtils
                // reports. Accepting the rating then leaves the menu for the title.
                Assert.Equal("Steam overlay: store page of app " + SteamUtils.GetAppID().m_AppId, screen.ToString().Trim());
                Assert.Equal(GameStateType.Title, flow.Game.CurrentState.GameStateType);
            });
        }

        [Fact]
        public void GivingAKeyWithNoKeyServerShowsTheFailure()
        {
            OnSteamWithTheFullGame(flow =>
            {
                // GiveSteamKey is offered on the Steam title; choosing it opens the menu that
                // requests a key.
                flow.Choose(StringId.GiveSteamKey);
                Assert.Equal(GameStateType.GiveSteamKeyTitleMenu, flow.Game.CurrentState.GameStateType);

                // The view localizes its texts, so the US English strings are loaded from the
                // resources folder first. This replaces the static Strings.LocalizedStrings for
                // every later test too.
                Strings.LocalizedStrings = new LocalizedStrings(File.ReadAllText(Path.Combine(DataTests.ResourcesFolder, "LocaleSpecific", "EnUSLocalizedStrings.txt")));
                // The view is built by hand as a scene would hold it: a RectTransform on its
                // object and a TextMeshPro child for each text it fills. The copy and close labels
                // sit under objects that carry a Button.
                var view = new GameObject("GiveSteamKeyTitleMenu").AddComponent<GenerateKeyMenuView>();
                view.gameObject.AddComponent<RectTransform>();
                view.TitleText = Text(view, "Title");
                view.DescriptionText = Text(view, "Description");
                view.KeyText = Text(view, "Key");
                view.CopyButtonText = Text(Text(view, "Copy").gameObject.AddComponent<Button>(), "Label");
                view.CloseButtonText = Text(Text(view, "Close").gameObject.AddComponent<Button>(), "Label");
                // Initialize binds the view to the current menu state. That state must be the
                // GenerateKeyMenu reached above, or the cast throws.
                view.Initialize((GenerateKeyMenu)flow.Game.CurrentState);

                // The failure text is compared in its localized form, the same form the view
                // writes into KeyText.
                var failed = StringId.GiveSteamKeyFailed.Localize();
                // Frames run until the key text shows the failure, bounded by five seconds of
                // wall-clock time from the Stopwatch. This way a request that never reports cannot
                // hang the test, and the assert afterwards shows what the text held.
                var clock = Stopwatch.StartNew();
                while (view.KeyText.text != failed && clock.Elapsed.TotalSeconds < 5)
                {
                    PlayerLoop.RunFrame(0.1f);
                }

                Assert.Equal(failed, view.KeyText.text);
            });
        }

        /// <summary>
        /// Runs the test on the title started with the Steam platform services, in folders of its
        /// own, with both apps of the full game granted for the test.
        /// </summary>
        private static void OnSteamWithTheFullGame(Action<Flow> test)
        {
            // A fresh folder under the temp path, named with a GUID in its 32-digit N form, keeps
            // each run's Steam data and saves apart from other runs.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FlowTests-" + Guid.NewGuid().ToString("N"))).FullName;
            // SteamAPI reads its data from this folder, and the two app ids are marked owned so
            // the platform services see the full game.
            SteamAPI.DataFolder = Path.Combine(folder, "steam");
            SteamApps.SetOwned(new AppId_t(484910), true);
            SteamApps.SetOwned(new AppId_t(484920), true);
            try
            {
                // The same folder is given for both paths. The using block disposes the platform
                // services before the finally block deletes the folder they wrote in.
                using (var platformServices = PlatformServicesFactory.CreateFactory().CreatePlatformServices(folder, folder))
                {
                    test(new Flow(platformServices));
                }
            }
            finally
            {
                // Ownership is cleared even when the test fails, so a later test does not start
                // with the full game granted. Directory.Delete with true removes the folder and
                // everything under it.
                SteamApps.SetOwned(new AppId_t(484910), false);
                SteamApps.SetOwned(new AppId_t(484920), false);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A text under the given object.
        /// </summary>
        private static TextMeshPro Text(Component parent, string name)
        {
            // SetParent with false keeps the new object's local position, rotation and scale
            // rather than its world ones. The caller may pass any component, and the text goes
            // under that component's object.
            var text = new GameObject(name).AddComponent<TextMeshPro>();
            text.transform.SetParent(parent.transform, false);
            return text;
        }

        /// <summary>
        /// The title screen started as GameView starts it, for a profile with the given
        /// entitlement.
        /// </summary>
        private sealed class Flow
        {
            /// <summary>
            /// The input is made by a field initializer, which runs before either constructor body,
            /// so it exists when the factories below receive it.
            /// </summary>
            private readonly NullControllerInput input = new NullControllerInput();

            /// <summary>
            /// The platform services are faked from name and value pairs: null game service
            /// settings, an entitlement manager answering the given entitlement, and true for
            /// OnTitleMenuAction.
            /// </summary>
            public Flow(Entitlement entitlement)
                : this(Fake.Of<IPlatformServices>("GameServiceSettings", GameServiceSettings.GetNullGameServiceSettings(), "EntitlementManager", new GivenEntitlement(entitlement), "OnTitleMenuAction", true))
            {
            }

            /// <summary>
            /// The title on the given platform services, with their settings and entitlements.
            /// </summary>
            public Flow(IPlatformServices platformServices)
            {
                // The order follows the dependencies. Settings come first, then the static pool
                // manager and achievement tracker, then the factories, the versus flow and the
                // title, and finally Game, which receives them all.
                var settings = new Common.Models.Settings.Settings(platformServices.GameServiceSettings);
                Common.Models.Pooling.PoolManager.Initialize(settings.GameServiceSettings);
                Common.Models.Achievements.AchievementTracker.Instance = new Common.Models.Achievements.AchievementTracker(platformServices);
                var entitlements = platformServices.EntitlementManager;
                var soundPlayer = Fake.Of<ISoundPlayer>();
                var notificationFactory = new NotificationFactory(settings);
                var notificationManager = new NotificationManager();
                var profileFactory = new PlayerProfileFactory(null, settings, new NullPlayerRepository(), entitlements);
                var playerFactory = new PlayerFactory(new PlayerBrainFactory(this.input, settings), profileFactory);
                var sessionManager = new LocalSessionManager(this.input, notificationFactory, notificationManager, playerFactory, profileFactory, null, settings);
                var recordings = new NullRecordingRepository();
                var matchFactory = new MatchFactory(settings, new SimulationFactory(soundPlayer, settings, null), Fake.Of<IScoreboardService>(), soundPlayer, null, recordings, null);
                // The profile manager belongs to the profile factory, so Title, Versus, presence
                // and Game all share one primary profile, the one exposed as Profile.
                IPlayerProfileManager manager = profileFactory.ProfileManager;
                var presenceManager = new PresenceManager(PresenceDetailLevel.None, 0f, 0f, null, null, new NullPresenceFactory(), manager);
                var versus = new Versus(manager, matchFactory, this.input, notificationFactory, notificationManager, platformServices, sessionManager, settings, soundPlayer, null, new NullPresenceFactory(), new RandomHelper(), recordings);
                // App is passed here. Its property initializer has already run, so Title quits
                // through the QuitCounter the tests count on.
                var title = new Title(this.App, this.input, versus, settings, soundPlayer, manager, Fake.Of<IScoreboardService>(), null, platformServices);
                this.Profile = manager.PrimaryProfile;
                this.Versus = versus;
                this.Game = new Game(manager, null, title, null, this.input, versus, settings, sessionManager, Fake.Of<IScoreboardService>(), presenceManager, platformServices, soundPlayer);
            }

            public QuitCounter App { get; } = new QuitCounter();

            public IPlayerProfile Profile { get; private set; }

            public Versus Versus { get; private set; }

            public Game Game { get; private set; }

            /// <summary>
            /// Valid only while the current state is a menu; otherwise the cast throws
            /// InvalidCastException. The ids come in the menu's own order.
            /// </summary>
            public StringId[] Options
            {
                get { return ((MenuGameStateBase)this.Game.CurrentState).Options.Select(o => o.Id).ToArray(); }
            }

            /// <summary>
            /// One Press is one frame: the action is queued, and the single 0.1-second Update lets
            /// TestForInput hand it to the game.
            /// </summary>
            public void Press(ActionType action)
            {
                this.input.Pressed.Enqueue(action);
                this.Game.Update(0.1f);
            }

            /// <summary>
            /// Moves down the current menu to the given option and acts on it.
            /// </summary>
            public void Choose(StringId option, ActionType action = ActionType.SelectOption)
            {
                // The option must be in the current menu. Its index is read once, and MenuDown is
                // pressed until the menu's selection reaches it; for example, going from index 0
                // to an option at index 3 takes three presses before the final action.
                var menu = (MenuGameStateBase)this.Game.CurrentState;
                int index = Array.IndexOf(this.Options, option);
                while (menu.SelectedOptionsIndex != index)
                {
                    this.Press(ActionType.MenuDown);
                }

                this.Press(action);
            }
        }

        /// <summary>
        /// Input whose presses all come from the null controller, one per frame.
        /// </summary>
        private sealed class NullControllerInput : IInputManager
        {
            /// <summary>
            /// Queued actions wait here until TestForInput takes them, at most one per call, so
            /// several queued presses take several frames.
            /// </summary>
            public readonly Queue<ActionType> Pressed = new Queue<ActionType>();

            /// <summary>
            /// ControllerConnectionChanged is never raised here; the connected list changes only
            /// through the three methods below.
            /// </summary>
            public event EventHandler<ControllerEventArgs> ControllerConnectionChanged;

            public event EventHandler<InputEventArgs> InputDetected;

            public List<IController> ConnectedControllers { get; } = new List<IController>();

            public IController TouchController
            {
                get { return NullController.Instance; }
            }

            public void AddController(IController controller)
            {
                this.ConnectedControllers.Add(controller);
            }

            public void RemoveController(IController controller)
            {
                this.ConnectedControllers.Remove(controller);
            }

            public void ResetControllers()
            {
                this.ConnectedControllers.Clear();
            }

            /// <summary>
            /// Each call dequeues one action and reports it as input from the null controller at
            /// index 0 with no constraint. With an empty queue it reports nothing.
            /// </summary>
            public void TestForInput(float elapsedTime)
            {
                if (this.Pressed.Count > 0)
                {
                    this.InputDetected(this, new InputEventArgs(NullController.Instance, 0, this.Pressed.Dequeue(), InputConstraint.None));
                }
            }
        }

        /// <summary>
        /// Counts Quit calls instead of ending the process, so a test can assert how many times the
        /// game asked to quit.
        /// </summary>
        private sealed class QuitCounter : IApplication
        {
            public int Quits { get; private set; }

            public void Quit()
            {
                this.Quits++;
            }
        }

        /// <summary>
        /// Answers the entitlement the test gives it; upgrades never finish.
        /// </summary>
        private sealed class GivenEntitlement : EntitlementManager
        {
            private readonly Entitlement entitlement;

            public GivenEntitlement(Entitlement entitlement)
            {
                this.entitlement = entitlement;
            }

            /// <summary>
            /// Every player gets the same entitlement, whatever its id.
            /// </summary>
            public override Entitlement GetEntitlementFor(PlayerId playerId)
            {
                return this.entitlement;
            }

            /// <summary>
            /// Returns a fresh request and changes nothing, so the entitlement stays what the test
            /// gave.
            /// </summary>
            public override EntitlementRequest AttemptToUpgrade(PlayerId playerId)
            {
                return new EntitlementRequest();
            }
        }
    }
}
