namespace Bellalin.Common.Models.BoardPieces
{
    using System;

    using Bellalin.Common.Models.Boards;

    /// <summary>
    /// Specific element within a crush board which has it's own properties
    /// </summary>
    public abstract class BoardPiece : IBoardPiece
    {
        #region Static Fields

        /// <summary>
        /// The a unique identifier given to a piece after so that it can be identified
        /// at runtime - the identifier lives for the lifetime of the program
        /// </summary>
        private static int idGenerator;

        #endregion

        #region Fields

        /// <summary>
        /// The previous row that this piece occupied
        /// </summary>
        private int previousRow;

        /// <summary>
        /// Flags whether this board piece is removed or it still alive
        /// </summary>
        private bool isAlive;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initialises a new instance of the <see cref="BoardPiece"/> class.
        /// </summary>
        /// <param name="column">
        /// The column that this board piece resides.
        /// </param>
        /// <param name="row">
        /// The row that this board piece resides.
        /// </param>
        /// <param name="canPushDown">
        /// Flags whether this board piece can be shifted down board pieces array.
        /// </param>
        /// <param name="pieceType">
        /// The piece type.
        /// </param>
        /// <param name="pieces">
        /// The pieces that board piece is contained within
        /// </param>
        protected BoardPiece(int column, int row, bool canPushDown, IBoard pieces, PieceType pieceType)
        {
            // Ids come from one static counter shared by every piece, so equality and hashing rely
            // on each new or reset piece taking the next value. The counter is not synchronised,
            // so pieces must be created from one thread.
            this.Id = ++idGenerator;

            this.PieceType = pieceType;

            // X and Y start equal to the grid cell, so a new piece is drawn exactly on its column
            // and row until something moves it.
            this.X = column;
            this.Column = column;
            this.DisplayColumn = column;

            this.Y = row;
            this.Row = row;
            
            // Matching previousRow to Row means the first Actualize sees no pending row change.
            this.previousRow = row;

            this.IsActive = true;
            this.IsAlive = true;
            this.CanPushDown = canPushDown;
            this.CanBeDestroyed = true;
            this.Opacity = 1.0f;
            this.Pieces = pieces;
            this.RenderAsPassThrough = false;
            // A new piece is never targeted by a missile until a Missile constructor marks it.
            this.IsScheduledToBeRemovedByMissile = false;
            this.ActualizeRowPositionWhenTripletRemoved = false;
            this.ActualizeRowPositionWhenAboveBlockRemoved = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the unique identifier for this instance of the BoardPiece
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets the piece type.
        /// </summary>
        public PieceType PieceType { get; private set; }

        /// <summary>
        /// Gets or sets the current column which this BoardPiece will render in - this
        /// is the original column that the BoardPiece was created in
        /// </summary>
        public int DisplayColumn { get; private set; }

        /// <summary>
        /// Gets or sets the current column where this BoardPiece is located on the Board
        /// </summary>
        public int Column { get; set; }

        /// <summary>
        /// Gets or sets the current row where this BoardPiece is located on the Board
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// Gets or sets the X coordinate location of this BoardPiece
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// Gets or sets the Y coordinate location of this BoardPiece
        /// </summary>
        public virtual float Y { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate location of this BoardPiece - NOTE: This is not on a Board, but in 3D space
        /// </summary>
        public float Z { get; set; }

        /// <summary>
        /// Gets or sets the Z offset of this BoardPiece - NOTE: This is not on a Board, but in 3D space
        /// </summary>
        public float ZOffset { get; set; }

        /// <summary>
        /// Gets or sets the Y offset of this BoardPiece - NOTE: This is not on a Board, but in 3D space
        /// </summary>
        public float YOffset { get; set; }

        /// <summary>
        /// Gets or sets the X rotation of this BoardPiece - NOTE: This is not on a Board, but in 3D space
        /// </summary>
        public float XRotation { get; set; }

        /// <summary>
        /// Gets or sets the Y rotation of this BoardPiece - NOTE: This is not on a Board, but in 3D space
        /// </summary>
        public float YRotation { get; set; }

        /// <summary>
        /// Gets or sets the Z rotation of this BoardPiece - NOTE: This is not on a Board, but in 3D space
        /// </summary>
        public float ZRotation { get; set; }

        /// <summary>
        /// Gets a value indicating whether this BoardPiece is "Active" - when it isn't 
        /// active it can be removed from a Board
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether this BoardPiece is alive or has been removed
        /// </summary>
        public bool IsAlive 
        { 
            get
            {
                return this.isAlive;
            }

            set
            {
                if (this.isAlive != value)
                {
                    this.isAlive = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the opacity of this BoardPiece - this defaults to 1.0f (Completely visible)
        /// </summary>
        public float Opacity { get; set; }

        /// <summary>
        /// Gets a value indicating whether this BoardPiece can shift down (specifically for when a ripple
        /// has occurred or board has been refreshed so that the gems that can fall, will)
        /// </summary>
        public bool CanPushDown { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this BoardPiece can be destroyed or not - if it can't, a missile will still
        /// clear the way around this block
        /// </summary>
        public bool CanBeDestroyed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this block is a pass through block.
        /// </summary>
        public bool IsPassThrough { get; set; }

        /// <summary>
        /// Gets a value indicating whether this is currently inactive to the shot raycast.
        /// </summary>
        public bool RenderAsPassThrough { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether it will render as pass through or not after the piece has moved.
        /// </summary>
        public bool WillRenderAsPassThrough { get; set; }

        /// <summary>
        /// Flags this block as scheduled to be removed by a Missile (i.e. the
        /// final destination of some missile)
        /// </summary>
        public bool IsScheduledToBeRemovedByMissile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the block actualizes its row position when a triplet is removed.
        /// </summary>
        public bool ActualizeRowPositionWhenTripletRemoved { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the block actualizes its row position when an above block is removed.
        /// </summary>
        public bool ActualizeRowPositionWhenAboveBlockRemoved { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is a thumbnail render or not.
        /// </summary>
        public bool IsThumbnail { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether this column is on the edge of the BoardPieces.
        /// </summary>
        protected bool IsEdgePiece
        {
            get
            {
                return this.Column == 0 || this.Column == this.Pieces.NumberOfColumns - 1;
            }
        }

        /// <summary>
        /// Gets or sets the pieces container (the Board)
        /// </summary>
        protected IBoard Pieces { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reset all values so this can be reused instead of instantiating many objects
        /// </summary>
        /// <param name="column">
        /// The column that this board piece resides.
        /// </param>
        /// <param name="row">
        /// The row that this board piece resides.
        /// </param>
        /// <param name="canPushDown">
        /// Flags whether this board piece can be shifted down board pieces array.
        /// </param>
        /// <param name="pieceType">
        /// The piece type.
        /// </param>
        /// <param name="pieces">
        /// The pieces that board piece is contained within
        /// </param>
        public void Reset(int column, int row, bool canPushDown, IBoard pieces, PieceType pieceType)
        {
            // Reset takes a fresh Id, so a pooled piece no longer equals or hashes like its
            // earlier use. Any dictionary or set keyed on the old piece will not find it again.
            this.Id = ++idGenerator;

            this.PieceType = pieceType;

            this.X = column;
            this.Column = column;
            this.DisplayColumn = column;

            this.Y = row;
            this.Row = row;

            this.previousRow = row;

            // Unlike the constructor, Reset also clears the 3D offsets and rotations, because a
            // reused piece may still hold values from its last animation.
            this.Z = 0;
            this.ZOffset = 0;
            this.YOffset = 0;
            this.XRotation = 0;
            this.YRotation = 0;
            this.ZRotation = 0;

            this.IsActive = true;
            this.IsAlive = true;
            this.CanPushDown = canPushDown;
            this.CanBeDestroyed = true;
            this.Opacity = 1.0f;
            this.Pieces = pieces;
            this.RenderAsPassThrough = false;
            // WillRenderAsPassThrough is cleared here but not in the constructor, where it simply
            // starts at the default false.
            this.WillRenderAsPassThrough = false;
            this.IsScheduledToBeRemovedByMissile = false;
            this.ActualizeRowPositionWhenTripletRemoved = false;
            this.ActualizeRowPositionWhenAboveBlockRemoved = false;
        }

        /// <summary>
        /// Ticks update logic.
        /// </summary>
        public void Update(float elapsedTime)
        {
            this.OnUpdate(elapsedTime);
        }

        /// <summary>
        /// Set the current X and Y position of the piece, equal to the current Column and Row
        /// position of the piece
        /// </summary>
        /// <param name="actualizationType">
        /// The type of actualization that triggered this method call.
        /// </param>
        public virtual void Actualize(ActualizationType actualizationType)
        {
            // Only these actualization kinds bring the display column and the pass-through
            // rendering up to date with the logical state. Triplet, above-block and block-added
            // events leave both unchanged.
            if (actualizationType == ActualizationType.AnyBlockRemoved ||
                actualizationType == ActualizationType.SelfBlockRemoved ||
                actualizationType == ActualizationType.NonBlockMovement ||
                actualizationType == ActualizationType.TotalRefresh)
            {
                if (this.Column != this.DisplayColumn)
                {
                    // OnColumnChanged is called before DisplayColumn is updated, so overrides
                    // still see the old display column and receive both values.
                    this.OnColumnChanged(this.DisplayColumn, this.Column);
                    this.DisplayColumn = this.Column;
                }

                if (this.RenderAsPassThrough != this.IsPassThrough)
                {
                    this.RenderAsPassThrough = this.IsPassThrough;
                    // A change in pass-through rendering alters what a shot can hit, so the
                    // board's ship target is recalculated straight away.
                    this.RecalculateBoardsShipTarget();
                }
            }

            // AnyBlockAdded, NonBlockMovement and TotalRefresh always go on to the row sync below.
            // Any other kind returns early unless its matching opt-in flag is set: TripletRemoved
            // needs ActualizeRowPositionWhenTripletRemoved, and AboveBlockRemoved needs
            // ActualizeRowPositionWhenAboveBlockRemoved.
            switch (actualizationType)
            {
                case ActualizationType.AnyBlockAdded:
                case ActualizationType.NonBlockMovement:
                case ActualizationType.TotalRefresh:
                    break;
                default:
                    
                    if (!((actualizationType == ActualizationType.TripletRemoved && this.ActualizeRowPositionWhenTripletRemoved)
                        || (actualizationType == ActualizationType.AboveBlockRemoved && this.ActualizeRowPositionWhenAboveBlockRemoved)))
                    {
                        return;
                    }

                    break;
            }

            if (this.Row != this.previousRow)
            {
               this.previousRow = this.Row;
            }

            // Both opt-in flags last for one actualization only. They are cleared after every pass
            // that reaches this point, so a later triplet or above-block event needs them set
            // again.
            this.ActualizeRowPositionWhenTripletRemoved = false;
            this.ActualizeRowPositionWhenAboveBlockRemoved = false;
        }

        #endregion

        #region Public Virtual Methods

        /// <summary>
        /// Called when this board piece collides with another board pieces
        /// </summary>
        /// <param name="other">
        /// The other board piece participating in the collision.
        /// </param>
        /// <returns>
        /// A indicating whether the collision should be resolved (If the pieces are not active, the collision is not resolved)
        /// </returns>
        public virtual bool OnCollision(IBoardPiece other)
        {
            return true;
        }

        /// <summary>
        /// Called when this board piece is removed.
        /// </summary>
        /// <param name="destroyedFromShot">
        /// A value which outlines whether this board piece has been destroyed from a shot (and thus points should be awarded).
        /// </param>
        public void Destroy(bool destroyedFromShot)
        {
            // IsActive is cleared before OnDestroyed runs, so any override already sees the piece
            // as inactive.
            this.IsActive = false;
            this.OnDestroyed(destroyedFromShot);
        }

        /// <summary>
        /// Recalculates the ship target and then print it.
        /// </summary>
        public void RecalculateBoardsShipTarget()
        {
            this.Pieces.RecalculateShipTarget();
        }

        /// <summary>
        /// Gets the board's ship guide color mask to show - will trump the piece.
        /// </summary>
        /// <param name="forDoubleShotSecondShotHighlight">A value to indicate whether the mask is for double shot second shot highlight. If difference, do not render the double shot alpha part of the color mask.</param>
        /// <returns>
        /// The proper mask to show.
        /// </returns>
        public byte GetBoardsShipGuideColorMask(bool forDoubleShotSecondShotHighlight)
        {
            return this.Pieces.GetShipGuideColorMask(forDoubleShotSecondShotHighlight);
        }

        /// <summary>
        /// Notifies board piece that it was removed.
        /// </summary>
        public void OnRemoved()
        {
            // OnRemoved marks the piece dead and then lets subclasses drop references through
            // GCFlush. Destroy is what clears IsActive.
            this.IsAlive = false;
            this.GCFlush();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when this board piece is removed.
        /// </summary>
        /// <param name="destroyedFromShot">
        /// A value which outlines whether this board piece has been destroyed from a shot (and thus points should be awarded).
        /// </param>
        protected abstract void OnDestroyed(bool destroyedFromShot);

        /// <summary>
        /// Ticks update logic.
        /// </summary>
        /// <param name="elapsedTime">
        /// The elapsed time indicating time in seconds since last tick.
        /// </param>
        protected virtual void OnUpdate(float elapsedTime)
        {
        }

        /// <summary>
        /// On the board piece's column changing.
        /// </summary>
        /// <param name="oldColumn">The old column.</param>
        /// <param name="newColumn">The new column.</param>
        protected virtual void OnColumnChanged(int oldColumn, int newColumn)
        {
        }

        #endregion

        /// <summary>
        /// Manually marks a board piece as garbage ready to be cleaned up.
        /// </summary>
        public virtual void GCFlush()
        {
        }

        #region IEquatable<IBoardPiece> Members

        /// <summary>
        /// Best equality comparer that we have.
        /// </summary>
        /// <param name="other">The other board piece. This could be a difference instance pointer to the same created reference.</param>
        /// <returns>A value indicating whether two board pieces are the same given that the the Id are the same.</returns>
        public bool Equals(IBoardPiece other)
        {
            // Identity is the Id alone, so two wrappers holding the same Id compare equal. A null
            // other is never equal.
            return other != null && this.Id == other.Id;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>True if the specified Object is equal to the current Object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as IBoardPiece;
            return this.Equals(other);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current Object.</returns>
        public override int GetHashCode()
        {
            // This is consistent with Equals, because both use only the Id.
            return this.Id;
        }

        #endregion

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            if (this is IBlock)
            {
                // Blocks also show their BlockType, for example "Block-12-Red-(3,5)".
                return string.Format("{0}-{1}-{2}-({3},{4})", this.PieceType, this.Id, (this as IBlock).BlockType, this.Column, this.Row);
            }

            return string.Format("{0}-{1}-({2},{3})", this.PieceType, this.Id, this.Column, this.Row);
        }
    }
}
