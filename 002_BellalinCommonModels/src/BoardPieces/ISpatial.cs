/*
 * Declares position, offsets, rotation and opacity plus a timed Update. IBoardPiece and
 * IBoardParticle both build on this contract.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public interface ISpatial
    {
        float X { get; set; }
        float Y { get; set; }
        float Z { get; set; }
        /// <summary>
        /// Only Y and Z offsets exist; there is no X offset.
        /// </summary>
        float YOffset { get; set; }
        float ZOffset { get; set; }
        float XRotation { get; set; }
        float YRotation { get; set; }
        float ZRotation { get; set; }
        float Opacity { get; set; }
        void Update(float elapsedTime);
    }
}
