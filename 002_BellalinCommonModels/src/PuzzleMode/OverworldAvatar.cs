/*
 * An avatar on the overworld map, either the player or a boss tied to a level through
 * BossLevelIndex and BossOffset. It owns a queue of overworld states run by a StateManager:
 * Enqueue adds them and Update forwards frame time. CanAct is true only while the queue is empty
 * and the avatar is visible. Setting AvatarType to or from null spawns dust particles, and
 * switching AnimationState to Celebrate asks the overworld to try starting the game.
 */
using System;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    public sealed class OverworldAvatar
    {
        readonly StateManager<IOverworldState> stateManager;
        readonly Bellalin.Common.Models.Games.States.Overworld overworld;

        AvatarType? avatarType;
        CharacterAnimationState animationState;

        public OverworldAvatar(Bellalin.Common.Models.Games.States.Overworld overworld, AvatarType avatarType)
        {
            this.overworld = overworld;
            this.avatarType = avatarType;
            // Set through the property, but Idle is not Celebrate, so construction never calls
            // TryStartGame.
            this.AnimationState = CharacterAnimationState.Idle;

            stateManager = new StateManager<IOverworldState>();
        }

        public bool IsPlayer { get; set; }

        public bool IsMainBoss { get; set; }

        public float AvatarXOffset { get; set; }

        public float AvatarYOffset { get; set; }

        /// <summary>
        /// Hidden avatars get 100, the player -10, and bosses -2 per BossOffset, so offsets 0, 1
        /// and 2 give 0, -2 and -4.
        /// </summary>
        public float AvatarZOffset
        {
            get
            {
                if (IsHidden)
                    return 100;
                if (IsPlayer)
                    return -10;
                return BossOffset * -2;
            }
        }

        public Vector2 AvatarPosition { get; set; }

        public int BossOffset { get; set; }

        public bool IsUnlocked { get; set; }

        public int BossLevelIndex { get; set; }

        public bool CanAct
        {
            get
            {
                return stateManager.Count == 0 && !IsHidden;
            }
        }

        public IOverworldState CurrentState { get { return stateManager.Current; } }

        public bool IsMovingQuickly
        {
            get
            {
                return overworld.IsMovingQuickly;
            }
        }

        public bool IsHidden { get; set; }

        public IBoardParticleContainer Particles { get { return overworld.Particles; } }

        public AvatarType? AvatarType
        {
            get
            {
                return avatarType;
            }
            set
            {
                if (avatarType != value)
                {
                    bool hadAvatarType = avatarType.HasValue;
                    avatarType = value;

                    // The poof runs only when the avatar appears (null to a type) or disappears (a
                    // type to null). Changing between two types spawns nothing.
                    if (!avatarType.HasValue || !hadAvatarType)
                    {
                        // poof!
                        ShockWaveSettings settings = new ShockWaveSettings(18, float.PositiveInfinity, 5, 0.98f, 50, 0.98f, -3, 0);
                        Vector2 offset = new Vector2(-0.15f, -0.15f);
                        Vector2 pos = (AvatarPosition + offset) * 1.66666666f;

                        // Eight particles at a fixed offset from AvatarPosition. Each gets a
                        // random direction in [-1, 1] on both axes, a random starting angle in [0,
                        // 2π) and a randomly signed spin.
                        for (int i = 0; i < 8; i++)
                            overworld.Particles.AddPoofDustParticle(settings,
                                pos.X, pos.Y, 8,
                                RandomHelper.RandomBetween(-1, 1), RandomHelper.RandomBetween(-1, 1), 0,
                                (float)(RandomHelper.SharedRandom.NextDouble() * Math.PI * 2),
                                (RandomHelper.SharedRandom.Next(2) == 0 ? 1 : -1) * settings.RotationalScalar,
                                true);
                    }
                }
            }
        }

        public CharacterAnimationState AnimationState
        {
            get
            {
                return animationState;
            }
            set
            {
                // Only a real change triggers the side effect, so setting Celebrate twice in a row
                // calls TryStartGame once.
                if (animationState != value)
                {
                    animationState = value;

                    if (AnimationState == CharacterAnimationState.Celebrate)
                        overworld.TryStartGame();
                }
            }
        }

        public void Update(float elapsedTime)
        {
            stateManager.Update(elapsedTime);
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the overworld states here, can queue
        /// work on an avatar.
        /// </summary>
        internal void Enqueue(IOverworldState state)
        {
            stateManager.Enqueue(state);
        }

        internal void ClearQueue()
        {
            stateManager.Clear();
        }
    }
}
