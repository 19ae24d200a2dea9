/*
 * Persisted snapshot of a player's settings in DataContract form. Create copies every value from
 * an IPlayerSettings, stamps the current version and flattens the level statuses into a list.
 * CultureInfo and UseSystemCulture have no DataMember attribute, so they exist only on the
 * in-memory snapshot and the serializer does not write them. Nullable members can hold no value,
 * which is distinct from zero or false.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using System.Globalization;

namespace Bellalin.Common.Models.Persistence
{
    [DataContract]
    public class SettingsData
    {
        /// <summary>
        /// Stamped into Version by Create to mark the layout of this snapshot.
        /// </summary>
        public const string CurrentVersion = "1.3";

        public SettingsData()
        {
        }

        [DataMember]
        public String Version { get; set; }

        [DataMember]
        public int? CharacterIndex { get; set; }

        [DataMember]
        public int CurrentHandicap { get; set; }

        [DataMember]
        public PlayerType[] DefaultPlayerTypes { get; set; }

        [DataMember]
        public int? SelectedWorld { get; set; }

        [DataMember]
        public int? SelectedLevel { get; set; }

        /// <summary>
        /// Holds only the values of the settings' level dictionary. The keys are not stored, and
        /// the order follows dictionary enumeration.
        /// </summary>
        [DataMember]
        public List<LevelStatus> Levels { get; set; }

        /// <summary>
        /// The six LimitSettings members hold per-mode limits and are assigned straight from the
        /// matching settings properties in Create.
        /// </summary>
        [DataMember]
        public LimitSettings TugOfWarSettings { get; set; }

        [DataMember]
        public LimitSettings PuzzleRaceSettings { get; set; }

        [DataMember]
        public LimitSettings EliminationSettings { get; set; }

        [DataMember]
        public LimitSettings FreeplaySettings { get; set; }

        [DataMember]
        public LimitSettings InfinipuzzleSettings { get; set; }

        [DataMember]
        public LimitSettings PracticePuzzleSettings { get; set; }

        [DataMember]
        public bool HasMoved { get; set; }

        [DataMember]
        public bool HasFired { get; set; }

        [DataMember]
        public bool HasSnapped { get; set; }

        [DataMember]
        public bool HasRaisedMarathonGlass { get; set; }

        [DataMember]
        public bool HasShownMatchExactlyThreeNote { get; set; }

        [DataMember]
        public MultiplayerSettings MultiplayerSettings { get; set; }

        [DataMember]
        public int UnlockedAvatars { get; set; }

        /// <summary>
        /// Taken from the unlockable settings' ForPersistence property rather than from a general
        /// one.
        /// </summary>
        [DataMember]
        public uint UnlockedModifiers { get; set; }

        [DataMember]
        public int MaxConcurrentModifiers { get; set; }

        [DataMember]
        public int? NumberOfAvailableSkips { get; set; }

        [DataMember]
        public int? SoundVolume { get; set; }

        [DataMember]
        public int? MusicVolume { get; set; }

        [DataMember]
        public int? VoiceVolume { get; set; }

        [DataMember]
        public bool? ShouldMute { get; set; }

        [DataMember]
        public bool? ShouldAnimateBlocks { get; set; }

        [DataMember]
        public bool? ShouldVibrate { get; set; }

        [DataMember]
        public bool ShouldHoldToPause { get; set; }

        [DataMember]
        public bool ShowSimulationsOnLeft { get; set; }

        /// <summary>
        /// Not a DataMember, so this value is lost when the snapshot goes through the serializer.
        /// </summary>
        public CultureInfo CultureInfo { get; set; }

        public bool UseSystemCulture { get; set; }

        [DataMember]
        public ColorMode ColorMode { get; set; }

        /// <summary>
        /// DefaultPlayerTypes is an array, so the snapshot shares the same array instance with the
        /// settings object. Version is set after all the value copies.
        /// </summary>
        public static SettingsData Create(IPlayerSettings settings)
        {
            var data = new SettingsData();
            data.CharacterIndex = settings.CharacterIndex;
            data.CurrentHandicap = settings.CurrentHandicap;
            data.DefaultPlayerTypes = settings.DefaultPlayerTypes;
            data.SelectedWorld = settings.CurrentSelectedWorld;
            data.SelectedLevel = settings.CurrentSelectedLevelId;
            data.HasMoved = settings.HasMoved;
            data.HasFired = settings.HasFired;
            data.HasSnapped = settings.HasSnapped;
            data.HasRaisedMarathonGlass = settings.HasRaisedMarathonGlass;
            data.HasShownMatchExactlyThreeNote = settings.HasShownMatchExactlyThreeNote;
            data.ShouldAnimateBlocks = settings.ShouldAnimateBlocks;
            data.ShouldVibrate = settings.ShouldVibrate;
            data.ShouldHoldToPause = settings.ShouldHoldToPause;
            data.ShowSimulationsOnLeft = settings.ShowSimulationsOnLeft;
            data.SoundVolume = settings.SoundVolume;
            data.MusicVolume = settings.MusicVolume;
            data.VoiceVolume = settings.VoiceVolume;
            data.ShouldMute = settings.ShouldMute;
            data.UnlockedAvatars = settings.UnlockableSettings.UnlockedAvatars;
            data.UnlockedModifiers = settings.UnlockableSettings.UnlockedModifiersForPersistence;
            data.MaxConcurrentModifiers = settings.UnlockableSettings.MaxNumberOfConcurrentModifiersForPersistence;
            data.NumberOfAvailableSkips = settings.NumberOfAvailableSkips;
            data.ColorMode = settings.ColorMode;

            data.FreeplaySettings = settings.FreeplaySettings;
            data.EliminationSettings = settings.EliminationSettings;
            data.TugOfWarSettings = settings.TugOfWarSettings;
            data.PuzzleRaceSettings = settings.PuzzleRaceSettings;
            data.InfinipuzzleSettings = settings.InfinipuzzleSettings;
            data.PracticePuzzleSettings = settings.PracticePuzzleSettings;
            data.MultiplayerSettings = settings.MultiplayerSettings;

            data.Version = CurrentVersion;

            data.CultureInfo = settings.CultureInfo;
            data.UseSystemCulture = settings.UseSystemCulture;

            // Levels is always non-null after Create. It is empty when settings.Levels is null or
            // has no entries.
            data.Levels = new List<LevelStatus>();
            if (settings.Levels != null)
            {
                foreach (var status in settings.Levels.Values)
                {
                    data.Levels.Add(status);
                }
            }

            return data;
        }
    }
}
