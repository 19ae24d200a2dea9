/*
 * Tests whether an action shares any flag bits with a target.
 */
namespace Bellalin.Common.Models.Input
{
	static class ActionTypeHelpers
	{
		public static bool Matches(this ActionType action, ActionType target)
		{
			return (action & target) != ActionType.None;
		}
	}
}
