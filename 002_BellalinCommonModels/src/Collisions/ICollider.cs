/*
 * Declares a single Collide call that takes any sequence of board pieces.
 */
using Bellalin.Common.Models.BoardPieces;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Collisions
{
    public interface ICollider
    {
        void Collide(IEnumerable<IBoardPiece> colliders);
    }
}
