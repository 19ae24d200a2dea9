/*
 * Moves a boss avatar's offset from where it currently sits to a layout slot, so one to three
 * bosses sharing a level spread apart or gather back. Static helpers count the bosses at a level
 * and compute each boss's start or target slot from its BossOffset, the boss count and the
 * orientation. Enter picks the destination: the target slot, or the start slot when reversed.
 * Update moves toward it each frame until it arrives, and Refresh recomputes from the current
 * offset.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class MakingSpace : IOverworldState
    {
        readonly OverworldAvatar avatar;
        Bellalin.Common.Models.Utilities.Vector2 startPosition;
        Bellalin.Common.Models.Utilities.Vector2 targetPosition;
        Bellalin.Common.Models.Utilities.Vector2 velocity;

        readonly int numberOfBosses;
        readonly BossOrientation bossOrientation;
        readonly bool isReversed;

        public MakingSpace(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation)
            : this(avatar, numberOfBosses, bossOrientation, false)
        {
        }

        public MakingSpace(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation, bool isReversed)
        {
            this.avatar = avatar;
            this.numberOfBosses = numberOfBosses;
            this.bossOrientation = bossOrientation;
            this.isReversed = isReversed;
        }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public OverworldState Id { get { return OverworldState.MakingSpace; } }

        /// <summary>
        /// Start slot per boss. With 2 bosses, offsets 0 and 1 sit at x 0.3 and -0.3, swapped when
        /// TransitioningRight. With 3, offset 0 is at the origin and the other two sit at x ±0.25,
        /// y 0.3, their sides swapped when TransitioningRight. Any other count gives (0, 0).
        /// </summary>
        public static Vector2 GetStartPositionFor(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation)
        {
            float x = 0;
            float y = 0;

            switch (numberOfBosses)
            {
                case 2:
                    if (bossOrientation == BossOrientation.TransitioningRight)
                        x = 0.3f + ((((float)avatar.BossOffset) - 1) * 0.6f);
                    else
                        x = 0.3f - (avatar.BossOffset * 0.6f);
                    y = 0;
                    break;
                case 3:
                    if (avatar.BossOffset == 0)
                    {
                        x = 0;
                        y = 0;
                    }
                    else if ((avatar.BossOffset == 2 && bossOrientation != BossOrientation.TransitioningRight) ||
                        (avatar.BossOffset == 1 && bossOrientation == BossOrientation.TransitioningRight))
                    {
                        x = 0.25f;
                        y = 0.3f;
                    }
                    else
                    {
                        x = -0.25f;
                        y = 0.3f;
                    }
                    break;
            }

            return new Vector2(x, y);
        }

        /// <summary>
        /// Counts non-player avatars whose BossLevelIndex matches, and returns 0 when there are
        /// none.
        /// </summary>
        public static int GetNumberOfBossAvatarsAtLevelIndex(List<OverworldAvatar> avatars, int levelIndex)
        {
            int numberOfBosses = 0;

            for (int i = 0; i < avatars.Count; i++)
                if (!avatars[i].IsPlayer && avatars[i].BossLevelIndex == levelIndex)
                    numberOfBosses++;

            return numberOfBosses;
        }

        /// <summary>
        /// Target slot per boss, where Left and Down flip the sign on the main axis. One boss goes
        /// to (±0.6, 0) horizontally or (0, ±0.5) vertically. Two bosses moving horizontally put
        /// offset 0 at (0, -0.5) and offset 1 at (±0.6, 0).
        /// </summary>
        public static Vector2 GetTargetPositionFor(OverworldAvatar avatar, int numberOfBosses, BossOrientation bossOrientation)
        {
            bool isHorizontal = bossOrientation == BossOrientation.TransitioningLeft || bossOrientation == BossOrientation.TransitioningRight;
            int positiveOrNegative = bossOrientation == BossOrientation.TransitioningLeft || bossOrientation == BossOrientation.TransitioningDown ? -1 : 1;

            float x = 0;
            float y = 0;

            switch (numberOfBosses)
            {
                case 1:
                    if (isHorizontal)
                    {
                        x = 0.6f * positiveOrNegative;
                        y = 0;
                    }
                    else
                    {
                        x = 0;
                        y = 0.5f * positiveOrNegative;
                    }
                    break;
                case 2:
                    if (isHorizontal)
                    {
                        x = positiveOrNegative * 0.6f * avatar.BossOffset;
                        y = 0.5f * (avatar.BossOffset - 1);
                    }
                    else
                    {
                        // Two bosses moving vertically: offset 0 goes to (0.6, 0) and offset 1 to
                        // (0, ±0.5).
                        x = -0.6f * (avatar.BossOffset - 1);
                        y = positiveOrNegative * 0.5f * avatar.BossOffset;
                    }
                    break;
                case 3:
                    if (isHorizontal)
                    {
                        // Three bosses moving horizontally, with sign s: offset 0 goes to (-0.15s,
                        // -0.4), 1 to (0.6s, 0) and 2 to (-0.15s, 0.4).
                        x = positiveOrNegative * ((avatar.BossOffset % 2) * 0.75f - 0.15f);
                        y = (avatar.BossOffset - 1) * 0.4f;
                    }
                    else
                    {
                        // Three bosses moving vertically ignore the sign: offsets 0, 1 and 2 go to
                        // (-0.4, -0.25), (0, 0.5) and (0.4, -0.25).
                        x = (avatar.BossOffset - 1) * 0.4f;
                        y = (avatar.BossOffset % 2) * 0.75f - 0.25f;
                    }
                    break;
            }

            return new Vector2(x, y);
        }

        public void GCFlush()
        {
        }

        public void Enter()
        {
            // The local holds the layout start slot and the field holds the current offset. The
            // reversed case heads back to the layout slot.
            Vector2 startPosition = GetStartPositionFor(avatar, numberOfBosses, bossOrientation);
            this.startPosition = new Vector2(avatar.AvatarXOffset, avatar.AvatarYOffset);

            if (!isReversed)
                targetPosition = GetTargetPositionFor(avatar, numberOfBosses, bossOrientation);
            else
                targetPosition = startPosition;

            // Velocity is the whole displacement, so Update's factor of 8 covers it in about 1/8
            // second regardless of distance.
            velocity = targetPosition - this.startPosition;
        }

        public void Refresh()
        {
            Enter();
        }

        public void Update(ref float elapsedTime)
        {
            Vector2 position = new Vector2(avatar.AvatarXOffset, avatar.AvatarYOffset);
            Vector2 nextAdjustment = velocity * elapsedTime * 8.0f;
            Vector2 nextPosition = targetPosition;

            // Snaps to the target and completes once a step would reach or pass it. If the avatar
            // is already there, the step is zero and it completes on the first Update.
            if (nextAdjustment.Length < (targetPosition - position).Length)
            {
                nextPosition = position + nextAdjustment;
            }
            else
            {
                IsComplete = true;
            }

            avatar.AvatarXOffset = nextPosition.X;
            avatar.AvatarYOffset = nextPosition.Y;
        }
    }
}
