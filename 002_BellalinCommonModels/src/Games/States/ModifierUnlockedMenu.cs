/*
 * A GUI game state that shows one newly unlocked configuration modifier. Pending modifiers wait in
 * a static queue shared by all instances. Each Enter dequeues one and builds its description text.
 * CanUnlockModifier tells callers whether entering is possible.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class ModifierUnlockedMenu : StoryUnlockedMenu
    {
        public ModifierUnlockedMenu(IPlayerProfile profile)
            : base(GameStateType.ModifierUnlockedMenu, profile)
        {
        }

        /// <summary>
        /// Each Enter consumes one entry, and Dequeue throws on an empty queue.
        /// </summary>
        public static readonly Queue<ConfigurationModifier> PendingUnlockedModifiers = new Queue<ConfigurationModifier>();

        public override bool IsGui { get { return true; } }
        public ConfigurationModifier ConfigurationModifier { get; private set; }
        public IStringDescription Description { get; private set; }

        public static bool CanUnlockModifier(IVersus versus, bool isStoryTrial)
        {

            // A story trial blocks the unlock no matter what is pending. For example, true with
            // three queued modifiers still returns false.
            if (isStoryTrial)
                return false;

            return PendingUnlockedModifiers.Count > 0;
        }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            ConfigurationModifier = PendingUnlockedModifiers.Dequeue();
            // The description pairs a fixed unlock message id with the modifier's own string id as
            // its argument.
            Description = new StringDescription(StringId.ModifierUnlockedDescription, StringIdHelper.ToStringId(ConfigurationModifier));
        }
    }
}
