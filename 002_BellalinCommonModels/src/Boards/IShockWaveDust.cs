/*
 * Shock-wave dust particle, adding a front-or-back flag.
 */
using System;
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Common.Models.Boards
{
    public interface IShockWaveDust : IBoardParticle
    {
        Boolean IsFront { get; }
    }
}
