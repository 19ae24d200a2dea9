/*
 * Picks the next block type for a new row.
 */
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.BoardPieces
{
    internal interface IBlockTypeGenerator
    {
        /// <summary>
        /// All randomness comes from the caller's Random instance, so two calls with equal inputs
        /// can differ as that instance advances.
        /// </summary>
        BlockType GetNextBlockType(ISettings settings, System.Random random, int rowsAdded, RubberBandingType rubberBanding);
    }
}
