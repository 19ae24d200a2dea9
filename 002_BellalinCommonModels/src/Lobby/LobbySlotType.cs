namespace Bellalin.Common.Models.Lobby
{
    // THIS ORDER CANNOT BE CHANGED, OR THE SIMULATOR WILL FAIL
    public enum LobbySlotType
    {
        /// <summary>
        /// Order matters: the simulator relies on these positions.
        /// </summary>
        AvatarSelection,
        Challenges,
        EarnedMedals,
        Stats,
        Leaderboard,
        Options,
        Simulation
    }
}
