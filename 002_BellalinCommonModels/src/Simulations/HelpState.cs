/*
 * Help prompts in declared order, None 0 up to NoHelpNeeded 6.
 */
namespace Bellalin.Common.Models.Simulations
{
    public enum HelpState
    {
        None,
        HowToMove,
        HowToFire,
        HowToSnap,
        HowToRaiseMarathonGlass,
        MatchExactlyThree,
        NoHelpNeeded,
    }
}
