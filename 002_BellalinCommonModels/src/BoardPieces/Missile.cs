namespace Bellalin.Common.Models.BoardPieces
{
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Games.Modes;
    using Bellalin.Common.Models.Particles;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;
    using Bellalin.Common.Models.Utilities;

    internal class Missile : BoardPiece, IMissile
    {
        private readonly MissileSettings missileSettings;

        private readonly int targetedBlockRow;

        /// <summary>
        /// A value indicating whether this <see cref="Missile"/> has been removed or not.
        /// </summary>
        private bool hasBeenRemoved;

        /// <summary>
        /// The tail timer which counts up in seconds to determine the particles spawn behind the missile.
        /// </summary>
        private float tailTimer;

        /// <summary>
        /// The missile spawn direction switches between false and true every pass to alternate the direction of the trail.
        /// </summary>
        private bool missileSpawnDirection;

        private ISoundPlayer soundPlayer;

        private IPlayer player;

        private ISettings settings;
        private bool isFinalShot;

        /// <summary>
        /// Initialises a new instance of the <see cref="Missile"/> class.
        /// </summary>
        /// <param name="col">
        /// The column that this board piece resides.
        /// </param>
        /// <param name="row">
        /// The row that this board piece resides.
        /// </param>
        /// <param name="missileColorMask">
        /// The colour to be rendered for this missile board piece.
        /// </param>
        /// <param name="pieces">
        /// The pieces that board piece is contained within
        /// </param>
        /// <param name="boardPieceToDestroy">
        /// The board Piece To Destroy.
        /// </param>
        /// <param name="targetedBlockRow">
        /// The row where the missile may or may not stop at based on; whether there is a reason to stop it there.
        /// </param>
        /// <param name="pieceType">
        /// The piece type.
        /// </param>
        /// <param name="soundPlayer">The sound player.</param>
        /// <param name="player">The player passed to keep track of player stats.</param>
        /// <param name="settings">The settings passed used for game related variables.</param>
        /// <param name="isFinalShot">A value indicating whether it is the final shot.</param>
        public Missile(ISettings settings, int col, int row, byte missileColorMask, IBoard pieces, IBoardPiece boardPieceToDestroy, int targetedBlockRow, PieceType pieceType, ISoundPlayer soundPlayer, IPlayer player = null, bool isFinalShot = false)
           : base(col, row, false, pieces, pieceType)
        {
            this.missileSettings = settings.MissileSettings;
            this.settings = settings;
            this.targetedBlockRow = targetedBlockRow;
            // Z is pushed toward the camera, so the missile and its trail draw in front of the
            // board pieces.
            this.Z = -0.4f;
            this.MissileColorMask = missileColorMask;
            this.BoardPieceToDestroy = boardPieceToDestroy;
            this.missileSpawnDirection = false;
            this.soundPlayer = soundPlayer;
            this.player = player;
            this.isFinalShot = isFinalShot;

            if (this.BoardPieceToDestroy != null)
            {
                // The target is marked only if it can be destroyed. An indestructible target stays
                // unmarked, so on collision it falls through to the blocker check or is left
                // alone.
                this.BoardPieceToDestroy.IsScheduledToBeRemovedByMissile = this.BoardPieceToDestroy.CanBeDestroyed;
            }
        }

        public Missile(ISettings settings, int col, int row, byte missileColorMask, IBoard pieces, IBoardPiece boardPieceToDestroy, int targetedBlockRow, ISoundPlayer soundPlayer, IPlayer player, bool isFinalShot)
            : this(settings, col, row, missileColorMask, pieces, boardPieceToDestroy, targetedBlockRow, PieceType.Missile, soundPlayer, player, isFinalShot) 
        {
        }

        /// <summary>
        /// Gets the board piece to destroy whether or not this Missile reaches it
        /// </summary>
        public IBoardPiece BoardPieceToDestroy { get; protected set; }

        /// <summary>
        /// Gets the board piece that this missile destroyed if the missile reached it.
        /// </summary>
        public IBoardPiece BoardPieceDestroyed { get; protected set; }

        /// <summary>
        /// Gets the missile color mask.
        /// </summary>
        public byte MissileColorMask { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this missile collided with a board piece which is still
        /// on the board (An obstacle)
        /// </summary>
        public bool HitObstacle { get; private set; }

        /// <summary>
        /// Gets the velocity at which this Missile is moving
        /// </summary>
        private float Velocity
        {
            get
            {
                // MovementTime is the seconds taken per row. For example, 0.05 gives 20 rows per
                // second, and zero would give infinity.
                return 1f / this.missileSettings.MovementTime;
            }
        }

        /// <summary>
        /// Called when this board piece collides with another board pieces
        /// </summary>
        /// <param name="other">
        /// The other board piece participating in the collision.
        /// </param>
        /// <returns>
        /// A indicating whether the collision should be resolved (If the pieces are not active, the collision is not resolved)
        /// </returns>
        public override bool OnCollision(IBoardPiece other)
        {
            // Hitting the marked target destroys it. Hitting a blocker stalls the missile and
            // stutters the block. In every case the missile then destroys itself.
            if (other.IsScheduledToBeRemovedByMissile)
            {
                bool last = true;

                // Endless modes never count as a final hit, so the end-of-puzzle sounds play only
                // in finite modes.
                switch (this.settings.MatchModeSettings.ModeType)
                {
                    case ModeType.Marathon:
                    case ModeType.Heartbeat:
                    case ModeType.InfinitePuzzle:
                        last = false;
                        break;
                }

                if (this.isFinalShot && last)
                {
                    this.soundPlayer.Play(SoundEffect.LastShotHit);

                    if (this.settings.MatchModeSettings.DisplayStat != null && this.player != null)
                    {
                        // The stat value picks the finish sound: 0 plays FinishPuzzle1, 1 plays
                        // FinishPuzzle2, and anything else plays FinishPuzzle3.
                        switch (this.player.Stats.Get(this.settings.MatchModeSettings.DisplayStat.Value))
                        {
                            case 0:
                                this.soundPlayer.Play(SoundEffect.FinishPuzzle1);
                                break;
                            case 1:
                                this.soundPlayer.Play(SoundEffect.FinishPuzzle2);
                                break;
                            default:
                                this.soundPlayer.Play(SoundEffect.FinishPuzzle3);
                                break;
                        }
                    }
                }

                // BoardPieceDestroyed is recorded before the target is destroyed, and once set it
                // stops the off-top removal in OnUpdate.
                this.BoardPieceDestroyed = other;
                other.Destroy(true);
            }
            else if (other.PieceType == PieceType.Block && (other as IBlock).BlockType.IsBlocker())
            {
                this.HitObstacle = true;
                var block = other as IBlock;
                block.Stutter();
            }

            this.Destroy(true);

            return true;
        }

        #region Methods

        /// <summary>
        /// Called when this board piece is removed.
        /// </summary>
        /// <param name="destroyedFromShot">
        /// A value which outlines whether this board piece has been destroyed from a shot (and thus points should be awarded).
        /// </param>
        protected override void OnDestroyed(bool destroyedFromShot)
        {
            // The guard makes removal happen only once, even when a collision and the off-board
            // check in OnUpdate both fire.
            if (!this.hasBeenRemoved)
            {
                this.hasBeenRemoved = true;
                this.Pieces.Remove(this);
            }
        }

        /// <summary>
        /// Ticks update logic.
        /// </summary>
        /// <param name="elapsedTime">
        /// The elapsed time indicating time in seconds since last tick.
        /// </param>
        protected override void OnUpdate(float elapsedTime)
        {
            // Update the amount of Y pixels which this Missile should move
            this.Y -= this.Velocity * elapsedTime;

            // The cast truncates toward zero, so a Y of 3.9 gives row 3 while the missile is
            // travelling up.
            this.Row = (int)this.Y;

            // Missile should be removed (Remove the other tail particles)
            if (this.Y < 0.5f && this.BoardPieceDestroyed == null)
            {
                this.Opacity = 0f;
                this.hasBeenRemoved = true;
                this.Pieces.Remove(this);
            }

            // This should simulate the missile disappearing under the blocks.
            if (this.Y <= this.targetedBlockRow + 1)
            {
                this.Opacity = 0f;
            }

            // Spawn particles behind the missile if not under blocks
            if (this.Opacity > 0)
            {
                this.tailTimer += elapsedTime;

                // Particles spawn at a fixed 120 per second whatever the frame rate. A 1/30 s
                // frame spawns four, and the remainder carries over to the next frame.
                while (this.tailTimer >= 0.008333334f)
                {
                    float particleSpeed = (float)RandomHelper.SharedRandom.NextDouble();
                    // Squaring the random number biases speeds toward small values before scaling
                    // to at most 0.05.
                    particleSpeed *= particleSpeed;
                    particleSpeed *= 0.05f;

                    // The sign alternates each spawn, so the trail spreads evenly to both sides.
                    if (this.missileSpawnDirection)
                    {
                        particleSpeed = -particleSpeed;
                    }

                    this.Pieces.ParticleContainer.AddBoardParticle(this.X, this.Y, this.Z, particleSpeed, 0f, 0f, 0f, 0f, this.MissileColorMask, (float)(RandomHelper.SharedRandom.NextDouble() * .5 + .5), (float)RandomHelper.SharedRandom.NextDouble() * .8f + .2f);
                    this.missileSpawnDirection = !this.missileSpawnDirection;

                    this.tailTimer -= 0.008333334f;
                }
            }

            // NonBlockMovement syncs the display column, pass-through state and previous row every
            // tick without changing the missile's position.
            this.Actualize(ActualizationType.NonBlockMovement);
        }

        #endregion
    }
}
