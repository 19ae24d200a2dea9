/*
 * Declares a visual particle with type, colour mask, text and scale on top of ISpatial.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Boards
{
    public interface IBoardParticle : ISpatial
    {
        /// <summary>
        /// A uint, unlike the int Id of board pieces.
        /// </summary>
        uint Id { get; }
        ParticleType ParticleType { get; }
        bool IsActive { get; }
        byte ColorMask { get; }
        StringId Text { get; }
        float Scale { get; }
        /// <summary>
        /// IsActive is read-only, so this call is the way to turn a particle off from outside.
        /// </summary>
        void ForceInactive();
    }
}
