namespace Bellalin.Common.Models.BoardPieces
{
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Players;
    using Bellalin.Common.Models.Settings;
    using Bellalin.Common.Models.Sounds;

    /// <summary>
    /// This factory holds the shared settings, board and sound player, so callers only supply the
    /// per-shot values.
    /// </summary>
    internal class MissileFactory : IMissileFactory
    {
        private readonly ISettings settings;
        private readonly IBoard pieces;
        private readonly ISoundPlayer soundPlayer;

        public MissileFactory(ISettings settings, IBoard pieces, ISoundPlayer soundPlayer)
        {
            this.settings = settings;
            this.pieces = pieces;
            this.soundPlayer = soundPlayer;
        }

        /// <summary>
        /// Creates a missile.
        /// </summary>
        /// <param name="column">
        /// The column that this board piece resides.
        /// </param>
        /// <param name="row">
        /// The row that this board piece resides.
        /// </param>
        /// <param name="missileColorMask">
        /// The colour to be rendered for this missile board piece.
        /// </param>
        /// <param name="boardPieceToDestroy">
        /// The finish line board piece.
        /// </param>
        /// <param name="targetedBlockRow">
        /// The row where the missile may or may not stop at based on; whether there is a reason to stop it there.
        /// </param>
        /// <param name="isThumbnail">A value indicating whether it is a thumbnail render or not.</param>
        /// <param name="player">
        /// The player.
        /// </param>
        /// <param name="isFinalShot">A value indicating whether it is the last shot.</param>
        /// <returns>
        /// Returns a new missile.
        /// </returns>
        public IMissile CreateMissile(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow, bool isThumbnail, IPlayer player, bool isFinalShot)
        {
            // IsThumbnail is set after construction, so it is not yet set while the Missile
            // constructor runs.
            return new Missile(this.settings, column, row, missileColorMask, this.pieces, boardPieceToDestroy, targetedBlockRow, this.soundPlayer, player, isFinalShot) { IsThumbnail = isThumbnail };
        }

        public IBoardPiece CreateDud(int column, int row, byte missileColorMask, IBoardPiece boardPieceToDestroy, int targetedBlockRow)
        {
            // A dud gets no player and no final-shot flag, so only Missile can play the
            // end-of-puzzle sounds.
            return new Dud(this.settings, column, row, missileColorMask, boardPieceToDestroy, this.pieces, targetedBlockRow, this.soundPlayer);
        }
    }
}
