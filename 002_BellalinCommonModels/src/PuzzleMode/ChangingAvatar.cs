/*
 * On entry, turns off level highlighting and asks the overworld to change world in the given
 * direction. Update does nothing, so the state waits for an outside Refresh rather than for time.
 * Refresh makes the player the actively moving avatar and marks the state complete.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class ChangingAvatar : IOverworldState
    {
        readonly Bellalin.Common.Models.Games.States.Overworld overworld;
        readonly OverworldAvatar avatar;
        readonly AvatarType? targetAvatar;
        readonly Vector2 targetPosition;
        readonly bool isAdvancing;

        public ChangingAvatar(Bellalin.Common.Models.Games.States.Overworld overworld, OverworldAvatar avatar, AvatarType? target, Vector2 targetPosition, bool isAdvancing)
        {
            this.overworld = overworld;
            this.avatar = avatar;
            this.targetAvatar = target;
            this.targetPosition = targetPosition;
            this.isAdvancing = isAdvancing;
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public OverworldState Id { get { return OverworldState.ChangingAvatar; } }

        public void GCFlush()
        {
            // INTENTIONALLY EMPTY
        }

        public void Enter()
        {
            // Cleared so the state can be entered again and wait for a fresh Refresh.
            IsComplete = false;
            overworld.ShouldHighlightLevel = false;
            overworld.ChangeWorld(isAdvancing);
        }

        public void Update(ref float elapsedTime)
        {
        }

        /// <summary>
        /// The only place this state completes. The player avatar is handed back as the actively
        /// moving avatar at that moment.
        /// </summary>
        public void Refresh()
        {
            overworld.ActivelyMovingAvatar = overworld.PlayerAvatar;
            IsComplete = true;
        }
    }
}
