namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// Every lifetime except Forever is reset only at the start of a round or match, never partway
    /// through one.
    /// </summary>
    public enum StatLifetimeType
    {
        /// <summary>
        /// Zero is Unknown, so an unset lifetime is never read as Forever.
        /// </summary>
        Unknown = 0,
        Round = 1, // Resets at the beginning of each round.
        Match = 2, // Resets at the beginning of each match.
        UntilMistake = 3, // Resets at the beginning of a round once the player has failed to clear a level.
        UntilModifierChanged = 4, // Resets at the beginning of a round once the board modifiers have been changed.
        UntilHandicapChanged = 5, // Resets at the beginning of a round once the party's score multiplier has been changed.
        UntilRubberBandingChanged = 6, // Resets at the beginning of a round once rubber banding settings have changed.
        UntilLoss = 7, // Resets at the beginning of a round once the player loses.
        Forever = 8, // Never resets - Default.
    }
}
