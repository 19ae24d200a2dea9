namespace Bellalin.Common.Models.Persistence
{
    /// <summary>
    /// What a challenge asks of a story level's status.
    /// </summary>
    public interface ILevelStatus
    {
        bool IsCleared();
    }
}
