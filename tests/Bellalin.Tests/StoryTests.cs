using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.PuzzleMode;
using Steamworks;
using Xunit;

namespace Bellalin.Tests
{
    public class StoryTests
    {
        [Fact]
        public void SavedProfileLoadsBackWithItsSettingsStatsQuestsAndProgress()
        {
            NetworkProfile profile = ChallengesTests.NewProfile();
            IPlayerSettings settings = profile.PlayerSettings;
            settings.CharacterIndex = 5;
            settings.SoundVolume = 3;
            settings.ColorMode = ColorMode.ColorBlindBlueGreen;
            settings.PuzzleRaceSettings = new LimitSettings { SelectedOptionIndex = 2, UseSameBoards = true, ConfigurationModifierSettingsPacket = 24 };
            settings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = ModeType.PuzzleRace, BattleModeLastPlayed = ModeType.Freeplay };
            settings.MarkLevelAsCompleted(105, 0);
            settings.MarkLevelAsSkipped(106, true);
            settings.MarkLevelAsSeen(199);
            profile.Stats.Set(StatType.TotalMatchVictoriesStoryLevel, 1500);
            profile.Challenges.CompletedChallengeIds.Add(ChallengeAndMedalId.A_Story_0);

            // Round-trips through the save bytes alone; no file is involved.
            byte[] data = PlayerRepositorySharedUtilities.CreateSaveBinary(profile.PlayerId, settings, profile.Stats, profile.Challenges);
            IPlayerSettings loaded;
            IStatTracker stats;
            ChallengeData quests;
            PlayerRepositorySharedUtilities.LoadFromSaveBinary(data, profile, profile.PlayerId, out loaded, out stats, out quests);

            Assert.Equal(5, loaded.CharacterIndex);
            Assert.Equal(3, loaded.SoundVolume);
            Assert.Equal(ColorMode.ColorBlindBlueGreen, loaded.ColorMode);
            Assert.Equal(2, loaded.PuzzleRaceSettings.SelectedOptionIndex);
            Assert.True(loaded.PuzzleRaceSettings.UseSameBoards);
            Assert.Equal(24, loaded.PuzzleRaceSettings.ConfigurationModifierSettingsPacket);
            Assert.Equal(ModeType.PuzzleRace, loaded.MultiplayerSettings.DefaultModeType);
            Assert.Equal(ModeType.Freeplay, loaded.MultiplayerSettings.BattleModeLastPlayed);
            Assert.True(loaded.Levels[105].IsCleared());
            Assert.True(loaded.Levels[106].IsSkipped);
            Assert.True(loaded.Levels[199].HasSeenCutscene);
            Assert.Equal(1500, stats.Get(StatType.TotalMatchVictoriesStoryLevel));
            Assert.Contains(ChallengeAndMedalId.A_Story_0, quests.CompletedChallengeIds);
            // Active challenges are saved as ids, with empty slots saved as
            // ChallengeAndMedalId.Null.
            Assert.Equal(profile.Challenges.ActiveChallenges.Select(c => c == null ? ChallengeAndMedalId.Null : c.Id), quests.ActiveChallengeIds);
        }

        [Fact]
        public void AProfileLoadFinishesWhenItsNetworkReadFailsBeforeItsLocalReadSucceeds()
        {
            NetworkProfile profile = ChallengesTests.NewProfile();
            var load = new LoadGame(profile);

            // The network read fails before the local read reports. The load must still reach
            // Finished instead of waiting for the network.
            load.OnNetworkReadFailed(false);
            load.OnLocalReadSucceeded(new PlayerSettings(), new StatTracker(profile), new ChallengeData());

            Assert.Equal(LoadGame.LoadGameState.Finished, load.CurrentLoadingState);
        }

        [Fact]
        public void AProfileWhoseLocalReadFailsTakesItsNetworkCopyWhicheverReadReportsFirst()
        {
            // Both orders of the two reports run in this one test.
            foreach (bool networkFirst in new[] { true, false })
            {
                NetworkProfile profile = ChallengesTests.NewProfile();
                // A different Id and a stat of 1500 show, in the final assertion, that the network
                // copy was taken over.
                var networkStats = new StatTracker(profile) { Id = profile.Stats.Id + 1 };
                networkStats.Set(StatType.TotalMatchVictoriesStoryLevel, 1500);
                var load = new LoadGame(profile);

                if (networkFirst)
                {
                    load.OnNetworkReadSucceeded(new PlayerSettings(), networkStats, new ChallengeData());
                    load.OnLocalReadFailed();
                }
                else
                {
                    load.OnLocalReadFailed();
                    load.OnNetworkReadSucceeded(new PlayerSettings(), networkStats, new ChallengeData());
                }

                Assert.Equal(LoadGame.LoadGameState.Finished, load.CurrentLoadingState);
                Assert.Equal(1500, profile.Stats.Get(StatType.TotalMatchVictoriesStoryLevel));
            }
        }

        [Fact]
        public void ASecondSaveWhoseLocalWriteFailsKeepsTheIdTheFirstSaveGaveItsCorruptedNetworkCopy()
        {
            // The first save finds the network copy corrupted and writes it anew under the next Id.
            NetworkProfile profile = ChallengesTests.NewProfile();
            profile.PlayerSettings.NumberOfFailedNetworkReads = 3;
            var save = new SaveGame(profile);
            save.StartSave();
            save.OnLocalSaveSucceeded(false);
            save.OnNetworkReadFailed(true);
            save.OnNetworkSaveSucceeded();
            save.OnLocalSaveSucceeded(true);
            // The Id given to the network copy rewritten by the first save.
            uint id = profile.Stats.Id;

            // The second save reads that copy and writes it, but its last local write fails.
            save.StopSave(false);
            save.StartSave();
            save.OnLocalSaveSucceeded(false);
            save.OnNetworkReadSucceeded(new PlayerSettings(), new StatTracker(profile), new ChallengeData());
            save.OnNetworkSaveSucceeded();
            save.OnLocalSaveFailed();
            save.StopSave(false);

            // A failed last local write neither advances nor rolls back the Id.
            Assert.Equal(id, profile.Stats.Id);
        }

        [Fact]
        public void StartingABossLevelPlaysTheWorldsBossBattle()
        {
            NetworkProfile profile = ChallengesTests.NewProfile();
            // A level id is the world number times 100 plus its index: 100–129 is the first world,
            // 200–208 the second world's first nine levels.
            for (int id = 100; id < 130; id++)
            {
                profile.PlayerSettings.MarkLevelAsCompleted(id, 0);
            }

            for (int id = 200; id < 209; id++)
            {
                profile.PlayerSettings.MarkLevelAsCompleted(id, 0);
            }

            // Zero-based, so world index 1 is the world of the 2xx ids.
            profile.SelectedWorld = 1;
            profile.SelectedLevelId = 209;
            // One settings object per ModeType. Indexing by (int)ModeType holds only while the
            // enum's values run 0, 1, 2… in value order, as Enum.GetValues returns them.
            var modes = Enum.GetValues(typeof(ModeType)).Cast<ModeType>().Select(m => (MatchModeSettings)new ModeSettings(m)).ToArray();
            var puzzleSettings = new PuzzleSettings();
            // Only these members are answered by name; every other ISettings member gets a default
            // or a nested fake.
            ISettings gameSettings = Fake.Of<ISettings>(
                "ExpoSettings", ExpoSettings.Instance, "GameServiceSettings", GameServiceSettings.GetNullGameServiceSettings(),
                "MatchModesAvailable", modes, "MatchModeSettings", modes[(int)ModeType.StandardStoryPuzzle], "PuzzleSettings", puzzleSettings);
            var versus = new Versus(new PlayerProfileManager(), Fake.Of<IMatchFactory>(), Fake.Of<IInputManager>(), null, null, Fake.Of<IPlatformServices>(),
                Fake.Of<ISessionManager>(), gameSettings, Fake.Of<ISoundPlayer>(), Fake.Of<IPuzzleModeFactory>(), null, new RandomHelper(), new NullRecordingRepository());
            var overworld = new Overworld(versus, Fake.Of<IController>(), Fake.Of<ISoundPlayer>(), profile, new PuzzleAvatarSelector(), puzzleSettings,
                modes[(int)ModeType.StandardStoryPuzzle], gameSettings, new RandomHelper(), new ChallengesTests.FullEntitlementManager());
            IGameState next = null;
            overworld.StateChanged += (sender, e) => next = e.NextState;

            Assert.Equal(LevelType.BossBattle, overworld.SelectedLevel.LevelType);
            overworld.StartLevel();
            // What the avatar's view sets when the shot has played out. The switch to Playing
            // follows it.
            overworld.PlayerAvatar.AnimationState = CharacterAnimationState.Celebrate;

            MatchModeSettings played = gameSettings.MatchModeSettings;
            // Starting the boss level swaps in the PuzzleBossBattle instance itself, not a copy.
            Assert.Same(modes[(int)ModeType.PuzzleBossBattle], played);
            Assert.Equal(3, played.MatchLimitSetting.ScoreToWin);
            Assert.Equal(2, played.MatchPlayerSettings.MaxPlayers);
            Assert.Equal((int)AvatarType.SeaQueen, played.AvatarSelector.GetCharacterIndex(0, 1));
            Assert.Equal(StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2, played.MatchStatSettings.TotalPlaytime);
            // Level 209 is index 209 % 100 = 9 within its world.
            Assert.Equal(9, puzzleSettings.SelectedLevelIndex);
            Assert.Equal(PuzzleFormat.Multiplayer, puzzleSettings.PuzzleFormat);
            Assert.IsType<Playing>(next);
        }

        [Fact]
        public void AWonLevelPlayedOnFromTheResultsLobbyStartsTheNextLevel()
        {
            // Try Story Mode, the upsell dismissed, level 1 and its cutscene, a solve of the
            // trial's first puzzle and on to the results lobby; then play on, and one key more.
            string solve = "Left Left Left Left Enter Right Enter Enter Right Enter Enter Enter Right Enter Right Enter Enter Left Enter Enter Right Enter Left Left Left Left Enter Enter Right Enter";
            string[] keys = ("Down Down Enter Backspace Enter " + string.Join(" ", Enumerable.Repeat("Enter", 11)) + " " + solve + " Enter Enter Enter Enter").Split(' ');

            string[] screens = new StartTests().Play(keys);

            // Each screen line starts with the key pressed and the state it led to, so the last
            // three lines belong to the last three Enters.
            Assert.StartsWith("Enter] state: Configuring", screens[screens.Length - 3]);
            Assert.StartsWith("Enter] state: Overworld", screens[screens.Length - 2]);
            Assert.StartsWith("Enter] state: Playing", screens[screens.Length - 1]);
        }

        [Fact]
        public void ThePracticeTileOpensTheDifficultyMenuAndTheChosenDifficultyLoadsAPracticePuzzle()
        {
            // Worlds 1 and 2 cleared, the map opening on world 2's practice tile.
            NetworkProfile profile = ChallengesTests.NewProfile();
            // When id % 100 reaches 29 the step is 71, jumping 129 → 200. Ids 100–129 and 200–229
            // are marked, and 230 ends the loop.
            for (int id = 100; id < 230; id = id % 100 == 29 ? id + 71 : id + 1)
            {
                profile.PlayerSettings.MarkLevelAsCompleted(id, 0);
            }

            profile.SelectedWorld = 1;
            profile.SelectedLevelId = 299;
            // Set before the puzzles are loaded, since they are read from this folder.
            UnityEngine.Resources.RootFolder = DataTests.ResourcesFolder;
            PuzzleModeFactory puzzles = DataTests.LoadPuzzles();

            // The game's settings as Title.StartPuzzle leaves them for the map.
            var puzzleSettings = new PuzzleSettings();
            var gameSettings = new Common.Models.Settings.Settings { PuzzleSettings = puzzleSettings };
            gameSettings.MatchModeSettings = gameSettings.MatchModesAvailable[2];
            var versus = new Versus(new PlayerProfileManager(), Fake.Of<IMatchFactory>(), Fake.Of<IInputManager>(), null, null, Fake.Of<IPlatformServices>(),
                Fake.Of<ISessionManager>(), gameSettings, Fake.Of<ISoundPlayer>(), puzzles, null, new RandomHelper(), new NullRecordingRepository());
            var overworld = new Overworld(versus, Fake.Of<IController>(), Fake.Of<ISoundPlayer>(), profile, new PuzzleAvatarSelector(), puzzleSettings,
                gameSettings.MatchModeSettings, gameSettings, new RandomHelper(), new ChallengesTests.FullEntitlementManager());
            IGameState next = null;
            overworld.StateChanged += (sender, e) => next = e.NextState;
            overworld.Enter(Fake.Of<IGameState>());

            // The tile touched; the avatar's shot plays out and it celebrates, as its view has it.
            overworld.TakeActionOnLevel(Level.PracticePuzzleLevelIndex);
            overworld.PlayerAvatar.AnimationState = CharacterAnimationState.Celebrate;
            var menu = Assert.IsType<PracticePuzzleDifficultySelectionMenu>(next);
            menu.StateChanged += (sender, e) => next = e.NextState;
            menu.Enter(overworld);
            // DifficultyIndex is static, so it is reset here and no earlier choice carries over
            // into Right, Down and Select.
            PracticePuzzleDifficultySelectionMenu.DifficultyIndex = 0;
            menu.OnInput(Fake.Of<IController>(), ActionType.MenuRight);
            menu.OnInput(Fake.Of<IController>(), ActionType.MenuDown);
            menu.OnInput(Fake.Of<IController>(), ActionType.SelectOption);

            Assert.IsType<Playing>(next);
            Assert.Equal(PuzzleFormat.Multiplayer, puzzleSettings.PuzzleFormat);
            Assert.Equal(0.8f, puzzleSettings.MinimumPuzzleDifficulty);
            // The loaded practice puzzle must have at least three smashable blocks.
            Assert.True(puzzles.GetPuzzle(puzzleSettings, gameSettings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings).GetNumberOfSmashableBlocks() >= 3);
        }

        [Fact]
        public void CutsceneCaptionsPlayInOrderThenTheNextStateFollows()
        {
            Cutscene cutscene = new World1Cutscene1Definition().Create();
            var player = new CutscenePlayer(Fake.Of<IController>("PlatformInputType", PlatformType.Xbox), Fake.Of<IVersus>(), Fake.Of<ISoundPlayer>(), ChallengesTests.NewProfile(), cutscene,
                new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop));
            GameStateType? poppedTo = null;
            player.StatePopped += (sender, e) => poppedTo = e.TargetState;
            // Without this, SelectOption would not move on to the next caption.
            player.CanAdvance = true;

            var shown = new List<StringId>();
            while (!player.IsComplete)
            {
                shown.Add(player.CurrentCaption.Text);
                player.OnInput(Fake.Of<IController>("PlatformInputType", PlatformType.Xbox), ActionType.SelectOption);
            }

            // Every caption of every panel, each once, in panel order.
            Assert.Equal(cutscene.Panels.SelectMany(p => p.Captions).Select(c => c.Text), shown);
            Assert.Equal(GameStateType.Overworld, poppedTo);
        }

        [Fact]
        public void AnimatedGifHoldsTheFramesGiven()
        {
            // A 4×3 frame has 12 pixels. The first frame cycles the three colours pixel by pixel;
            // the second gives each row of four one colour (i / 4 = 0, 1, 2).
            var colors = new[] { Color(200, 30, 40), Color(10, 220, 90), Color(0, 0, 0) };
            var frames = new List<TumbleColor32[]>
            {
                Enumerable.Range(0, 12).Select(i => colors[i % 3]).ToArray(),
                Enumerable.Range(0, 12).Select(i => colors[i / 4]).ToArray(),
            };
            // Kept as a separate list, so the comparison does not depend on what the encoder does
            // with the list it is given.
            var given = new List<TumbleColor32[]>(frames);
            var encoder = new AnimatedGifEncoder(4, 3, 100, frames);
            encoder.ProcessFrames();
            byte[] gif = encoder.Finish().ToArray();

            Assert.Equal("GIF89a", System.Text.Encoding.ASCII.GetString(gif, 0, 6));
            int width, height;
            List<byte[]> decoded = GifReader.Read(gif, out width, out height);
            Assert.Equal(4, width);
            Assert.Equal(3, height);
            Assert.Equal(given.Count, decoded.Count);
            for (int f = 0; f < given.Count; f++)
            {
                for (int i = 0; i < 12; i++)
                {
                    // GIF rows run top-down, the frames' rows bottom-up.
                    TumbleColor32 pixel = given[f][((2 - (i / 4)) * 4) + (i % 4)];
                    // Decoded frames hold 3 bytes per pixel, so pixel i starts at i × 3.
                    Assert.Equal(new[] { pixel.r, pixel.g, pixel.b }, decoded[f].Skip(i * 3).Take(3));
                }
            }
        }

        private static TumbleColor32 Color(byte r, byte g, byte b)
        {
            return new TumbleColor32 { r = r, g = g, b = b, a = 255 };
        }

        /// <summary>
        /// A mode's settings as the game would hold them, reduced to the mode.
        /// </summary>
        private sealed class ModeSettings : MatchModeSettings
        {
            public ModeSettings(ModeType modeType)
                : base(modeType, PuzzleFormat.None, null, default(MatchModeStatSettings), new MatchPlayerSettings())
            {
            }
        }

        /// <summary>
        /// An interface whose members answer the values given by name, keep what is set, and
        /// otherwise answer another such fake, or the type's default.
        /// </summary>
        public class Fake : DispatchProxy
        {
            private readonly Dictionary<string, object> values = new Dictionary<string, object>();

            public static T Of<T>(params object[] namesAndValues)
            {
                // DispatchProxy.Create needs T to be an interface and Fake to be non-sealed with a
                // parameterless constructor.
                var fake = (Fake)(object)DispatchProxy.Create<T, Fake>();
                // Arguments come in name, value pairs; an odd count throws on the last name.
                for (int i = 0; i < namesAndValues.Length; i += 2)
                {
                    fake.values[(string)namesAndValues[i]] = namesAndValues[i + 1];
                }

                return (T)(object)fake;
            }

            protected override object Invoke(MethodInfo method, object[] args)
            {
                bool isAccessor = method.IsSpecialName && (method.Name.StartsWith("get_") || method.Name.StartsWith("set_"));
                // "get_" and "set_" are both four characters long, so a property's getter and
                // setter share one key and a set value is read back. Methods are keyed by name
                // alone, so overloads share a value and arguments are ignored.
                string name = isAccessor ? method.Name.Substring(4) : method.Name;
                if (isAccessor && method.Name.StartsWith("set_"))
                {
                    this.values[name] = args[0];
                    return null;
                }

                object value;
                // Void methods fall through and return null.
                if (!this.values.TryGetValue(name, out value) && method.ReturnType != typeof(void))
                {
                    value = method.ReturnType.IsInterface
                        ? typeof(Fake).GetMethod("Of").MakeGenericMethod(method.ReturnType).Invoke(null, new object[] { new object[0] })
                        : method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
                    // Cached, so repeated reads return the same nested fake and values set on it
                    // persist.
                    this.values[name] = value;
                }

                return value;
            }
        }

        /// <summary>
        /// Reads a GIF's frames as r, g, b bytes, top row first, each frame drawn over the last.
        /// </summary>
        private static class GifReader
        {
            public static List<byte[]> Read(byte[] gif, out int width, out int height)
            {
                // GIF sizes are little-endian 16-bit values at bytes 6–7 and 8–9.
                width = gif[6] | (gif[7] << 8);
                height = gif[8] | (gif[9] << 8);
                // A 6-byte signature plus a 7-byte screen descriptor puts the global colour table
                // at 13.
                int position = 13;
                // The table holds 2^(N+1) colours of 3 bytes each, N being the low 3 bits. For
                // example, N = 7 gives 768 bytes.
                var palette = new byte[3 << ((gif[10] & 7) + 1)];
                Array.Copy(gif, position, palette, 0, palette.Length);
                position += palette.Length;
                var frames = new List<byte[]>();
                var canvas = new byte[width * height * 3];
                int transparent = -1;
                // 0x3b ends the file and 0x21 starts an extension.
                while (gif[position] != 0x3b)
                {
                    if (gif[position] == 0x21)
                    {
                        if (gif[position + 1] == 0xf9)
                        {
                            // In a graphic control extension, bit 0 of the packed byte flags
                            // transparency and the index follows three bytes later.
                            transparent = (gif[position + 3] & 1) != 0 ? gif[position + 6] : -1;
                        }

                        // Skips the introducer and label; the extension's sub-blocks are then read
                        // past.
                        position += 2;
                        List<byte> ignored = ReadBlocks(gif, ref position);
                        continue;
                    }

                    // Skips the image separator and its 9-byte descriptor, so each image is taken
                    // as full-frame with no local colour table.
                    position += 10;
                    int codeSize = gif[position++];
                    byte[] indices = Decompress(ReadBlocks(gif, ref position), codeSize);
                    for (int i = 0; i < width * height; i++)
                    {
                        // Transparent pixels keep the previous frame's colour; this is how each
                        // frame is drawn over the last.
                        if (indices[i] != transparent)
                        {
                            Array.Copy(palette, indices[i] * 3, canvas, i * 3, 3);
                        }
                    }

                    // Cloned, so drawing later frames does not change the ones already stored.
                    frames.Add((byte[])canvas.Clone());
                }

                return frames;
            }

            /// <summary>
            /// Sub-blocks are each prefixed by their length and ended by a zero byte; position is
            /// left just past that zero.
            /// </summary>
            private static List<byte> ReadBlocks(byte[] gif, ref int position)
            {
                var data = new List<byte>();
                while (gif[position] != 0)
                {
                    data.AddRange(gif.Skip(position + 1).Take(gif[position]));
                    position += gif[position] + 1;
                }

                position++;
                return data;
            }

            private static byte[] Decompress(List<byte> data, int minimumCodeSize)
            {
                var output = new List<byte>();
                var table = new List<byte[]>();
                // LZW codes are packed least significant bit first. With a minimum code size of 2,
                // clear is 4, end is 5, and codes start at 3 bits.
                int clear = 1 << minimumCodeSize, size = minimumCodeSize + 1, bits = 0, buffer = 0, position = 0;
                byte[] previous = null;
                while (true)
                {
                    while (bits < size)
                    {
                        buffer |= data[position++] << bits;
                        bits += 8;
                    }

                    int code = buffer & ((1 << size) - 1);
                    buffer >>= size;
                    bits -= size;
                    if (code == clear)
                    {
                        // A clear resets the table to the single-byte entries plus the two
                        // reserved codes.
                        table = Enumerable.Range(0, clear + 2).Select(i => new[] { (byte)i }).ToList();
                        size = minimumCodeSize + 1;
                        previous = null;
                        continue;
                    }

                    if (code == clear + 1)
                    {
                        return output.ToArray();
                    }

                    // A code not yet in the table stands for the previous entry plus its own first
                    // byte.
                    byte[] entry = code < table.Count ? table[code] : previous.Concat(new[] { previous[0] }).ToArray();
                    output.AddRange(entry);
                    if (previous != null && table.Count < 4096)
                    {
                        table.Add(previous.Concat(new[] { entry[0] }).ToArray());
                    }

                    // Code width grows once the table fills 2^size entries, stopping at 12 bits;
                    // the table itself stops at 4096.
                    if (table.Count == 1 << size && size < 12)
                    {
                        size++;
                    }

                    previous = entry;
                }
            }
        }

        [Fact]
        public void MovingOnToTheSecondWorldBuildsItsLevelsAndAViewOfItsPlayersAvatar()
        {
            // The game runs in a copy of the program and the game of its own, as a second game in
            // this process cannot start.
            StartTests.InSecondProgram(typeof(StoryTests), nameof(MoveOnToTheSecondWorld));
        }

        /// <summary>
        /// In the full tier (granted to this copy of the game) with the first world cleared and its
        /// last level selected, Story Mode opens the map there and Right, along the path, moves on
        /// to the second world: the map then holds that world's levels and a view of its player's
        /// avatar, standing at its level.
        /// </summary>
        private static void MoveOnToTheSecondWorld()
        {
            // Granted inside the second program only, so no other test sees the ownership.
            SteamApps.SetOwned(new AppId_t(484910), true);
            SteamApps.SetOwned(new AppId_t(484920), true);
            new StartTests().PlayHere(() =>
            {
                IPlayerProfile profile = GameView.Game.ProfileManager.PrimaryProfile;
                for (int id = 100; id < 130; id++)
                {
                    profile.PlayerSettings.MarkLevelAsCompleted(id, 0);
                }

                profile.SelectedLevelId = 129;
                // The frames after each key let its transition play out before anything is
                // checked.
                Press(UnityEngine.KeyCode.Return, 3f);
                Press(UnityEngine.KeyCode.RightArrow, 5f);

                var overworld = Assert.IsType<Overworld>(GameView.Game.CurrentState);
                Assert.Equal(1, overworld.SelectedWorldIndex);
                LevelView[] tiles = UnityEngine.Object.FindObjectsOfType<LevelView>();
                // Sorted by id, because Unity does not fix the order FindObjectsOfType returns.
                Assert.Equal(overworld.SelectedWorld.Levels.Select(l => l.Id), tiles.Select(t => t.LevelId).OrderBy(id => id));
                AvatarView avatar = UnityEngine.Object.FindObjectsOfType<AvatarView>().Single(v => v.DataContext == overworld.PlayerAvatar);
                LevelView level = tiles.Single(t => t.LevelId == overworld.SelectedLevelId);
                // The avatar stands at its level: the same parent and the same x.
                Assert.Same(level.transform.parent, avatar.transform.parent);
                Assert.Equal(level.transform.localPosition.x, avatar.transform.localPosition.x);
            });
        }

        /// <summary>
        /// A key pressed in the running game as the player presses it, then the frames of the given seconds.
        /// </summary>
        private static void Press(UnityEngine.KeyCode key, float seconds)
        {
            UnityEngine.Input.PressKey(key);
            // One frame with the key held lets it register; releasing it before the remaining
            // frames keeps it to one press.
            UnityEngine.PlayerLoop.RunFrame(1f / 30f);
            UnityEngine.Input.ReleaseKey(key);
            for (float time = 0f; time < seconds; time += 1f / 30f)
            {
                UnityEngine.PlayerLoop.RunFrame(1f / 30f);
            }
        }
    }
}
