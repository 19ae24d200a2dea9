/*
 * Packs a player's settings, stats and challenge progress into a compact bit stream and unpacks it
 * again, and can fall back to three separate per-category files when no packed save exists.
 * CreateSaveBinary writes a 4-bit format version, the stats id and sync date, then the sections in
 * a fixed order. LoadFromSaveBinary reads them back in that same order and reads each trailing
 * section only when the stored version is high enough. Each Write method and its matching Read
 * method must agree on field order, bit widths and presence bits, or every field after the first
 * mismatch decodes wrongly. LoadFromFile chooses between the packed file, named after the player's
 * NetworkId, and the per-category files written by SaveSettings, SaveStats and SaveChallenges.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Holds no state of its own; everything goes through static methods, and the bit reader or
    /// writer is passed from method to method as the shared cursor.
    /// </summary>
    public static class PlayerRepositorySharedUtilities
    {
        /// <summary>
        /// Four entries. Its Length sets how many player-type slots WriteSettings writes, and the
        /// exact length a stored settings array must have before LoadSettingsFromFile accepts it.
        /// ReadSettings reads a hard-coded 4 slots, so changing this length means changing that
        /// count too.
        /// </summary>
        public static readonly PlayerType[] DefaultPlayerTypes = new PlayerType[]
            {
                PlayerType.RobotBeginner, PlayerType.RobotBeginner,
                PlayerType.RobotBeginner, PlayerType.RobotBeginner,
            };
        /// <summary>
        /// Uses the extension "sav", so the file is directory/NetworkId.sav.
        /// </summary>
        public static void SaveToFile(PlayerId playerId, IPlayerSettings settings, IStatTracker stats, IChallengeMaker challenges, string directory)
        {
            SaveToFile(playerId, settings, stats, challenges, directory, "sav");
        }
        /// <summary>
        /// Builds the path from the player's NetworkId and the extension, and replaces any existing
        /// file with the freshly built save.
        /// </summary>
        public static void SaveToFile(PlayerId playerId, IPlayerSettings settings, IStatTracker stats, IChallengeMaker challenges, string directory, string extension)
        {
            string path = Path.Combine(directory, string.Format("{0}.{1}", playerId.NetworkId, extension));
            byte[] data = CreateSaveBinary(playerId, settings, stats, challenges);
            File.WriteAllBytes(path, data);
        }
        /// <summary>
        /// Each version constant is the format version that first added a trailing section. The
        /// writer always stamps RateGamePromptVersion (5), and the 4-bit version field can hold
        /// values up to 15.
        /// </summary>
        public const int                        VoiceVolumeMinVersion = 3;
        public const int                        NewStatsVersion = 4;
        public const int                        RateGamePromptVersion = 5;
        /// <summary>
        /// 105 fits within the 12-bit field that WriteSettings uses for UnlockedAvatars.
        /// </summary>
        public const int                        DefaultUnlockedAvatars = 105;
        public const uint                       DefaultUnlockedModifiers = 0u;
        /// <summary>
        /// Width of every per-setting version stamp that is written next to a value.
        /// </summary>
        private const int                       MaxBitsPerField = 32;
        /// <summary>
        /// A level number within a world is stored in 5 bits, so the highest value it can hold is
        /// 31 and level 99 cannot be stored as is. It is written as 30 and mapped back on read. For
        /// example, id 399 is world 3, level 99; it is written as 30 and read back as 3*100+99 =
        /// 399.
        /// </summary>
        private const int						AdjustedPracticeLevelId = 30;
        private const int						RealPracticeLevelId = 99;
        /// <summary>
        /// The section order here must match the read order in LoadFromSaveBinary exactly. Sections
        /// added later (Settings3, Stats2, Settings4) go after the original three, so older readers
        /// stop before them and newer readers can test the version first.
        /// </summary>
        public static byte[] CreateSaveBinary(PlayerId playerId, IPlayerSettings settings, IStatTracker stats, IChallengeMaker challenges)
        {
            byte[] data;
            MemoryStream stream = new MemoryStream();
            // The writer works in single bits. Fields are written with an explicit width, least
            // significant bit first where WriteLSB is used.
            using (CSharpUtils.SaveFileBitWriter writer = new CSharpUtils.SaveFileBitWriter(stream))
            {
                // Writing save game version
                writer.WriteLSB(RateGamePromptVersion, 4);

                // Writing the current save data

                writer.WriteUInt(stats.Id, 32);
                writer.WriteUInt(stats.DateLastSynced, 32);

                // Settings, then stats, then challenges make up the original layout that every
                // version contains.
                WriteSettings(settings, writer);
                WriteStats(stats, writer);
                WriteChallenges(challenges, writer);
                // These three trailing sections correspond to VoiceVolumeMinVersion,
                // NewStatsVersion and RateGamePromptVersion, in that order.
                WriteSettings3(settings, writer);
                WriteStats2(stats, writer);
                WriteSettings4(settings, writer);

                // Align is called after the last field and before the stream is copied out, so
                // whatever it emits for the final partial byte ends up in the returned array.
                writer.Align();

                // The copy is taken while the writer is still open, inside the using block.
                data = stream.ToArray();   
            }

            return data;
        }

        /// <summary>
        /// Always returns fresh objects. When data is null, nothing is read and the caller gets a
        /// default PlayerSettings, an empty StatTracker for the profile and an empty ChallengeData.
        /// </summary>
        public static void LoadFromSaveBinary(byte[] data, IPlayerProfile profile, PlayerId playerId, out IPlayerSettings playerSettings, out IStatTracker stats, out ChallengeData challenges)
        {
            PlayerSettings binaryPlayerSettings = new PlayerSettings();
            StatTracker binaryStats = new StatTracker(profile);
            ChallengeData challengeData = new ChallengeData();

            int settingsRead = 0;
            int levelsRead = 0;
            int statsRead = 0;
            int challengesRead = 0;

            // Starts at the current version, which only matters when data is null and nothing is
            // read.
            int version = RateGamePromptVersion;

            if (data != null)
            {
                MemoryStream stream = new MemoryStream(data);
                using (CSharpUtils.SaveFileBitReader reader = new CSharpUtils.SaveFileBitReader(stream))
                {
                    // The first 4 bits are the format version, and the checks below use it to
                    // decide which trailing sections exist.
                    version = reader.ReadLSB(4);

                    uint statId = reader.ReadUInt(32);
                    uint dateLastSynced = reader.ReadUInt(32);

                    // The reads must run in the writer's order: settings, including levels, then
                    // stats, then challenges.
                    ReadSettings(binaryPlayerSettings, reader, out settingsRead, out levelsRead);
                    ReadStats(binaryStats, reader, out statsRead);

                    // The header values were read before the settings and are applied to the stats
                    // object only once ReadStats has filled it.
                    binaryStats.DateLastSynced = dateLastSynced;
                    binaryStats.Id = statId;

                    ReadChallenges(reader, out challengeData, out challengesRead);

                    // Saves older than version 3 end after the challenges. Their VoiceVolume and
                    // ShouldMute keep the defaults that ReadSettings set (7 and false).
                    if (version >= VoiceVolumeMinVersion)
                    {
                        ReadSettings3(binaryPlayerSettings, reader, ref settingsRead);
                    }

                    // ReadStats2 reuses statsRead, so after this call the count reflects the
                    // second stat block only.
                    if (version >= NewStatsVersion)
                    {
                        ReadStats2(binaryStats, reader, out statsRead);
                    }

                    if (version >= RateGamePromptVersion)
                    {
                        ReadSettings4(binaryPlayerSettings, reader, ref settingsRead);
                    }
                }
            }

            playerSettings = binaryPlayerSettings;
            stats = binaryStats;
            challenges = challengeData;
        }

        /// <summary>
        /// Mirrors ReadSettings bit for bit. Most settings are a value followed by a 32-bit version
        /// stamp. The tutorial flags, volumes and unlockables have no stamp.
        /// </summary>
        private static void WriteSettings(IPlayerSettings settings, CSharpUtils.SaveFileBitWriter writer)
        {
            // A null CharacterIndex is written as 0, and the 4-bit field holds 0..15. ReadSettings
            // always restores a number, so null comes back as 0.
            writer.WriteLSB(settings.CharacterIndex ?? 0, 4);
            writer.WriteUInt(settings.CharacterIndexVersion, MaxBitsPerField);

            // Only 2 bits, so values 0..3.
            writer.WriteLSB(settings.NumberOfFailedNetworkReads, 2);

            writer.WriteLSB(settings.CurrentHandicap, 2);
            writer.WriteUInt(settings.CurrentHandicapVersion, MaxBitsPerField);

            // Iterates over the length of the static default array, but indexes the settings' own
            // array, which must therefore have at least four entries.
            for (int i = 0; i < DefaultPlayerTypes.Length; ++i)
            {
                int value = 0;
                // Maps robot difficulties to 1..5 in 3 bits. Any other player type becomes 0,
                // which ReadSettings turns into PlayerType.None.
                switch (settings.DefaultPlayerTypes[i])
                {
                case PlayerType.RobotBeginner: value = 1; break;
                case PlayerType.RobotEasy: value = 2; break;
                case PlayerType.RobotMedium: value = 3; break;
                case PlayerType.RobotHard: value = 4; break;
                case PlayerType.RobotNightmare: value = 5; break;
                default: value = 0; break;
                }
                writer.WriteLSB(value, 3);
            }
            writer.WriteUInt(settings.DefaultPlayerTypesVersion, MaxBitsPerField);

            // World in 4 bits (0..15) and level id in 11 bits (0..2047). A null value for either
            // is stored as 0.
            writer.WriteLSB(settings.CurrentSelectedWorld ?? 0, 4);
            writer.WriteUInt(settings.CurrentSelectedWorldVersion, MaxBitsPerField);

            writer.WriteLSB(settings.CurrentSelectedLevelId ?? 0, 11);
            writer.WriteUInt(settings.CurrentSelectedLevelIdVersion, MaxBitsPerField);

            // Five one-time tutorial flags with no version stamps.
            writer.WriteBit(settings.HasMoved);
            writer.WriteBit(settings.HasFired);
            writer.WriteBit(settings.HasSnapped);
            writer.WriteBit(settings.HasRaisedMarathonGlass);
            writer.WriteBit(settings.HasShownMatchExactlyThreeNote);

            writer.WriteBit(settings.ShouldAnimateBlocks);
            writer.WriteUInt(settings.ShouldAnimateBlocksVersion, MaxBitsPerField);

            writer.WriteBit(settings.ShouldVibrate);
            writer.WriteUInt(settings.ShouldVibrateVersion, MaxBitsPerField);

            writer.WriteBit(settings.ShouldHoldToPause);
            writer.WriteUInt(settings.ShouldHoldToPauseVersion, MaxBitsPerField);

            writer.WriteBit(settings.ShowSimulationsOnLeft);
            writer.WriteUInt(settings.ShowSimulationsOnLeftVersion, MaxBitsPerField);
            
            // Sound and music volume take 4 bits each, so 0..15.
            writer.WriteLSB(settings.SoundVolume, 4);
            writer.WriteLSB(settings.MusicVolume, 4);

            // UnlockedAvatars takes 12 bits, the modifier mask 11 bits, the concurrent-modifier
            // limit 2 bits and ColorMode 2 bits, so the enum values must stay within 0..3.
            writer.WriteLSB(settings.UnlockableSettings.UnlockedAvatars, 12);
            writer.WriteLSB((int)settings.UnlockableSettings.UnlockedModifiersForPersistence, 11);
            writer.WriteLSB(settings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence, 2);
            writer.WriteLSB((int)settings.ColorMode, 2);
            writer.WriteUInt(settings.ColorModeVersion, MaxBitsPerField);

            // Each mode's LimitSettings writes a presence bit first, so a null entry costs one
            // bit. This order must match the six ReadLimitSettings calls.
            WriteLimitSettings(settings.FreeplaySettings, settings.FreeplaySettingsVersion, writer);
            WriteLimitSettings(settings.EliminationSettings, settings.EliminationSettingsVersion, writer);
            WriteLimitSettings(settings.TugOfWarSettings, settings.TugOfWarSettingsVersion, writer);
            WriteLimitSettings(settings.PuzzleRaceSettings, settings.PuzzleRaceSettingsVersion, writer);
            WriteLimitSettings(settings.InfinipuzzleSettings, settings.InfinipuzzleSettingsVersion, writer);
            WriteLimitSettings(settings.PracticePuzzleSettings, settings.PracticePuzzleSettingsVersion, writer);

            // 0 marks absent MultiplayerSettings or the default mode PuzzleRace, and ReadSettings
            // rebuilds PuzzleRace for it. Freeplay, Elimination and TugOfWar are 1..3.
            int multiplayerType = 0;
            // When MultiplayerSettings is null this stays true. ReadSettings always builds a
            // MultiplayerSettings, so such a save reads back with PuzzleRace as the default mode
            // and Elimination as the last battle mode.
            bool multiplayerBattleMode = true; // true=Elimination;
            if (settings.MultiplayerSettings != null)
            {
                switch (settings.MultiplayerSettings.DefaultModeType)
                {
                case ModeType.Freeplay: multiplayerType = 1; break;
                case ModeType.Elimination: multiplayerType = 2; break;
                case ModeType.TugOfWar: multiplayerType = 3; break;
                default: multiplayerType = 0; break;
                }

                // The battle modes are Elimination and Freeplay: Elimination is stored as true,
                // anything else as false, which reads back as Freeplay.
                multiplayerBattleMode = settings.MultiplayerSettings.BattleModeLastPlayed == ModeType.Elimination;
            }
            writer.WriteLSB(multiplayerType, 2);
            writer.WriteBool( multiplayerBattleMode );
            writer.WriteUInt(settings.MultiplayerSettingsVersion, MaxBitsPerField);

            // 0 means "use the system culture". Any other value is the culture's position in
            // SupportedCultures plus one; for example, the entry at index 2 is written as 3. A
            // CultureInfo not found in the list is also written as 0.
            int cultureInfo = 0;
            if (!settings.UseSystemCulture)
            {
                if (settings.CultureInfo != null)
                {
                    for (int i = 0; i < Constants.SupportedCultures.Length; ++i)
                    {
                        if (Constants.SupportedCultures[i].Equals(settings.CultureInfo))
                        {
                            cultureInfo = i + 1;
                            break;
                        }
                    }
                }
            }
            // A 5-bit field, so only the first 31 supported cultures can be stored by position.
            writer.WriteLSB(cultureInfo, 5);

            // Level data ends this section and carries its own end marker, so it must be the last
            // thing written here.
            WriteLevelData(settings.Levels, writer);
        }
        /// <summary>
        /// Fields added in format version 3. LoadFromSaveBinary reads them only when the stored
        /// version is at least VoiceVolumeMinVersion.
        /// </summary>
        private static void WriteSettings3(IPlayerSettings settings, CSharpUtils.SaveFileBitWriter writer)
        {
            writer.WriteLSB(settings.VoiceVolume, 4);
            writer.WriteBool(settings.ShouldMute);

            // Games remaining is stored in 4 bits (0..15), and DateLastPlayed as a 32-bit field,
            // each followed by its version stamp.
            writer.WriteLSB(settings.MultiplayerGamesRemaining, 4);
            writer.WriteUInt(settings.MultiplayerGamesRemainingVersion, MaxBitsPerField);

            writer.WriteLSB(settings.DateLastPlayed, 32);
            writer.WriteUInt(settings.DateLastPlayedVersion, MaxBitsPerField);
        }

        /// <summary>
        /// Added in format version 5: a single bool for the rate-game popup.
        /// </summary>
        private static void WriteSettings4(IPlayerSettings settings, CSharpUtils.SaveFileBitWriter writer)
        {
            writer.WriteBool(settings.HasShownRateGamePopup);
        }

        /// <summary>
        /// Writes one entry per type in StatTracker.PersistedStats, in that array's order, because
        /// ReadStats recovers the type from position alone. A stat that is present gets a true bit,
        /// a 2-bit size class, the value, a delta flag and an optional delta. A stat that is
        /// missing gets one false bit.
        /// </summary>
        private static void WriteStats(IStatTracker stats, CSharpUtils.SaveFileBitWriter writer)
        {
            int num32BitStats = 0;
            int numStats = 0;
            for (int i = 0; i < StatTracker.PersistedStats.Length; ++i)
            {
                StatType type = StatTracker.PersistedStats[i];
                int value;
                int delta;
                if (stats.TryGet(type, out value, out delta))
                {
                    ++numStats;
                    writer.WriteBit(true);
                    int valueSize;
                    int fieldSize;
                    // The size class picks the narrowest width that fits: below 8 takes 3 bits,
                    // below 32 takes 5, below 1024 takes 10, and anything else takes 32. For
                    // example, value 20 takes class 1 and 5 bits, so the entry costs 1+2+5+1 = 9
                    // bits with no delta.
                    if (value < 0x8)
                    {
                        fieldSize = 0x0;
                        valueSize = 3;
                    }
                    else if (value < 0x20)
                    {
                        fieldSize = 0x1;
                        valueSize = 5;
                    }
                    else if (value < 0x400)
                    {
                        fieldSize = 0x2;
                        valueSize = 10;
                    }
                    else
                    {
                        fieldSize = 0x3;
                        valueSize = 32;
                        ++num32BitStats;
                    }

                    writer.WriteLSB(fieldSize, 2);
                    writer.WriteLSB(value, valueSize);

                    // A delta is written only when it is positive and the tracker asks for it, and
                    // it reuses the value's width rather than getting its own size class.
                    bool shouldIncludeDelta = delta > 0 && stats.ShouldIncludeDelta(type);
                    writer.WriteBit(shouldIncludeDelta);
                    if (shouldIncludeDelta)
                    {
                        writer.WriteLSB(delta, valueSize);
                    }
                }
                else
                {
                    writer.WriteBit(false);
                }
            }
        }
        /// <summary>
        /// Same entry layout as WriteStats, applied to StatTracker.PersistedStats2. ReadStats2
        /// again relies on array position to know each type.
        /// </summary>
        private static void WriteStats2(IStatTracker stats, CSharpUtils.SaveFileBitWriter writer)
        {
            int num32BitStats = 0;
            int numStats = 0;
            for (int i = 0; i < StatTracker.PersistedStats2.Length; ++i)
            {
                StatType type = StatTracker.PersistedStats2[i];
                int value;
                int delta;
                // StatType.Null entries in PersistedStats2 always write a false bit, keeping every
                // later stat at its index.
                if (type != StatType.Null && stats.TryGet(type, out value, out delta))
                {
                    ++numStats;
                    writer.WriteBit(true);
                    int valueSize;
                    int fieldSize;
                    if (value < 0x8)
                    {
                        fieldSize = 0x0;
                        valueSize = 3;
                    }
                    else if (value < 0x20)
                    {
                        fieldSize = 0x1;
                        valueSize = 5;
                    }
                    else if (value < 0x400)
                    {
                        fieldSize = 0x2;
                        valueSize = 10;
                    }
                    else
                    {
                        fieldSize = 0x3;
                        valueSize = 32;
                        ++num32BitStats;
                    }

                    writer.WriteLSB(fieldSize, 2);
                    writer.WriteLSB(value, valueSize);

                    bool shouldIncludeDelta = delta > 0 && stats.ShouldIncludeDelta(type);
                    writer.WriteBit(shouldIncludeDelta);
                    if (shouldIncludeDelta)
                    {
                        writer.WriteLSB(delta, valueSize);
                    }
                }
                else
                {
                    writer.WriteBit(false);
                }
            }
        }

        /// <summary>
        /// A null settings object becomes a single false bit. Otherwise the method writes a 2-bit
        /// option index (0..3), four flags, a 32-bit configuration packet and the version stamp.
        /// The version is written only when the settings are present.
        /// </summary>
        private static void WriteLimitSettings(LimitSettings settings, uint version, CSharpUtils.SaveFileBitWriter  writer)
        {
            if (settings == null)
            {
                writer.WriteBit(false);
                return;
            }
            writer.WriteBit(true);
            writer.WriteLSB(settings.SelectedOptionIndex, 2);
            writer.WriteBit(settings.IsRubberBandingEnabled);
            writer.WriteBit(settings.UseSameBoards);
            writer.WriteBit(settings.BlockBadMoves);
            writer.WriteBit(settings.SlowDownFinalShot);
            writer.WriteLSB(settings.ConfigurationModifierSettingsPacket, 32);
            writer.WriteUInt(version, MaxBitsPerField);
        }

        /// <summary>
        /// Sorts the levels, then writes them in runs by world. Each run starts with a true bit, a
        /// 4-bit world and a 5-bit count, followed by that many level entries, and a final false
        /// bit ends the list. For example, ids 101, 102 and 205 become header(1,2), 101, 102,
        /// header(2,1), 205, then false. The grouping relies on the sort keeping levels of the same
        /// world next to each other.
        /// </summary>
        private static void WriteLevelData(Dictionary<int, LevelStatus> levels, CSharpUtils.SaveFileBitWriter writer)
        {
            int currentWorld = -1;
            List<LevelStatus> levelsList = new List<LevelStatus>(levels.Values);
            levelsList.Sort();
            int extendedDataCount = 0;
            for (int i = 0; i < levelsList.Count; ++i)
            {
                LevelStatus level = levelsList[i];
                // The world is the hundreds part of the id. A change of world starts a new run
                // header.
                if (currentWorld != level.Id / 100)
                {
                    currentWorld = level.Id / 100;
                    // Counts how many of the following levels share this world, so the header can
                    // state the run length up front.
                    int count = 1;
                    for (int j = i + 1; j < levelsList.Count; ++j)
                    {
                        if (currentWorld != levelsList[j].Id / 100)
                        {
                            break;
                        }
                        ++count;
                    }
                    writer.WriteBool(true);
                    writer.WriteLSB(currentWorld, 4);
                    writer.WriteLSB(count, 5);
                }
                // Only the level within the world is written, because the run header already
                // carries the world.
                WriteLevelId(level.Id, writer);
                writer.WriteBit(level.IsSkipped);
                writer.WriteBit(level.HasSeenCutscene);

                // Replay types are stored as the base type plus 1000000. They are written as a
                // replay bit plus a 10-bit base type (0..1023); for example, 1000005 becomes true
                // and 5.
                bool isReplay = (level.Type >= 1000000);
                int levelType = level.Type;
                if (level.Type >= 1000000)
                {
                    levelType -= 1000000;
                }
                writer.WriteBit(isReplay);
                writer.WriteLSB(levelType, 10);

                // New attempts are written in 10 bits only when there is a positive count. A null
                // or zero count costs a single false bit.
                if (level.DeltaAttempts.HasValue && level.DeltaAttempts.Value > 0)
                {
                    writer.WriteBool(true);
                    writer.WriteLSB(level.DeltaAttempts.Value, 10);
                }
                else
                {
                    writer.WriteBool(false);
                }

                // Time spent and replay start date are stored only for level types other than
                // Secret, Challenge, Basic and replayed Basic, and only when some time was spent.
                bool includeExtendedData = level.Type != (int)GameType.Secret &&
                                           level.Type != (int)GameType.Challenge &&
                                           level.Type != (int)GameType.Basic &&
                                           level.Type != (int)(GameType.Basic + 1000000) &&
                                           level.TimeSpent > 0;
                writer.WriteBit(includeExtendedData);
                if (includeExtendedData)
                {
                    extendedDataCount++;
                    writer.WriteLSB(level.TimeSpent, 32);
                    writer.WriteUInt(level.ReplayStartDate, 32);
                }
            }
            // Ends the run sequence; ReadLevelData stops when it finds this false bit where a run
            // header would be.
            writer.WriteBool(false);
        }

        /// <summary>
        /// Writes only the 5-bit level number. The world part is computed but not written, since
        /// the run header holds it.
        /// </summary>
        private static void WriteLevelId(int levelId, CSharpUtils.SaveFileBitWriter writer)
        {
            int level = levelId % 100;
            int world = levelId / 100;
            if (level == RealPracticeLevelId)
            {
                level = AdjustedPracticeLevelId;
            }
            writer.WriteLSB(level, 5);
        }

        /// <summary>
        /// Copies the completed ids into a hash set so each of the 1953 bitmap checks below is a
        /// quick lookup.
        /// </summary>
        private static void WriteChallenges(IChallengeMaker challenges, CSharpUtils.SaveFileBitWriter writer)
        {
            HashSet<ChallengeAndMedalId> completedChallenges = new HashSet<ChallengeAndMedalId>(ChallengeAndMedalIdComparer.Instance);
            for (int i = 0; i < challenges.CompletedChallengeIds.Count; ++i)
            {
                completedChallenges.Add(challenges.CompletedChallengeIds[i]);
            }

            // from 1-1953
            for (int i = 1, max = 1954; i < max; ++i)
            {
                ChallengeAndMedalId id = (ChallengeAndMedalId)i;
                writer.WriteBit(completedChallenges.Contains(id));
            }

            // Always writes exactly four slots. Missing or null slots get a false bit, and any
            // active challenges beyond the fourth are not written.
            for (int i = 0; i < 4; ++i)
            {
                Challenge challenge = challenges.ActiveChallenges.Length > i ? challenges.ActiveChallenges[i] : null;
                if (challenge == null)
                {
                    writer.WriteBit(false);
                    continue;
                }

                writer.WriteBit(true);
                // Ids take 11 bits (up to 2047), enough for the 1953 bitmap ids. The starting
                // value takes 32 bits.
                writer.WriteLSB((int)challenge.Id, 11);
                writer.WriteLSB(challenge.StartingValue, 32);
            }
        }

        /// <summary>
        /// Reads fields in the exact order and widths of WriteSettings. settingsRead counts the
        /// settings found, counting a field group as several where it carries several values.
        /// </summary>
        private static void ReadSettings(PlayerSettings binaryPlayerSettings, CSharpUtils.SaveFileBitReader reader, out int settingsRead, out int levelsRead)
        {
            settingsRead = 0;
            binaryPlayerSettings.CharacterIndex = reader.ReadLSB(4);
            binaryPlayerSettings.CharacterIndexVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;

            binaryPlayerSettings.NumberOfFailedNetworkReads = reader.ReadLSB(2);
            ++settingsRead;

            binaryPlayerSettings.CurrentHandicap = reader.ReadLSB(2);
            binaryPlayerSettings.CurrentHandicapVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;
            
            // Always allocates four slots, matching the four 3-bit slots the writer produces.
            binaryPlayerSettings.DefaultPlayerTypes = new PlayerType[4];
            for (int i = 0; i < 4; ++i)
            {
                ++settingsRead;
                switch (reader.ReadLSB(3))
                {
                case 1: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotBeginner; break;
                case 2: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotEasy; break;
                case 3: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotMedium; break;
                case 4: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotHard; break;
                case 5: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.RobotNightmare; break;
                // 0 and the unused codes 6 and 7 all become PlayerType.None.
                default: binaryPlayerSettings.DefaultPlayerTypes[i] = PlayerType.None; break;
                }
            }
            binaryPlayerSettings.DefaultPlayerTypesVersion = reader.ReadUInt(MaxBitsPerField);

            binaryPlayerSettings.CurrentSelectedWorld = reader.ReadLSB(4);
            binaryPlayerSettings.CurrentSelectedWorldVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;

            binaryPlayerSettings.CurrentSelectedLevelId = reader.ReadLSB(11);
            binaryPlayerSettings.CurrentSelectedLevelIdVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;

            binaryPlayerSettings.HasMoved = reader.ReadBit();
            binaryPlayerSettings.HasFired = reader.ReadBit();
            binaryPlayerSettings.HasSnapped = reader.ReadBit();
            binaryPlayerSettings.HasRaisedMarathonGlass = reader.ReadBit();
            binaryPlayerSettings.HasShownMatchExactlyThreeNote = reader.ReadBit();
            settingsRead += 5;

            binaryPlayerSettings.ShouldAnimateBlocks = reader.ReadBit();
            binaryPlayerSettings.ShouldAnimateBlocksVersion = reader.ReadUInt(MaxBitsPerField);

            binaryPlayerSettings.ShouldVibrate = reader.ReadBit();
            binaryPlayerSettings.ShouldVibrateVersion = reader.ReadUInt(MaxBitsPerField);
            
            binaryPlayerSettings.ShouldHoldToPause = reader.ReadBit();
            binaryPlayerSettings.ShouldHoldToPauseVersion = reader.ReadUInt(MaxBitsPerField);

            binaryPlayerSettings.ShowSimulationsOnLeft = reader.ReadBit();
            binaryPlayerSettings.ShowSimulationsOnLeftVersion = reader.ReadUInt(MaxBitsPerField);
            settingsRead += 4;

            binaryPlayerSettings.SoundVolume = reader.ReadLSB(4);
            binaryPlayerSettings.MusicVolume = reader.ReadLSB(4);
            // Format versions before 3 have no voice or mute fields, so these defaults stand
            // unless ReadSettings3 overwrites them.
            binaryPlayerSettings.VoiceVolume = 7;
            binaryPlayerSettings.ShouldMute = false;
            settingsRead += 2;

            binaryPlayerSettings.UnlockableSettings.UnlockedAvatars = reader.ReadLSB(12);
            ++settingsRead;
            binaryPlayerSettings.UnlockableSettings.UnlockedModifiersForPersistence = (uint)reader.ReadLSB(11);
            ++settingsRead;
            binaryPlayerSettings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence = reader.ReadLSB(2);
            ++settingsRead;

            binaryPlayerSettings.ColorMode = (ColorMode)reader.ReadLSB(2);
            binaryPlayerSettings.ColorModeVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;

            // One out variable serves all six calls. A version is copied only when that mode's
            // settings were present, so absent modes keep whatever version PlayerSettings starts
            // with.
            uint version;
            binaryPlayerSettings.FreeplaySettings = ReadLimitSettings(reader, out version);
            if (binaryPlayerSettings.FreeplaySettings != null)
            {
                binaryPlayerSettings.FreeplaySettingsVersion = version;
                // Counts six fields for each present LimitSettings.
                settingsRead += 6;
            }

            binaryPlayerSettings.EliminationSettings = ReadLimitSettings(reader, out version);
            if (binaryPlayerSettings.EliminationSettings != null)
            {
                binaryPlayerSettings.EliminationSettingsVersion = version;
                settingsRead += 6;
            }

            binaryPlayerSettings.TugOfWarSettings = ReadLimitSettings(reader, out version);
            if (binaryPlayerSettings.TugOfWarSettings != null)
            {
                binaryPlayerSettings.TugOfWarSettingsVersion = version;
                settingsRead += 6;
            }

            binaryPlayerSettings.PuzzleRaceSettings = ReadLimitSettings(reader, out version);
            if (binaryPlayerSettings.PuzzleRaceSettings != null)
            {
                binaryPlayerSettings.PuzzleRaceSettingsVersion = version;
                settingsRead += 6;
            }

            binaryPlayerSettings.InfinipuzzleSettings = ReadLimitSettings(reader, out version);
            if (binaryPlayerSettings.InfinipuzzleSettings != null)
            {
                binaryPlayerSettings.InfinipuzzleSettingsVersion = version;
                settingsRead += 6;
            }

            binaryPlayerSettings.PracticePuzzleSettings = ReadLimitSettings(reader, out version);
            if (binaryPlayerSettings.PracticePuzzleSettings != null)
            {
                binaryPlayerSettings.PracticePuzzleSettingsVersion = version;
                settingsRead += 6;
            }

            // Codes 1..3 map back to Freeplay, Elimination and TugOfWar. Code 0, which covers both
            // PuzzleRace and "none", rebuilds PuzzleRace, so MultiplayerSettings is never left
            // null here.
            int multiplayerType = reader.ReadLSB(2);
            switch (multiplayerType)
            {
                case 1:
                    ++settingsRead;
                    binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = ModeType.Freeplay };
                    break;
                case 2:
                    ++settingsRead;
                    binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = ModeType.Elimination };
                    break;
                case 3:
                    ++settingsRead;
                    binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = ModeType.TugOfWar };
                    break;
                default:
                    binaryPlayerSettings.MultiplayerSettings = new MultiplayerSettings { DefaultModeType = ModeType.PuzzleRace };
                    break;
            }

            // The battle-mode bit must be consumed even when it is not used, so that the version
            // stamp after it lines up.
            bool multiplayerBattleMode = reader.ReadBool(); // true = elimination
            if( binaryPlayerSettings.MultiplayerSettings != null )
            {
                ++settingsRead;
                binaryPlayerSettings.MultiplayerSettings.BattleModeLastPlayed = multiplayerBattleMode ? ModeType.Elimination : ModeType.Freeplay;
            }

            binaryPlayerSettings.MultiplayerSettingsVersion = reader.ReadUInt(MaxBitsPerField);

            // 0, or any value larger than the list length, selects the system culture. Otherwise
            // the stored number minus one indexes SupportedCultures; for example, 3 reads back as
            // index 2.
            int cultureInfo = reader.ReadLSB(5);
            ++settingsRead;
            if (cultureInfo == 0)
            {
                binaryPlayerSettings.UseSystemCulture = true;
            }
            else if (cultureInfo > Constants.SupportedCultures.Length)
            {
                cultureInfo = 0;
                binaryPlayerSettings.UseSystemCulture = true;
            }
            else
            {
                --cultureInfo;
                binaryPlayerSettings.UseSystemCulture = false;
            }

            if (binaryPlayerSettings.UseSystemCulture)
            {
                // With the system culture selected, Constants.DefaultCulture is used when set, and
                // CultureInfo.CurrentCulture otherwise.
                binaryPlayerSettings.CultureInfo = Constants.DefaultCulture ?? CultureInfo.CurrentCulture;
            }
            else
            {
                binaryPlayerSettings.CultureInfo = Constants.SupportedCultures[cultureInfo];
            }

            // Level data closes the settings section and is read up to its own end marker.
            binaryPlayerSettings.Levels = ReadLevelData(reader, out levelsRead);
        }

        /// <summary>
        /// Reads the version-3 fields in WriteSettings3 order and adds to the running count passed
        /// in by reference.
        /// </summary>
        private static void ReadSettings3(PlayerSettings binaryPlayerSettings, CSharpUtils.SaveFileBitReader reader, ref int settingsRead)
        {
            binaryPlayerSettings.VoiceVolume = reader.ReadLSB(4);
            ++settingsRead;
            binaryPlayerSettings.ShouldMute = reader.ReadBool();
            ++settingsRead;

            // The 4-bit value (0..15) always fits in a byte.
            binaryPlayerSettings.MultiplayerGamesRemaining = (byte)reader.ReadLSB(4);
            binaryPlayerSettings.MultiplayerGamesRemainingVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;

            binaryPlayerSettings.DateLastPlayed = reader.ReadLSB(32);
            binaryPlayerSettings.DateLastPlayedVersion = reader.ReadUInt(MaxBitsPerField);
            ++settingsRead;
        }

        /// <summary>
        /// Reads the single version-5 flag.
        /// </summary>
        private static void ReadSettings4(PlayerSettings binaryPlayerSettings, CSharpUtils.SaveFileBitReader reader, ref int settingsRead)
        {
            binaryPlayerSettings.HasShownRateGamePopup = reader.ReadBool();
            ++settingsRead;
        }

        /// <summary>
        /// Walks StatTracker.PersistedStats in the writer's order. The type of each entry is known
        /// only from its position, so that array must not be reordered between saving and loading.
        /// IsMerging is raised for the whole batch of Set and SetDelta calls and lowered at the
        /// end.
        /// </summary>
        private static void ReadStats(StatTracker binaryStats, CSharpUtils.SaveFileBitReader reader, out int statsRead)
        {
            binaryStats.IsMerging = true;
            statsRead = 0;
            for (int i = 0; i < StatTracker.PersistedStats.Length; ++i)
            {
                StatType type = StatTracker.PersistedStats[i];
                if (reader.ReadBit())
                {
                    int valueBitSize;
                    int fieldSize = reader.ReadLSB(2);
                    // Undoes the writer's size class: class 0 is 3 bits, 1 is 5, 2 is 10, and 3 is
                    // 32.
                    switch (fieldSize)
                    {
                        case 0x0:
                            valueBitSize = 3;
                            break;
                        case 0x1:
                            valueBitSize = 5;
                            break;
                        case 0x2:
                            valueBitSize = 10;
                            break;
                        default:
                            valueBitSize = 32;
                            break;
                    }

                    int value = reader.ReadLSB(valueBitSize);
                    binaryStats.Set(type, value);
                    ++statsRead;
                    bool includeDelta = reader.ReadBit();
                    if (includeDelta)
                    {
                        // The delta is read with the same width as the value, matching how
                        // WriteStats sized it.
                        int delta = reader.ReadLSB(valueBitSize);
                        binaryStats.SetDelta(type, delta);
                    }
                }
            }
            binaryStats.IsMerging = false;
        }

        /// <summary>
        /// Same decoding as ReadStats, over StatTracker.PersistedStats2. Positions the writer
        /// filled with a false bit, including StatType.Null entries, are simply skipped.
        /// </summary>
        private static void ReadStats2(StatTracker binaryStats, CSharpUtils.SaveFileBitReader reader, out int statsRead)
        {
            binaryStats.IsMerging = true;
            statsRead = 0;
            for (int i = 0; i < StatTracker.PersistedStats2.Length; ++i)
            {
                StatType type = StatTracker.PersistedStats2[i];
                if (reader.ReadBit())
                {
                    int valueBitSize;
                    int fieldSize = reader.ReadLSB(2);
                    switch (fieldSize)
                    {
                        case 0x0:
                            valueBitSize = 3;
                            break;
                        case 0x1:
                            valueBitSize = 5;
                            break;
                        case 0x2:
                            valueBitSize = 10;
                            break;
                        default:
                            valueBitSize = 32;
                            break;
                    }

                    int value = reader.ReadLSB(valueBitSize);
                    binaryStats.Set(type, value);
                    ++statsRead;
                    bool includeDelta = reader.ReadBit();
                    if (includeDelta)
                    {
                        int delta = reader.ReadLSB(valueBitSize);
                        binaryStats.SetDelta(type, delta);
                    }
                }
            }
            binaryStats.IsMerging = false;
        }

        /// <summary>
        /// Rebuilds completed ids from the 1953-bit bitmap, then four active slots. Empty slots
        /// become ChallengeAndMedalId.Null with starting value 0, so the active arrays always have
        /// four entries and keep their slot positions.
        /// </summary>
        private static void ReadChallenges(CSharpUtils.SaveFileBitReader reader, out ChallengeData challengeData, out int challengesRead)
        {
            challengesRead = 0;
            List<ChallengeAndMedalId> completedChallenges = new List<ChallengeAndMedalId>();
            // read bits for challenges 1-1953
            for (int i = 1, max = 1954; i < max; ++i)
            {
                if (reader.ReadBit())
                {
                    completedChallenges.Add((ChallengeAndMedalId)i);
                }
            }

            List<ChallengeAndMedalId> activeChallenges = new List<ChallengeAndMedalId>();
            List<int> activeChallengesStartingValues = new List<int>();
            for (int i = 0; i < 4; ++i)
            {
                if (reader.ReadBit())
                {
                    ChallengeAndMedalId id = (ChallengeAndMedalId)reader.ReadLSB(11);
                    int startingValue = reader.ReadLSB(32);
                    activeChallenges.Add(id);
                    activeChallengesStartingValues.Add(startingValue);
                    ++challengesRead;
                }
                else
                {
                    activeChallenges.Add(ChallengeAndMedalId.Null);
                    activeChallengesStartingValues.Add(0);
                }
            }

            challengeData = new ChallengeData();
            challengeData.CompletedChallengeIds = completedChallenges.ToArray();
            challengeData.ActiveChallengeIds = activeChallenges.ToArray();
            challengeData.ActiveChallengeStartingValues = activeChallengesStartingValues.ToArray();
        }

        /// <summary>
        /// Decodes the world runs written by WriteLevelData. levelCount tracks how many entries
        /// remain in the current run, and a new header is read when it reaches 0.
        /// </summary>
        private static Dictionary<int, LevelStatus> ReadLevelData(CSharpUtils.SaveFileBitReader reader, out int levelsRead)
        {
            levelsRead = 0;
            Dictionary<int, LevelStatus> values = new Dictionary<int, LevelStatus>();
            // Caps the loop at 719 passes, so a malformed stream cannot keep the loop running
            // without end.
            int safety = 720;
            int currentWorld = -1;
            int levelCount = 0;
            while (true)
            {
                if (--safety <= 0)
                {
                    break;
                }

                if (levelCount == 0)
                {
                    // A false bit where a header is expected is the writer's end marker.
                    if (!reader.ReadBit())
                    {
                        break;
                    }
                    currentWorld = reader.ReadLSB(4);
                    levelCount = reader.ReadLSB(5);
                }

                LevelStatus level = new LevelStatus();
                // Joins the run's world with the 5-bit level number to form the full id.
                level.Id = ReadLevelId(currentWorld, reader);
                level.IsSkipped = reader.ReadBit();
                level.HasSeenCutscene = reader.ReadBit();
                bool isReplay = reader.ReadBit();
                int levelType = reader.ReadLSB(10);
                // Restores the 1000000 offset that marks a replay type.
                if (isReplay)
                {
                    levelType += 1000000;
                }
                level.Type = levelType;

                if (reader.ReadBit())
                {
                    int numNewAttempts = reader.ReadLSB(10);
                    level.DeltaAttempts = numNewAttempts;
                }

                if (reader.ReadBit())
                {
                    int timeSpent = reader.ReadLSB(32);
                    uint startDate = reader.ReadUInt(32);

                    level.TimeSpent = timeSpent;
                    level.ReplayStartDate = startDate;
                }

                // Dictionary.Add throws an ArgumentException if the same id appears twice.
                values.Add(level.Id, level);

                --levelCount;
                ++levelsRead;
            }
            return values;
        }

        /// <summary>
        /// Turns the stored number 30 back into 99 and returns world*100 + level; for example,
        /// world 2 and stored 7 give 207.
        /// </summary>
        private static int ReadLevelId(int world, CSharpUtils.SaveFileBitReader reader)
        {
            int level = reader.ReadLSB(5);

            if (level == AdjustedPracticeLevelId)
            {
                level = RealPracticeLevelId;
            }

            return world * 100 + level;
        }

        /// <summary>
        /// Returns null with version 0 when the presence bit is false. Otherwise it reads the
        /// fields in WriteLimitSettings order.
        /// </summary>
        private static LimitSettings ReadLimitSettings(CSharpUtils.SaveFileBitReader reader, out uint version)
        {
            version = 0u;
            if (!reader.ReadBit())
            {
                return null;
            }

            LimitSettings settings = new LimitSettings();
            settings.SelectedOptionIndex = reader.ReadLSB(2);
            settings.IsRubberBandingEnabled = reader.ReadBit();
            settings.UseSameBoards = reader.ReadBit();
            settings.BlockBadMoves = reader.ReadBit();
            settings.SlowDownFinalShot = reader.ReadBit();
            settings.ConfigurationModifierSettingsPacket = reader.ReadLSB(32);
            version = reader.ReadUInt(MaxBitsPerField);
            return settings;
        }

        #region INTERNAL
        /// <summary>
        /// Uses the default extension "sav", the same one SaveToFile uses.
        /// </summary>
        public static void LoadFromFile(IPlayerProfile profile, PlayerId playerId, string directory, out IPlayerSettings playerSettings, out IStatTracker stats, out ChallengeData challenges)
        {
            LoadFromFile(profile, playerId, directory, "sav", out playerSettings, out stats, out challenges);
        }
        /// <summary>
        /// The packed file takes precedence. Only when it does not exist are the separate settings,
        /// stats and challenges files read.
        /// </summary>
        public static void LoadFromFile(IPlayerProfile profile, PlayerId playerId, string directory, string extension, out IPlayerSettings playerSettings, out IStatTracker stats, out ChallengeData challenges)
        {
            string savFile = Path.Combine(directory, string.Format("{0}.{1}", playerId.NetworkId, extension));
            if (File.Exists(savFile))
            {
                using (FileStream savStream = File.OpenRead(savFile))
                {
                    byte[] savData = new byte[savStream.Length];
                    // The whole file length is read into one buffer and handed to
                    // LoadFromSaveBinary.
                    savStream.Read(savData, 0, savData.Length);
                    LoadFromSaveBinary(savData, profile, playerId, out playerSettings, out stats, out challenges);
                }
            }
            else
            {
                // The separate-file loaders each return defaults when their file is missing or
                // fails to load, so this branch always yields non-null results.
                playerSettings = LoadSettings(directory);
                stats = LoadStats(directory, profile);
                challenges = LoadChallenges(profile, directory, playerId.ToString());
            }
        }

        /// <summary>
        /// Returns true when the file was deleted or never existed, and false only if checking for
        /// or deleting it threw.
        /// </summary>
        public static bool DeleteFile(PlayerId playerId, string directory, string extension)
        {
            string savFile = Path.Combine(directory, string.Format("{0}.{1}", playerId.NetworkId, extension));
            bool didDelete = true;
            try
            {
                if (File.Exists(savFile))
                {
                    File.Delete(savFile);
                }
            }
            catch
            {
                didDelete = false;
            }
            return didDelete;
        }

        /// <summary>
        /// Converts the settings into SettingsData and writes them to Settings6.sav. Errors while
        /// writing the file are sent to Debug output and swallowed. The serialization above the try
        /// is not guarded.
        /// </summary>
        public static void SaveSettings(IPlayerSettings settings, string directory)
        {
            var binaryReader = new BinaryXmlWriter<SettingsData>();
            var settingsData = SettingsData.Create(settings);
            var serializedData = binaryReader.Write(settingsData);
            try
            {
                WriteAllBytes(GetSettingsFileName(directory), serializedData);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
            }
        }

        /// <summary>
        /// Same pattern for stats, written to Stats6.sav.
        /// </summary>
        public static void SaveStats(IStatTracker stats, string directory)
        {
            var binaryReader = new BinaryXmlWriter<StatsData>();
            var statsData = StatsData.Create(stats);
            var serializedData = binaryReader.Write(statsData);
            try
            {
                WriteAllBytes(GetStatsFileName(directory), serializedData);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
            }
        }

        /// <summary>
        /// Same pattern for challenges, written to Challenges6.sav.
        /// </summary>
        public static void SaveChallenges(IChallengeMaker challenges, string directory)
        {
            var binaryReader = new BinaryXmlWriter<ChallengeData>();
            var challengeData = ChallengeData.Create(challenges);
            var serializedData = binaryReader.Write(challengeData);
            try
            {
                WriteAllBytes(GetChallengesFileName(directory), serializedData);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
            }
        }

        /// <summary>
        /// Returns a default PlayerSettings if the file is missing. If loading throws, the object
        /// comes back with whatever fields were assigned before the failure.
        /// </summary>
        public static IPlayerSettings LoadSettings(string directory)
        {
            var settings = new PlayerSettings();
            try
            {
                string path = GetSettingsFileName(directory);
                LoadSettingsFromFile(settings, path);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
            }
            return settings;
        }

        /// <summary>
        /// These files carry no per-setting version stamps, so each stamped setting is given
        /// Constants.Now() as its version. Missing volumes default to 7, missing animate and
        /// vibrate flags default to true, mute is cleared, and the culture is reset to system use.
        /// IsLegacySave marks the result as coming from this format.
        /// </summary>
        public static void LoadSettingsFromFile(PlayerSettings settings, string filePath)
        {
            if (File.Exists(filePath))
            {
                var binaryReader = new BinaryXmlReader<SettingsData>();
                var serializedData = ReadAllBytes(filePath);
                var settingsData = binaryReader.Read(serializedData);

                settings.CharacterIndex = settingsData.CharacterIndex;
                settings.CharacterIndexVersion = Constants.Now();
                settings.CurrentHandicap = settingsData.CurrentHandicap;
                settings.CurrentHandicapVersion = Constants.Now();
                settings.FreeplaySettings = settingsData.FreeplaySettings;
                settings.FreeplaySettingsVersion = Constants.Now();
                settings.EliminationSettings = settingsData.EliminationSettings;
                settings.EliminationSettingsVersion = Constants.Now();
                settings.TugOfWarSettings = settingsData.TugOfWarSettings;
                settings.TugOfWarSettingsVersion = Constants.Now();
                settings.PuzzleRaceSettings = settingsData.PuzzleRaceSettings;
                settings.PuzzleRaceSettingsVersion = Constants.Now();
                settings.InfinipuzzleSettings = settingsData.InfinipuzzleSettings;
                settings.InfinipuzzleSettingsVersion = Constants.Now();
                settings.PracticePuzzleSettings = settingsData.PracticePuzzleSettings;
                settings.PracticePuzzleSettingsVersion = Constants.Now();
                settings.HasMoved = settingsData.HasMoved;
                settings.HasFired = settingsData.HasFired;
                settings.HasSnapped = settingsData.HasSnapped;
                settings.HasRaisedMarathonGlass = settingsData.HasRaisedMarathonGlass;
                settings.HasShownMatchExactlyThreeNote = settingsData.HasShownMatchExactlyThreeNote;
                settings.MultiplayerSettings = settingsData.MultiplayerSettings;
                settings.MultiplayerSettingsVersion = Constants.Now();
                settings.SoundVolume = settingsData.SoundVolume ?? 7;
                settings.MusicVolume = settingsData.MusicVolume ?? 7;
                settings.VoiceVolume = settingsData.VoiceVolume ?? 7;
                settings.ShouldMute = false;
                settings.ShouldAnimateBlocks = settingsData.ShouldAnimateBlocks ?? true;
                settings.ShouldAnimateBlocksVersion = Constants.Now();
                settings.ShouldVibrate = settingsData.ShouldVibrate ?? true;
                settings.ShouldVibrateVersion = Constants.Now();
                settings.ShouldHoldToPause = settingsData.ShouldHoldToPause;
                settings.ShouldHoldToPauseVersion = Constants.Now();
                settings.ShowSimulationsOnLeft = settingsData.ShowSimulationsOnLeft;
                settings.ShowSimulationsOnLeftVersion = Constants.Now();
                settings.CultureInfo = CultureInfo.GetCultureInfo("en-US");
                settings.UseSystemCulture = true;
                settings.ColorMode = settingsData.ColorMode;

                // Player types are taken only when exactly four are stored; otherwise the
                // PlayerSettings defaults stay.
                if (settingsData.DefaultPlayerTypes != null && settingsData.DefaultPlayerTypes.Length == DefaultPlayerTypes.Length)
                {
                    settings.DefaultPlayerTypes = settingsData.DefaultPlayerTypes;
                    settings.DefaultPlayerTypesVersion = Constants.Now();
                }

                settings.CurrentSelectedWorld = settingsData.SelectedWorld;
                settings.CurrentSelectedWorldVersion = Constants.Now();
                settings.CurrentSelectedLevelId = settingsData.SelectedLevel;
                settings.CurrentSelectedLevelIdVersion = Constants.Now();

                settings.UnlockableSettings.UnlockedAvatars = settingsData.UnlockedAvatars;
                settings.UnlockableSettings.UnlockedModifiersForPersistence = settingsData.UnlockedModifiers;
                settings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence = settingsData.MaxConcurrentModifiers;
                if (settingsData.Levels != null)
                {
                    for (int i = 0; i < settingsData.Levels.Count; i++)
                    {
                        // Assigning through the indexer replaces any earlier entry with the same
                        // id instead of throwing.
                        settings.Levels[settingsData.Levels[i].Id] = settingsData.Levels[i];
                        LevelStatus level = settings.Levels[settingsData.Levels[i].Id];
                        // Replay levels above the replayed-Basic type take their full attempt
                        // count and time as deltas, and their replay start date is set to now.
                        // Attempted non-replay levels below that type get the same deltas without
                        // a date. A level whose type is exactly Basic+1000000 matches neither
                        // branch.
                        if (level.Type > (int)(GameType.Basic + 1000000))
                        {
                            level.DeltaAttempts = level.NumberOfAttempts();
                            level.DeltaTimeSpent = level.TimeSpent;
                            level.ReplayStartDate = Constants.Now();
                        }
                        else if (level.IsAttempted() && level.Type < (int)(GameType.Basic + 1000000))
                        {
                            level.DeltaAttempts = level.NumberOfAttempts();
                            level.DeltaTimeSpent = level.TimeSpent;
                        }
                    }
                }

                settings.IsLegacySave = true;
            }
        }

        /// <summary>
        /// Returns an empty tracker for the profile when the file is missing, or with whatever
        /// stats were set before an exception.
        /// </summary>
        public static IStatTracker LoadStats(string directory, IPlayerProfile profile)
        {
            var stats = new StatTracker(profile);
            try
            {
                string path = GetStatsFileName(directory);
                LoadStatsFromFile(stats, path);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
            }
            return stats;
        }

        /// <summary>
        /// currently this only handles regular stats
        /// </summary>
        public static void LoadStatsFromFile(StatTracker statsTracker, string filePath)
        {
            if (File.Exists(filePath))
            {
                // Maps each StatType name to its position in Enum.GetNames. This equals the enum
                // value only when StatType is numbered 0, 1, 2 and so on in order.
                Dictionary<string, StatType> nameToEnumLookup = new Dictionary<string, StatType>();
                string[] statTypes = Enum.GetNames(typeof(StatType));
                for (int i = 0; i < statTypes.Length; ++i)
                {
                    nameToEnumLookup[statTypes[i]] = (StatType)i;
                }

                StatsData statsData = new StatsData();
                using (FileStream stream = File.OpenRead(filePath))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver set, the document cannot pull in external entities or DTDs
                    // while loading.
                    doc.XmlResolver = null;
                    doc.Load(stream);
                    XmlNodeList nodes = doc.GetElementsByTagName("d2p1:KeyValueOfStatTypeint");
                    foreach (var entry in nodes)
                    {
                        XmlElement node = entry as XmlElement;
                        string key = node.ChildNodes[0].InnerText;
                        string value = node.ChildNodes[1].InnerText;
                        if (nameToEnumLookup.ContainsKey(key))
                        {
                            StatType statType = nameToEnumLookup[key];
                            int intValue;
                            // The first entry for a stat wins. Unknown names and values that do
                            // not parse as Int32 are skipped.
                            if (!statsData.Stats.ContainsKey(statType) && Int32.TryParse(value, out intValue))
                            {
                                statsData.Stats.Add(statType, intValue);
                            }
                        }
                    }
                }

                // Each loaded stat is set as both its value and its delta.
                foreach (var stat in statsData.Stats)
                {
                    statsTracker.Set(stat.Key, stat.Value);
                    statsTracker.SetDelta(stat.Key, stat.Value);
                }
            }
        }
        
        /// <summary>
        /// Any exception while loading gives an empty ChallengeData instead of null.
        /// </summary>
        public static ChallengeData LoadChallenges(IPlayerProfile profile, string directory, string playerId)
        {
            ChallengeData challenges = null;
            try
            {
                string path = GetChallengesFileName(directory);
                challenges = LoadChallengesFromFile(path);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                challenges = new ChallengeData();
            }
            return challenges;
        }

        /// <summary>
        /// Returns an empty ChallengeData when the file does not exist.
        /// </summary>
        public static ChallengeData LoadChallengesFromFile(string filePath)
        {
            var data = new ChallengeData();
            if (File.Exists(filePath))
            {
                var binaryReader = new BinaryXmlReader<ChallengeData>();
                var serializedData = ReadAllBytes(filePath);
                data = binaryReader.Read(serializedData);
            }
            return data;
        }

        /// <summary>
        /// File.OpenWrite does not truncate an existing file, so the old file is deleted first.
        /// Otherwise a shorter payload would leave stale trailing bytes.
        /// </summary>
        private static void WriteAllBytes(string path, byte[] serializedData)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            using (var outStream = new System.IO.BinaryWriter(File.OpenWrite(path)))
            {
                outStream.Write(serializedData);
            }
        }

        /// <summary>
        /// The stream length is cast to int, so the file is read in a single ReadBytes call.
        /// </summary>
        private static byte[] ReadAllBytes(string path)
        {
            byte[] serializedData = null;
            using (var binaryReader = new System.IO.BinaryReader(File.OpenRead(path)))
            {
                serializedData = binaryReader.ReadBytes((int)binaryReader.BaseStream.Length);
            }
            return serializedData;
        }

        /// <summary>
        /// The three separate-format file names are fixed and shared by the save and load methods,
        /// so both sides always address the same files in a directory.
        /// </summary>
        private static string GetSettingsFileName(string directory)
        {
            string fileName = "Settings6.sav";
            return Path.Combine(directory, fileName);
        }

        private static string GetStatsFileName(string directory)
        {
            string fileName = "Stats6.sav";
            return Path.Combine(directory, fileName);
        }

        private static string GetChallengesFileName(string directory)
        {
            string fileName = "Challenges6.sav";
            return Path.Combine(directory, fileName);
        }
        #endregion
    }
}
