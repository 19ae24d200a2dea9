/*
 * Wraps one settable integer. The constructor stores it without rejecting zero or negative values.
 */
namespace Bellalin.Common.Models.Settings {
    public sealed class BoardPieceFactorySettings {
        public BoardPieceFactorySettings(int rowsAddedBetweenNewColors) {
            RowsAddedBetweenNewColors = rowsAddedBetweenNewColors;
        }

        public int RowsAddedBetweenNewColors { get; set; }
    }
}
