/*
 * Resolves hits between missiles and the pieces they target, one pass per Collide call. Collide
 * keeps only active, non-pass-through missile pieces, orders them with the BoardPiecesById
 * comparer and queues them. It then drains the queue from the head, letting each missile and its
 * target react to each other. The list and queue are fields shared across calls and are emptied at
 * the end of every call that found a missile.
 */
namespace Bellalin.Common.Models.Collisions
{
    using Bellalin.Common.Models.BoardPieces;
    using System.Collections.Generic;

    internal class Collider : ICollider
    {
        // Fields
        private readonly List<IBoardPiece> missilesList;
        /// <summary>
        /// Holds the sorted missiles still waiting to be resolved; the head is the only one
        /// examined on each pass.
        /// </summary>
        private readonly Queue<IBoardPiece> missilesQueue;

        // Methods
        public Collider()
        {
            this.missilesList = new List<IBoardPiece>();
            this.missilesQueue = new Queue<IBoardPiece>();
        }

        public void Collide(IEnumerable<IBoardPiece> colliders)
        {
            List<IBoardPiece> missilesList = this.missilesList;
            foreach (IBoardPiece item in colliders)
            {
                // Inactive or pass-through pieces and pieces whose type is not a missile are never
                // queued.
                if ((item.IsActive && !item.IsPassThrough) && item.PieceType.IsMissile())
                {
                    missilesList.Add(item);
                }
            }
            if (missilesList.Count != 0)
            {
                // Sorting before queuing makes resolution follow the comparer's order and not the
                // order in which colliders is enumerated.
                missilesList.Sort(new BoardPiecesById());
                Queue<IBoardPiece> missilesQueue = this.missilesQueue;
                int count = missilesList.Count;
                for (int j = 0; j < count; j++)
                {
                    missilesQueue.Enqueue(missilesList[j]);
                }
                while (missilesQueue.Count > 0)
                {
                    IBoardPiece piece = missilesQueue.Peek();
                    // Pieces whose type passes IsMissile are expected to implement IMissile, since
                    // the result is dereferenced straight away.
                    IMissile missile = piece as IMissile;
                    IBoardPiece boardPieceToDestroy = missile.BoardPieceToDestroy;
                    // A missile with nothing to destroy is dropped without any collision call.
                    if (boardPieceToDestroy == null)
                    {
                        missilesQueue.Dequeue();
                    }
                    else
                    {
                        bool collisionResolved = true;
                        // A hit counts when the missile's Y plus YOffset is no more than 0.75 past
                        // the target's; with the target at 3.0 and offset 0, a missile at 3.5 hits
                        // but one at 4.0 does not.
                        if ((piece.Y + piece.YOffset) <= ((boardPieceToDestroy.Y + boardPieceToDestroy.YOffset) + 0.75f))
                        {
                            // Only the missile's result decides whether it leaves the queue; the
                            // target's return value is ignored. A false result leaves the missile
                            // at the head to be tried again.
                            collisionResolved = piece.OnCollision(boardPieceToDestroy);
                            boardPieceToDestroy.OnCollision(piece);
                        }
                        else if (!(piece is Dud))
                        {
                            // An out-of-range missile that is not a Dud stops all further
                            // resolution for this call, so the missiles behind it wait for a later
                            // call. An out-of-range Dud is dequeued.
                            break;
                        }
                        if (collisionResolved)
                        {
                            missilesQueue.Dequeue();
                        }
                    }
                }
                // Both collections are emptied even after an early stop; the next call rebuilds
                // them from colliders.
                this.missilesList.Clear();
                this.missilesQueue.Clear();
            }
        }
    }
}
