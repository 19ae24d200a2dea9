/*
 * Update receives elapsed time by ref, so a state can change the value its caller sees afterwards.
 */
namespace Bellalin.Common.Models.States
{
    public interface IState
    {
        bool IsComplete { get; }
        bool SkipFlush { get; set; }
        void GCFlush();
        void Enter();
        void Update(ref float elapsedTime);
    }
}
