using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.PuzzleMode;
using Bellalin.Unity.Assets.Resources;
using UnityEngine;
using Xunit;
using Fake = Bellalin.Tests.StoryTests.Fake;

namespace Bellalin.Tests
{
    /// <summary>
    /// The data files shipped under 001_BellalinUnityAssets/Resources, read by the program's own code.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// 001_BellalinUnityAssets/Resources in this checkout.
        /// </summary>
        internal static readonly string ResourcesFolder = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "..", "001_BellalinUnityAssets", "Resources");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets the Resources root set
        /// before it runs.
        /// </summary>
        public DataTests()
        {
            UnityEngine.Resources.RootFolder = ResourcesFolder;
        }

        [Fact]
        public void ThePuzzleIndexMapsLoadAsGameViewLoadsThemAndEveryStoryLevelHasAPuzzle()
        {
            PuzzleModeFactory factory = LoadPuzzles();

            Assert.True(factory.IsReady);
            // Story ids 0 to 359 must each give a puzzle with at least 3 smashable blocks.
            for (int id = 0; id < 360; id++)
            {
                Assert.True(factory.GetPuzzle(new PuzzleSettings { PuzzleFormat = PuzzleFormat.StoryMain, PuzzleId = id }, new ConfigurationModifierSettings()).GetNumberOfSmashableBlocks() >= 3);
            }
        }

        [Fact]
        public void AStoryPuzzleIsClearedByShotsUnderItsLevelsModifier()
        {
            // World 4 locks every other block (staggered block lock); its first level's puzzle
            // clears shooting the columns left to right three times over.
            var settings = new Common.Models.Settings.Settings();
            PoolManager.Initialize(settings.GameServiceSettings);
            var world = new World4();
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)ModeType.StandardStoryPuzzle];
            settings.MatchModeSettings.MatchLimitSetting = world.LevelSpecificMatchModeSettings[0].MatchLimitSetting;
            ((PuzzleAvatarSelector)settings.MatchModeSettings.AvatarSelector).CurrentWorld = world;
            // Index * 30 is the world's first level, matching LevelSpecificMatchModeSettings[0]
            // above.
            settings.PuzzleSettings = new PuzzleSettings { SelectedWorld = world, PuzzleFormat = PuzzleFormat.StoryMain, PuzzleId = world.Index * 30 };
            var profiles = new PlayerProfileFactory(null, settings, new NullPlayerRepository(), new NoUpgrades());
            var player = new PlayerFactory(new PlayerBrainFactory(Fake.Of<IInputManager>(), settings), profiles).Create(profiles.ProfileManager.PrimaryProfile, PlayerType.Local, NullController.Instance, 0);
            var players = new List<IPlayer> { player };
            ISimulation simulation = new SimulationFactory(Fake.Of<ISoundPlayer>(), settings, LoadPuzzles()).Create(player, 0, null, false, 0, false, 0);
            simulation.Setup();
            simulation.Start(players);
            // The board's initial rows arrive over several updates and must all be in before the
            // first shot.
            while (simulation.Board.HasPendingRowToAddForInitialConfiguration)
            {
                Run(simulation, players);
            }

            // With shot % 5 the columns go 0, 1, 2, 3, 4 and then repeat, so 15 shots make three
            // passes.
            for (int shot = 0; shot < 15; shot++)
            {
                while (simulation.Ship.Column != shot % 5)
                {
                    bool moved = simulation.Ship.Column < shot % 5 ? simulation.MoveRight(false, players) : simulation.MoveLeft(false, players);
                    Run(simulation, players);
                }

                // Every shot must actually fire; a refused shot would leave blocks and fail the
                // final checks.
                Assert.Equal(ActionType.Fire, simulation.FireWeapon(false, false));
                Run(simulation, players);
            }

            Assert.False(simulation.HasMadeMismatch);
            Assert.False(simulation.Board.HasSmashableBlockInColumns());
        }

        [Fact]
        public void TheStringTableGivesTheTitleMenusTexts()
        {
            var strings = new LocalizedStrings(UnityEngine.Resources.Load<TextAsset>("LocaleSpecific/EnUSLocalizedStrings").text);

            Assert.Equal(
                new[] { "Story", "Multiplayer", "Arcade", "Quests", "Extras", "Exit Game" },
                new[] { StringId.PlayPuzzleModeNewGame, StringId.StartMultiPlayer, StringId.StartArcade, StringId.ViewQuests, StringId.ViewExtras, StringId.ExitGame }.Select(id => strings.Strings[id]));
        }

        [Fact]
        public void EveryLanguagesTableShowsTheScoreAndTheLeaderboardRank()
        {
            // Strings.LocalizedStrings is static, and each file replaces it before its two checks.
            foreach (var file in Directory.GetFiles(Path.Combine(ResourcesFolder, "LocaleSpecific"), "*LocalizedStrings.txt"))
            {
                Strings.LocalizedStrings = new LocalizedStrings(File.ReadAllText(file));

                Assert.Contains("12", StringId.MostBlocksScoreType.Localize(12, 0));
                Assert.Equal("1", StringId.LeaderboardRank.Localize(1));
            }
        }

        [Fact]
        public void TheStatFormatsShowTimesLevelsAndDates()
        {
            // This sets static state that other tests also set. xUnit runs the tests of one class
            // one after another by default.
            Strings.LocalizedStrings = new LocalizedStrings(UnityEngine.Resources.Load<TextAsset>("LocaleSpecific/EnUSLocalizedStrings").text);
            // The date below depends on this culture.
            Strings.CurrentCulture = new CultureInfo("en-US");

            // 7300 s is 2 h 1 min 40 s and shows as "2 h"; 754 deciseconds are 75.4 s and show as
            // "1:15.4"; 300 deciseconds show as "30 s" with no minutes part.
            Assert.Equal(
                new[] { "2 h", "2 min", "45 s", "1:15.4", "30 s", "2-4", "Not Any", "9/27/2017", "Not Finished" },
                new[]
                {
                    StringId.MagicTimeStatValue.Localize(7300),
                    StringId.MagicTimeStatValue.Localize(150),
                    StringId.MagicTimeStatValue.Localize(45),
                    StringId.MagicDecisecondsStatValue.Localize(754),
                    StringId.MagicDecisecondsStatValue.Localize(300),
                    StringId.LevelIdStatValue.Localize(203),
                    StringId.LevelIdStatValue.Localize(0),
                    StringId.DateFinishedValue.Localize(1000),
                    StringId.DateFinishedValue.Localize(int.MaxValue)
                });
        }

        /// <summary>
        /// As GameView.LoadPuzzleModeFactory: the six index maps as text assets, puzzles read through PuzzleLoader.
        /// </summary>
        internal static PuzzleModeFactory LoadPuzzles()
        {
            var loader = new PuzzleLoader();
            var factory = new PuzzleModeFactory(loader.Load, loader);
            factory.AddPuzzleIndexMaps(PuzzleFormat.StoryMain, Bytes("StoryMainData"));
            factory.AddPuzzleIndexMaps(PuzzleFormat.StoryInfinipuzzle, Bytes("StoryInfinipuzzleData"));
            factory.AddPuzzleIndexMaps(PuzzleFormat.DifficultPracticePuzzles, Bytes("DifficultPracticePuzzlesData"));
            factory.AddPuzzleIndexMaps(PuzzleFormat.ArcadeInfinipuzzle, Bytes("InfinipuzzleData"));
            factory.AddPuzzleIndexMaps(PuzzleFormat.Multiplayer, Bytes("MultiplayerData"));
            factory.AddPuzzleIndexMaps(PuzzleFormat.TugOfWar, Bytes("TugOfWarData"));
            // The played-puzzles cache is built only after all six maps are added.
            factory.InitializePlayedPuzzlesCache();
            return factory;
        }

        private static byte[] Bytes(string name)
        {
            return ((TextAsset)UnityEngine.Resources.LoadAsync<TextAsset>("PuzzleData/" + name).asset).bytes;
        }

        private static void Run(ISimulation simulation, List<IPlayer> players)
        {
            // 60 updates of 0.05 s give 3 seconds of game time per call.
            for (int frame = 0; frame < 60; frame++)
            {
                simulation.Update(0.05f, players);
            }
        }

        /// <summary>
        /// CallerFilePath fills in this source file's compile-time path, so ResourcesFolder is
        /// found from the source tree and not from the build output.
        /// </summary>
        private static string SourceFile([CallerFilePath] string path = null)
        {
            return path;
        }

        /// <summary>
        /// GetEntitlementFor is left to the base class, and an upgrade request never reports
        /// finished, unlike FullEntitlementManager's.
        /// </summary>
        private sealed class NoUpgrades : EntitlementManager
        {
            public override EntitlementRequest AttemptToUpgrade(PlayerId playerId)
            {
                return new EntitlementRequest();
            }
        }
    }
}
