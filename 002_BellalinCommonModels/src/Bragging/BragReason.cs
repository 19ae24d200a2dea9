/*
 * Why a brag is offered, with None as 0 and the default.
 */
namespace Bellalin.Common.Models.Bragging
{
    public enum BragReason
    {
        None,
        PostArcadeLobby,
        StoryLevelCompleted,
        QuestCompleted
    }
}
