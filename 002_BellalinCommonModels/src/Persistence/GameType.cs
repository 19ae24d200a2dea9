namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// Kinds of level progress whose time spent is not saved; Basic is the plain level type
    /// (LevelStatus.Type 0, or Replayed + 0 once replayed).
    /// </summary>
    public enum GameType
    {
        Basic,
        Secret,
        Challenge,
    }
}
