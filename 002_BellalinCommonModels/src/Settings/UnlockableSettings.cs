using System.Collections.Generic;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Settings
{
    /// <summary>
    /// What a profile has unlocked in story mode: avatars (a bit per AvatarType), modifiers (the
    /// ConfigurationModifier bits; props are always unlocked) and how many modifiers may be on at
    /// once. A level id is world number * 100 + level index. Clearing a world's last level
    /// unlocks the world's avatar; its modifier level (world 1's last level, elsewhere the
    /// three-segment infinipuzzle) unlocks the next modifier in bit order, and once all are
    /// unlocked one more concurrent modifier. Each unlock queues its popup.
    /// </summary>
    public sealed class UnlockableSettings
    {
        private const int NumberOfProps = 3;
        private const int NumberOfModifiers = 11;
        private const int NumberOfAvatars = 12;
        private const int MaxConcurrentModifiersForPersistence = 3;
        private const int LastLevelIndex = 29;

        private readonly IPlayerSettings settings;

        public UnlockableSettings(int unlockedAvatars, uint unlockedModifiers, IPlayerSettings settings)
        {
            this.UnlockedAvatars = unlockedAvatars;
            this.UnlockedModifiersForPersistence = unlockedModifiers;
            this.settings = settings;
        }

        public int UnlockedAvatars { get; set; }

        public uint UnlockedModifiersForPersistence { get; set; }

        /// <summary>
        /// Saved in two bits; one modifier at a time is always allowed on top of it.
        /// </summary>
        public int MaxNumberOfConcurrentModifiersForPersistence { get; set; }

        public int MaxNumberOfConcurrentModifiers
        {
            get { return this.MaxNumberOfConcurrentModifiersForPersistence + 1; }
        }

        public uint UnlockedModifiers
        {
            get { return this.UnlockedModifiersForPersistence | ((1u << NumberOfProps) - 1); }
        }

        public List<int> AvailableAvatars
        {
            get
            {
                var avatars = new List<int>();
                for (int i = 0; i < NumberOfAvatars; i++)
                {
                    if (this.IsAvatarUnlocked((AvatarType)i))
                    {
                        avatars.Add(i);
                    }
                }

                return avatars;
            }
        }

        /// <summary>
        /// The world number shown for a locked modifier: the world whose modifier level unlocks it.
        /// </summary>
        public static int WorldIdToUnlockModifier(ConfigurationModifier configurationModifier)
        {
            int bit = 0;
            while (bit < NumberOfModifiers && (1 << bit) != (int)configurationModifier)
            {
                bit++;
            }

            return bit - NumberOfProps + 1;
        }

        /// <summary>
        /// The modifier unlocked by clearing the given modifier level, or None once all are.
        /// </summary>
        public static ConfigurationModifier LevelIdToConfigurationModifier(int levelId)
        {
            int bit = levelId / 100 - 1 + NumberOfProps;
            return bit < NumberOfModifiers ? (ConfigurationModifier)(1 << bit) : ConfigurationModifier.None;
        }

        public bool IsModifierUnlocked(ConfigurationModifier configurationModifier)
        {
            return (this.UnlockedModifiers & (uint)configurationModifier) == (uint)configurationModifier;
        }

        public bool IsAvatarUnlocked(AvatarType avatarType)
        {
            return (this.UnlockedAvatars & (1 << (int)avatarType)) != 0;
        }

        public int GetRandomUnlockedAvatar()
        {
            var avatars = this.AvailableAvatars;
            return avatars[RandomHelper.SharedRandom.Next(avatars.Count)];
        }

        /// <summary>
        /// The given character indexes that this profile has unlocked, in the same order.
        /// </summary>
        public List<int> GetFilteredAvailableAvatarList(List<int> characterIndexes)
        {
            return characterIndexes.FindAll(index => this.IsAvatarUnlocked((AvatarType)index));
        }

        public void UnlockSettingsForLevelCompletion(int levelId)
        {
            int worldIndex = levelId / 100 - 1;
            int levelIndex = levelId % 100;
            if (worldIndex < 0 || worldIndex >= Overworld.NumberOfWorlds || levelIndex >= World.LevelsPerWorld)
            {
                return;
            }

            bool changed = false;
            var world = Overworld.GetWorld(worldIndex, false);
            if (levelIndex == LastLevelIndex && !this.IsAvatarUnlocked(world.Player))
            {
                this.UnlockedAvatars |= 1 << (int)world.Player;
                AvatarUnlockedMenu.PendingUnlockedAvatars.Enqueue(world.Player);
                changed = true;
            }

            bool isModifierLevel = worldIndex == 0 ? levelIndex == LastLevelIndex : world.Levels[levelIndex].LevelType == LevelType.InfinipuzzleThreeSegment;
            if (isModifierLevel)
            {
                var modifier = LevelIdToConfigurationModifier(levelId);
                if (modifier != ConfigurationModifier.None && !this.IsModifierUnlocked(modifier))
                {
                    this.UnlockedModifiersForPersistence |= (uint)modifier;
                    ModifierUnlockedMenu.PendingUnlockedModifiers.Enqueue(modifier);
                    changed = true;
                }
                else if (modifier == ConfigurationModifier.None && this.MaxNumberOfConcurrentModifiersForPersistence < MaxConcurrentModifiersForPersistence)
                {
                    this.MaxNumberOfConcurrentModifiersForPersistence++;
                    MaxModifiersUnlockedMenu.PendingPopups.Enqueue(true);
                    changed = true;
                }
            }

            if (changed && this.settings != null)
            {
                this.settings.HasChanges = true;
            }
        }
    }
}
