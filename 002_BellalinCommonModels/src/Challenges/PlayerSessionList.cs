namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Player counts the challenge enhancers name.
    /// </summary>
    public static class PlayerSessionList
    {
        /// <summary>
        /// Three competitors, the helpful bot among them.
        /// </summary>
        public const int c_helpfulBotPositionEquals3 = 3;
    }
}
