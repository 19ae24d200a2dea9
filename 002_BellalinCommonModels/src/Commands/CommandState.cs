namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// Tells a menu how to show and allow a command.
    /// </summary>
    public enum CommandState
    {
        Disabled, // Visible but can't be used (i.e. grayed out)
        Hidden, // Never shown
        Enabled, // Visible and allowed, no state
        Selected, // Enabled and "checked"
        /// <summary>
        /// An operation is in progress.
        /// </summary>
        Working 
    }
}
